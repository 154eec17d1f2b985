using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDSIJ.DSIJ
    /// </summary>
    public sealed class CstDSIJ : CstDeclarationDSIJ
    {
        /// <summary>
        /// Retourne le modèle de l'entité DSIJ
        /// </summary>
        public static DSIJModel EntiteModel
        {
            get
            {
                // EntiteModel is public here, unlike in its siblings, so callers can reach the
                // DSIJ model directly; it is null when the package is unavailable.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DSIJModel;
            }
        }

        /// <summary>
        /// Propriété action de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string Action
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                return EntiteModel.ActionProperty.Name;
            }
        }

        /// <summary>
        /// Propriété IdDSIJPrecedente de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string IdDSIJPrecedente
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                // This path is the link to the previous DSIJ in a chain of declarations.
                return EntiteModel.IdDSIJPrecedenteProperty.Name;
            }
        }

        /// <summary>
        /// Propriété FichierXML de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string FichierXML
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                return EntiteModel.FichierXMLProperty.Name;
            }
        }

        /// <summary>
        /// Propriété NoRectificative de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string NoRectificative
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                // Property path of the correction number; it is null when the package model is
                // unavailable.
                return EntiteModel.NoRectificativeProperty.Name;
            }
        }

        /// <summary>
        /// Propriété Statut de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string Statut
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                return EntiteModel.StatutProperty.Name;
            }
        }

        /// <summary>
        /// Propriété UI_Nouvelle de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string UI_Nouvelle
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                return EntiteModel.UI_NouvelleProperty.Name;
            }
        }

        /// <summary>
        /// Propriété UI_Terminee de l'entité Nouvelle Saisie d'IJ
        /// </summary>
        public static string UI_Terminee
        {
            get
            {
                if (EntiteModel == null)
                {
                    return null;
                }
                return EntiteModel.UI_TermineeProperty.Name;
            }
        }
    }
}
