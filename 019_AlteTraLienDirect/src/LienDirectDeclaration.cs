/*
 * Posts a declaration through LanviDex. Values set on LienDirectDeclaration's properties are
 * buffered in its own fields, and each PostDeclaration connects LanviDex afresh, copies them onto
 * the client objects and sends the data. The constructor fills the application and portal values
 * from InfosProduitDirectDeclaration, while portal name, comments and output file name stay null
 * unless a caller sets them.
 */
using System;


namespace AlteTra.LienDirect
{
    /// <summary>
    /// Each member's ToString name must match a member of the client's DeclarationTypeEnum;
    /// unmatched names reach the client as a null type.
    /// </summary>
    public enum TypeDeclarationEnum
    {
        EdiAffacturage,
        EdiDads,
        EdiDna,
        EdiDucs,
        EdiDue,
        EdiTdfc,
        EdiTds,
        EdiTva,
        EdiDsij,
        Unknown
    }
    /// <summary>
    /// Older path through LanviDex; it sets the portal's OpCoCode from a fixed name instead of the
    /// brand.
    /// </summary>
    public class LienDirectDeclaration
    {
        private const string _telvaLix = "100PAI";
        private const string _nomSelneRia = "AlteTra";
        /// <summary>
        /// Sent as the OpCoCodeEnum member name for every post, whatever brand the product info
        /// carries.
        /// </summary>
        private const string _nomPortail = "ObreVio";

        private string _aiProductId;
        private string _aiProductVersion;
        private string _aiApplicationName;
        private string _aiSerialNumber;
        private string _piPortalName;
        private string _piLogin;
        private string _piPassword;
        private string _piEmail;
        private string _piPhone;
        private string _diComments;
        private string _diDescription;
        private string _diOutputFileName;

        /// <summary>
        /// Created once per instance, but connected again on every PostDeclaration.
        /// </summary>
        private LanviDex _lanviDex;
        public string AIProductId
        {
            get { return _aiProductId; }
            set { _aiProductId = value; }
        }
        public string AIProductVersion
        {
            get { return _aiProductVersion; }
            set { _aiProductVersion = value; }
        }
        public string AIApplicationName
        {
            get { return _aiApplicationName; }
            set { _aiApplicationName = value; }
        }
        public string AISerialNumber
        {
            get { return _aiSerialNumber; }
            set { _aiSerialNumber = value; }
        }

        public string PIPortalName
        {
            get { return _piPortalName; }
            set { _piPortalName = value; }
        }
        public string PILogin
        {
            get { return _piLogin; }
            set { _piLogin = value; }
        }
        public string PIPassword
        {
            get { return _piPassword; }
            set { _piPassword = value; }
        }
        public string PIEmail
        {
            get { return _piEmail; }
            set { _piEmail = value; }
        }
        public string PIPhone
        {
            get { return _piPhone; }
            set { _piPhone = value; }
        }

        public string DIComments
        {
            get { return _diComments; }
            set { _diComments = value; }
        }
        public string DIDescription
        {
            get { return _diDescription; }
            set { _diDescription = value; }
        }
        public string DIOutputFileName
        {
            get { return _diOutputFileName; }
            set { _diOutputFileName = value; }
        }  

        /// <summary>
        /// Marque is not read here, so the brand has no effect on this path.
        /// </summary>
        public LienDirectDeclaration(InfosProduitDirectDeclaration infosProduit)
        {
            _lanviDex = new LanviDex();

            AIProductVersion = infosProduit.Version;
            AISerialNumber = infosProduit.NumeroSerie;
            AIProductId = infosProduit.Id;
            AIApplicationName = infosProduit.Nom;

            PILogin = infosProduit.Login;
            PIEmail = infosProduit.EMail;
            // The phone is sent as an empty string, as in AppelDirect.
            PIPhone = string.Empty;
            PIPassword = infosProduit.MotPasse;
        }

        /// <summary>
        /// Always returns an empty string: the client's answer is not read, and post errors are
        /// passed on to the caller by LanviDex.
        /// </summary>
        public string PostDeclaration(TypeDeclarationEnum typeDecl, string libelleDeclaration, string siretDeclarant, string raisonSocialeDeclarant, string donnees)
        {
            var retour = string.Empty;
            
            // A failed connection skips the post and still returns the empty string, so the result
            // cannot tell a skipped post from a sent one.
            if (_lanviDex.ConnectCOMObject(siretDeclarant, raisonSocialeDeclarant))
            {
                string type = typeDecl.ToString();
                _lanviDex.AIProductId = AIProductId;
                _lanviDex.AIProductVersion = AIProductVersion;
                _lanviDex.AIName = AIApplicationName;
                _lanviDex.AISerialNumber = AISerialNumber;
                // Values never set, such as PIPortalName, are written to the client as null.
                _lanviDex.PIPortalName = PIPortalName;
                _lanviDex.PILogin = PILogin;
                _lanviDex.PIPassword = PIPassword;
                _lanviDex.PIEmail = PIEmail;
                _lanviDex.PIPhone = PIPhone;
                _lanviDex.DIComments = DIComments;
                // The libelleDeclaration argument becomes the description; the DIDescription
                // property is never copied.
                _lanviDex.DIDescription = libelleDeclaration;
                _lanviDex.DIOutputFileName = DIOutputFileName;
                // OpCoCode is resolved from the fixed _nomPortail name, and a null result is still
                // assigned.
                _lanviDex.DIOpCoCode = _lanviDex.GetValueEnum("Eai.Services.Declarations.Protocol.OpCoCodeEnum", _nomPortail);

                _lanviDex.PostDeclaration(type, _lanviDex.DeclarationInfo, _lanviDex.TaxDebtorInfo, donnees);
            }
            return retour;
        }
    }
}
