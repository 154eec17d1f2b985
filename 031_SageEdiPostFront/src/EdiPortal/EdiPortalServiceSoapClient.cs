namespace Sage.EdiPostFront.EdiPortal {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EdiPortalServiceSoapClient : System.ServiceModel.ClientBase<EdiPortalServiceSoap>, EdiPortalServiceSoap {
        
        public EdiPortalServiceSoapClient() {
        }
        
        public EdiPortalServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EdiPortalServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EdiPortalServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EdiPortalServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTvaDeclarationResponse EdiPortalServiceSoap.PostTvaDeclaration(PostTvaDeclarationRequest request) {
            return base.Channel.PostTvaDeclaration(request);
        }
        
        public DeclarationStatusInfo PostTvaDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostTvaDeclarationRequest inValue = new PostTvaDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostTvaDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostTvaDeclaration(inValue);
            return retVal.PostTvaDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostTvaDeclarationResponse> EdiPortalServiceSoap.PostTvaDeclarationAsync(PostTvaDeclarationRequest request) {
            return base.Channel.PostTvaDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostTvaDeclarationResponse> PostTvaDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostTvaDeclarationRequest inValue = new PostTvaDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostTvaDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTdfcDeclarationResponse EdiPortalServiceSoap.PostTdfcDeclaration(PostTdfcDeclarationRequest request) {
            return base.Channel.PostTdfcDeclaration(request);
        }
        
        public DeclarationStatusInfo PostTdfcDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostTdfcDeclarationRequest inValue = new PostTdfcDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostTdfcDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostTdfcDeclaration(inValue);
            return retVal.PostTdfcDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostTdfcDeclarationResponse> EdiPortalServiceSoap.PostTdfcDeclarationAsync(PostTdfcDeclarationRequest request) {
            return base.Channel.PostTdfcDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostTdfcDeclarationResponse> PostTdfcDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostTdfcDeclarationRequest inValue = new PostTdfcDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostTdfcDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostEdiPaiementDeclarationResponse EdiPortalServiceSoap.PostEdiPaiementDeclaration(PostEdiPaiementDeclarationRequest request) {
            return base.Channel.PostEdiPaiementDeclaration(request);
        }
        
        public DeclarationStatusInfo PostEdiPaiementDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiPaiementDeclarationRequest inValue = new PostEdiPaiementDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostEdiPaiementDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostEdiPaiementDeclaration(inValue);
            return retVal.PostEdiPaiementDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostEdiPaiementDeclarationResponse> EdiPortalServiceSoap.PostEdiPaiementDeclarationAsync(PostEdiPaiementDeclarationRequest request) {
            return base.Channel.PostEdiPaiementDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostEdiPaiementDeclarationResponse> PostEdiPaiementDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiPaiementDeclarationRequest inValue = new PostEdiPaiementDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostEdiPaiementDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDucsDeclarationResponse EdiPortalServiceSoap.PostDucsDeclaration(PostDucsDeclarationRequest request) {
            return base.Channel.PostDucsDeclaration(request);
        }
        
        public DeclarationStatusInfo PostDucsDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDucsDeclarationRequest inValue = new PostDucsDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDucsDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostDucsDeclaration(inValue);
            return retVal.PostDucsDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDucsDeclarationResponse> EdiPortalServiceSoap.PostDucsDeclarationAsync(PostDucsDeclarationRequest request) {
            return base.Channel.PostDucsDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDucsDeclarationResponse> PostDucsDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDucsDeclarationRequest inValue = new PostDucsDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDucsDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDadsDeclarationResponse EdiPortalServiceSoap.PostDadsDeclaration(PostDadsDeclarationRequest request) {
            return base.Channel.PostDadsDeclaration(request);
        }
        
        public DeclarationStatusInfo PostDadsDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDadsDeclarationRequest inValue = new PostDadsDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDadsDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostDadsDeclaration(inValue);
            return retVal.PostDadsDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDadsDeclarationResponse> EdiPortalServiceSoap.PostDadsDeclarationAsync(PostDadsDeclarationRequest request) {
            return base.Channel.PostDadsDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDadsDeclarationResponse> PostDadsDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDadsDeclarationRequest inValue = new PostDadsDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDadsDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostEdiIRDeclarationResponse EdiPortalServiceSoap.PostEdiIRDeclaration(PostEdiIRDeclarationRequest request) {
            return base.Channel.PostEdiIRDeclaration(request);
        }
        
        public DeclarationStatusInfo PostEdiIRDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiIRDeclarationRequest inValue = new PostEdiIRDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostEdiIRDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostEdiIRDeclaration(inValue);
            return retVal.PostEdiIRDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostEdiIRDeclarationResponse> EdiPortalServiceSoap.PostEdiIRDeclarationAsync(PostEdiIRDeclarationRequest request) {
            return base.Channel.PostEdiIRDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostEdiIRDeclarationResponse> PostEdiIRDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiIRDeclarationRequest inValue = new PostEdiIRDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostEdiIRDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDueDeclarationResponse EdiPortalServiceSoap.PostDueDeclaration(PostDueDeclarationRequest request) {
            return base.Channel.PostDueDeclaration(request);
        }
        
        public DeclarationStatusInfo PostDueDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDueDeclarationRequest inValue = new PostDueDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDueDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostDueDeclaration(inValue);
            return retVal.PostDueDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDueDeclarationResponse> EdiPortalServiceSoap.PostDueDeclarationAsync(PostDueDeclarationRequest request) {
            return base.Channel.PostDueDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDueDeclarationResponse> PostDueDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDueDeclarationRequest inValue = new PostDueDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDueDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDnaDeclarationResponse EdiPortalServiceSoap.PostDnaDeclaration(PostDnaDeclarationRequest request) {
            return base.Channel.PostDnaDeclaration(request);
        }
        
        public DeclarationStatusInfo PostDnaDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDnaDeclarationRequest inValue = new PostDnaDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDnaDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostDnaDeclaration(inValue);
            return retVal.PostDnaDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDnaDeclarationResponse> EdiPortalServiceSoap.PostDnaDeclarationAsync(PostDnaDeclarationRequest request) {
            return base.Channel.PostDnaDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDnaDeclarationResponse> PostDnaDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDnaDeclarationRequest inValue = new PostDnaDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDnaDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostAEDeclarationResponse EdiPortalServiceSoap.PostAEDeclaration(PostAEDeclarationRequest request) {
            return base.Channel.PostAEDeclaration(request);
        }
        
        public DeclarationStatusInfo PostAEDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostAEDeclarationRequest inValue = new PostAEDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostAEDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostAEDeclaration(inValue);
            return retVal.PostAEDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostAEDeclarationResponse> EdiPortalServiceSoap.PostAEDeclarationAsync(PostAEDeclarationRequest request) {
            return base.Channel.PostAEDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostAEDeclarationResponse> PostAEDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostAEDeclarationRequest inValue = new PostAEDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostAEDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDadsuInscriptionResponse EdiPortalServiceSoap.PostDadsuInscription(PostDadsuInscriptionRequest request) {
            return base.Channel.PostDadsuInscription(request);
        }
        
        public DeclarationStatusInfo PostDadsuInscription(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDadsuInscriptionRequest inValue = new PostDadsuInscriptionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDadsuInscriptionResponse retVal = ((EdiPortalServiceSoap)(this)).PostDadsuInscription(inValue);
            return retVal.PostDadsuInscriptionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDadsuInscriptionResponse> EdiPortalServiceSoap.PostDadsuInscriptionAsync(PostDadsuInscriptionRequest request) {
            return base.Channel.PostDadsuInscriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDadsuInscriptionResponse> PostDadsuInscriptionAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDadsuInscriptionRequest inValue = new PostDadsuInscriptionRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDadsuInscriptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostRibToIbanResponse EdiPortalServiceSoap.PostRibToIban(PostRibToIbanRequest request) {
            return base.Channel.PostRibToIban(request);
        }
        
        public DeclarationStatusInfo PostRibToIban(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostRibToIbanRequest inValue = new PostRibToIbanRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostRibToIbanResponse retVal = ((EdiPortalServiceSoap)(this)).PostRibToIban(inValue);
            return retVal.PostRibToIbanResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostRibToIbanResponse> EdiPortalServiceSoap.PostRibToIbanAsync(PostRibToIbanRequest request) {
            return base.Channel.PostRibToIbanAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostRibToIbanResponse> PostRibToIbanAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostRibToIbanRequest inValue = new PostRibToIbanRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostRibToIbanAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostEdiRequeteDeclarationResponse EdiPortalServiceSoap.PostEdiRequeteDeclaration(PostEdiRequeteDeclarationRequest request) {
            return base.Channel.PostEdiRequeteDeclaration(request);
        }
        
        public DeclarationStatusInfo PostEdiRequeteDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiRequeteDeclarationRequest inValue = new PostEdiRequeteDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostEdiRequeteDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostEdiRequeteDeclaration(inValue);
            return retVal.PostEdiRequeteDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostEdiRequeteDeclarationResponse> EdiPortalServiceSoap.PostEdiRequeteDeclarationAsync(PostEdiRequeteDeclarationRequest request) {
            return base.Channel.PostEdiRequeteDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostEdiRequeteDeclarationResponse> PostEdiRequeteDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiRequeteDeclarationRequest inValue = new PostEdiRequeteDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostEdiRequeteDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostDsnDeclarationResponse EdiPortalServiceSoap.PostDsnDeclaration(PostDsnDeclarationRequest request) {
            return base.Channel.PostDsnDeclaration(request);
        }
        
        public DeclarationStatusInfo PostDsnDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDsnDeclarationRequest inValue = new PostDsnDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostDsnDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostDsnDeclaration(inValue);
            return retVal.PostDsnDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostDsnDeclarationResponse> EdiPortalServiceSoap.PostDsnDeclarationAsync(PostDsnDeclarationRequest request) {
            return base.Channel.PostDsnDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostDsnDeclarationResponse> PostDsnDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostDsnDeclarationRequest inValue = new PostDsnDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostDsnDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostEdiDsiDeclarationResponse EdiPortalServiceSoap.PostEdiDsiDeclaration(PostEdiDsiDeclarationRequest request) {
            return base.Channel.PostEdiDsiDeclaration(request);
        }
        
        public DeclarationStatusInfo PostEdiDsiDeclaration(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiDsiDeclarationRequest inValue = new PostEdiDsiDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            PostEdiDsiDeclarationResponse retVal = ((EdiPortalServiceSoap)(this)).PostEdiDsiDeclaration(inValue);
            return retVal.PostEdiDsiDeclarationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostEdiDsiDeclarationResponse> EdiPortalServiceSoap.PostEdiDsiDeclarationAsync(PostEdiDsiDeclarationRequest request) {
            return base.Channel.PostEdiDsiDeclarationAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostEdiDsiDeclarationResponse> PostEdiDsiDeclarationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode declarationDocument) {
            PostEdiDsiDeclarationRequest inValue = new PostEdiDsiDeclarationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.declarationDocument = declarationDocument;
            return ((EdiPortalServiceSoap)(this)).PostEdiDsiDeclarationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeclarationsUpdatedResponse EdiPortalServiceSoap.GetDeclarationsUpdated(GetDeclarationsUpdatedRequest request) {
            return base.Channel.GetDeclarationsUpdated(request);
        }
        
        public string[] GetDeclarationsUpdated(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, System.DateTime date, string userCode, out System.DateTime newDate, out System.Nullable<System.DateTime> lastDate) {
            GetDeclarationsUpdatedRequest inValue = new GetDeclarationsUpdatedRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.date = date;
            inValue.userCode = userCode;
            GetDeclarationsUpdatedResponse retVal = ((EdiPortalServiceSoap)(this)).GetDeclarationsUpdated(inValue);
            newDate = retVal.newDate;
            lastDate = retVal.lastDate;
            return retVal.GetDeclarationsUpdatedResult;
        }
        
        public System.Threading.Tasks.Task<GetDeclarationsUpdatedResponse> GetDeclarationsUpdatedAsync(GetDeclarationsUpdatedRequest request) {
            return base.Channel.GetDeclarationsUpdatedAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeclarationsStatusesUpdatedResponse EdiPortalServiceSoap.GetDeclarationsStatusesUpdated(GetDeclarationsStatusesUpdatedRequest request) {
            return base.Channel.GetDeclarationsStatusesUpdated(request);
        }
        
        public DeclarationStatusInfo[] GetDeclarationsStatusesUpdated(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat, System.DateTime date, string userCode, out System.DateTime newDate, out System.Nullable<System.DateTime> lastDate) {
            GetDeclarationsStatusesUpdatedRequest inValue = new GetDeclarationsStatusesUpdatedRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            inValue.date = date;
            inValue.userCode = userCode;
            GetDeclarationsStatusesUpdatedResponse retVal = ((EdiPortalServiceSoap)(this)).GetDeclarationsStatusesUpdated(inValue);
            newDate = retVal.newDate;
            lastDate = retVal.lastDate;
            return retVal.GetDeclarationsStatusesUpdatedResult;
        }
        
        public System.Threading.Tasks.Task<GetDeclarationsStatusesUpdatedResponse> GetDeclarationsStatusesUpdatedAsync(GetDeclarationsStatusesUpdatedRequest request) {
            return base.Channel.GetDeclarationsStatusesUpdatedAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeclarationStatusesSagePortalResponse EdiPortalServiceSoap.GetDeclarationStatusesSagePortal(GetDeclarationStatusesSagePortalRequest request) {
            return base.Channel.GetDeclarationStatusesSagePortal(request);
        }
        
        public DeclarationStatusInfo[] GetDeclarationStatusesSagePortal(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat) {
            GetDeclarationStatusesSagePortalRequest inValue = new GetDeclarationStatusesSagePortalRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            GetDeclarationStatusesSagePortalResponse retVal = ((EdiPortalServiceSoap)(this)).GetDeclarationStatusesSagePortal(inValue);
            return retVal.GetDeclarationStatusesSagePortalResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeclarationStatusesSagePortalResponse> EdiPortalServiceSoap.GetDeclarationStatusesSagePortalAsync(GetDeclarationStatusesSagePortalRequest request) {
            return base.Channel.GetDeclarationStatusesSagePortalAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeclarationStatusesSagePortalResponse> GetDeclarationStatusesSagePortalAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat) {
            GetDeclarationStatusesSagePortalRequest inValue = new GetDeclarationStatusesSagePortalRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            return ((EdiPortalServiceSoap)(this)).GetDeclarationStatusesSagePortalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeclarationStatusesResponse EdiPortalServiceSoap.GetDeclarationStatuses(GetDeclarationStatusesRequest request) {
            return base.Channel.GetDeclarationStatuses(request);
        }
        
        public DeclarationStatusInfo[] GetDeclarationStatuses(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat) {
            GetDeclarationStatusesRequest inValue = new GetDeclarationStatusesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            GetDeclarationStatusesResponse retVal = ((EdiPortalServiceSoap)(this)).GetDeclarationStatuses(inValue);
            return retVal.GetDeclarationStatusesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeclarationStatusesResponse> EdiPortalServiceSoap.GetDeclarationStatusesAsync(GetDeclarationStatusesRequest request) {
            return base.Channel.GetDeclarationStatusesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeclarationStatusesResponse> GetDeclarationStatusesAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat) {
            GetDeclarationStatusesRequest inValue = new GetDeclarationStatusesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            return ((EdiPortalServiceSoap)(this)).GetDeclarationStatusesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeclarationStatusesWithInformationResponse EdiPortalServiceSoap.GetDeclarationStatusesWithInformation(GetDeclarationStatusesWithInformationRequest request) {
            return base.Channel.GetDeclarationStatusesWithInformation(request);
        }
        
        public DeclarationStatusInfo[] GetDeclarationStatusesWithInformation(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat, System.Xml.XmlNode nodeInformation) {
            GetDeclarationStatusesWithInformationRequest inValue = new GetDeclarationStatusesWithInformationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            inValue.nodeInformation = nodeInformation;
            GetDeclarationStatusesWithInformationResponse retVal = ((EdiPortalServiceSoap)(this)).GetDeclarationStatusesWithInformation(inValue);
            return retVal.GetDeclarationStatusesWithInformationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeclarationStatusesWithInformationResponse> EdiPortalServiceSoap.GetDeclarationStatusesWithInformationAsync(GetDeclarationStatusesWithInformationRequest request) {
            return base.Channel.GetDeclarationStatusesWithInformationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeclarationStatusesWithInformationResponse> GetDeclarationStatusesWithInformationAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds, DocumentFormatEnum documentFormat, System.Xml.XmlNode nodeInformation) {
            GetDeclarationStatusesWithInformationRequest inValue = new GetDeclarationStatusesWithInformationRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            inValue.documentFormat = documentFormat;
            inValue.nodeInformation = nodeInformation;
            return ((EdiPortalServiceSoap)(this)).GetDeclarationStatusesWithInformationAsync(inValue);
        }
        
        public bool TestConnection() {
            return base.Channel.TestConnection();
        }
        
        public System.Threading.Tasks.Task<bool> TestConnectionAsync() {
            return base.Channel.TestConnectionAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostBankingOrderResponse EdiPortalServiceSoap.PostBankingOrder(PostBankingOrderRequest request) {
            return base.Channel.PostBankingOrder(request);
        }
        
        public BankingStatusInfo PostBankingOrder(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode bankingDocument) {
            PostBankingOrderRequest inValue = new PostBankingOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.bankingDocument = bankingDocument;
            PostBankingOrderResponse retVal = ((EdiPortalServiceSoap)(this)).PostBankingOrder(inValue);
            return retVal.PostBankingOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostBankingOrderResponse> EdiPortalServiceSoap.PostBankingOrderAsync(PostBankingOrderRequest request) {
            return base.Channel.PostBankingOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostBankingOrderResponse> PostBankingOrderAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, DeclarationInfo declarationInfo, System.Xml.XmlNode bankingDocument) {
            PostBankingOrderRequest inValue = new PostBankingOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationInfo = declarationInfo;
            inValue.bankingDocument = bankingDocument;
            return ((EdiPortalServiceSoap)(this)).PostBankingOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBankingStatusesResponse EdiPortalServiceSoap.GetBankingStatuses(GetBankingStatusesRequest request) {
            return base.Channel.GetBankingStatuses(request);
        }
        
        public BankingStatusInfo[] GetBankingStatuses(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds) {
            GetBankingStatusesRequest inValue = new GetBankingStatusesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            GetBankingStatusesResponse retVal = ((EdiPortalServiceSoap)(this)).GetBankingStatuses(inValue);
            return retVal.GetBankingStatusesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetBankingStatusesResponse> EdiPortalServiceSoap.GetBankingStatusesAsync(GetBankingStatusesRequest request) {
            return base.Channel.GetBankingStatusesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetBankingStatusesResponse> GetBankingStatusesAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string[] declarationIds) {
            GetBankingStatusesRequest inValue = new GetBankingStatusesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationIds = declarationIds;
            return ((EdiPortalServiceSoap)(this)).GetBankingStatusesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBankingOrderResponse EdiPortalServiceSoap.CancelBankingOrder(CancelBankingOrderRequest request) {
            return base.Channel.CancelBankingOrder(request);
        }
        
        public BankingStatusInfo CancelBankingOrder(ref AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string declarationId) {
            CancelBankingOrderRequest inValue = new CancelBankingOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationId = declarationId;
            CancelBankingOrderResponse retVal = ((EdiPortalServiceSoap)(this)).CancelBankingOrder(inValue);
            AuthenticationHeader = retVal.AuthenticationHeader;
            return retVal.CancelBankingOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelBankingOrderResponse> EdiPortalServiceSoap.CancelBankingOrderAsync(CancelBankingOrderRequest request) {
            return base.Channel.CancelBankingOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<CancelBankingOrderResponse> CancelBankingOrderAsync(AuthenticationHeader AuthenticationHeader, EnvironmentHeader EnvironmentHeader, string declarationId) {
            CancelBankingOrderRequest inValue = new CancelBankingOrderRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EnvironmentHeader = EnvironmentHeader;
            inValue.declarationId = declarationId;
            return ((EdiPortalServiceSoap)(this)).CancelBankingOrderAsync(inValue);
        }
        
        public void CheckActivationStatus(System.Guid instanceIdUser) {
            base.Channel.CheckActivationStatus(instanceIdUser);
        }
        
        public System.Threading.Tasks.Task CheckActivationStatusAsync(System.Guid instanceIdUser) {
            return base.Channel.CheckActivationStatusAsync(instanceIdUser);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsUserRegisteredResponse EdiPortalServiceSoap.IsUserRegistered(IsUserRegisteredRequest request) {
            return base.Channel.IsUserRegistered(request);
        }
        
        public bool IsUserRegistered(AuthenticationHeader AuthenticationHeader) {
            IsUserRegisteredRequest inValue = new IsUserRegisteredRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            IsUserRegisteredResponse retVal = ((EdiPortalServiceSoap)(this)).IsUserRegistered(inValue);
            return retVal.IsUserRegisteredResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsUserRegisteredResponse> EdiPortalServiceSoap.IsUserRegisteredAsync(IsUserRegisteredRequest request) {
            return base.Channel.IsUserRegisteredAsync(request);
        }
        
        public System.Threading.Tasks.Task<IsUserRegisteredResponse> IsUserRegisteredAsync(AuthenticationHeader AuthenticationHeader) {
            IsUserRegisteredRequest inValue = new IsUserRegisteredRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((EdiPortalServiceSoap)(this)).IsUserRegisteredAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserInfoResponse EdiPortalServiceSoap.GetUserInfo(GetUserInfoRequest request) {
            return base.Channel.GetUserInfo(request);
        }
        
        public UserInfo GetUserInfo(AuthenticationHeader AuthenticationHeader) {
            GetUserInfoRequest inValue = new GetUserInfoRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            GetUserInfoResponse retVal = ((EdiPortalServiceSoap)(this)).GetUserInfo(inValue);
            return retVal.GetUserInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserInfoResponse> EdiPortalServiceSoap.GetUserInfoAsync(GetUserInfoRequest request) {
            return base.Channel.GetUserInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserInfoResponse> GetUserInfoAsync(AuthenticationHeader AuthenticationHeader) {
            GetUserInfoRequest inValue = new GetUserInfoRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((EdiPortalServiceSoap)(this)).GetUserInfoAsync(inValue);
        }
    }
}
