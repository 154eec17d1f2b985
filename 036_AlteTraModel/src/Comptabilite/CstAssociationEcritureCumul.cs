using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    /// <summary>
    /// Declares the available method that applies to the AssociationEcritureCumul class. 
	/// T211
    /// </summary>
    public sealed class CstAssociationEcritureCumul : CstComptabilite
    {
        /// <summary>
        /// Used by generated code for callback to the current AssociationEcritureCumul language dependent entity model (AssociationEcritureCumulModel)
        /// </summary>
        private static AssociationEcritureCumulModel EntiteModel
        {
            get
            {
                // Null when the package model could not be obtained, so dependent names also come
                // back null.
                return PaquetModel == null ? null : PaquetModel.AssociationEcritureCumulModel;
            }
        }

        internal static string IdCumul
        {
            get
            {
                // Property name used when building query scripts; null if the model is
                // unavailable.
                return EntiteModel == null ? null : EntiteModel.IdCumulProperty.Name;
            }
        }

        /// <summary>
        /// Builds an equality script on IdCumul for filtering associations by cumulative total.
        /// </summary>
        public static string ScriptEgalIdCumul(Guid id)
        {
            return ScriptEgalGuid(IdCumul, id);
        }
    }
}
