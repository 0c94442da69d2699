// The message types of the SyncServiceSoap contract (request and response wrappers and their
// bodies) and the completed-event arguments of its asynchronous calls, in the contract's
// namespace. SyncXMLFileAsString's request types are in Message.cs.
namespace Selronex.Toolkit.Addins.XmlSync.XmlService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncXMLFileAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncXMLFileAsStringResult;

        public SyncXMLFileAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEXMLFileAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEXMLFileAsString", Namespace="http://syncservice.example/", Order=0)]
        public SyncEXMLFileAsStringRequestBody Body;

        public SyncEXMLFileAsStringRequest() {
        }

        public SyncEXMLFileAsStringRequest(SyncEXMLFileAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEXMLFileAsStringRequestBody {

        public SyncEXMLFileAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEXMLFileAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEXMLFileAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncEXMLFileAsStringResponseBody Body;

        public SyncEXMLFileAsStringResponse() {
        }

        public SyncEXMLFileAsStringResponse(SyncEXMLFileAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEXMLFileAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncEXMLFileAsStringResult;

        public SyncEXMLFileAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncXMLFileRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncXMLFile", Namespace="http://syncservice.example/", Order=0)]
        public SyncXMLFileRequestBody Body;

        public SyncXMLFileRequest() {
        }

        public SyncXMLFileRequest(SyncXMLFileRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncXMLFileRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DirectoryName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FileName;

        public SyncXMLFileRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncXMLFileResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncXMLFileResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncXMLFileResponseBody Body;

        public SyncXMLFileResponse() {
        }

        public SyncXMLFileResponse(SyncXMLFileResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncXMLFileResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncXMLFileResult;

        public SyncXMLFileResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEXMLFileRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEXMLFile", Namespace="http://syncservice.example/", Order=0)]
        public SyncEXMLFileRequestBody Body;

        public SyncEXMLFileRequest() {
        }

        public SyncEXMLFileRequest(SyncEXMLFileRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEXMLFileRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DirectoryName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FileName;

        public SyncEXMLFileRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEXMLFileResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEXMLFileResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncEXMLFileResponseBody Body;

        public SyncEXMLFileResponse() {
        }

        public SyncEXMLFileResponse(SyncEXMLFileResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEXMLFileResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncEXMLFileResult;

        public SyncEXMLFileResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncDNumberInformationAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncDNumberInformationAsString", Namespace="http://syncservice.example/", Order=0)]
        public SyncDNumberInformationAsStringRequestBody Body;

        public SyncDNumberInformationAsStringRequest() {
        }

        public SyncDNumberInformationAsStringRequest(SyncDNumberInformationAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncDNumberInformationAsStringRequestBody {

        public SyncDNumberInformationAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncDNumberInformationAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncDNumberInformationAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncDNumberInformationAsStringResponseBody Body;

        public SyncDNumberInformationAsStringResponse() {
        }

        public SyncDNumberInformationAsStringResponse(SyncDNumberInformationAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncDNumberInformationAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncDNumberInformationAsStringResult;

        public SyncDNumberInformationAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncGenerationInformationAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncGenerationInformationAsString", Namespace="http://syncservice.example/", Order=0)]
        public SyncGenerationInformationAsStringRequestBody Body;

        public SyncGenerationInformationAsStringRequest() {
        }

        public SyncGenerationInformationAsStringRequest(SyncGenerationInformationAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncGenerationInformationAsStringRequestBody {

        public SyncGenerationInformationAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncGenerationInformationAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncGenerationInformationAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncGenerationInformationAsStringResponseBody Body;

        public SyncGenerationInformationAsStringResponse() {
        }

        public SyncGenerationInformationAsStringResponse(SyncGenerationInformationAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncGenerationInformationAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncGenerationInformationAsStringResult;

        public SyncGenerationInformationAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEquipmentTypeInformationAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEquipmentTypeInformationAsString", Namespace="http://syncservice.example/", Order=0)]
        public SyncEquipmentTypeInformationAsStringRequestBody Body;

        public SyncEquipmentTypeInformationAsStringRequest() {
        }

        public SyncEquipmentTypeInformationAsStringRequest(SyncEquipmentTypeInformationAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEquipmentTypeInformationAsStringRequestBody {

        public SyncEquipmentTypeInformationAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncEquipmentTypeInformationAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncEquipmentTypeInformationAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncEquipmentTypeInformationAsStringResponseBody Body;

        public SyncEquipmentTypeInformationAsStringResponse() {
        }

        public SyncEquipmentTypeInformationAsStringResponse(SyncEquipmentTypeInformationAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncEquipmentTypeInformationAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncEquipmentTypeInformationAsStringResult;

        public SyncEquipmentTypeInformationAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsExecutiveEmbeddedSoftwareStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsExecutiveEmbeddedSoftwareString", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsExecutiveEmbeddedSoftwareStringRequestBody Body;

        public SyncAsExecutiveEmbeddedSoftwareStringRequest() {
        }

        public SyncAsExecutiveEmbeddedSoftwareStringRequest(SyncAsExecutiveEmbeddedSoftwareStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsExecutiveEmbeddedSoftwareStringRequestBody {

        public SyncAsExecutiveEmbeddedSoftwareStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsExecutiveEmbeddedSoftwareStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsExecutiveEmbeddedSoftwareStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsExecutiveEmbeddedSoftwareStringResponseBody Body;

        public SyncAsExecutiveEmbeddedSoftwareStringResponse() {
        }

        public SyncAsExecutiveEmbeddedSoftwareStringResponse(SyncAsExecutiveEmbeddedSoftwareStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsExecutiveEmbeddedSoftwareStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncAsExecutiveEmbeddedSoftwareStringResult;

        public SyncAsExecutiveEmbeddedSoftwareStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsSupportEmbeddedSoftwareStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsSupportEmbeddedSoftwareString", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsSupportEmbeddedSoftwareStringRequestBody Body;

        public SyncAsSupportEmbeddedSoftwareStringRequest() {
        }

        public SyncAsSupportEmbeddedSoftwareStringRequest(SyncAsSupportEmbeddedSoftwareStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsSupportEmbeddedSoftwareStringRequestBody {

        public SyncAsSupportEmbeddedSoftwareStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsSupportEmbeddedSoftwareStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsSupportEmbeddedSoftwareStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsSupportEmbeddedSoftwareStringResponseBody Body;

        public SyncAsSupportEmbeddedSoftwareStringResponse() {
        }

        public SyncAsSupportEmbeddedSoftwareStringResponse(SyncAsSupportEmbeddedSoftwareStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsSupportEmbeddedSoftwareStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncAsSupportEmbeddedSoftwareStringResult;

        public SyncAsSupportEmbeddedSoftwareStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsInverterEmbeddedSoftwareStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsInverterEmbeddedSoftwareString", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsInverterEmbeddedSoftwareStringRequestBody Body;

        public SyncAsInverterEmbeddedSoftwareStringRequest() {
        }

        public SyncAsInverterEmbeddedSoftwareStringRequest(SyncAsInverterEmbeddedSoftwareStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsInverterEmbeddedSoftwareStringRequestBody {

        public SyncAsInverterEmbeddedSoftwareStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsInverterEmbeddedSoftwareStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsInverterEmbeddedSoftwareStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsInverterEmbeddedSoftwareStringResponseBody Body;

        public SyncAsInverterEmbeddedSoftwareStringResponse() {
        }

        public SyncAsInverterEmbeddedSoftwareStringResponse(SyncAsInverterEmbeddedSoftwareStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsInverterEmbeddedSoftwareStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncAsInverterEmbeddedSoftwareStringResult;

        public SyncAsInverterEmbeddedSoftwareStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsInverterParameterInformationStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsInverterParameterInformationString", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsInverterParameterInformationStringRequestBody Body;

        public SyncAsInverterParameterInformationStringRequest() {
        }

        public SyncAsInverterParameterInformationStringRequest(SyncAsInverterParameterInformationStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsInverterParameterInformationStringRequestBody {

        public SyncAsInverterParameterInformationStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SyncAsInverterParameterInformationStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SyncAsInverterParameterInformationStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public SyncAsInverterParameterInformationStringResponseBody Body;

        public SyncAsInverterParameterInformationStringResponse() {
        }

        public SyncAsInverterParameterInformationStringResponse(SyncAsInverterParameterInformationStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class SyncAsInverterParameterInformationStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SyncAsInverterParameterInformationStringResult;

        public SyncAsInverterParameterInformationStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDataInformationWithOutDataAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDataInformationWithOutDataAsString", Namespace="http://syncservice.example/", Order=0)]
        public FileDataInformationWithOutDataAsStringRequestBody Body;

        public FileDataInformationWithOutDataAsStringRequest() {
        }

        public FileDataInformationWithOutDataAsStringRequest(FileDataInformationWithOutDataAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileDataInformationWithOutDataAsStringRequestBody {

        public FileDataInformationWithOutDataAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDataInformationWithOutDataAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDataInformationWithOutDataAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public FileDataInformationWithOutDataAsStringResponseBody Body;

        public FileDataInformationWithOutDataAsStringResponse() {
        }

        public FileDataInformationWithOutDataAsStringResponse(FileDataInformationWithOutDataAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileDataInformationWithOutDataAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FileDataInformationWithOutDataAsStringResult;

        public FileDataInformationWithOutDataAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDataInformationWithDataAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDataInformationWithDataAsString", Namespace="http://syncservice.example/", Order=0)]
        public FileDataInformationWithDataAsStringRequestBody Body;

        public FileDataInformationWithDataAsStringRequest() {
        }

        public FileDataInformationWithDataAsStringRequest(FileDataInformationWithDataAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileDataInformationWithDataAsStringRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid FileDataID;

        public FileDataInformationWithDataAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDataInformationWithDataAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDataInformationWithDataAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public FileDataInformationWithDataAsStringResponseBody Body;

        public FileDataInformationWithDataAsStringResponse() {
        }

        public FileDataInformationWithDataAsStringResponse(FileDataInformationWithDataAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileDataInformationWithDataAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FileDataInformationWithDataAsStringResult;

        public FileDataInformationWithDataAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileTypeWithDataAsStringRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileTypeWithDataAsString", Namespace="http://syncservice.example/", Order=0)]
        public FileTypeWithDataAsStringRequestBody Body;

        public FileTypeWithDataAsStringRequest() {
        }

        public FileTypeWithDataAsStringRequest(FileTypeWithDataAsStringRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileTypeWithDataAsStringRequestBody {

        public FileTypeWithDataAsStringRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileTypeWithDataAsStringResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileTypeWithDataAsStringResponse", Namespace="http://syncservice.example/", Order=0)]
        public FileTypeWithDataAsStringResponseBody Body;

        public FileTypeWithDataAsStringResponse() {
        }

        public FileTypeWithDataAsStringResponse(FileTypeWithDataAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syncservice.example/")]
    public partial class FileTypeWithDataAsStringResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FileTypeWithDataAsStringResult;

        public FileTypeWithDataAsStringResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncXMLFileAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncXMLFileAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncEXMLFileAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncEXMLFileAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncXMLFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncXMLFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncEXMLFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncEXMLFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncDNumberInformationAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncDNumberInformationAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncGenerationInformationAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncGenerationInformationAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncEquipmentTypeInformationAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncEquipmentTypeInformationAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncAsExecutiveEmbeddedSoftwareStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncAsSupportEmbeddedSoftwareStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncAsInverterEmbeddedSoftwareStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SyncAsInverterParameterInformationStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public SyncAsInverterParameterInformationStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class FileDataInformationWithOutDataAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public FileDataInformationWithOutDataAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class FileDataInformationWithDataAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public FileDataInformationWithDataAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class FileTypeWithDataAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public FileTypeWithDataAsStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CheckConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public CheckConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
