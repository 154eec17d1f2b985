using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Contrôle qui bloque le calcul.
    /// @stereotype { entity, guidrule, managed, query, propertiesdescription }
    /// @key { PK_contrôle_Parametrable, CONST, InstanceId }
    /// @key { SK_controle_parametrable, CONST, Code }
    /// @property { Libelle, string(120), required}
    /// @property { Code, id, auto, string(36), required}
    /// @property { DateDebut, Date, required }
    /// @property { DateFin, Date }
    /// @property { Type, TypeControleParametrableEnum, required }
    /// @property { Desactive, Bool, required }
    /// @property { Niveau, NiveauControleParametrableEnum }
    /// @property { Message, ControleParametrableTextEditorModel }
    /// @property { ConditionActivation, ControleParametrableTextEditorModel }
    /// @property { BlocageChangementPeriode, Bool, required }
    /// </summary>
    public interface IControleParametrable : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Code.
        /// @summary Généré automatiquement
        /// @summary { NotNull}
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Date du début d'activation du contrôle.
        /// @summary { NotNull}
        /// </summary>
        UbiDate DateDebut { get; set; }
        /// <summary>
        /// Date de fin d'activation du contrôle.
        /// </summary>
        UbiDate DateFin { get; set; }
        /// <summary>
        /// Type de contrôle.
        /// @summary { NotNull}
        /// </summary>
        TypeControleParametrableEnum Type { get; set; }
        /// <summary>
        /// Contrôle désactivé.
        /// @summary { NotNull}
        /// </summary>
        bool Desactive { get; set; }
        /// <summary>
        /// Niveau du contrôle.
        /// @summary { NotNull}
        /// </summary>
        NiveauControleParametrableEnum Niveau { get; set; }
        /// <summary>
        /// Message.
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Condition d'activation du contrôle.
        /// </summary>
        string ConditionActivation { get; set; }
        /// <summary>
        /// Indique s'il faut bloquer le changement de période ou non.
        /// </summary>
        bool BlocageChangementPeriode { get; set; }
        /// <summary>
        /// Libellé du contrôle paramétrable.
        /// </summary>
        string Libelle { get; set; }
        #endregion Properties
    }
}
