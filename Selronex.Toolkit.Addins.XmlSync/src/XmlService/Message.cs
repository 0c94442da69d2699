namespace Selronex.Toolkit.Addins.XmlSync.XmlService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SyncXMLFileAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncXMLFileAsString", Namespace="http://syncservice.example/", Order=0)]
        public SyncXMLFileAsStringRequestBody Body;
        
        public SyncXMLFileAsStringRequest() {
        }
        
        public SyncXMLFileAsStringRequest(SyncXMLFileAsStringRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SyncXMLFileAsStringRequestBody {
        
        public SyncXMLFileAsStringRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SyncXMLFileAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncXMLFileAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncXMLFileAsStringResponseBody Body;
        
        public SyncXMLFileAsStringResponse() {
        }
        
        public SyncXMLFileAsStringResponse(SyncXMLFileAsStringResponseBody Body) {
            this.Body = Body;
        }
    }
}
