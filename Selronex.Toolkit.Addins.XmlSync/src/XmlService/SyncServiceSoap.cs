namespace Selronex.Toolkit.Addins.XmlSync.XmlService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;


    [GeneratedCodeAttribute( "System.ServiceModel", "4.0.0.0" )]
    [ServiceContractAttribute( Namespace = "http://syncservice.example/", ConfigurationName = "XmlService.SyncServiceSoap" )]
    public interface SyncServiceSoap
    {
        [OperationContractAttribute( Action = "http://syncservice.example/SyncXMLFileAsString",
                                     ReplyAction = "*" )]
        SyncXMLFileAsStringResponse SyncXMLFileAsString( SyncXMLFileAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncXMLFileAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncXMLFileAsString( SyncXMLFileAsStringRequest request,
                                                      System.AsyncCallback callback,
                                                      object asyncState );

        SyncXMLFileAsStringResponse EndSyncXMLFileAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncEXMLFileAsString",
                                     ReplyAction = "*" )]
        SyncEXMLFileAsStringResponse SyncEXMLFileAsString( SyncEXMLFileAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncEXMLFileAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncEXMLFileAsString( SyncEXMLFileAsStringRequest request,
                                                       System.AsyncCallback callback,
                                                       object asyncState );

        SyncEXMLFileAsStringResponse EndSyncEXMLFileAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncXMLFile",
                                     ReplyAction = "*" )]
        SyncXMLFileResponse SyncXMLFile( SyncXMLFileRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncXMLFile",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncXMLFile( SyncXMLFileRequest request, System.AsyncCallback callback, object asyncState );

        SyncXMLFileResponse EndSyncXMLFile( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncEXMLFile",
                                     ReplyAction = "*" )]
        SyncEXMLFileResponse SyncEXMLFile( SyncEXMLFileRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncEXMLFile",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncEXMLFile( SyncEXMLFileRequest request, System.AsyncCallback callback, object asyncState );

        SyncEXMLFileResponse EndSyncEXMLFile( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/CheckConnection",
                                     ReplyAction = "*" )]
        bool CheckConnection();

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/CheckConnection",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginCheckConnection( System.AsyncCallback callback, object asyncState );

        bool EndCheckConnection( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncDNumberInformationAsString",
                                     ReplyAction = "*" )]
        SyncDNumberInformationAsStringResponse SyncDNumberInformationAsString( SyncDNumberInformationAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncDNumberInformationAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncDNumberInformationAsString( SyncDNumberInformationAsStringRequest request,
                                                                 System.AsyncCallback callback,
                                                                 object asyncState );

        SyncDNumberInformationAsStringResponse EndSyncDNumberInformationAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncGenerationInformationAsString",
                                     ReplyAction = "*" )]
        SyncGenerationInformationAsStringResponse SyncGenerationInformationAsString( SyncGenerationInformationAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncGenerationInformationAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncGenerationInformationAsString( SyncGenerationInformationAsStringRequest request,
                                                                    System.AsyncCallback callback,
                                                                    object asyncState );

        SyncGenerationInformationAsStringResponse EndSyncGenerationInformationAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncEquipmentTypeInformationAsString",
                                     ReplyAction = "*" )]
        SyncEquipmentTypeInformationAsStringResponse SyncEquipmentTypeInformationAsString( SyncEquipmentTypeInformationAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncEquipmentTypeInformationAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncEquipmentTypeInformationAsString( SyncEquipmentTypeInformationAsStringRequest request,
                                                                       System.AsyncCallback callback,
                                                                       object asyncState );

        SyncEquipmentTypeInformationAsStringResponse EndSyncEquipmentTypeInformationAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncAsExecutiveEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        SyncAsExecutiveEmbeddedSoftwareStringResponse SyncAsExecutiveEmbeddedSoftwareString( SyncAsExecutiveEmbeddedSoftwareStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncAsExecutiveEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncAsExecutiveEmbeddedSoftwareString(
            SyncAsExecutiveEmbeddedSoftwareStringRequest request,
            System.AsyncCallback callback,
            object asyncState );

        SyncAsExecutiveEmbeddedSoftwareStringResponse EndSyncAsExecutiveEmbeddedSoftwareString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncAsSupportEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        SyncAsSupportEmbeddedSoftwareStringResponse SyncAsSupportEmbeddedSoftwareString( SyncAsSupportEmbeddedSoftwareStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncAsSupportEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncAsSupportEmbeddedSoftwareString( SyncAsSupportEmbeddedSoftwareStringRequest request,
                                                                      System.AsyncCallback callback,
                                                                      object asyncState );

        SyncAsSupportEmbeddedSoftwareStringResponse EndSyncAsSupportEmbeddedSoftwareString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncAsInverterEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        SyncAsInverterEmbeddedSoftwareStringResponse SyncAsInverterEmbeddedSoftwareString( SyncAsInverterEmbeddedSoftwareStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncAsInverterEmbeddedSoftwareString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncAsInverterEmbeddedSoftwareString( SyncAsInverterEmbeddedSoftwareStringRequest request,
                                                                       System.AsyncCallback callback,
                                                                       object asyncState );

        SyncAsInverterEmbeddedSoftwareStringResponse EndSyncAsInverterEmbeddedSoftwareString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/SyncAsInverterParameterInformationString",
                                     ReplyAction = "*" )]
        SyncAsInverterParameterInformationStringResponse SyncAsInverterParameterInformationString( SyncAsInverterParameterInformationStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/SyncAsInverterParameterInformationString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginSyncAsInverterParameterInformationString( SyncAsInverterParameterInformationStringRequest request,
                                                                           System.AsyncCallback callback,
                                                                           object asyncState );

        SyncAsInverterParameterInformationStringResponse EndSyncAsInverterParameterInformationString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/FileDataInformationWithOutDataAsString",
                                     ReplyAction = "*" )]
        FileDataInformationWithOutDataAsStringResponse FileDataInformationWithOutDataAsString( FileDataInformationWithOutDataAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/FileDataInformationWithOutDataAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginFileDataInformationWithOutDataAsString( FileDataInformationWithOutDataAsStringRequest request,
                                                                         System.AsyncCallback callback,
                                                                         object asyncState );

        FileDataInformationWithOutDataAsStringResponse EndFileDataInformationWithOutDataAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/FileDataInformationWithDataAsString",
                                     ReplyAction = "*" )]
        FileDataInformationWithDataAsStringResponse FileDataInformationWithDataAsString( FileDataInformationWithDataAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/FileDataInformationWithDataAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginFileDataInformationWithDataAsString( FileDataInformationWithDataAsStringRequest request,
                                                                      System.AsyncCallback callback,
                                                                      object asyncState );

        FileDataInformationWithDataAsStringResponse EndFileDataInformationWithDataAsString( System.IAsyncResult result );

        [OperationContractAttribute( Action = "http://syncservice.example/FileTypeWithDataAsString",
                                     ReplyAction = "*" )]
        FileTypeWithDataAsStringResponse FileTypeWithDataAsString( FileTypeWithDataAsStringRequest request );

        [OperationContractAttribute( AsyncPattern = true,
                                     Action = "http://syncservice.example/FileTypeWithDataAsString",
                                     ReplyAction = "*" )]
        System.IAsyncResult BeginFileTypeWithDataAsString( FileTypeWithDataAsStringRequest request,
                                                           System.AsyncCallback callback,
                                                           object asyncState );

        FileTypeWithDataAsStringResponse EndFileTypeWithDataAsString( System.IAsyncResult result );
    }
}
