namespace Sage.EdiPostFront.EdiPortal
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationsUpdatedResponse", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDeclarationsUpdatedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] GetDeclarationsUpdatedResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public System.DateTime newDate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastDate;

        public GetDeclarationsUpdatedResponse()
        {
        }

        public GetDeclarationsUpdatedResponse(string[] GetDeclarationsUpdatedResult, System.DateTime newDate, System.Nullable<System.DateTime> lastDate)
        {
            this.GetDeclarationsUpdatedResult = GetDeclarationsUpdatedResult;
            this.newDate = newDate;
            this.lastDate = lastDate;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationsStatusesUpdated", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDeclarationsStatusesUpdatedRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] declarationIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public DocumentFormatEnum documentFormat;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=2)]
        public System.DateTime date;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=3)]
        public string userCode;

        public GetDeclarationsStatusesUpdatedRequest()
        {
        }

        public GetDeclarationsStatusesUpdatedRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat, System.DateTime date, string userCode)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationIds = declarationIds;
            this.documentFormat = documentFormat;
            this.date = date;
            this.userCode = userCode;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationsStatusesUpdatedResponse", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDeclarationsStatusesUpdatedResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public DeclarationStatusInfo[] GetDeclarationsStatusesUpdatedResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public System.DateTime newDate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastDate;

        public GetDeclarationsStatusesUpdatedResponse()
        {
        }

        public GetDeclarationsStatusesUpdatedResponse(DeclarationStatusInfo[] GetDeclarationsStatusesUpdatedResult, System.DateTime newDate, System.Nullable<System.DateTime> lastDate)
        {
            this.GetDeclarationsStatusesUpdatedResult = GetDeclarationsStatusesUpdatedResult;
            this.newDate = newDate;
            this.lastDate = lastDate;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationStatusesSagePortal", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetDeclarationStatusesSagePortalRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] declarationIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public DocumentFormatEnum documentFormat;

        public GetDeclarationStatusesSagePortalRequest()
        {
        }

        public GetDeclarationStatusesSagePortalRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationIds = declarationIds;
            this.documentFormat = documentFormat;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationStatuses", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetDeclarationStatusesRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] declarationIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public DocumentFormatEnum documentFormat;

        public GetDeclarationStatusesRequest()
        {
        }

        public GetDeclarationStatusesRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationIds = declarationIds;
            this.documentFormat = documentFormat;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDeclarationStatusesWithInformation", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetDeclarationStatusesWithInformationRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] declarationIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public DocumentFormatEnum documentFormat;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=2)]
        public System.Xml.XmlNode nodeInformation;

        public GetDeclarationStatusesWithInformationRequest()
        {
        }

        public GetDeclarationStatusesWithInformationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat, System.Xml.XmlNode nodeInformation)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationIds = declarationIds;
            this.documentFormat = documentFormat;
            this.nodeInformation = nodeInformation;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostBankingOrder", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class PostBankingOrderRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public DeclarationInfo declarationInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=1)]
        public System.Xml.XmlNode bankingDocument;

        public PostBankingOrderRequest()
        {
        }

        public PostBankingOrderRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode bankingDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.bankingDocument = bankingDocument;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBankingStatuses", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBankingStatusesRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string[] declarationIds;

        public GetBankingStatusesRequest()
        {
        }

        public GetBankingStatusesRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationIds = declarationIds;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBankingOrder", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CancelBankingOrderRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public string declarationId;

        public CancelBankingOrderRequest()
        {
        }

        public CancelBankingOrderRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string declarationId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationId = declarationId;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBankingOrderResponse", WrapperNamespace="http://sage.com/EdiPortal/V3.0/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CancelBankingOrderResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://sage.com/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://sage.com/EdiPortal/V3.0/", Order=0)]
        public BankingStatusInfo CancelBankingOrderResult;

        public CancelBankingOrderResponse()
        {
        }

        public CancelBankingOrderResponse(AuthenticationHeader AuthenticationHeader, BankingStatusInfo CancelBankingOrderResult)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.CancelBankingOrderResult = CancelBankingOrderResult;
        }
    }
}
