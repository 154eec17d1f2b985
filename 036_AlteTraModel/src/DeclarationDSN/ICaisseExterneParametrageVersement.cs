using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// CaisseExterneParametrageVersement.
    /// </summary>
    [Table(CaisseExterneParametrageVersement.TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.PARAMETRAGE_VERSEMENT_LABEL)]
    public interface ICaisseExterneParametrageVersement : IParametrageVersement
    {
        #region Clés primaires

        /// <summary>
        /// Identifiant de CaisseExterne.
        /// </summary>
        [Column(IsTarget = true, Name = "ID_CAISSE_EXTERNE_C", IsNullable = false)]
        Guid IdCaisseExterne { get; set; }

        #endregion Clés primaires

        #region Relations 'n-1' techniques

        /// <summary>
        /// CaisseExterne.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        ICaisseExterne CaisseExterne { get; set; }

        #endregion Relations 'n-1' techniques
    }
}
