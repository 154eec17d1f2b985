/*
 * Contracts for a person and its address. IPersonne carries Code, Nom, Prenom, a settable Civilite
 * and a get-only Sexe, and points to an IPersonneAdresse. The address points back through
 * IdPersonne and Personne, and keeps a list of ISalarieAdresseHistorique entries with a lookup by
 * property name and dateFinValidite.
 */
using System;
using System.ComponentModel;
using Sage.Shared.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Outils
{
    public interface IPersonne : IPaieTransactable
    {
        string Code
        {
            get;
            set;
        }

        string Nom
        {
            get;
            set;
        }

        string Prenom
        {
            get;
            set;
        }

        CiviliteEnum Civilite
        {
            get;
            set;
        }

        /// <summary>
        /// No setter here, unlike Civilite.
        /// </summary>
        SexeEnum Sexe { get; }

        [Browsable(false)] // NOTE [25/07/2019] : Ubiquis ne sait pas gérer ce cas de propriété unidirectionnelle la propriété concernée doit être non-editable en attendant mieux
        IPersonneAdresse Adresse
        {
            get;
            set;
        }
    }

    public interface IPersonneAdresse : IAdresse
    {
        Guid IdPersonne
        {
            get;
            set;
        }

        [Browsable(false)]
        UbiList<ISalarieAdresseHistorique> SalarieAdresseHistoriques
        {
            get;
        }

        ISalarieAdresseHistorique GetFromSalarieAdresseHistoriques(string nomPropriete, UbiDate dateFinValidite); // NOTE : Ubiquis ne sait pas gérer les package dans le modele

        [Browsable(false)]
        IPersonne Personne
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Masculin 0, Feminin 1, stored as Int16 to match the short base type.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum SexeEnum : short
    {
        [EnumMemberPosition(0)]
        Masculin,

        [EnumMemberPosition(1)]
        Feminin,
    }
}
