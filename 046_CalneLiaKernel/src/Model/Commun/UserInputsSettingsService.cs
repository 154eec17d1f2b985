/*
 * Keeps two per-user input preferences, the last login and an amount-search flag, in the settings
 * file handled by the base service, and exposes them to scripts. One shared instance is created
 * and loaded on first use. The script class hands back that same instance instead of building a
 * new one. Script calls arrive as named entries: reads push the value onto the stack, writes pop
 * their argument, and any other name goes to the base service.
 */
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Commun
{
    public class UserInputsSettingsService : AbstractUserSettingsService
    {
        const string lastLoginPropertyName = "lastLogin";
        const string amountSearchPropertyName = "amountSearch";

        const string lastLoginFunction = "dernierLogin";
        const string saveLastLoginFunction = "sauverDernierLogin";
        const string getAmountSearchPrefFunction = "alimenterMontantRecherche";
        const string saveAmountSearchPrefFunction = "sauverAlimenterMontantRecherche";
        const string saveSettingsFunction = "sauver";

        public static readonly UserInputsSettingsServiceClass userInputsSettingsServiceClass = new UserInputsSettingsServiceClass();

        private static UserInputsSettingsService instance;

        protected UserInputsSettingsService(string filename) : base(filename) { }

        /// <summary>
        /// Created lazily on first access and loaded from userInputsSettings.json once; later reads
        /// return the same object.
        /// </summary>
        public static UserInputsSettingsService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserInputsSettingsService("userInputsSettings.json");
                    instance.Load();
                }
                return instance;
            }
        }

        public string GetLastLogin()
        {
            return GetUserProperty<string>(UserInputsSettingsService.lastLoginPropertyName);
        }

        public void SetLastLogin(string userLogin)
        {
            SetUserProperty(UserInputsSettingsService.lastLoginPropertyName, userLogin);
        }
       
        public bool GetAmountSearch()
        {
            return GetUserProperty<bool>(UserInputsSettingsService.amountSearchPropertyName);
        }

        public void SetAmountSearch(bool amountSearch)
        {
            SetUserProperty(UserInputsSettingsService.amountSearchPropertyName, amountSearch);
        }

        /// <summary>
        /// Dispatches on the entry's name. sauver has no case here, so the base implementation
        /// handles it along with every other unlisted name.
        /// </summary>
        public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
        {
            CoalaDateTime.CoalaDate2Date(uneDate);
            string compareValue = rub.Nom;

            switch (compareValue)
            {
                case UserInputsSettingsService.lastLoginFunction:                    
                    string currentUserLogin = GetLastLogin();
                    stackValues.PushString(currentUserLogin);
                    break;
                case UserInputsSettingsService.saveLastLoginFunction:
                    // The value is popped from the stack that RecupererArgumentsRubrique returns,
                    // so the script call must supply one string argument.
                    string userlogin = RecupererArgumentsRubrique(rub, stackValues).PopString();
                    SetLastLogin(userlogin);                    
                    break;
                case UserInputsSettingsService.getAmountSearchPrefFunction:
                    bool amoutSearchEnableValue = GetAmountSearch();
                    stackValues.PushBool(amoutSearchEnableValue);
                    break;
                case UserInputsSettingsService.saveAmountSearchPrefFunction:
                    // Same pattern as the login save, but the script call must supply a boolean
                    // argument.
                    bool saveAmount = RecupererArgumentsRubrique(rub, stackValues).PopBool();
                    SetAmountSearch(saveAmount);
                    break;
                default:
                    base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
                    break;
            }

        }

        public override CoalaClass ThisClass
        {
            get
            {
                return userInputsSettingsServiceClass;
            }
        }



    }

    /// <summary>
    /// Classe représentant la classe de l'objet UserInputsSettingsService.
    /// La classe contient les méthodes et variables "static" de l'objet.
    /// </summary>
    public sealed class UserInputsSettingsServiceClass : ObjetLangageGOOClass
    {
        public override string _NomClasseCoala()
        {
            return "PreferencesSaisieUtilisateur";
        }
        /// <summary>
        /// Returns the shared singleton, so every script-side creation yields the same object and
        /// its stored settings.
        /// </summary>
        public override object NewInstance()
        {
            return UserInputsSettingsService.Instance;
        }
    }
}
