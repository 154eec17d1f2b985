using Sage.EdiPostFront.Settings.Model;

namespace Sage.EdiPostFront.Settings
{
    // N.B : Ne pas changer l'emplacement, le nom ou le type de cette Classe sans modifier la documentation d'utilisation d'UrlEDI de referentialvariables
    public class ExtraSettings
    {
        public EdiEnvironments EdiEnvironments { get; set; }
        
        public ExtraSettings()
        {
            
        }
    }
}
