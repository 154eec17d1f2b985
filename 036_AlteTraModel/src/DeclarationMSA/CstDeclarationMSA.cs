using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes Declaration MSA
    /// </summary>
    public class CstDeclarationMSA : CstClasse
    {
        #region Methods

        /// <summary>
        /// Retourne le nom de l'Entite 
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // Callers must handle null, which is returned when the model world is not loaded.
                return EntiteModel == null ? null : EntiteModel.Name;
            }
        }

        /// <summary>
        /// PaquetModel
        /// </summary>
        protected static DeclarationMSAManagerModel PaquetModel
        {
            get
            {
                try
                {
                    // Any exception while reaching the global model gives null instead of an
                    // error, so every property built on it returns null rather than throwing.
                    return PaieModel.Instance.DeclarationMSAModel;
                }
                // bloc try-catch non couvert (a priori) par les tests unitaires
                catch
                {
                    return null;
                }
            }
        }
        #endregion

        /// <summary>
        /// EntiteModel
        /// </summary>
        public static MSAModel EntiteModel
        {
            get { return PaquetModel?.MSAModel; }
        }

        /// <summary>
        /// La propriété Statut
        /// </summary>
        private static string Statut
        {
            get { return EntiteModel == null ? null : EntiteModel.StatutProperty.Name; }
        }

        /// <summary>
        /// date de début
        /// </summary>
        public static string DateDebut
        {
            get { return EntiteModel == null ? null : EntiteModel.DateDebutProperty.Name; }
        }

        /// <summary>
        /// date de fin
        /// </summary>
        public static string DateFin
        {
            get { return EntiteModel == null ? null : EntiteModel.DateFinProperty.Name; }
        }

        /// <summary>
        /// Filtre le statut
        /// </summary>
        /// <param name="statut"></param>
        /// <returns></returns>
        private static string FiltreStatut(StatutMSA statut)
        {
            // The enum is passed as a short because the status is stored as a numeric enum value.
            return ScriptEgalEnum(Statut, (short)statut);
        }


        /// <summary>
        /// Filtre sur date 
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        private static string FiltreDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // A filter is built only when both bounds are given; otherwise null means no date
            // restriction.
            if (dateDebut != null && dateFin != null)
            {
                // Keeps a declaration whose start date or end date falls inside the range. For a
                // range of 1 Feb to 28 Feb, a declaration running 15 Jan to 5 Feb matches on its
                // end date.
                return ScriptConcatene(ScriptBetweenDates(DateDebut, dateDebut, dateFin),
                    Ou, ScriptBetweenDates(DateFin, dateDebut, dateFin));
            }
            return null;
        }

        /// <summary>
        /// Filtre de statuts pour les écran de suivi des declarations
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static string ScriptEgalFiltreSuivi(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin)
        {
            string result = null;
            // Only Envoyees and Encours give a status filter; any other value returns null. The
            // date arguments are not used here.
            if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
            {
                result = FiltreStatut(StatutMSA.Envoyee);
            }
            else if (filtre == DeclarationsHelper.FiltreEnum.Encours)
            {
                result = FiltreStatut(StatutMSA.EnCours);
            }
            return result;
        }

    }

}
