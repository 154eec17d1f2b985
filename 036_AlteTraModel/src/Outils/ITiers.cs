/*
 * Contracts for a third party, its address and its contacts. ITiers holds Code, RaisonSociale and
 * CodeInseeCommune, one ITiersAdresse and a list of ITiersContact found by instance id; address
 * and contact each refer back through an IdTiers and a Tiers property.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.Outils
{
    public interface ITiers : IPaieTransactable, ISiretProvider
    {
        string Code
        {
            get;
            set;
        }

        string RaisonSociale
        {
            get;
            set;
        }

        string CodeInseeCommune
        {
            get;
            set;
        }

        [Browsable(false)] // NOTE [25/07/2019] : Ubiquis ne sait pas gérer ce cas de propriété unidirectionnelle la propriété concernée doit être non-editable en attendant mieux
        ITiersAdresse Adresse
        {
            get;
            set;
        }

        [Browsable(false)]
        UbiList<ITiersContact> TiersContacts
        {
            get;
        }

        ITiersContact GetFromTiersContacts(Guid instanceId);
    }

    public interface ITiersAdresse : IAdresse
    {
        Guid IdTiers
        {
            get;
            set;
        }

        [Browsable(false)]
        ITiers Tiers
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Extends IPersonne, so a contact also has Code, Nom, Prenom, Civilite, Sexe and its own
    /// IPersonneAdresse.
    /// </summary>
    public interface ITiersContact : IPersonne
    {
        Guid IdTiers
        {
            get;
            set;
        }

        [Browsable(false)]
        ITiers Tiers
        {
            get;
            set;
        }
    }
}
