using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace AlteTra.CalculsDADSU.Cahier
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class DADSUMessages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal DADSUMessages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AlteTra.CalculsDADSU.Cahier.DADSUMessages", typeof(DADSUMessages).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ___DateIncorrecte
        {
            get { return ResourceManager.GetString("___DateIncorrecte", resourceCulture); }
        }

        internal static string ___DeviseNonAutorisee
        {
            get { return ResourceManager.GetString("___DeviseNonAutorisee", resourceCulture); }
        }

        internal static string ___EMailIncorrecte
        {
            get { return ResourceManager.GetString("___EMailIncorrecte", resourceCulture); }
        }

        internal static string ___RubriquesLiees
        {
            get { return ResourceManager.GetString("___RubriquesLiees", resourceCulture); }
        }

        internal static string AdresseCaracteresConsecutifInvalide
        {
            get { return ResourceManager.GetString("AdresseCaracteresConsecutifInvalide", resourceCulture); }
        }

        internal static string AdresseDernierCaractereInvalide
        {
            get { return ResourceManager.GetString("AdresseDernierCaractereInvalide", resourceCulture); }
        }

        internal static string AdressePremierCaractereInvalide
        {
            get { return ResourceManager.GetString("AdressePremierCaractereInvalide", resourceCulture); }
        }

        internal static string ChaineAZero
        {
            get { return ResourceManager.GetString("ChaineAZero", resourceCulture); }
        }

        internal static string ChaineInvalide
        {
            get { return ResourceManager.GetString("ChaineInvalide", resourceCulture); }
        }

        internal static string CodeErreurAdresseCaracteresConsecutifsInvalide
        {
            get { return ResourceManager.GetString("CodeErreurAdresseCaracteresConsecutifsInvalide", resourceCulture); }
        }

        internal static string CodeErreurAdresseDernierCaractereInvalide
        {
            get { return ResourceManager.GetString("CodeErreurAdresseDernierCaractereInvalide", resourceCulture); }
        }

        internal static string CodeErreurAdressePremierCaractereInvalide
        {
            get { return ResourceManager.GetString("CodeErreurAdressePremierCaractereInvalide", resourceCulture); }
        }

        internal static string CodeErreurCardinalite
        {
            get { return ResourceManager.GetString("CodeErreurCardinalite", resourceCulture); }
        }

        internal static string CodeErreurChaineAZero
        {
            get { return ResourceManager.GetString("CodeErreurChaineAZero", resourceCulture); }
        }

        internal static string CodeErreurChaineInvalide
        {
            get { return ResourceManager.GetString("CodeErreurChaineInvalide", resourceCulture); }
        }

        internal static string CodeErreurContenuInvalide
        {
            get { return ResourceManager.GetString("CodeErreurContenuInvalide", resourceCulture); }
        }

        internal static string CodeErreurDateDebutDateFinInvalide
        {
            get { return ResourceManager.GetString("CodeErreurDateDebutDateFinInvalide", resourceCulture); }
        }

        internal static string CodeErreurDateInvalide
        {
            get { return ResourceManager.GetString("CodeErreurDateInvalide", resourceCulture); }
        }

        internal static string CodeErreurEmailInvalide
        {
            get { return ResourceManager.GetString("CodeErreurEmailInvalide", resourceCulture); }
        }

        internal static string CodeErreurIdentiteDernierCaractereInvalide
        {
            get { return ResourceManager.GetString("CodeErreurIdentiteDernierCaractereInvalide", resourceCulture); }
        }

        internal static string CodeErreurIdentiteNomCaracteresConsecutifsInvalide
        {
            get { return ResourceManager.GetString("CodeErreurIdentiteNomCaracteresConsecutifsInvalide", resourceCulture); }
        }

        internal static string CodeErreurIdentiteNomDebutCiviliteInvalide
        {
            get { return ResourceManager.GetString("CodeErreurIdentiteNomDebutCiviliteInvalide", resourceCulture); }
        }

        internal static string CodeErreurIdentitePremierCaractereInvalide
        {
            get { return ResourceManager.GetString("CodeErreurIdentitePremierCaractereInvalide", resourceCulture); }
        }

        internal static string CodeErreurLongueurFixeInvalide
        {
            get { return ResourceManager.GetString("CodeErreurLongueurFixeInvalide", resourceCulture); }
        }

        internal static string CodeErreurLongueurMaxInvalide
        {
            get { return ResourceManager.GetString("CodeErreurLongueurMaxInvalide", resourceCulture); }
        }

        internal static string CodeErreurLongueurMinInvalide
        {
            get { return ResourceManager.GetString("CodeErreurLongueurMinInvalide", resourceCulture); }
        }

        internal static string CodeErreurNICInvalide
        {
            get { return ResourceManager.GetString("CodeErreurNICInvalide", resourceCulture); }
        }

        internal static string CodeErreurNIRInvalide
        {
            get { return ResourceManager.GetString("CodeErreurNIRInvalide", resourceCulture); }
        }

        internal static string CodeErreurNumeriqueIntervalInvalide
        {
            get { return ResourceManager.GetString("CodeErreurNumeriqueIntervalInvalide", resourceCulture); }
        }

        internal static string CodeErreurNumeriqueInvalide
        {
            get { return ResourceManager.GetString("CodeErreurNumeriqueInvalide", resourceCulture); }
        }

        internal static string CodeErreurRubriqueNonAutorisee
        {
            get { return ResourceManager.GetString("CodeErreurRubriqueNonAutorisee", resourceCulture); }
        }

        internal static string CodeErreurSIRENInvalide
        {
            get { return ResourceManager.GetString("CodeErreurSIRENInvalide", resourceCulture); }
        }

        internal static string CodeErreurSIRETInvalide
        {
            get { return ResourceManager.GetString("CodeErreurSIRETInvalide", resourceCulture); }
        }

        internal static string CodeErreurValeurNonAutorisee
        {
            get { return ResourceManager.GetString("CodeErreurValeurNonAutorisee", resourceCulture); }
        }

        internal static string CodeErreurValeurObligatoire
        {
            get { return ResourceManager.GetString("CodeErreurValeurObligatoire", resourceCulture); }
        }

        internal static string CompleteInvalide
        {
            get { return ResourceManager.GetString("CompleteInvalide", resourceCulture); }
        }

        internal static string ContenuInvalide
        {
            get { return ResourceManager.GetString("ContenuInvalide", resourceCulture); }
        }

        internal static string DateDebutDateFinInvalide
        {
            get { return ResourceManager.GetString("DateDebutDateFinInvalide", resourceCulture); }
        }

        internal static string DateInvalide
        {
            get { return ResourceManager.GetString("DateInvalide", resourceCulture); }
        }

        internal static string ErreurExpressionReguliere
        {
            get { return ResourceManager.GetString("ErreurExpressionReguliere", resourceCulture); }
        }

        internal static string IdentiteIncorrecte
        {
            get { return ResourceManager.GetString("IdentiteIncorrecte", resourceCulture); }
        }

        internal static string LongueurFixeInvalide
        {
            get { return ResourceManager.GetString("LongueurFixeInvalide", resourceCulture); }
        }

        internal static string LongueurMaxInvalide
        {
            get { return ResourceManager.GetString("LongueurMaxInvalide", resourceCulture); }
        }

        internal static string LongueurMinInvalide
        {
            get { return ResourceManager.GetString("LongueurMinInvalide", resourceCulture); }
        }

        internal static string NICInvalide
        {
            get { return ResourceManager.GetString("NICInvalide", resourceCulture); }
        }

        internal static string NIRInvalide
        {
            get { return ResourceManager.GetString("NIRInvalide", resourceCulture); }
        }

        internal static string NumeriqueIntervalInvalide
        {
            get { return ResourceManager.GetString("NumeriqueIntervalInvalide", resourceCulture); }
        }

        internal static string NumeriqueInvalide
        {
            get { return ResourceManager.GetString("NumeriqueInvalide", resourceCulture); }
        }

        internal static string RubriqueErreurFormatStandard
        {
            get { return ResourceManager.GetString("RubriqueErreurFormatStandard", resourceCulture); }
        }

        internal static string RubriqueErreurMessageStandard
        {
            get { return ResourceManager.GetString("RubriqueErreurMessageStandard", resourceCulture); }
        }

        internal static string RubriqueNonAutorisee
        {
            get { return ResourceManager.GetString("RubriqueNonAutorisee", resourceCulture); }
        }

        internal static string SIRENInvalide
        {
            get { return ResourceManager.GetString("SIRENInvalide", resourceCulture); }
        }

        internal static string SIRETInvalide
        {
            get { return ResourceManager.GetString("SIRETInvalide", resourceCulture); }
        }

        internal static string ValeurNonAutorisee
        {
            get { return ResourceManager.GetString("ValeurNonAutorisee", resourceCulture); }
        }

        internal static string ValeurObligatoire
        {
            get { return ResourceManager.GetString("ValeurObligatoire", resourceCulture); }
        }
    }
}
