#pragma warning disable 1591

namespace Selronex.Toolkit.Addins.XmlSync.XmlService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceNewSoapClient : System.ServiceModel.ClientBase<ServiceNewSoap>, ServiceNewSoap {
        private BeginOperationDelegate onBeginSyncXMLFileAsStringDelegate;
        
        private EndOperationDelegate onEndSyncXMLFileAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncXMLFileAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncEXMLFileAsStringDelegate;
        
        private EndOperationDelegate onEndSyncEXMLFileAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEXMLFileAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncXMLFileDelegate;
        
        private EndOperationDelegate onEndSyncXMLFileDelegate;
        
        private System.Threading.SendOrPostCallback onSyncXMLFileCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncEXMLFileDelegate;
        
        private EndOperationDelegate onEndSyncEXMLFileDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEXMLFileCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckConnectionDelegate;
        
        private EndOperationDelegate onEndCheckConnectionDelegate;
        
        private System.Threading.SendOrPostCallback onCheckConnectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncDNumberInformationAsStringDelegate;
        
        private EndOperationDelegate onEndSyncDNumberInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncDNumberInformationAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncGenerationInformationAsStringDelegate;
        
        private EndOperationDelegate onEndSyncGenerationInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncGenerationInformationAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncEquipmentTypeInformationAsStringDelegate;
        
        private EndOperationDelegate onEndSyncEquipmentTypeInformationAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncEquipmentTypeInformationAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate;
        
        private EndOperationDelegate onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncAsSupportEmbeddedSoftwareStringDelegate;
        
        private EndOperationDelegate onEndSyncAsSupportEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncAsInverterEmbeddedSoftwareStringDelegate;
        
        private EndOperationDelegate onEndSyncAsInverterEmbeddedSoftwareStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncAsInverterParameterInformationStringDelegate;
        
        private EndOperationDelegate onEndSyncAsInverterParameterInformationStringDelegate;
        
        private System.Threading.SendOrPostCallback onSyncAsInverterParameterInformationStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginFileDataInformationWithOutDataAsStringDelegate;
        
        private EndOperationDelegate onEndFileDataInformationWithOutDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileDataInformationWithOutDataAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginFileDataInformationWithDataAsStringDelegate;
        
        private EndOperationDelegate onEndFileDataInformationWithDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileDataInformationWithDataAsStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginFileTypeWithDataAsStringDelegate;
        
        private EndOperationDelegate onEndFileTypeWithDataAsStringDelegate;
        
        private System.Threading.SendOrPostCallback onFileTypeWithDataAsStringCompletedDelegate;
        
        /// <remarks/>
        public ServiceNewSoapClient() {
        }
        
        /// <remarks/>
        public ServiceNewSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ServiceNewSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ServiceNewSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ServiceNewSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<SyncXMLFileAsStringCompletedEventArgs> SyncXMLFileAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncEXMLFileAsStringCompletedEventArgs> SyncEXMLFileAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncXMLFileCompletedEventArgs> SyncXMLFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncEXMLFileCompletedEventArgs> SyncEXMLFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CheckConnectionCompletedEventArgs> CheckConnectionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncDNumberInformationAsStringCompletedEventArgs> SyncDNumberInformationAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncGenerationInformationAsStringCompletedEventArgs> SyncGenerationInformationAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncEquipmentTypeInformationAsStringCompletedEventArgs> SyncEquipmentTypeInformationAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs> SyncAsExecutiveEmbeddedSoftwareStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs> SyncAsSupportEmbeddedSoftwareStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs> SyncAsInverterEmbeddedSoftwareStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SyncAsInverterParameterInformationStringCompletedEventArgs> SyncAsInverterParameterInformationStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<FileDataInformationWithOutDataAsStringCompletedEventArgs> FileDataInformationWithOutDataAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<FileDataInformationWithDataAsStringCompletedEventArgs> FileDataInformationWithDataAsStringCompleted;
        
        /// <remarks/>
        public event System.EventHandler<FileTypeWithDataAsStringCompletedEventArgs> FileTypeWithDataAsStringCompleted;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileAsStringResponse ServiceNewSoap.SyncXMLFileAsString(SyncXMLFileAsStringRequest request) {
            return base.Channel.SyncXMLFileAsString(request);
        }
        
        /// <remarks/>
        public string SyncXMLFileAsString() {
            SyncXMLFileAsStringRequest inValue = new SyncXMLFileAsStringRequest();
            inValue.Body = new SyncXMLFileAsStringRequestBody();
            SyncXMLFileAsStringResponse retVal = ((ServiceNewSoap)(this)).SyncXMLFileAsString(inValue);
            return retVal.Body.SyncXMLFileAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncXMLFileAsString(SyncXMLFileAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncXMLFileAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncXMLFileAsString(System.AsyncCallback callback, object asyncState) {
            SyncXMLFileAsStringRequest inValue = new SyncXMLFileAsStringRequest();
            inValue.Body = new SyncXMLFileAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncXMLFileAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileAsStringResponse ServiceNewSoap.EndSyncXMLFileAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncXMLFileAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncXMLFileAsString(System.IAsyncResult result) {
            SyncXMLFileAsStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncXMLFileAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncXMLFileAsStringCompleted(this, new SyncXMLFileAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncXMLFileAsStringAsync() {
            this.SyncXMLFileAsStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncXMLFileAsStringAsync(object userState) {
            if ((this.onBeginSyncXMLFileAsStringDelegate == null)) {
                this.onBeginSyncXMLFileAsStringDelegate = new BeginOperationDelegate(this.OnBeginSyncXMLFileAsString);
            }
            if ((this.onEndSyncXMLFileAsStringDelegate == null)) {
                this.onEndSyncXMLFileAsStringDelegate = new EndOperationDelegate(this.OnEndSyncXMLFileAsString);
            }
            if ((this.onSyncXMLFileAsStringCompletedDelegate == null)) {
                this.onSyncXMLFileAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncXMLFileAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncXMLFileAsStringDelegate, null, this.onEndSyncXMLFileAsStringDelegate, this.onSyncXMLFileAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileAsStringResponse ServiceNewSoap.SyncEXMLFileAsString(SyncEXMLFileAsStringRequest request) {
            return base.Channel.SyncEXMLFileAsString(request);
        }
        
        /// <remarks/>
        public string SyncEXMLFileAsString() {
            SyncEXMLFileAsStringRequest inValue = new SyncEXMLFileAsStringRequest();
            inValue.Body = new SyncEXMLFileAsStringRequestBody();
            SyncEXMLFileAsStringResponse retVal = ((ServiceNewSoap)(this)).SyncEXMLFileAsString(inValue);
            return retVal.Body.SyncEXMLFileAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncEXMLFileAsString(SyncEXMLFileAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEXMLFileAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEXMLFileAsString(System.AsyncCallback callback, object asyncState) {
            SyncEXMLFileAsStringRequest inValue = new SyncEXMLFileAsStringRequest();
            inValue.Body = new SyncEXMLFileAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncEXMLFileAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileAsStringResponse ServiceNewSoap.EndSyncEXMLFileAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncEXMLFileAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEXMLFileAsString(System.IAsyncResult result) {
            SyncEXMLFileAsStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncEXMLFileAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncEXMLFileAsStringCompleted(this, new SyncEXMLFileAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncEXMLFileAsStringAsync() {
            this.SyncEXMLFileAsStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncEXMLFileAsStringAsync(object userState) {
            if ((this.onBeginSyncEXMLFileAsStringDelegate == null)) {
                this.onBeginSyncEXMLFileAsStringDelegate = new BeginOperationDelegate(this.OnBeginSyncEXMLFileAsString);
            }
            if ((this.onEndSyncEXMLFileAsStringDelegate == null)) {
                this.onEndSyncEXMLFileAsStringDelegate = new EndOperationDelegate(this.OnEndSyncEXMLFileAsString);
            }
            if ((this.onSyncEXMLFileAsStringCompletedDelegate == null)) {
                this.onSyncEXMLFileAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEXMLFileAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEXMLFileAsStringDelegate, null, this.onEndSyncEXMLFileAsStringDelegate, this.onSyncEXMLFileAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileResponse ServiceNewSoap.SyncXMLFile(SyncXMLFileRequest request) {
            return base.Channel.SyncXMLFile(request);
        }
        
        /// <remarks/>
        public string SyncXMLFile(string DirectoryName, string FileName) {
            SyncXMLFileRequest inValue = new SyncXMLFileRequest();
            inValue.Body = new SyncXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            SyncXMLFileResponse retVal = ((ServiceNewSoap)(this)).SyncXMLFile(inValue);
            return retVal.Body.SyncXMLFileResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncXMLFile(SyncXMLFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncXMLFile(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncXMLFile(string DirectoryName, string FileName, System.AsyncCallback callback, object asyncState) {
            SyncXMLFileRequest inValue = new SyncXMLFileRequest();
            inValue.Body = new SyncXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            return ((ServiceNewSoap)(this)).BeginSyncXMLFile(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncXMLFileResponse ServiceNewSoap.EndSyncXMLFile(System.IAsyncResult result) {
            return base.Channel.EndSyncXMLFile(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncXMLFile(System.IAsyncResult result) {
            SyncXMLFileResponse retVal = ((ServiceNewSoap)(this)).EndSyncXMLFile(result);
            return retVal.Body.SyncXMLFileResult;
        }
        
        private System.IAsyncResult OnBeginSyncXMLFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string directoryName = ((string)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            return this.BeginSyncXMLFile(directoryName, fileName, callback, asyncState);
        }
        
        private object[] OnEndSyncXMLFile(System.IAsyncResult result) {
            string retVal = this.EndSyncXMLFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncXMLFileCompleted(object state) {
            if ((this.SyncXMLFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncXMLFileCompleted(this, new SyncXMLFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncXMLFileAsync(string DirectoryName, string FileName) {
            this.SyncXMLFileAsync(DirectoryName, FileName, null);
        }
        
        /// <remarks/>
        public void SyncXMLFileAsync(string DirectoryName, string FileName, object userState) {
            if ((this.onBeginSyncXMLFileDelegate == null)) {
                this.onBeginSyncXMLFileDelegate = new BeginOperationDelegate(this.OnBeginSyncXMLFile);
            }
            if ((this.onEndSyncXMLFileDelegate == null)) {
                this.onEndSyncXMLFileDelegate = new EndOperationDelegate(this.OnEndSyncXMLFile);
            }
            if ((this.onSyncXMLFileCompletedDelegate == null)) {
                this.onSyncXMLFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncXMLFileCompleted);
            }
            base.InvokeAsync(this.onBeginSyncXMLFileDelegate, new object[] {
                        DirectoryName,
                        FileName}, this.onEndSyncXMLFileDelegate, this.onSyncXMLFileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileResponse ServiceNewSoap.SyncEXMLFile(SyncEXMLFileRequest request) {
            return base.Channel.SyncEXMLFile(request);
        }
        
        /// <remarks/>
        public string SyncEXMLFile(string DirectoryName, string FileName) {
            SyncEXMLFileRequest inValue = new SyncEXMLFileRequest();
            inValue.Body = new SyncEXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            SyncEXMLFileResponse retVal = ((ServiceNewSoap)(this)).SyncEXMLFile(inValue);
            return retVal.Body.SyncEXMLFileResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncEXMLFile(SyncEXMLFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEXMLFile(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEXMLFile(string DirectoryName, string FileName, System.AsyncCallback callback, object asyncState) {
            SyncEXMLFileRequest inValue = new SyncEXMLFileRequest();
            inValue.Body = new SyncEXMLFileRequestBody();
            inValue.Body.DirectoryName = DirectoryName;
            inValue.Body.FileName = FileName;
            return ((ServiceNewSoap)(this)).BeginSyncEXMLFile(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEXMLFileResponse ServiceNewSoap.EndSyncEXMLFile(System.IAsyncResult result) {
            return base.Channel.EndSyncEXMLFile(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEXMLFile(System.IAsyncResult result) {
            SyncEXMLFileResponse retVal = ((ServiceNewSoap)(this)).EndSyncEXMLFile(result);
            return retVal.Body.SyncEXMLFileResult;
        }
        
        private System.IAsyncResult OnBeginSyncEXMLFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string directoryName = ((string)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            return this.BeginSyncEXMLFile(directoryName, fileName, callback, asyncState);
        }
        
        private object[] OnEndSyncEXMLFile(System.IAsyncResult result) {
            string retVal = this.EndSyncEXMLFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncEXMLFileCompleted(object state) {
            if ((this.SyncEXMLFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncEXMLFileCompleted(this, new SyncEXMLFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncEXMLFileAsync(string DirectoryName, string FileName) {
            this.SyncEXMLFileAsync(DirectoryName, FileName, null);
        }
        
        /// <remarks/>
        public void SyncEXMLFileAsync(string DirectoryName, string FileName, object userState) {
            if ((this.onBeginSyncEXMLFileDelegate == null)) {
                this.onBeginSyncEXMLFileDelegate = new BeginOperationDelegate(this.OnBeginSyncEXMLFile);
            }
            if ((this.onEndSyncEXMLFileDelegate == null)) {
                this.onEndSyncEXMLFileDelegate = new EndOperationDelegate(this.OnEndSyncEXMLFile);
            }
            if ((this.onSyncEXMLFileCompletedDelegate == null)) {
                this.onSyncEXMLFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEXMLFileCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEXMLFileDelegate, new object[] {
                        DirectoryName,
                        FileName}, this.onEndSyncEXMLFileDelegate, this.onSyncEXMLFileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool CheckConnection() {
            return base.Channel.CheckConnection();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckConnection(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckConnection(callback, asyncState);
        }
        
        /// <remarks/>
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckConnectionCompleted(this, new CheckConnectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CheckConnectionAsync() {
            this.CheckConnectionAsync(null);
        }
        
        /// <remarks/>
        public void CheckConnectionAsync(object userState) {
            if ((this.onBeginCheckConnectionDelegate == null)) {
                this.onBeginCheckConnectionDelegate = new BeginOperationDelegate(this.OnBeginCheckConnection);
            }
            if ((this.onEndCheckConnectionDelegate == null)) {
                this.onEndCheckConnectionDelegate = new EndOperationDelegate(this.OnEndCheckConnection);
            }
            if ((this.onCheckConnectionCompletedDelegate == null)) {
                this.onCheckConnectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckConnectionCompleted);
            }
            base.InvokeAsync(this.onBeginCheckConnectionDelegate, null, this.onEndCheckConnectionDelegate, this.onCheckConnectionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDNumberInformationAsStringResponse ServiceNewSoap.SyncDNumberInformationAsString(SyncDNumberInformationAsStringRequest request) {
            return base.Channel.SyncDNumberInformationAsString(request);
        }
        
        /// <remarks/>
        public string SyncDNumberInformationAsString() {
            SyncDNumberInformationAsStringRequest inValue = new SyncDNumberInformationAsStringRequest();
            inValue.Body = new SyncDNumberInformationAsStringRequestBody();
            SyncDNumberInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).SyncDNumberInformationAsString(inValue);
            return retVal.Body.SyncDNumberInformationAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncDNumberInformationAsString(SyncDNumberInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncDNumberInformationAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncDNumberInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncDNumberInformationAsStringRequest inValue = new SyncDNumberInformationAsStringRequest();
            inValue.Body = new SyncDNumberInformationAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncDNumberInformationAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDNumberInformationAsStringResponse ServiceNewSoap.EndSyncDNumberInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncDNumberInformationAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncDNumberInformationAsString(System.IAsyncResult result) {
            SyncDNumberInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncDNumberInformationAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncDNumberInformationAsStringCompleted(this, new SyncDNumberInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncDNumberInformationAsStringAsync() {
            this.SyncDNumberInformationAsStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncDNumberInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncDNumberInformationAsStringDelegate == null)) {
                this.onBeginSyncDNumberInformationAsStringDelegate = new BeginOperationDelegate(this.OnBeginSyncDNumberInformationAsString);
            }
            if ((this.onEndSyncDNumberInformationAsStringDelegate == null)) {
                this.onEndSyncDNumberInformationAsStringDelegate = new EndOperationDelegate(this.OnEndSyncDNumberInformationAsString);
            }
            if ((this.onSyncDNumberInformationAsStringCompletedDelegate == null)) {
                this.onSyncDNumberInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncDNumberInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncDNumberInformationAsStringDelegate, null, this.onEndSyncDNumberInformationAsStringDelegate, this.onSyncDNumberInformationAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncGenerationInformationAsStringResponse ServiceNewSoap.SyncGenerationInformationAsString(SyncGenerationInformationAsStringRequest request) {
            return base.Channel.SyncGenerationInformationAsString(request);
        }
        
        /// <remarks/>
        public string SyncGenerationInformationAsString() {
            SyncGenerationInformationAsStringRequest inValue = new SyncGenerationInformationAsStringRequest();
            inValue.Body = new SyncGenerationInformationAsStringRequestBody();
            SyncGenerationInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).SyncGenerationInformationAsString(inValue);
            return retVal.Body.SyncGenerationInformationAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncGenerationInformationAsString(SyncGenerationInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncGenerationInformationAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncGenerationInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncGenerationInformationAsStringRequest inValue = new SyncGenerationInformationAsStringRequest();
            inValue.Body = new SyncGenerationInformationAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncGenerationInformationAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncGenerationInformationAsStringResponse ServiceNewSoap.EndSyncGenerationInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncGenerationInformationAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncGenerationInformationAsString(System.IAsyncResult result) {
            SyncGenerationInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncGenerationInformationAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncGenerationInformationAsStringCompleted(this, new SyncGenerationInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncGenerationInformationAsStringAsync() {
            this.SyncGenerationInformationAsStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncGenerationInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncGenerationInformationAsStringDelegate == null)) {
                this.onBeginSyncGenerationInformationAsStringDelegate = new BeginOperationDelegate(this.OnBeginSyncGenerationInformationAsString);
            }
            if ((this.onEndSyncGenerationInformationAsStringDelegate == null)) {
                this.onEndSyncGenerationInformationAsStringDelegate = new EndOperationDelegate(this.OnEndSyncGenerationInformationAsString);
            }
            if ((this.onSyncGenerationInformationAsStringCompletedDelegate == null)) {
                this.onSyncGenerationInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncGenerationInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncGenerationInformationAsStringDelegate, null, this.onEndSyncGenerationInformationAsStringDelegate, this.onSyncGenerationInformationAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEquipmentTypeInformationAsStringResponse ServiceNewSoap.SyncEquipmentTypeInformationAsString(SyncEquipmentTypeInformationAsStringRequest request) {
            return base.Channel.SyncEquipmentTypeInformationAsString(request);
        }
        
        /// <remarks/>
        public string SyncEquipmentTypeInformationAsString() {
            SyncEquipmentTypeInformationAsStringRequest inValue = new SyncEquipmentTypeInformationAsStringRequest();
            inValue.Body = new SyncEquipmentTypeInformationAsStringRequestBody();
            SyncEquipmentTypeInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).SyncEquipmentTypeInformationAsString(inValue);
            return retVal.Body.SyncEquipmentTypeInformationAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncEquipmentTypeInformationAsString(SyncEquipmentTypeInformationAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncEquipmentTypeInformationAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncEquipmentTypeInformationAsString(System.AsyncCallback callback, object asyncState) {
            SyncEquipmentTypeInformationAsStringRequest inValue = new SyncEquipmentTypeInformationAsStringRequest();
            inValue.Body = new SyncEquipmentTypeInformationAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncEquipmentTypeInformationAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEquipmentTypeInformationAsStringResponse ServiceNewSoap.EndSyncEquipmentTypeInformationAsString(System.IAsyncResult result) {
            return base.Channel.EndSyncEquipmentTypeInformationAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncEquipmentTypeInformationAsString(System.IAsyncResult result) {
            SyncEquipmentTypeInformationAsStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncEquipmentTypeInformationAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncEquipmentTypeInformationAsStringCompleted(this, new SyncEquipmentTypeInformationAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncEquipmentTypeInformationAsStringAsync() {
            this.SyncEquipmentTypeInformationAsStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncEquipmentTypeInformationAsStringAsync(object userState) {
            if ((this.onBeginSyncEquipmentTypeInformationAsStringDelegate == null)) {
                this.onBeginSyncEquipmentTypeInformationAsStringDelegate = new BeginOperationDelegate(this.OnBeginSyncEquipmentTypeInformationAsString);
            }
            if ((this.onEndSyncEquipmentTypeInformationAsStringDelegate == null)) {
                this.onEndSyncEquipmentTypeInformationAsStringDelegate = new EndOperationDelegate(this.OnEndSyncEquipmentTypeInformationAsString);
            }
            if ((this.onSyncEquipmentTypeInformationAsStringCompletedDelegate == null)) {
                this.onSyncEquipmentTypeInformationAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncEquipmentTypeInformationAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncEquipmentTypeInformationAsStringDelegate, null, this.onEndSyncEquipmentTypeInformationAsStringDelegate, this.onSyncEquipmentTypeInformationAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsExecutiveEmbeddedSoftwareStringResponse ServiceNewSoap.SyncAsExecutiveEmbeddedSoftwareString(SyncAsExecutiveEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsExecutiveEmbeddedSoftwareString(request);
        }
        
        /// <remarks/>
        public string SyncAsExecutiveEmbeddedSoftwareString() {
            SyncAsExecutiveEmbeddedSoftwareStringRequest inValue = new SyncAsExecutiveEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsExecutiveEmbeddedSoftwareStringRequestBody();
            SyncAsExecutiveEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).SyncAsExecutiveEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsExecutiveEmbeddedSoftwareStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncAsExecutiveEmbeddedSoftwareString(SyncAsExecutiveEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsExecutiveEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsExecutiveEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsExecutiveEmbeddedSoftwareStringRequest inValue = new SyncAsExecutiveEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsExecutiveEmbeddedSoftwareStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncAsExecutiveEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsExecutiveEmbeddedSoftwareStringResponse ServiceNewSoap.EndSyncAsExecutiveEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsExecutiveEmbeddedSoftwareString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsExecutiveEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsExecutiveEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncAsExecutiveEmbeddedSoftwareString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsExecutiveEmbeddedSoftwareStringCompleted(this, new SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncAsExecutiveEmbeddedSoftwareStringAsync() {
            this.SyncAsExecutiveEmbeddedSoftwareStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncAsExecutiveEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate = new BeginOperationDelegate(this.OnBeginSyncAsExecutiveEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate = new EndOperationDelegate(this.OnEndSyncAsExecutiveEmbeddedSoftwareString);
            }
            if ((this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsExecutiveEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsExecutiveEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsExecutiveEmbeddedSoftwareStringDelegate, this.onSyncAsExecutiveEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsSupportEmbeddedSoftwareStringResponse ServiceNewSoap.SyncAsSupportEmbeddedSoftwareString(SyncAsSupportEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsSupportEmbeddedSoftwareString(request);
        }
        
        /// <remarks/>
        public string SyncAsSupportEmbeddedSoftwareString() {
            SyncAsSupportEmbeddedSoftwareStringRequest inValue = new SyncAsSupportEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsSupportEmbeddedSoftwareStringRequestBody();
            SyncAsSupportEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).SyncAsSupportEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsSupportEmbeddedSoftwareStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncAsSupportEmbeddedSoftwareString(SyncAsSupportEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsSupportEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsSupportEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsSupportEmbeddedSoftwareStringRequest inValue = new SyncAsSupportEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsSupportEmbeddedSoftwareStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncAsSupportEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsSupportEmbeddedSoftwareStringResponse ServiceNewSoap.EndSyncAsSupportEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsSupportEmbeddedSoftwareString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsSupportEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsSupportEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncAsSupportEmbeddedSoftwareString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsSupportEmbeddedSoftwareStringCompleted(this, new SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncAsSupportEmbeddedSoftwareStringAsync() {
            this.SyncAsSupportEmbeddedSoftwareStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncAsSupportEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate = new BeginOperationDelegate(this.OnBeginSyncAsSupportEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate = new EndOperationDelegate(this.OnEndSyncAsSupportEmbeddedSoftwareString);
            }
            if ((this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsSupportEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsSupportEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsSupportEmbeddedSoftwareStringDelegate, this.onSyncAsSupportEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterEmbeddedSoftwareStringResponse ServiceNewSoap.SyncAsInverterEmbeddedSoftwareString(SyncAsInverterEmbeddedSoftwareStringRequest request) {
            return base.Channel.SyncAsInverterEmbeddedSoftwareString(request);
        }
        
        /// <remarks/>
        public string SyncAsInverterEmbeddedSoftwareString() {
            SyncAsInverterEmbeddedSoftwareStringRequest inValue = new SyncAsInverterEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsInverterEmbeddedSoftwareStringRequestBody();
            SyncAsInverterEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).SyncAsInverterEmbeddedSoftwareString(inValue);
            return retVal.Body.SyncAsInverterEmbeddedSoftwareStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncAsInverterEmbeddedSoftwareString(SyncAsInverterEmbeddedSoftwareStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsInverterEmbeddedSoftwareString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsInverterEmbeddedSoftwareString(System.AsyncCallback callback, object asyncState) {
            SyncAsInverterEmbeddedSoftwareStringRequest inValue = new SyncAsInverterEmbeddedSoftwareStringRequest();
            inValue.Body = new SyncAsInverterEmbeddedSoftwareStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncAsInverterEmbeddedSoftwareString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterEmbeddedSoftwareStringResponse ServiceNewSoap.EndSyncAsInverterEmbeddedSoftwareString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsInverterEmbeddedSoftwareString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsInverterEmbeddedSoftwareString(System.IAsyncResult result) {
            SyncAsInverterEmbeddedSoftwareStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncAsInverterEmbeddedSoftwareString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsInverterEmbeddedSoftwareStringCompleted(this, new SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncAsInverterEmbeddedSoftwareStringAsync() {
            this.SyncAsInverterEmbeddedSoftwareStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncAsInverterEmbeddedSoftwareStringAsync(object userState) {
            if ((this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate == null)) {
                this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate = new BeginOperationDelegate(this.OnBeginSyncAsInverterEmbeddedSoftwareString);
            }
            if ((this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate == null)) {
                this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate = new EndOperationDelegate(this.OnEndSyncAsInverterEmbeddedSoftwareString);
            }
            if ((this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate == null)) {
                this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsInverterEmbeddedSoftwareStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsInverterEmbeddedSoftwareStringDelegate, null, this.onEndSyncAsInverterEmbeddedSoftwareStringDelegate, this.onSyncAsInverterEmbeddedSoftwareStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterParameterInformationStringResponse ServiceNewSoap.SyncAsInverterParameterInformationString(SyncAsInverterParameterInformationStringRequest request) {
            return base.Channel.SyncAsInverterParameterInformationString(request);
        }
        
        /// <remarks/>
        public string SyncAsInverterParameterInformationString() {
            SyncAsInverterParameterInformationStringRequest inValue = new SyncAsInverterParameterInformationStringRequest();
            inValue.Body = new SyncAsInverterParameterInformationStringRequestBody();
            SyncAsInverterParameterInformationStringResponse retVal = ((ServiceNewSoap)(this)).SyncAsInverterParameterInformationString(inValue);
            return retVal.Body.SyncAsInverterParameterInformationStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginSyncAsInverterParameterInformationString(SyncAsInverterParameterInformationStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSyncAsInverterParameterInformationString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSyncAsInverterParameterInformationString(System.AsyncCallback callback, object asyncState) {
            SyncAsInverterParameterInformationStringRequest inValue = new SyncAsInverterParameterInformationStringRequest();
            inValue.Body = new SyncAsInverterParameterInformationStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginSyncAsInverterParameterInformationString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAsInverterParameterInformationStringResponse ServiceNewSoap.EndSyncAsInverterParameterInformationString(System.IAsyncResult result) {
            return base.Channel.EndSyncAsInverterParameterInformationString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSyncAsInverterParameterInformationString(System.IAsyncResult result) {
            SyncAsInverterParameterInformationStringResponse retVal = ((ServiceNewSoap)(this)).EndSyncAsInverterParameterInformationString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SyncAsInverterParameterInformationStringCompleted(this, new SyncAsInverterParameterInformationStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SyncAsInverterParameterInformationStringAsync() {
            this.SyncAsInverterParameterInformationStringAsync(null);
        }
        
        /// <remarks/>
        public void SyncAsInverterParameterInformationStringAsync(object userState) {
            if ((this.onBeginSyncAsInverterParameterInformationStringDelegate == null)) {
                this.onBeginSyncAsInverterParameterInformationStringDelegate = new BeginOperationDelegate(this.OnBeginSyncAsInverterParameterInformationString);
            }
            if ((this.onEndSyncAsInverterParameterInformationStringDelegate == null)) {
                this.onEndSyncAsInverterParameterInformationStringDelegate = new EndOperationDelegate(this.OnEndSyncAsInverterParameterInformationString);
            }
            if ((this.onSyncAsInverterParameterInformationStringCompletedDelegate == null)) {
                this.onSyncAsInverterParameterInformationStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncAsInverterParameterInformationStringCompleted);
            }
            base.InvokeAsync(this.onBeginSyncAsInverterParameterInformationStringDelegate, null, this.onEndSyncAsInverterParameterInformationStringDelegate, this.onSyncAsInverterParameterInformationStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithOutDataAsStringResponse ServiceNewSoap.FileDataInformationWithOutDataAsString(FileDataInformationWithOutDataAsStringRequest request) {
            return base.Channel.FileDataInformationWithOutDataAsString(request);
        }
        
        /// <remarks/>
        public string FileDataInformationWithOutDataAsString() {
            FileDataInformationWithOutDataAsStringRequest inValue = new FileDataInformationWithOutDataAsStringRequest();
            inValue.Body = new FileDataInformationWithOutDataAsStringRequestBody();
            FileDataInformationWithOutDataAsStringResponse retVal = ((ServiceNewSoap)(this)).FileDataInformationWithOutDataAsString(inValue);
            return retVal.Body.FileDataInformationWithOutDataAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginFileDataInformationWithOutDataAsString(FileDataInformationWithOutDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileDataInformationWithOutDataAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileDataInformationWithOutDataAsString(System.AsyncCallback callback, object asyncState) {
            FileDataInformationWithOutDataAsStringRequest inValue = new FileDataInformationWithOutDataAsStringRequest();
            inValue.Body = new FileDataInformationWithOutDataAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginFileDataInformationWithOutDataAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithOutDataAsStringResponse ServiceNewSoap.EndFileDataInformationWithOutDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileDataInformationWithOutDataAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileDataInformationWithOutDataAsString(System.IAsyncResult result) {
            FileDataInformationWithOutDataAsStringResponse retVal = ((ServiceNewSoap)(this)).EndFileDataInformationWithOutDataAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FileDataInformationWithOutDataAsStringCompleted(this, new FileDataInformationWithOutDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FileDataInformationWithOutDataAsStringAsync() {
            this.FileDataInformationWithOutDataAsStringAsync(null);
        }
        
        /// <remarks/>
        public void FileDataInformationWithOutDataAsStringAsync(object userState) {
            if ((this.onBeginFileDataInformationWithOutDataAsStringDelegate == null)) {
                this.onBeginFileDataInformationWithOutDataAsStringDelegate = new BeginOperationDelegate(this.OnBeginFileDataInformationWithOutDataAsString);
            }
            if ((this.onEndFileDataInformationWithOutDataAsStringDelegate == null)) {
                this.onEndFileDataInformationWithOutDataAsStringDelegate = new EndOperationDelegate(this.OnEndFileDataInformationWithOutDataAsString);
            }
            if ((this.onFileDataInformationWithOutDataAsStringCompletedDelegate == null)) {
                this.onFileDataInformationWithOutDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileDataInformationWithOutDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileDataInformationWithOutDataAsStringDelegate, null, this.onEndFileDataInformationWithOutDataAsStringDelegate, this.onFileDataInformationWithOutDataAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithDataAsStringResponse ServiceNewSoap.FileDataInformationWithDataAsString(FileDataInformationWithDataAsStringRequest request) {
            return base.Channel.FileDataInformationWithDataAsString(request);
        }
        
        /// <remarks/>
        public string FileDataInformationWithDataAsString(System.Guid FileDataID) {
            FileDataInformationWithDataAsStringRequest inValue = new FileDataInformationWithDataAsStringRequest();
            inValue.Body = new FileDataInformationWithDataAsStringRequestBody();
            inValue.Body.FileDataID = FileDataID;
            FileDataInformationWithDataAsStringResponse retVal = ((ServiceNewSoap)(this)).FileDataInformationWithDataAsString(inValue);
            return retVal.Body.FileDataInformationWithDataAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginFileDataInformationWithDataAsString(FileDataInformationWithDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileDataInformationWithDataAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileDataInformationWithDataAsString(System.Guid FileDataID, System.AsyncCallback callback, object asyncState) {
            FileDataInformationWithDataAsStringRequest inValue = new FileDataInformationWithDataAsStringRequest();
            inValue.Body = new FileDataInformationWithDataAsStringRequestBody();
            inValue.Body.FileDataID = FileDataID;
            return ((ServiceNewSoap)(this)).BeginFileDataInformationWithDataAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileDataInformationWithDataAsStringResponse ServiceNewSoap.EndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileDataInformationWithDataAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            FileDataInformationWithDataAsStringResponse retVal = ((ServiceNewSoap)(this)).EndFileDataInformationWithDataAsString(result);
            return retVal.Body.FileDataInformationWithDataAsStringResult;
        }
        
        private System.IAsyncResult OnBeginFileDataInformationWithDataAsString(object[] inValues, System.AsyncCallback callback, object asyncState) {
        System.Guid fileDataID = ((System.Guid)(inValues[0]));
            return this.BeginFileDataInformationWithDataAsString(fileDataID, callback, asyncState);
        }
        
        private object[] OnEndFileDataInformationWithDataAsString(System.IAsyncResult result) {
            string retVal = this.EndFileDataInformationWithDataAsString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFileDataInformationWithDataAsStringCompleted(object state) {
            if ((this.FileDataInformationWithDataAsStringCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FileDataInformationWithDataAsStringCompleted(this, new FileDataInformationWithDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FileDataInformationWithDataAsStringAsync(System.Guid FileDataID) {
            this.FileDataInformationWithDataAsStringAsync(FileDataID, null);
        }
        
        /// <remarks/>
        public void FileDataInformationWithDataAsStringAsync(System.Guid FileDataID, object userState) {
            if ((this.onBeginFileDataInformationWithDataAsStringDelegate == null)) {
                this.onBeginFileDataInformationWithDataAsStringDelegate = new BeginOperationDelegate(this.OnBeginFileDataInformationWithDataAsString);
            }
            if ((this.onEndFileDataInformationWithDataAsStringDelegate == null)) {
                this.onEndFileDataInformationWithDataAsStringDelegate = new EndOperationDelegate(this.OnEndFileDataInformationWithDataAsString);
            }
            if ((this.onFileDataInformationWithDataAsStringCompletedDelegate == null)) {
                this.onFileDataInformationWithDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileDataInformationWithDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileDataInformationWithDataAsStringDelegate, new object[] {
                        FileDataID}, this.onEndFileDataInformationWithDataAsStringDelegate, this.onFileDataInformationWithDataAsStringCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileTypeWithDataAsStringResponse ServiceNewSoap.FileTypeWithDataAsString(FileTypeWithDataAsStringRequest request) {
            return base.Channel.FileTypeWithDataAsString(request);
        }
        
        /// <remarks/>
        public string FileTypeWithDataAsString() {
            FileTypeWithDataAsStringRequest inValue = new FileTypeWithDataAsStringRequest();
            inValue.Body = new FileTypeWithDataAsStringRequestBody();
            FileTypeWithDataAsStringResponse retVal = ((ServiceNewSoap)(this)).FileTypeWithDataAsString(inValue);
            return retVal.Body.FileTypeWithDataAsStringResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ServiceNewSoap.BeginFileTypeWithDataAsString(FileTypeWithDataAsStringRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFileTypeWithDataAsString(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFileTypeWithDataAsString(System.AsyncCallback callback, object asyncState) {
            FileTypeWithDataAsStringRequest inValue = new FileTypeWithDataAsStringRequest();
            inValue.Body = new FileTypeWithDataAsStringRequestBody();
            return ((ServiceNewSoap)(this)).BeginFileTypeWithDataAsString(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileTypeWithDataAsStringResponse ServiceNewSoap.EndFileTypeWithDataAsString(System.IAsyncResult result) {
            return base.Channel.EndFileTypeWithDataAsString(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFileTypeWithDataAsString(System.IAsyncResult result) {
            FileTypeWithDataAsStringResponse retVal = ((ServiceNewSoap)(this)).EndFileTypeWithDataAsString(result);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FileTypeWithDataAsStringCompleted(this, new FileTypeWithDataAsStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FileTypeWithDataAsStringAsync() {
            this.FileTypeWithDataAsStringAsync(null);
        }
        
        /// <remarks/>
        public void FileTypeWithDataAsStringAsync(object userState) {
            if ((this.onBeginFileTypeWithDataAsStringDelegate == null)) {
                this.onBeginFileTypeWithDataAsStringDelegate = new BeginOperationDelegate(this.OnBeginFileTypeWithDataAsString);
            }
            if ((this.onEndFileTypeWithDataAsStringDelegate == null)) {
                this.onEndFileTypeWithDataAsStringDelegate = new EndOperationDelegate(this.OnEndFileTypeWithDataAsString);
            }
            if ((this.onFileTypeWithDataAsStringCompletedDelegate == null)) {
                this.onFileTypeWithDataAsStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFileTypeWithDataAsStringCompleted);
            }
            base.InvokeAsync(this.onBeginFileTypeWithDataAsStringDelegate, null, this.onEndFileTypeWithDataAsStringDelegate, this.onFileTypeWithDataAsStringCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
