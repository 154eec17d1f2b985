/*
 * Imports one history line for an employee: the field name read from "Nom" is mapped to a payroll
 * property name, the old value is converted (codes become instance ids), and the history row is
 * written on whichever object historises that property. No payroll object is created for the line;
 * TrouvePaieObject itself calls MiseAJourHistorique and returns the resulting history. The value
 * is valid up to an end date, taken from the explicit end date or else derived from the change
 * date. The static Purge then deletes history rows whose end date falls within a range and that
 * the import did not touch.
 */
using AlteTra.Velnefen.DeclarationCICE;
using AlteTra.Velnefen.InfosGlobales;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using System;
using System.Collections.Generic;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Helper d'import pour la donnée PaieSalarieHistoriqueT.
    /// </summary>
    internal partial class SalarieHistoriqueImportHelperBis : DonneeImportHelperBis
    {
        #region PropertiesAndMethods
        /// <summary>
        /// Field name read from the "Nom" value of the import element; it is read again on every
        /// access.
        /// </summary>
        private string _nomLu
        {
            get { return FindValueAsString("Nom"); }
        }

        private string _nomPaie
        {
            get
            {
                // Maps import field names to payroll property names, e.g. "CodeEtablissement"
                // becomes CstSalariePoste.IdEtablissement. Any name not listed passes through
                // unchanged, including names prefixed "Adresse_" that TrouvePaieObject handles
                // later.
                switch (_nomLu)
                {
                    case "Etablissement":
                    case "CodeEtablissement":
                        return CstSalariePoste.IdEtablissement;       // passage des codes établissement en instance id
                    case "CodeStatutConventionnel":
                        return CstSalariePoste.IdStatutConventionnel; // passage des codes en instance id
                    case "CodeConventionCollective":
                        return CstSalariePosteParametres.IdConventionCollectiveStockee; // passage des codes en instance id
                    case "CodeContrat":
                        return CstSalariePoste.IdContrat;             // passage des codes en instance id
                    case "DateFinContrat":
                        return CstSalariePoste.DateFinContrat;
                    case "CodePaysNaissance":
                        return CstSalarie.IdPaysNaissance;            // passage des codes en instance id
                    case "CodePaysNationalite":
                        return CstSalarie.IdPaysNationalite;          // passage des codes en instance id
                    case "DateDebutMiseSommeil":
                        return CstSalariePoste.DSNDateDebutSommeil;
                    case "DateFinMiseSommeil":
                        return CstSalariePoste.DSNDateFinSommeil;
                    case "MotifMiseSommeil":
                        return CstSalariePoste.EnSommeilMotif;
                    default:
                        return _nomLu;
                }
            }
        }

        /// <summary>
        /// Reads the old value as a string (null when absent) and converts it according to the
        /// mapped property. It returns false only when the establishment code cannot be resolved;
        /// statut, convention, contract and country lookups return true even when nothing is found,
        /// so the history is then written with a null value.
        /// </summary>
        private bool GetValeurPaie(ISalarie salarie, out object valeurPaie)
        {
            string val = SetString(TagAncienneValeur, null);
            string nomPaie = _nomPaie;
            if (nomPaie == CstSalariePoste.IdEtablissement)
            {
                // The establishment is resolved to its primary key; with no match, valeurPaie
                // stays null and the whole line is skipped.
                Guid? pkEtablissement = ImportHelper.GetPKEtablissement(val, MainManager);
                valeurPaie = pkEtablissement.HasValue ? pkEtablissement.Value : null;
                return valeurPaie != null;
            }
            if (nomPaie == CstSalariePoste.IdStatutConventionnel)
            {
                IStatutConventionnel st = GetStatutConventionnel(val, null, true);
                valeurPaie = st != null ? st.InstanceId : null;
                return true;
            }
            if (nomPaie == CstSalariePosteParametres.IdConventionCollectiveStockee)
            {
                IConventionCollective cc = GetConventionCollective(val, true);
                valeurPaie = cc != null ? cc.InstanceId : null;
                return true;
            }
            if (nomPaie == CstSalariePoste.IdContrat)
            {
                IContrat ct = GetContrat(val, true);
                valeurPaie = ct != null ? ct.InstanceId : null;
                return true;
            }
            if (nomPaie == CstSalarie.IdPaysNaissance)
            {
                // Birth country and nationality use the same code-to-country conversion.
                valeurPaie = SetPaysByCode(val, true);
                return true;
            }
            if (nomPaie == CstSalarie.IdPaysNationalite)
            {
                valeurPaie = SetPaysByCode(val, true);
                return true;
            }
            // Any other property keeps the raw string as read.
            valeurPaie = val;
            return true;
        }

        /// <summary>
        /// Change date of the history line, read again on every access.
        /// </summary>
        private UbiDate _dateChangement { get { return FindValueAsDate(TagDateChangement); } }

        /// <summary>
        /// End of validity of the old value: an explicit end date wins; otherwise it is the day
        /// before the change date, so a change on the first of a month ends the old value on the
        /// last day of the previous month; with neither date it is null.
        /// </summary>
        private UbiDate _dateFinValidite
        {
            get
            {
                UbiDate val = FindValueAsDate(TagDateFinValidite);
                if (val != null)
                    return val;
                if (_dateChangement != null)
                    return _dateChangement.AddDays(-1);
                return null;   // si date de changement n'est pas spécifié, on n'importe pas ce champ
            }
        }
        #endregion

        /// <summary>
        /// Contructeur
        /// </summary>
        public SalarieHistoriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Retourne true si l'historique à importer dispose d'un nom et d'une date de fin de validité.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        protected override bool VerifiePrimaryKey()
        {
            // A line is importable only with a field name and a resolvable end date; either
            // missing rejects it.
            return !string.IsNullOrEmpty(_nomLu) && _dateFinValidite != null;
        }

        /// <summary>
        /// Returning null means no new object is built; the history row is produced in
        /// TrouvePaieObject.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // On ne crée rien car on a directement la ligne d'historique autour de l'objet principal
            return null;
        }

        /// <summary>
        /// The parent is expected to be the employee object. The value is converted first, then the
        /// first object that declares the property as historised receives the update, searched in
        /// this order: address, employee, position, position parameters, position CICE.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            SalarieObject salarie = parent as SalarieObject;
            object valeurPaie;
            // An unresolved establishment stops here with no history written.
            if (!GetValeurPaie(salarie, out valeurPaie))
                return null;
            string nomPaie = _nomPaie;
            IHistorique historique = null;
            UbiProperty propriete = null;
            // "Adresse_" names are stripped of the prefix and looked up only on the employee's
            // address; with no address or no matching property the result is null.
            if (nomPaie != null && nomPaie.StartsWith("Adresse_"))
            {
                nomPaie = nomPaie.Remove(0, "Adresse_".Length);
                PersonneAdresseObject adresse = salarie.Adresse as PersonneAdresseObject;
                if (adresse != null)
                {
                    propriete = adresse.EstHistorique(nomPaie);
                    if (propriete != null)
                    {
                        historique = adresse.MiseAJourHistorique(propriete, valeurPaie, _dateFinValidite);
                    }
                }
            }
            else
            {
                // EstHistorique returns the property only when this object historises it; a null
                // result moves the search to the next object.
                propriete = salarie.EstHistorique(nomPaie);
                if (propriete != null)
                {
                    // la propriété fait partie de l'objet Salarie
                    historique = salarie.MiseAJourHistorique(propriete, valeurPaie, _dateFinValidite);
                }
                else
                {
                    SalariePosteObject poste = salarie.SalariePoste as SalariePosteObject;
                    propriete = poste.EstHistorique(nomPaie);
                    if (propriete != null)
                    {
                        // la propriété fait partie de l'objet SalariePoste
                        historique = poste.MiseAJourHistorique(propriete, valeurPaie, _dateFinValidite);
                    }
                    else
                    {
                        SalariePosteParametresObject posteParametres = poste.SalariePosteParametres as SalariePosteParametresObject;
                        propriete = posteParametres.EstHistorique(nomPaie);
                        if (propriete != null)
                        {
                            // la propriété fait partie de l'objet SalariePosteParametres
                            historique = posteParametres.MiseAJourHistorique(propriete, valeurPaie, _dateFinValidite);
                        }
                        else
                        {
                            // When the position has no CICE record, one is created through the
                            // CICE manager and its position key is set by hand to the position's
                            // instance id so the history can point to it.
                            SalariePosteCICEObject posteCICE = poste.SalariePosteCICE as SalariePosteCICEObject;
                            if (posteCICE == null)
                            {
                                posteCICE = MainManager.DeclarationCICEManager.CreateSalariePosteCICE() as SalariePosteCICEObject;
                                posteCICE.IdSalariePoste = poste.InstanceId;    // on fixe manuellement la clé
                            }
                            propriete = posteCICE.EstHistorique(nomPaie);
                            if (propriete != null)
                            {
                                historique = posteCICE.MiseAJourHistorique(propriete, valeurPaie, _dateFinValidite);
                            }
                        }
                    }
                }
            }
            // Null when no object in the chain historises the property.
            return historique;
        }

        /// <summary>
        /// Ajoute des champs sur l'historique qui n'est pas un bloc d'import.
        /// </summary>
        protected override void RemplitPaieObject()
        {
        }
        #region Purge
        /// <summary>
        /// Supprimer les résidus des historiques du salarié entre deux dates
        /// </summary>
        /// <param name="debut">Date de début (incluse)</param>
        /// <param name="fin">Date de fin (incluse)</param>
        /// <param name="salarie">Salarié tiers</param>
        /// <param name="historiquesSalariesTraites">instanceId des historiques de salarié traités</param>
        /// <param name="historiquesPostesTraites">instanceId des historiques de postes traités</param>
        /// <param name="historiquesPostesParametresTraites">instanceId des historiques de postes paramètres traités</param>
        /// <param name="historiquesPostesCICEsTraites">instanceId des historiques de postes CICE traités</param>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieHistorique> historiquesSalariesTraites, List<ISalariePosteHistorique> historiquesPostesTraites, List<ISalariePosteParametresHistorique> historiquesPostesParametresTraites, List<ISalariePosteCICEHistorique> historiquesPostesCICEsTraites)
        {
            //HISTORIQUES SALARIE
            foreach (ISalarieHistorique historiqueSalarie in salarie.SalarieHistoriques)
            {
                // A row is deleted only if it has an end date within debut..fin, both bounds
                // included, and its instance id is absent from the processed list; rows without an
                // end date are always kept.
                if (
                    historiqueSalarie.DateFinValidite != null
                    && historiqueSalarie.DateFinValidite >= debut
                    && historiqueSalarie.DateFinValidite <= fin
                    && !historiquesSalariesTraites.Exists(item => item.InstanceId == historiqueSalarie.InstanceId)
                )
                {
                    historiqueSalarie.Delete();
                }
            }
            // The same rule is applied in turn to the position, its parameters and its CICE
            // record, each against its own processed list.
            ISalariePoste poste = salarie.SalariePoste;
            //HISTORIQUES SALARIEPOSTE
            foreach (ISalariePosteHistorique historiquePoste in poste.SalariePosteHistoriques)
            {
                // Same filter as for employee rows, checked against historiquesPostesTraites.
                if (
                    historiquePoste.DateFinValidite != null
                    && historiquePoste.DateFinValidite >= debut
                    && historiquePoste.DateFinValidite <= fin
                    && !historiquesPostesTraites.Exists(item => item.InstanceId == historiquePoste.InstanceId)
                )
                {
                    historiquePoste.Delete();
                }
            }
            ISalariePosteParametres posteParametres = poste.SalariePosteParametres;
            //HISTORIQUES SALARIEPOSTEPARAMETRES
            foreach (ISalariePosteParametresHistorique historiquePosteParametre in posteParametres.SalariePosteParametresHistoriques)
            {
                // Same filter, checked against historiquesPostesParametresTraites.
                if (
                    historiquePosteParametre.DateFinValidite != null
                    && historiquePosteParametre.DateFinValidite >= debut
                    && historiquePosteParametre.DateFinValidite <= fin
                    && !historiquesPostesParametresTraites.Exists(item => item.InstanceId == historiquePosteParametre.InstanceId)
                )
                {
                    historiquePosteParametre.Delete();
                }
            }
            // The CICE purge uses poste.SalariePosteCICE and stops when the position has no
            // CICE record.
            ISalariePosteCICE posteCICE = poste.SalariePosteCICE;
            if (posteCICE == null)
                return;
            //HISTORIQUES SALARIEPOSTECICE
            foreach (ISalariePosteCICEHistorique historiquePosteCICE in posteCICE.SalariePosteCICEHistoriques)
            {
                // Same filter, checked against historiquesPostesCICEsTraites.
                if (
                    historiquePosteCICE.DateFinValidite != null
                    && historiquePosteCICE.DateFinValidite >= debut
                    && historiquePosteCICE.DateFinValidite <= fin
                    && !historiquesPostesCICEsTraites.Exists(item => item.InstanceId == historiquePosteCICE.InstanceId)
                )
                {
                    historiquePosteCICE.Delete();
                }
            }
        }
        #endregion
    }
}
