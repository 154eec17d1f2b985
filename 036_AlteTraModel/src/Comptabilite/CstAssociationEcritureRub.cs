using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    /// <summary>
    /// Declares the available method that applies to the AssociationEcritureRub class. 
	/// T211
    /// </summary>
    public sealed class CstAssociationEcritureRub : CstComptabilite
    {
        /// <summary>
        /// Used by generated code for callback to the current AssociationEcritureRub language dependent entity model (AssociationEcritureRubModel)
        /// </summary>
        private static AssociationEcritureRubModel EntiteModel
        {
            get
            {
                // Null when the package model could not be obtained, so dependent names also come
                // back null.
                return PaquetModel == null ? null : PaquetModel.AssociationEcritureRubModel;
            }
        }

        internal static string IdRubrique
        {
            get
            {
                // Property name used when building query scripts; null if the model is
                // unavailable.
                return EntiteModel == null ? null : EntiteModel.IdRubriqueProperty.Name;
            }
        }

        /// <summary>
        /// Builds an equality script on IdRubrique for filtering associations by payroll item.
        /// </summary>
        public static string ScriptEgalIdRubrique(Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }
    }
}
