namespace Sage.EdiPostFront.EdiPortal {
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/")]
    public enum StatusEnum {
        
        AuthorizedBySage,
        
        ReceivedByEdiPartner,
        
        TransformedByEdiPartner,
        
        VerifiedByEdiPartner,
        
        PostedToDestination,
        
        AcknowledgedByDestination,
        
        AcceptedByDestination,
        
        CanceledByEdiPartner,
        
        AcknowledgedByCustomer,
        
        InvoiceAccepted,
        
        PaymentAccepted,
        
        FileChecked,
        
        ContractChecked,
        
        WaitingForContract,
        
        DocumentChecked,
        
        RejectedBySage,
        
        NonConformantAuthorization,
        
        TransformationFailed,
        
        NonConformantEdi,
        
        NonConformantFormat,
        
        NonConformantVersion,
        
        EdiRejectedByDestination,
        
        UnexpectedDeclaration,
        
        CommunicationWithDestinationFailed,
        
        NonConformantXslTransformation,
        
        SageSendError,
        
        EdiPartnerSendError,
        
        InvoiceRejected,
        
        FileCheckedError,
        
        ContractError,
        
        DocumentCheckedError,
        
        NonConformantData,
        
        PartlyRejected,
        
        InProgressWithAcceptance,
        
        PostedThenClosed,
        
        InProgress,
        
        InProgressWithErrors,
        
        PartnerConformant,
        
        RejectOrAnomaly,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/")]
    public enum ServiceOpCoCodeEnum {
        
        Unknown,
        
        Ciel,
        
        SageFrance,
        
        SageExpert,
        
        PaieSaas,
        
        SageLive,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/")]
    public enum AuthenticationMethod {
        
        SageMD5V1,
        
        AccessToken,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/")]
    public enum CheckActivatedExpiryResult {
        
        NotYetActivated,
        
        ActivationDelayExpired,
        
        Activated,
        
        UserUnknown,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/")]
    public enum DocumentFormatEnum {
        
        Xml,
        
        ZipXml,
        
        Edi,
        
        ZipEdi,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://portal-vendor.example/EdiPortal/V3.0/", ConfigurationName="EdiPortal.EdiPortalServiceSoap")]
    public interface EdiPortalServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostTvaDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostTvaDeclarationResponse PostTvaDeclaration(PostTvaDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostTvaDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostTvaDeclarationResponse> PostTvaDeclarationAsync(PostTvaDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostTdfcDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostTdfcDeclarationResponse PostTdfcDeclaration(PostTdfcDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostTdfcDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostTdfcDeclarationResponse> PostTdfcDeclarationAsync(PostTdfcDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiPaiementDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostEdiPaiementDeclarationResponse PostEdiPaiementDeclaration(PostEdiPaiementDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiPaiementDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostEdiPaiementDeclarationResponse> PostEdiPaiementDeclarationAsync(PostEdiPaiementDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDucsDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDucsDeclarationResponse PostDucsDeclaration(PostDucsDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDucsDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDucsDeclarationResponse> PostDucsDeclarationAsync(PostDucsDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDadsDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDadsDeclarationResponse PostDadsDeclaration(PostDadsDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDadsDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDadsDeclarationResponse> PostDadsDeclarationAsync(PostDadsDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiIRDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostEdiIRDeclarationResponse PostEdiIRDeclaration(PostEdiIRDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiIRDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostEdiIRDeclarationResponse> PostEdiIRDeclarationAsync(PostEdiIRDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDueDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDueDeclarationResponse PostDueDeclaration(PostDueDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDueDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDueDeclarationResponse> PostDueDeclarationAsync(PostDueDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDnaDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDnaDeclarationResponse PostDnaDeclaration(PostDnaDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDnaDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDnaDeclarationResponse> PostDnaDeclarationAsync(PostDnaDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostAEDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostAEDeclarationResponse PostAEDeclaration(PostAEDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostAEDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostAEDeclarationResponse> PostAEDeclarationAsync(PostAEDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDadsuInscription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDadsuInscriptionResponse PostDadsuInscription(PostDadsuInscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDadsuInscription", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDadsuInscriptionResponse> PostDadsuInscriptionAsync(PostDadsuInscriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostRibToIban", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostRibToIbanResponse PostRibToIban(PostRibToIbanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostRibToIban", ReplyAction="*")]
        System.Threading.Tasks.Task<PostRibToIbanResponse> PostRibToIbanAsync(PostRibToIbanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiRequeteDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostEdiRequeteDeclarationResponse PostEdiRequeteDeclaration(PostEdiRequeteDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiRequeteDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostEdiRequeteDeclarationResponse> PostEdiRequeteDeclarationAsync(PostEdiRequeteDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDsnDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostDsnDeclarationResponse PostDsnDeclaration(PostDsnDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostDsnDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostDsnDeclarationResponse> PostDsnDeclarationAsync(PostDsnDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiDsiDeclaration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostEdiDsiDeclarationResponse PostEdiDsiDeclaration(PostEdiDsiDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostEdiDsiDeclaration", ReplyAction="*")]
        System.Threading.Tasks.Task<PostEdiDsiDeclarationResponse> PostEdiDsiDeclarationAsync(PostEdiDsiDeclarationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationsUpdated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDeclarationsUpdatedResponse GetDeclarationsUpdated(GetDeclarationsUpdatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationsUpdated", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeclarationsUpdatedResponse> GetDeclarationsUpdatedAsync(GetDeclarationsUpdatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationsStatusesUpdated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDeclarationsStatusesUpdatedResponse GetDeclarationsStatusesUpdated(GetDeclarationsStatusesUpdatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationsStatusesUpdated", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeclarationsStatusesUpdatedResponse> GetDeclarationsStatusesUpdatedAsync(GetDeclarationsStatusesUpdatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatusesSagePortal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDeclarationStatusesSagePortalResponse GetDeclarationStatusesSagePortal(GetDeclarationStatusesSagePortalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatusesSagePortal", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeclarationStatusesSagePortalResponse> GetDeclarationStatusesSagePortalAsync(GetDeclarationStatusesSagePortalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatuses", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDeclarationStatusesResponse GetDeclarationStatuses(GetDeclarationStatusesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatuses", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeclarationStatusesResponse> GetDeclarationStatusesAsync(GetDeclarationStatusesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatusesWithInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDeclarationStatusesWithInformationResponse GetDeclarationStatusesWithInformation(GetDeclarationStatusesWithInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetDeclarationStatusesWithInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeclarationStatusesWithInformationResponse> GetDeclarationStatusesWithInformationAsync(GetDeclarationStatusesWithInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/TestConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool TestConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/TestConnection", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> TestConnectionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostBankingOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostBankingOrderResponse PostBankingOrder(PostBankingOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/PostBankingOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<PostBankingOrderResponse> PostBankingOrderAsync(PostBankingOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetBankingStatuses", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBankingStatusesResponse GetBankingStatuses(GetBankingStatusesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetBankingStatuses", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBankingStatusesResponse> GetBankingStatusesAsync(GetBankingStatusesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/CancelBankingOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelBankingOrderResponse CancelBankingOrder(CancelBankingOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/CancelBankingOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelBankingOrderResponse> CancelBankingOrderAsync(CancelBankingOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/CheckActivationStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckActivationStatus(System.Guid instanceIdUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/CheckActivationStatus", ReplyAction="*")]
        System.Threading.Tasks.Task CheckActivationStatusAsync(System.Guid instanceIdUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/IsUserRegistered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsUserRegisteredResponse IsUserRegistered(IsUserRegisteredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/IsUserRegistered", ReplyAction="*")]
        System.Threading.Tasks.Task<IsUserRegisteredResponse> IsUserRegisteredAsync(IsUserRegisteredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetUserInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUserInfoResponse GetUserInfo(GetUserInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://portal-vendor.example/EdiPortal/V3.0/GetUserInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserInfoResponse> GetUserInfoAsync(GetUserInfoRequest request);
    }
}
