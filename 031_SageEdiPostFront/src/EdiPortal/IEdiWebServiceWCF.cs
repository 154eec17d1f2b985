namespace Sage.EdiPostFront.EdiPortal
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml;


    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDucsDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDucsDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDucsDeclarationRequest()
        {
        }

        public PostDucsDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDadsDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDadsDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDadsDeclarationRequest()
        {
        }

        public PostDadsDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostEdiIRDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostEdiIRDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostEdiIRDeclarationRequest()
        {
        }

        public PostEdiIRDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDueDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDueDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDueDeclarationRequest()
        {
        }

        public PostDueDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDnaDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDnaDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDnaDeclarationRequest()
        {
        }

        public PostDnaDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostAEDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostAEDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostAEDeclarationRequest()
        {
        }

        public PostAEDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDadsuInscription", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDadsuInscriptionRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDadsuInscriptionRequest()
        {
        }

        public PostDadsuInscriptionRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostRibToIban", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostRibToIbanRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostRibToIbanRequest()
        {
        }

        public PostRibToIbanRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostEdiRequeteDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostEdiRequeteDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostEdiRequeteDeclarationRequest()
        {
        }

        public PostEdiRequeteDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostDsnDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostDsnDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostDsnDeclarationRequest()
        {
        }

        public PostDsnDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "PostEdiDsiDeclaration", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class PostEdiDsiDeclarationRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public DeclarationInfo declarationInfo;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public XmlNode declarationDocument;

        public PostEdiDsiDeclarationRequest()
        {
        }

        public PostEdiDsiDeclarationRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.declarationInfo = declarationInfo;
            this.declarationDocument = declarationDocument;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "GetDeclarationsUpdated", WrapperNamespace = "http://portal.example/EdiPortal/V3.0/", IsWrapped = true)]
    public class GetDeclarationsUpdatedRequest
    {

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageHeaderAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/")]
        public EnvironmentHeader EnvironmentHeader;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 0)]
        public System.DateTime date;

        [MessageBodyMemberAttribute(Namespace = "http://portal.example/EdiPortal/V3.0/", Order = 1)]
        public string userCode;

        public GetDeclarationsUpdatedRequest()
        {
        }

        public GetDeclarationsUpdatedRequest(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, System.DateTime date, string userCode)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EnvironmentHeader = EnvironmentHeader;
            this.date = date;
            this.userCode = userCode;
        }
    }
}
