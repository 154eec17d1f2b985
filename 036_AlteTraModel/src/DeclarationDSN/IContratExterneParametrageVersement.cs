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
    /// ContratExterneParametrageVersement.
    /// </summary>
    [Table(ContratExterneParametrageVersement.TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.PARAMETRAGE_VERSEMENT_LABEL)]
    public interface IContratExterneParametrageVersement : IParametrageVersement
    {
        #region Clés primaires

        /// <summary>
        /// Identifiant du contrat externe.
        /// </summary>
        [Column(IsTarget = true, Name = "ID_CAISSE_EXTERNE_C", IsNullable = false)]
        Guid IdContratExterne { get; set; }

        #endregion Clés primaires

        #region Relations 'n-1' techniques

        /// <summary>
        /// Contrat externe.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        IContratExterne ContratExterne { get; set; }

        #endregion Relations 'n-1' techniques
    }
}
