namespace Sage.EdiPostFront.Settings.Model
{
    // N.B : Ne pas changer l'emplacement, le nom ou le type des parametres de cette Classe sans modifier la documentation d'utilisation d'UrlEDI de referentialvariables 
    public class EdiEnvironment
    {
        public string Name { get; set; }
        /// <summary>
        /// Used when the JSON leaves these fields out.
        /// </summary>
        public CloudEnvironment CloudIdEnvironment { get; set; } = CloudEnvironment.Shadow;
        public AzEnvironment AzEnvironment { get; set; } = AzEnvironment.Qa;
        public string EdiDeclaratifPortal { get; set; }
        public string EdiSuiviPortal { get; set; }
        public string EdiAuthenticationApiKey { get; set; }
        public string EdiAuthenticationApi { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
