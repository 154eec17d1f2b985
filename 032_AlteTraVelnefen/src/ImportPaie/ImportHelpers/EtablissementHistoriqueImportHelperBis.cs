/*
 * Imports one historical value of an establishment property. The Nom cell is mapped onto the
 * property name, with SIREN and NIC mapped to CstEtablissement names. An end-of-validity date,
 * explicit or derived from the change date, is required with the name. CreatePaieObject returns
 * null, so results come only from TrouvePaieObject. It asks the establishment whether the named
 * property is historised and, if so, records the old value with its end date through
 * MiseAJourHistorique. The static Purge removes establishment history entries ending in a period
 * unless they appear, by InstanceId, in the list of entries handled during the import.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using static AlteTra.Velnefen.ImportPaie.ImportHelpers.SalarieHistoriqueImportHelperBis;
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class EtablissementHistoriqueImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Raw Nom cell of the row as a string; a null or empty value makes VerifiePrimaryKey
        /// reject the row.
        /// </summary>
        private string _nomLu
        {
            get { return FindValueAsString("Nom"); }
        }

        /// <summary>
        /// Only the labels SIREN and NIC are translated to CstEtablissement property names; any
        /// other label is used unchanged as the property name passed to EstHistorique.
        /// </summary>
        private string _nomPaie
        {
            get
            {
                switch (_nomLu)
                {
                    case "SIREN":
                        return CstEtablissement.Siren;
                    case "NIC":
                        return CstEtablissement.Nic;
                    default:
                        return _nomLu;
                }
            }
        }

        /// <summary>
        /// Reads the TagAncienneValeur cell, a tag brought in by the static using of
        /// SalarieHistoriqueImportHelperBis, passing null as the current value; it returns true, so
        /// the early exit in TrouvePaieObject is not taken.
        /// </summary>
        private bool GetValeurPaie(IEtablissement etablissement, out object valeurPaie)
        {
            valeurPaie = SetString(TagAncienneValeur, null);

            return true;
        }

        private UbiDate _dateChangement
        {
            get { return FindValueAsDate(TagDateChangement); }
        }

        /// <summary>
        /// The explicit TagDateFinValidite cell wins. Otherwise the end is the day before
        /// TagDateChangement, so a change effective on day N closes the previous value on day N-1.
        /// With neither date the result is null and the row fails VerifiePrimaryKey.
        /// </summary>
        private UbiDate _dateFinValidite
        {
            get
            {
                UbiDate dateFinValidite = FindValueAsDate(TagDateFinValidite);
                if (dateFinValidite != null)
                {
                    return dateFinValidite;
                }

                if (_dateChangement != null)
                {
                    return _dateChangement.AddDays(-1);
                }

                return null;
            }
        }

        public EtablissementHistoriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Both the name and a resolvable end date are needed, since they together say which
        /// history entry is written.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_nomLu) && _dateFinValidite != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            EtablissementObject etablissement = parent as EtablissementObject;
            object valeurPaie;
            if (GetValeurPaie(etablissement, out valeurPaie) == false)
            {
                return null;
            }

            string nom = _nomPaie;
            IHistorique historique = null;
            // When EstHistorique gives null, historique stays null and the row records nothing.
            var propertyHistoriqueAvecMemeSource = etablissement.EstHistorique(nom);
            if (propertyHistoriqueAvecMemeSource != null)
            {
                historique = etablissement.MiseAJourHistorique(propertyHistoriqueAvecMemeSource, valeurPaie, _dateFinValidite);
            }

            return historique;
        }

        protected override void RemplitPaieObject()
        {
        }

        /// <summary>
        /// Deletes each history entry whose DateFinValidite lies between debut and fin per
        /// IsBetween and whose InstanceId is absent from historiquesEtablissementsTraites. Entries
        /// with no end date are kept, so the caller must pass every entry the import touched for it
        /// to survive.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, IEtablissement etablissement, List<IEtablissementHistorique> historiquesEtablissementsTraites)
        {
            foreach (IEtablissementHistorique etablissementHistorique in etablissement.EtablissementHistoriques)
            {
                if (etablissementHistorique.DateFinValidite != null
                    && etablissementHistorique.DateFinValidite.IsBetween(debut, fin)
                    && !historiquesEtablissementsTraites.Exists(item => item.InstanceId == etablissementHistorique.InstanceId))
                {
                    etablissementHistorique.Delete();
                }
            }
        }
    }
}
