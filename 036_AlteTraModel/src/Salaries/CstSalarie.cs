using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante Salarie.
    /// </summary>
    public sealed class CstSalarie : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à Salarie.
        /// </summary>
        private static SalarieModel EntiteModel => PaquetModel?.SalarieModel;

        /// <summary>
        /// Gets le nom de l'instance Salarie.
        /// </summary>
        public static string InstanceName {
            // This returns null until PaquetModel has been loaded; any script built from these
            // names before then holds null where a property name should be.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété Code de Salarie.
        /// </summary>
        public static string Code {
            // Code is the property that ScriptBetweenCodes compares against, so renaming it in the
            // model changes the generated filter.
            get { return EntiteModel?.CodeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété NoSS de Salarie.
        /// </summary>
        public static string NoSS {
            get { return EntiteModel?.NoSSProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété Civilite de Salarie.
        /// </summary>
        public static string Civilite {
            get { return EntiteModel?.CiviliteProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété Nom de Salarie.
        /// </summary>
        public static string Nom {
            get { return EntiteModel?.NomProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété NomUsage de Salarie.
        /// </summary>
        public static string NomUsage {
            get { return EntiteModel?.NomUsageProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété NomNaissance de Salarie.
        /// </summary>
        public static string NomNaissance {
            get { return EntiteModel?.NomNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété Prenom de Salarie.
        /// </summary>
        public static string Prenom {
            get { return EntiteModel?.PrenomProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété Sexe de Salarie.
        /// </summary>
        public static string Sexe {
            get { return EntiteModel?.SexeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété DateNaissance de Salarie.
        /// </summary>
        public static string DateNaissance {
            get { return EntiteModel?.DateNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété CommuneNaissance de Salarie.
        /// </summary>
        public static string CommuneNaissance {
            get { return EntiteModel?.CommuneNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété DepartementNaissance de Salarie.
        /// </summary>
        public static string DepartementNaissance {
            get { return EntiteModel?.DepartementNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdPaysNaissance de Salarie.
        /// </summary>
        public static string IdPaysNaissance {
            get { return EntiteModel?.IdPaysNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété CodePaysNaissance de Salarie.
        /// </summary>
        public static string CodePaysNaissance {
            get { return EntiteModel?.CodePaysNaissanceProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété NbEnfantsACharge de Salarie.
        /// </summary>
        public static string NbEnfantsACharge {
            get { return EntiteModel?.NbEnfantsAChargeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdSituationFamiliale de Salarie.
        /// </summary>
        public static string IdSituationFamiliale {
            get { return EntiteModel?.IdSituationFamilialeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdPaysNationalite de Salarie.
        /// </summary>
        public static string IdPaysNationalite {
            get { return EntiteModel?.IdPaysNationaliteProperty.Name; }
        }
        #endregion // Propriétés de la classe

        #region Méthodes de la classe

        /// <summary>
        /// Générer le script demandé pour la recherche des codes compris entre codeDebut et codeFin
        /// </summary>
        /// <param name="codeDebut">Code propriétaire première borne de la comparaison</param>
        /// <param name="codeFin">Code propriétaire deuxième borne de la comparaison</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptBetweenCodes(string codeDebut, string codeFin) {
            // The bounds are passed on unchanged; what happens with null or reversed bounds
            // depends on CstClasse.ScriptBetweenStrings, and the summary above says the result may
            // be null.
            return CstClasse.ScriptBetweenStrings(Code, codeDebut, codeFin);
        }

        #endregion // Méthodes de la classe

    } // CstSalarie

} // AlteTra.Model.Salaries
