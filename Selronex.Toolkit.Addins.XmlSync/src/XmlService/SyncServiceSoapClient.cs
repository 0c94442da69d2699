namespace Selronex.Toolkit.Addins.XmlSync.XmlService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SyncServiceSoapClient : System.ServiceModel.ClientBase<SyncServiceSoap>, SyncServiceSoap {
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncXMLFileAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncXMLFileAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncXMLFileAsStringCompletedDelegate;

        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncEXMLFileAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncEXMLFileAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEXMLFileAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncXMLFileDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncXMLFileDelegate;
        
        private System.Threading.SendOrPostCallback onSyncXMLFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncEXMLFileDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncEXMLFileDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEXMLFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginCheckConnectionDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndCheckConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckConnectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncDNumberInformationAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncDNumberInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncDNumberInformationAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncGenerationInformationAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncGenerationInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncGenerationInformationAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncEquipmentTypeInformationAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncEquipmentTypeInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEquipmentTypeInformationAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncAsSupportEmbeddedSoftwareStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncAsSupportEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncAsInverterEmbeddedSoftwareStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncAsInverterEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginSyncAsInverterParameterInformationStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndSyncAsInverterParameterInformationStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsInverterParameterInformationStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginFileDataInformationWithOutDataAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndFileDataInformationWithOutDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileDataInformationWithOutDataAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginFileDataInformationWithDataAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndFileDataInformationWithDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileDataInformationWithDataAsStringCompletedDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate onBeginFileTypeWithDataAsStringDelegate;
        
        private System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate onEndFileTypeWithDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileTypeWithDataAsStringCompletedDelegate;
        
        public SyncServiceSoapClient() {
        }
        
        public SyncServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SyncServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyncServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyncServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<SyncXMLFileAsStringCompletedEventArgs> SyncXMLFileAsStringCompleted;

        public event System.EventHandler<SyncEXMLFileAsStringCompletedEventArgs> SyncEXMLFileAsStringCompleted;

        public event System.EventHandler<SyncXMLFileCompletedEventArgs> SyncXMLFileCompleted;
        
        public event System.EventHandler<SyncEXMLFileCompletedEventArgs> SyncEXMLFileCompleted;
        
        public event System.EventHandler<CheckConnectionCompletedEventArgs> CheckConnectionCompleted;
        
        public event System.EventHandler<SyncDNumberInformationAsStringCompletedEventArgs> SyncDNumberInformationAsStringCompleted;
        
        public event System.EventHandler<SyncGenerationInformationAsStringCompletedEventArgs> SyncGenerationInformationAsStringCompleted;
        
        public event System.EventHandler<SyncEquipmentTypeInformationAsStringCompletedEventArgs> SyncEquipmentTypeInformationAsStringCompleted;
        
        public event System.EventHandler<SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs> SyncAsExecutiveEmbeddedSoftwareStringCompleted;
        
        public event System.EventHandler<SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs> SyncAsSupportEmbeddedSoftwareStringCompleted;
        
        public event System.EventHandler<SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs> SyncAsInverterEmbeddedSoftwareStringCompleted;
        
        public event System.EventHandler<SyncAsInverterParameterInformationStringCompletedEventArgs> SyncAsInverterParameterInformationStringCompleted;
        
        public event System.EventHandler<FileDataInformationWithOutDataAsStringCompletedEventArgs> FileDataInformationWithOutDataAsStringCompleted;
        
        public event System.EventHandler<FileDataInformationWithDataAsStringCompletedEventArgs> FileDataInformationWithDataAsStringCompleted;
        
        public event System.EventHandler<FileTypeWithDataAsStringCompletedEventArgs> FileTypeWithDataAsStringCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileAsStringResponse SyncServiceSoap.SyncXMLFileAsString(SyncXMLFileAsStringRequest request) {
            return base.Channel.SyncXMLFileAsString(request);
        }

        public string SyncXMLFileAsString() {
            SyncXMLFileAsStringRequest inValue = new SyncXMLFileAsStringRequest();
            inValue.Body = new SyncXMLFileAsStringRequestBody();
            SyncXMLFileAsStringResponse retVal = ((SyncServiceSoap)(this)).SyncXMLFileAsString(inValue);
            return retVal.Body.SyncXMLFileAsStringResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncXMLFileAsString(SyncXMLFileAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncXMLFileAsString(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncXMLFileAsString(System.AsyncCallback callback, object asyncState) {
            SyncXMLFileAsStringRequest inValue = new SyncXMLFileAsStringRequest();
            inValue.Body = new SyncXMLFileAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncXMLFileAsString(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileAsStringResponse SyncServiceSoap.EndSyncXMLFileAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncXMLFileAsString(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncXMLFileAsString(System.IAsyncResult result) {
            SyncXMLFileAsStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncXMLFileAsString(result);
            return retVal.Body.SyncXMLFileAsStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncXMLFileAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncXMLFileAsString(callback, asyncState);
        }
        
        private object[] OnEndSyncXMLFileAsString(System.IAsyncResult result) {
            string retVal = this.EndSyncXMLFileAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncXMLFileAsStringCompleted(object state) {
            if ((this.SyncXMLFileAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncXMLFileAsStringCompleted(this, new SyncXMLFileAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncXMLFileAsStringAsync() {
            this.SyncXMLFileAsStringAsync(null);
        }
        
        public void SyncXMLFileAsStringAsync(object userState) {
            if ((this.onBeginSyncXMLFileAsStringDelegate == null)) {
                this.onBeginSyncXMLFileAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncXMLFileAsString);
            }
            if ((this.onEndSyncXMLFileAsStringDelegate == null)) {
                this.onEndSyncXMLFileAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncXMLFileAsString);
            }
            if ((this.onSyncXMLFileAsStringCompletedDelegate == null)) {
                this.onSyncXMLFileAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncXMLFileAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncXMLFileAsStringDelegate, null, this.onEndSyncXMLFileAsStringDelegate, this.onSyncXMLFileAsStringCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileAsStringResponse SyncServiceSoap.SyncEXMLFileAsString(SyncEXMLFileAsStringRequest request) {
            return base.Channel.SyncEXMLFileAsString(request);
        }

        public string SyncEXMLFileAsString() {
            SyncEXMLFileAsStringRequest inValue = new SyncEXMLFileAsStringRequest();
            inValue.Body = new SyncEXMLFileAsStringRequestBody();
            SyncEXMLFileAsStringResponse retVal = ((SyncServiceSoap)(this)).SyncEXMLFileAsString(inValue);
            return retVal.Body.SyncEXMLFileAsStringResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncEXMLFileAsString(SyncEXMLFileAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEXMLFileAsString(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEXMLFileAsString(System.AsyncCallback callback, object asyncState) {
            SyncEXMLFileAsStringRequest inValue = new SyncEXMLFileAsStringRequest();
            inValue.Body = new SyncEXMLFileAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncEXMLFileAsString(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileAsStringResponse SyncServiceSoap.EndSyncEXMLFileAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncEXMLFileAsString(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEXMLFileAsString(System.IAsyncResult result) {
            SyncEXMLFileAsStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncEXMLFileAsString(result);
            return retVal.Body.SyncEXMLFileAsStringResult;
        }

        private System.IAsyncResult OnBeginSyncEXMLFileAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncEXMLFileAsString(callback, asyncState);
        }

        private object[] OnEndSyncEXMLFileAsString(System.IAsyncResult result) {
            string retVal = this.EndSyncEXMLFileAsString(result);
            return new object[] {
                    retVal};
        }

        private void OnSyncEXMLFileAsStringCompleted(object state) {
            if ((this.SyncEXMLFileAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncEXMLFileAsStringCompleted(this, new SyncEXMLFileAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SyncEXMLFileAsStringAsync() {
            this.SyncEXMLFileAsStringAsync(null);
        }

        public void SyncEXMLFileAsStringAsync(object userState) {
            if ((this.onBeginSyncEXMLFileAsStringDelegate == null)) {
                this.onBeginSyncEXMLFileAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncEXMLFileAsString);
            }
            if ((this.onEndSyncEXMLFileAsStringDelegate == null)) {
                this.onEndSyncEXMLFileAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncEXMLFileAsString);
            }
            if ((this.onSyncEXMLFileAsStringCompletedDelegate == null)) {
                this.onSyncEXMLFileAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEXMLFileAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEXMLFileAsStringDelegate, null, this.onEndSyncEXMLFileAsStringDelegate, this.onSyncEXMLFileAsStringCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileResponse SyncServiceSoap.SyncXMLFile(SyncXMLFileRequest request) {
            return base.Channel.SyncXMLFile(request);
        }
        
        public string SyncXMLFile(string DirectoryName, string FileName) {
            SyncXMLFileRequest inValue = new SyncXMLFileRequest();
            inValue.Body = new SyncXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            SyncXMLFileResponse retVal = ((SyncServiceSoap)(this)).SyncXMLFile(inValue);
            return retVal.Body.SyncXMLFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncXMLFile(SyncXMLFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncXMLFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncXMLFile(string DirectoryName, string FileName, System.AsyncCallback callback, object asyncState) {
            SyncXMLFileRequest inValue = new SyncXMLFileRequest();
            inValue.Body = new SyncXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            return ((SyncServiceSoap)(this)).BeginSyncXMLFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileResponse SyncServiceSoap.EndSyncXMLFile(System.IAsyncResult result) {
            return base.Channel.EndSyncXMLFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncXMLFile(System.IAsyncResult result) {
            SyncXMLFileResponse retVal = ((SyncServiceSoap)(this)).EndSyncXMLFile(result);
            return retVal.Body.SyncXMLFileResult;
        }
        
        private System.IAsyncResult OnBeginSyncXMLFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DirectoryName = ((string)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            return this.BeginSyncXMLFile(DirectoryName, FileName, callback, asyncState);
        }
        
        private object[] OnEndSyncXMLFile(System.IAsyncResult result) {
            string retVal = this.EndSyncXMLFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncXMLFileCompleted(object state) {
            if ((this.SyncXMLFileCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncXMLFileCompleted(this, new SyncXMLFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncXMLFileAsync(string DirectoryName, string FileName) {
            this.SyncXMLFileAsync(DirectoryName, FileName, null);
        }
        
        public void SyncXMLFileAsync(string DirectoryName, string FileName, object userState) {
            if ((this.onBeginSyncXMLFileDelegate == null)) {
                this.onBeginSyncXMLFileDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncXMLFile);
            }
            if ((this.onEndSyncXMLFileDelegate == null)) {
                this.onEndSyncXMLFileDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncXMLFile);
            }
            if ((this.onSyncXMLFileCompletedDelegate == null)) {
                this.onSyncXMLFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncXMLFileCompleted);
            }
            base.InvokeAsync(this.onBeginSyncXMLFileDelegate, new object[] {
                        DirectoryName,
                        FileName}, this.onEndSyncXMLFileDelegate, this.onSyncXMLFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileResponse SyncServiceSoap.SyncEXMLFile(SyncEXMLFileRequest request) {
            return base.Channel.SyncEXMLFile(request);
        }
        
        public string SyncEXMLFile(string DirectoryName, string FileName) {
            SyncEXMLFileRequest inValue = new SyncEXMLFileRequest();
            inValue.Body = new SyncEXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            SyncEXMLFileResponse retVal = ((SyncServiceSoap)(this)).SyncEXMLFile(inValue);
            return retVal.Body.SyncEXMLFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncEXMLFile(SyncEXMLFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEXMLFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEXMLFile(string DirectoryName, string FileName, System.AsyncCallback callback, object asyncState) {
            SyncEXMLFileRequest inValue = new SyncEXMLFileRequest();
            inValue.Body = new SyncEXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            return ((SyncServiceSoap)(this)).BeginSyncEXMLFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileResponse SyncServiceSoap.EndSyncEXMLFile(System.IAsyncResult result) {
            return base.Channel.EndSyncEXMLFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEXMLFile(System.IAsyncResult result) {
            SyncEXMLFileResponse retVal = ((SyncServiceSoap)(this)).EndSyncEXMLFile(result);
            return retVal.Body.SyncEXMLFileResult;
        }
        
        private System.IAsyncResult OnBeginSyncEXMLFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DirectoryName = ((string)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            return this.BeginSyncEXMLFile(DirectoryName, FileName, callback, asyncState);
        }
        
        private object[] OnEndSyncEXMLFile(System.IAsyncResult result) {
            string retVal = this.EndSyncEXMLFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncEXMLFileCompleted(object state) {
            if ((this.SyncEXMLFileCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncEXMLFileCompleted(this, new SyncEXMLFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncEXMLFileAsync(string DirectoryName, string FileName) {
            this.SyncEXMLFileAsync(DirectoryName, FileName, null);
        }
        
        public void SyncEXMLFileAsync(string DirectoryName, string FileName, object userState) {
            if ((this.onBeginSyncEXMLFileDelegate == null)) {
                this.onBeginSyncEXMLFileDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncEXMLFile);
            }
            if ((this.onEndSyncEXMLFileDelegate == null)) {
                this.onEndSyncEXMLFileDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncEXMLFile);
            }
            if ((this.onSyncEXMLFileCompletedDelegate == null)) {
                this.onSyncEXMLFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEXMLFileCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEXMLFileDelegate, new object[] {
                        DirectoryName,
                        FileName}, this.onEndSyncEXMLFileDelegate, this.onSyncEXMLFileCompletedDelegate, userState);
        }
        
        public bool CheckConnection() {
            return base.Channel.CheckConnection();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckConnection(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckConnection(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckConnection(System.IAsyncResult result) {
            return base.Channel.EndCheckConnection(result);
        }
        
        private System.IAsyncResult OnBeginCheckConnection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginCheckConnection(callback, asyncState);
        }
        
        private object[] OnEndCheckConnection(System.IAsyncResult result) {
            bool retVal = this.EndCheckConnection(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckConnectionCompleted(object state) {
            if ((this.CheckConnectionCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckConnectionCompleted(this, new CheckConnectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckConnectionAsync() {
            this.CheckConnectionAsync(null);
        }
        
        public void CheckConnectionAsync(object userState) {
            if ((this.onBeginCheckConnectionDelegate == null)) {
                this.onBeginCheckConnectionDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginCheckConnection);
            }
            if ((this.onEndCheckConnectionDelegate == null)) {
                this.onEndCheckConnectionDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndCheckConnection);
            }
            if ((this.onCheckConnectionCompletedDelegate == null)) {
                this.onCheckConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckConnectionCompleted);
            }
            base.InvokeAsync(this.onBeginCheckConnectionDelegate, null, this.onEndCheckConnectionDelegate, this.onCheckConnectionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDNumberInformationAsStringResponse SyncServiceSoap.SyncDNumberInformationAsString(SyncDNumberInformationAsStringRequest request) {
            return base.Channel.SyncDNumberInformationAsString(request);
        }
        
        public string SyncDNumberInformationAsString() {
            SyncDNumberInformationAsStringRequest inValue = new SyncDNumberInformationAsStringRequest();
            inValue.Body = new SyncDNumberInformationAsStringRequestBody();
            SyncDNumberInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).SyncDNumberInformationAsString(inValue);
            return retVal.Body.SyncDNumberInformationAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncDNumberInformationAsString(SyncDNumberInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncDNumberInformationAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncDNumberInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncDNumberInformationAsStringRequest inValue = new SyncDNumberInformationAsStringRequest();
            inValue.Body = new SyncDNumberInformationAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncDNumberInformationAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDNumberInformationAsStringResponse SyncServiceSoap.EndSyncDNumberInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncDNumberInformationAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncDNumberInformationAsString(System.IAsyncResult result) {
            SyncDNumberInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncDNumberInformationAsString(result);
            return retVal.Body.SyncDNumberInformationAsStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncDNumberInformationAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncDNumberInformationAsString(callback, asyncState);
        }
        
        private object[] OnEndSyncDNumberInformationAsString(System.IAsyncResult result) {
            string retVal = this.EndSyncDNumberInformationAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncDNumberInformationAsStringCompleted(object state) {
            if ((this.SyncDNumberInformationAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncDNumberInformationAsStringCompleted(this, new SyncDNumberInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncDNumberInformationAsStringAsync() {
            this.SyncDNumberInformationAsStringAsync(null);
        }
        
        public void SyncDNumberInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncDNumberInformationAsStringDelegate == null)) {
                this.onBeginSyncDNumberInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncDNumberInformationAsString);
            }
            if ((this.onEndSyncDNumberInformationAsStringDelegate == null)) {
                this.onEndSyncDNumberInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncDNumberInformationAsString);
            }
            if ((this.onSyncDNumberInformationAsStringCompletedDelegate == null)) {
                this.onSyncDNumberInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncDNumberInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncDNumberInformationAsStringDelegate, null, this.onEndSyncDNumberInformationAsStringDelegate, this.onSyncDNumberInformationAsStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncGenerationInformationAsStringResponse SyncServiceSoap.SyncGenerationInformationAsString(SyncGenerationInformationAsStringRequest request) {
            return base.Channel.SyncGenerationInformationAsString(request);
        }
        
        public string SyncGenerationInformationAsString() {
            SyncGenerationInformationAsStringRequest inValue = new SyncGenerationInformationAsStringRequest();
            inValue.Body = new SyncGenerationInformationAsStringRequestBody();
            SyncGenerationInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).SyncGenerationInformationAsString(inValue);
            return retVal.Body.SyncGenerationInformationAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncGenerationInformationAsString(SyncGenerationInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncGenerationInformationAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncGenerationInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncGenerationInformationAsStringRequest inValue = new SyncGenerationInformationAsStringRequest();
            inValue.Body = new SyncGenerationInformationAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncGenerationInformationAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncGenerationInformationAsStringResponse SyncServiceSoap.EndSyncGenerationInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncGenerationInformationAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncGenerationInformationAsString(System.IAsyncResult result) {
            SyncGenerationInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncGenerationInformationAsString(result);
            return retVal.Body.SyncGenerationInformationAsStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncGenerationInformationAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncGenerationInformationAsString(callback, asyncState);
        }
        
        private object[] OnEndSyncGenerationInformationAsString(System.IAsyncResult result) {
            string retVal = this.EndSyncGenerationInformationAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncGenerationInformationAsStringCompleted(object state) {
            if ((this.SyncGenerationInformationAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncGenerationInformationAsStringCompleted(this, new SyncGenerationInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncGenerationInformationAsStringAsync() {
            this.SyncGenerationInformationAsStringAsync(null);
        }
        
        public void SyncGenerationInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncGenerationInformationAsStringDelegate == null)) {
                this.onBeginSyncGenerationInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncGenerationInformationAsString);
            }
            if ((this.onEndSyncGenerationInformationAsStringDelegate == null)) {
                this.onEndSyncGenerationInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncGenerationInformationAsString);
            }
            if ((this.onSyncGenerationInformationAsStringCompletedDelegate == null)) {
                this.onSyncGenerationInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncGenerationInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncGenerationInformationAsStringDelegate, null, this.onEndSyncGenerationInformationAsStringDelegate, this.onSyncGenerationInformationAsStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEquipmentTypeInformationAsStringResponse SyncServiceSoap.SyncEquipmentTypeInformationAsString(SyncEquipmentTypeInformationAsStringRequest request) {
            return base.Channel.SyncEquipmentTypeInformationAsString(request);
        }
        
        public string SyncEquipmentTypeInformationAsString() {
            SyncEquipmentTypeInformationAsStringRequest inValue = new SyncEquipmentTypeInformationAsStringRequest();
            inValue.Body = new SyncEquipmentTypeInformationAsStringRequestBody();
            SyncEquipmentTypeInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).SyncEquipmentTypeInformationAsString(inValue);
            return retVal.Body.SyncEquipmentTypeInformationAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncEquipmentTypeInformationAsString(SyncEquipmentTypeInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEquipmentTypeInformationAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEquipmentTypeInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncEquipmentTypeInformationAsStringRequest inValue = new SyncEquipmentTypeInformationAsStringRequest();
            inValue.Body = new SyncEquipmentTypeInformationAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncEquipmentTypeInformationAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEquipmentTypeInformationAsStringResponse SyncServiceSoap.EndSyncEquipmentTypeInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncEquipmentTypeInformationAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEquipmentTypeInformationAsString(System.IAsyncResult result) {
            SyncEquipmentTypeInformationAsStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncEquipmentTypeInformationAsString(result);
            return retVal.Body.SyncEquipmentTypeInformationAsStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncEquipmentTypeInformationAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncEquipmentTypeInformationAsString(callback, asyncState);
        }
        
        private object[] OnEndSyncEquipmentTypeInformationAsString(System.IAsyncResult result) {
            string retVal = this.EndSyncEquipmentTypeInformationAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncEquipmentTypeInformationAsStringCompleted(object state) {
            if ((this.SyncEquipmentTypeInformationAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncEquipmentTypeInformationAsStringCompleted(this, new SyncEquipmentTypeInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncEquipmentTypeInformationAsStringAsync() {
            this.SyncEquipmentTypeInformationAsStringAsync(null);
        }
        
        public void SyncEquipmentTypeInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncEquipmentTypeInformationAsStringDelegate == null)) {
                this.onBeginSyncEquipmentTypeInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncEquipmentTypeInformationAsString);
            }
            if ((this.onEndSyncEquipmentTypeInformationAsStringDelegate == null)) {
                this.onEndSyncEquipmentTypeInformationAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncEquipmentTypeInformationAsString);
            }
            if ((this.onSyncEquipmentTypeInformationAsStringCompletedDelegate == null)) {
                this.onSyncEquipmentTypeInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEquipmentTypeInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEquipmentTypeInformationAsStringDelegate, null, this.onEndSyncEquipmentTypeInformationAsStringDelegate, this.onSyncEquipmentTypeInformationAsStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsExecutiveEmbeddedSoftwareStringResponse SyncServiceSoap.SyncAsExecutiveEmbeddedSoftwareString(SyncAsExecutiveEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsExecutiveEmbeddedSoftwareString(request);
        }
        
        public string SyncAsExecutiveEmbeddedSoftwareString() {
            SyncAsExecutiveEmbeddedSoftwareStringRequest inValue = new SyncAsExecutiveEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsExecutiveEmbeddedSoftwareStringRequestBody();
            SyncAsExecutiveEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).SyncAsExecutiveEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsExecutiveEmbeddedSoftwareStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncAsExecutiveEmbeddedSoftwareString(SyncAsExecutiveEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsExecutiveEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsExecutiveEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsExecutiveEmbeddedSoftwareStringRequest inValue = new SyncAsExecutiveEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsExecutiveEmbeddedSoftwareStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncAsExecutiveEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsExecutiveEmbeddedSoftwareStringResponse SyncServiceSoap.EndSyncAsExecutiveEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsExecutiveEmbeddedSoftwareString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsExecutiveEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsExecutiveEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncAsExecutiveEmbeddedSoftwareString(result);
            return retVal.Body.SyncAsExecutiveEmbeddedSoftwareStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncAsExecutiveEmbeddedSoftwareString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncAsExecutiveEmbeddedSoftwareString(callback, asyncState);
        }
        
        private object[] OnEndSyncAsExecutiveEmbeddedSoftwareString(System.IAsyncResult result) {
            string retVal = this.EndSyncAsExecutiveEmbeddedSoftwareString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncAsExecutiveEmbeddedSoftwareStringCompleted(object state) {
            if ((this.SyncAsExecutiveEmbeddedSoftwareStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsExecutiveEmbeddedSoftwareStringCompleted(this, new SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsExecutiveEmbeddedSoftwareStringAsync() {
            this.SyncAsExecutiveEmbeddedSoftwareStringAsync(null);
        }
        
        public void SyncAsExecutiveEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncAsExecutiveEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncAsExecutiveEmbeddedSoftwareString);
            }
            if ((this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsExecutiveEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate, this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsSupportEmbeddedSoftwareStringResponse SyncServiceSoap.SyncAsSupportEmbeddedSoftwareString(SyncAsSupportEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsSupportEmbeddedSoftwareString(request);
        }
        
        public string SyncAsSupportEmbeddedSoftwareString() {
            SyncAsSupportEmbeddedSoftwareStringRequest inValue = new SyncAsSupportEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsSupportEmbeddedSoftwareStringRequestBody();
            SyncAsSupportEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).SyncAsSupportEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsSupportEmbeddedSoftwareStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncAsSupportEmbeddedSoftwareString(SyncAsSupportEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsSupportEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsSupportEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsSupportEmbeddedSoftwareStringRequest inValue = new SyncAsSupportEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsSupportEmbeddedSoftwareStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncAsSupportEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsSupportEmbeddedSoftwareStringResponse SyncServiceSoap.EndSyncAsSupportEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsSupportEmbeddedSoftwareString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsSupportEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsSupportEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncAsSupportEmbeddedSoftwareString(result);
            return retVal.Body.SyncAsSupportEmbeddedSoftwareStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncAsSupportEmbeddedSoftwareString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncAsSupportEmbeddedSoftwareString(callback, asyncState);
        }
        
        private object[] OnEndSyncAsSupportEmbeddedSoftwareString(System.IAsyncResult result) {
            string retVal = this.EndSyncAsSupportEmbeddedSoftwareString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncAsSupportEmbeddedSoftwareStringCompleted(object state) {
            if ((this.SyncAsSupportEmbeddedSoftwareStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsSupportEmbeddedSoftwareStringCompleted(this, new SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsSupportEmbeddedSoftwareStringAsync() {
            this.SyncAsSupportEmbeddedSoftwareStringAsync(null);
        }
        
        public void SyncAsSupportEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncAsSupportEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncAsSupportEmbeddedSoftwareString);
            }
            if ((this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsSupportEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate, this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterEmbeddedSoftwareStringResponse SyncServiceSoap.SyncAsInverterEmbeddedSoftwareString(SyncAsInverterEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsInverterEmbeddedSoftwareString(request);
        }
        
        public string SyncAsInverterEmbeddedSoftwareString() {
            SyncAsInverterEmbeddedSoftwareStringRequest inValue = new SyncAsInverterEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsInverterEmbeddedSoftwareStringRequestBody();
            SyncAsInverterEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).SyncAsInverterEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsInverterEmbeddedSoftwareStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncAsInverterEmbeddedSoftwareString(SyncAsInverterEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsInverterEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsInverterEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsInverterEmbeddedSoftwareStringRequest inValue = new SyncAsInverterEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsInverterEmbeddedSoftwareStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncAsInverterEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterEmbeddedSoftwareStringResponse SyncServiceSoap.EndSyncAsInverterEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsInverterEmbeddedSoftwareString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsInverterEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsInverterEmbeddedSoftwareStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncAsInverterEmbeddedSoftwareString(result);
            return retVal.Body.SyncAsInverterEmbeddedSoftwareStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncAsInverterEmbeddedSoftwareString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncAsInverterEmbeddedSoftwareString(callback, asyncState);
        }
        
        private object[] OnEndSyncAsInverterEmbeddedSoftwareString(System.IAsyncResult result) {
            string retVal = this.EndSyncAsInverterEmbeddedSoftwareString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncAsInverterEmbeddedSoftwareStringCompleted(object state) {
            if ((this.SyncAsInverterEmbeddedSoftwareStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsInverterEmbeddedSoftwareStringCompleted(this, new SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsInverterEmbeddedSoftwareStringAsync() {
            this.SyncAsInverterEmbeddedSoftwareStringAsync(null);
        }
        
        public void SyncAsInverterEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncAsInverterEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncAsInverterEmbeddedSoftwareString);
            }
            if ((this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsInverterEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate, this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterParameterInformationStringResponse SyncServiceSoap.SyncAsInverterParameterInformationString(SyncAsInverterParameterInformationStringRequest request) {
            return base.Channel.SyncAsInverterParameterInformationString(request);
        }
        
        public string SyncAsInverterParameterInformationString() {
            SyncAsInverterParameterInformationStringRequest inValue = new SyncAsInverterParameterInformationStringRequest();
            inValue.Body = new SyncAsInverterParameterInformationStringRequestBody();
            SyncAsInverterParameterInformationStringResponse retVal = ((SyncServiceSoap)(this)).SyncAsInverterParameterInformationString(inValue);
            return retVal.Body.SyncAsInverterParameterInformationStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginSyncAsInverterParameterInformationString(SyncAsInverterParameterInformationStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsInverterParameterInformationString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsInverterParameterInformationString(System.AsyncCallback callback, object asyncState) {
            SyncAsInverterParameterInformationStringRequest inValue = new SyncAsInverterParameterInformationStringRequest();
            inValue.Body = new SyncAsInverterParameterInformationStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginSyncAsInverterParameterInformationString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterParameterInformationStringResponse SyncServiceSoap.EndSyncAsInverterParameterInformationString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsInverterParameterInformationString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsInverterParameterInformationString(System.IAsyncResult result) {
            SyncAsInverterParameterInformationStringResponse retVal = ((SyncServiceSoap)(this)).EndSyncAsInverterParameterInformationString(result);
            return retVal.Body.SyncAsInverterParameterInformationStringResult;
        }
        
        private System.IAsyncResult OnBeginSyncAsInverterParameterInformationString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginSyncAsInverterParameterInformationString(callback, asyncState);
        }
        
        private object[] OnEndSyncAsInverterParameterInformationString(System.IAsyncResult result) {
            string retVal = this.EndSyncAsInverterParameterInformationString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncAsInverterParameterInformationStringCompleted(object state) {
            if ((this.SyncAsInverterParameterInformationStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsInverterParameterInformationStringCompleted(this, new SyncAsInverterParameterInformationStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsInverterParameterInformationStringAsync() {
            this.SyncAsInverterParameterInformationStringAsync(null);
        }
        
        public void SyncAsInverterParameterInformationStringAsync(object userState) {
            if ((this.onBeginSyncAsInverterParameterInformationStringDelegate == null)) {
                this.onBeginSyncAsInverterParameterInformationStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginSyncAsInverterParameterInformationString);
            }
            if ((this.onEndSyncAsInverterParameterInformationStringDelegate == null)) {
                this.onEndSyncAsInverterParameterInformationStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndSyncAsInverterParameterInformationString);
            }
            if ((this.onSyncAsInverterParameterInformationStringCompletedDelegate == null)) {
                this.onSyncAsInverterParameterInformationStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsInverterParameterInformationStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsInverterParameterInformationStringDelegate, null, this.onEndSyncAsInverterParameterInformationStringDelegate, this.onSyncAsInverterParameterInformationStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithOutDataAsStringResponse SyncServiceSoap.FileDataInformationWithOutDataAsString(FileDataInformationWithOutDataAsStringRequest request) {
            return base.Channel.FileDataInformationWithOutDataAsString(request);
        }
        
        public string FileDataInformationWithOutDataAsString() {
            FileDataInformationWithOutDataAsStringRequest inValue = new FileDataInformationWithOutDataAsStringRequest();
            inValue.Body = new FileDataInformationWithOutDataAsStringRequestBody();
            FileDataInformationWithOutDataAsStringResponse retVal = ((SyncServiceSoap)(this)).FileDataInformationWithOutDataAsString(inValue);
            return retVal.Body.FileDataInformationWithOutDataAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginFileDataInformationWithOutDataAsString(FileDataInformationWithOutDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileDataInformationWithOutDataAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileDataInformationWithOutDataAsString(System.AsyncCallback callback, object asyncState) {
            FileDataInformationWithOutDataAsStringRequest inValue = new FileDataInformationWithOutDataAsStringRequest();
            inValue.Body = new FileDataInformationWithOutDataAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginFileDataInformationWithOutDataAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithOutDataAsStringResponse SyncServiceSoap.EndFileDataInformationWithOutDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileDataInformationWithOutDataAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileDataInformationWithOutDataAsString(System.IAsyncResult result) {
            FileDataInformationWithOutDataAsStringResponse retVal = ((SyncServiceSoap)(this)).EndFileDataInformationWithOutDataAsString(result);
            return retVal.Body.FileDataInformationWithOutDataAsStringResult;
        }
        
        private System.IAsyncResult OnBeginFileDataInformationWithOutDataAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFileDataInformationWithOutDataAsString(callback, asyncState);
        }
        
        private object[] OnEndFileDataInformationWithOutDataAsString(System.IAsyncResult result) {
            string retVal = this.EndFileDataInformationWithOutDataAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFileDataInformationWithOutDataAsStringCompleted(object state) {
            if ((this.FileDataInformationWithOutDataAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.FileDataInformationWithOutDataAsStringCompleted(this, new FileDataInformationWithOutDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FileDataInformationWithOutDataAsStringAsync() {
            this.FileDataInformationWithOutDataAsStringAsync(null);
        }
        
        public void FileDataInformationWithOutDataAsStringAsync(object userState) {
            if ((this.onBeginFileDataInformationWithOutDataAsStringDelegate == null)) {
                this.onBeginFileDataInformationWithOutDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginFileDataInformationWithOutDataAsString);
            }
            if ((this.onEndFileDataInformationWithOutDataAsStringDelegate == null)) {
                this.onEndFileDataInformationWithOutDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndFileDataInformationWithOutDataAsString);
            }
            if ((this.onFileDataInformationWithOutDataAsStringCompletedDelegate == null)) {
                this.onFileDataInformationWithOutDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileDataInformationWithOutDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileDataInformationWithOutDataAsStringDelegate, null, this.onEndFileDataInformationWithOutDataAsStringDelegate, this.onFileDataInformationWithOutDataAsStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithDataAsStringResponse SyncServiceSoap.FileDataInformationWithDataAsString(FileDataInformationWithDataAsStringRequest request) {
            return base.Channel.FileDataInformationWithDataAsString(request);
        }
        
        public string FileDataInformationWithDataAsString(System.Guid FileDataID) {
            FileDataInformationWithDataAsStringRequest inValue = new FileDataInformationWithDataAsStringRequest();
            inValue.Body = new FileDataInformationWithDataAsStringRequestBody();
            inValue.Body.FileDataID = FileDataID;
            FileDataInformationWithDataAsStringResponse retVal = ((SyncServiceSoap)(this)).FileDataInformationWithDataAsString(inValue);
            return retVal.Body.FileDataInformationWithDataAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginFileDataInformationWithDataAsString(FileDataInformationWithDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileDataInformationWithDataAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileDataInformationWithDataAsString(System.Guid FileDataID, System.AsyncCallback callback, object asyncState) {
            FileDataInformationWithDataAsStringRequest inValue = new FileDataInformationWithDataAsStringRequest();
            inValue.Body = new FileDataInformationWithDataAsStringRequestBody();
            inValue.Body.FileDataID = FileDataID;
            return ((SyncServiceSoap)(this)).BeginFileDataInformationWithDataAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithDataAsStringResponse SyncServiceSoap.EndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileDataInformationWithDataAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            FileDataInformationWithDataAsStringResponse retVal = ((SyncServiceSoap)(this)).EndFileDataInformationWithDataAsString(result);
            return retVal.Body.FileDataInformationWithDataAsStringResult;
        }
        
        private System.IAsyncResult OnBeginFileDataInformationWithDataAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid FileDataID = ((System.Guid)(inValues[0]));
            return this.BeginFileDataInformationWithDataAsString(FileDataID, callback, asyncState);
        }
        
        private object[] OnEndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            string retVal = this.EndFileDataInformationWithDataAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFileDataInformationWithDataAsStringCompleted(object state) {
            if ((this.FileDataInformationWithDataAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.FileDataInformationWithDataAsStringCompleted(this, new FileDataInformationWithDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FileDataInformationWithDataAsStringAsync(System.Guid FileDataID) {
            this.FileDataInformationWithDataAsStringAsync(FileDataID, null);
        }
        
        public void FileDataInformationWithDataAsStringAsync(System.Guid FileDataID, object userState) {
            if ((this.onBeginFileDataInformationWithDataAsStringDelegate == null)) {
                this.onBeginFileDataInformationWithDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginFileDataInformationWithDataAsString);
            }
            if ((this.onEndFileDataInformationWithDataAsStringDelegate == null)) {
                this.onEndFileDataInformationWithDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndFileDataInformationWithDataAsString);
            }
            if ((this.onFileDataInformationWithDataAsStringCompletedDelegate == null)) {
                this.onFileDataInformationWithDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileDataInformationWithDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileDataInformationWithDataAsStringDelegate, new object[] {
                        FileDataID}, this.onEndFileDataInformationWithDataAsStringDelegate, this.onFileDataInformationWithDataAsStringCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileTypeWithDataAsStringResponse SyncServiceSoap.FileTypeWithDataAsString(FileTypeWithDataAsStringRequest request) {
            return base.Channel.FileTypeWithDataAsString(request);
        }
        
        public string FileTypeWithDataAsString() {
            FileTypeWithDataAsStringRequest inValue = new FileTypeWithDataAsStringRequest();
            inValue.Body = new FileTypeWithDataAsStringRequestBody();
            FileTypeWithDataAsStringResponse retVal = ((SyncServiceSoap)(this)).FileTypeWithDataAsString(inValue);
            return retVal.Body.FileTypeWithDataAsStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SyncServiceSoap.BeginFileTypeWithDataAsString(FileTypeWithDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileTypeWithDataAsString(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileTypeWithDataAsString(System.AsyncCallback callback, object asyncState) {
            FileTypeWithDataAsStringRequest inValue = new FileTypeWithDataAsStringRequest();
            inValue.Body = new FileTypeWithDataAsStringRequestBody();
            return ((SyncServiceSoap)(this)).BeginFileTypeWithDataAsString(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileTypeWithDataAsStringResponse SyncServiceSoap.EndFileTypeWithDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileTypeWithDataAsString(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileTypeWithDataAsString(System.IAsyncResult result) {
            FileTypeWithDataAsStringResponse retVal = ((SyncServiceSoap)(this)).EndFileTypeWithDataAsString(result);
            return retVal.Body.FileTypeWithDataAsStringResult;
        }
        
        private System.IAsyncResult OnBeginFileTypeWithDataAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFileTypeWithDataAsString(callback, asyncState);
        }
        
        private object[] OnEndFileTypeWithDataAsString(System.IAsyncResult result) {
            string retVal = this.EndFileTypeWithDataAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFileTypeWithDataAsStringCompleted(object state) {
            if ((this.FileTypeWithDataAsStringCompleted != null)) {
                System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SyncServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.FileTypeWithDataAsStringCompleted(this, new FileTypeWithDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FileTypeWithDataAsStringAsync() {
            this.FileTypeWithDataAsStringAsync(null);
        }
        
        public void FileTypeWithDataAsStringAsync(object userState) {
            if ((this.onBeginFileTypeWithDataAsStringDelegate == null)) {
                this.onBeginFileTypeWithDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.BeginOperationDelegate(this.OnBeginFileTypeWithDataAsString);
            }
            if ((this.onEndFileTypeWithDataAsStringDelegate == null)) {
                this.onEndFileTypeWithDataAsStringDelegate = new System.ServiceModel.ClientBase<SyncServiceSoap>.EndOperationDelegate(this.OnEndFileTypeWithDataAsString);
            }
            if ((this.onFileTypeWithDataAsStringCompletedDelegate == null)) {
                this.onFileTypeWithDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileTypeWithDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileTypeWithDataAsStringDelegate, null, this.onEndFileTypeWithDataAsStringDelegate, this.onFileTypeWithDataAsStringCompletedDelegate, userState);
        }
    }
}
