/*
 * Builds the charges statement for the IEtatCharges held by this helper, one header object per
 * establishment code, in the caller's Hashtable. InitialiseEdition first prepares, for each
 * establishment, a table of organisme buckets: one per real organisme, plus placeholder buckets
 * named after organisme types the establishment lacks. It then walks the contribution lines of
 * every payslip in the period and either merges each one into an existing line of its bucket or
 * adds a new one. Next it copies those lines into new or reused headers, sorting them and, for the
 * preparatory DUCS type, merging them further. Last, it counts employees per header. The nested
 * EtatChargeLigneEdition pairs each output rubrique with the set of employee postes that fed it,
 * which becomes its headcount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Objet d'amorçage des états de charges
    /// </summary>
    public sealed class EtatChargesHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Gets etatCharges
        /// </summary>
        public IEtatCharges EtatCharges
        {
            // Reads the base class's transactable object back as the charges statement; the cast
            // fails if it holds another type.
            get { return (IEtatCharges)this.Transactable; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="etatCharges">IEtatCharges</param>
        public EtatChargesHelperObject(IEtatCharges etatCharges) : base(etatCharges)
        {
        }

        /// <summary>
        /// Rechercher un EtatChargeRubrique se retrouvant dans la même ligne d'edition selon les critères spécifiques
        /// </summary>
        /// <param name="list">Liste des EtatChargesLigneEdition déja inséré dans l'édition</param>
        /// <param name="instanceId">Guid de la rubrique inséré dans la dernière ligne du Mécanisme</param>
        /// <param name="tauxSalarial">Taux salarial de la rubrique inséré dans la dernière ligne</param>
        /// <param name="tauxPatronal">Taux patronal de la rubrique inséré dans la dernière ligne</param>
        /// <returns>EtatChargesLigneEdition d'entete si la rubrique est trouvée, sinon null</returns>
        private EtatChargeLigneEdition ListRubriqueContains(List<EtatChargeLigneEdition> list, Guid instanceId, decimal tauxSalarial, decimal tauxPatronal)
        {
            // Linear search that returns the first line whose rubrique InstanceId and both rates
            // match, or null when none does. For example, two payslips carrying the same rubrique
            // at 0.75 salarial and 13 patronal share one line, while a third at 0.75 and 12 gets
            // its own line.
            EtatChargeLigneEdition retour = null;
            foreach (EtatChargeLigneEdition item in list)
            {
                // Guid.CompareTo returns 0 only for identical ids.
                if (item.InstanceIdRubrique.CompareTo(instanceId) == 0)
                {
                    // Séparation pour n'avoir pas d'EqualsFalse de l'intentelligence
                    decimal tauxPatronalLigne = item.EtatChargeRubrique.TauxPatronal;
                    // decimal.CompareTo ignores scale, so 13.5 and 13.50 count as the same rate.
                    if (tauxPatronalLigne.CompareTo(tauxPatronal) == 0)
                    {
                        if (item.EtatChargeRubrique.TauxSalarial.CompareTo(tauxSalarial) == 0)
                        {
                            retour = item;
                            // Stopping at the first match is enough, because lines are only added
                            // when no match exists, so a bucket holds at most one line per id and
                            // rate pair.
                            break;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Initialise et peuple la liste des EtatChargesEntete et Rubrique pour l'édition préparatoire de des DUCS
        /// </summary>
        /// <param name="listChargeEntete">Hashtable retournée complétée avec des EtatChargeEntete
        /// (string, IEtatChargesEntete) avec K=Code etablissement.</param>
        /// <param name="listeOrganismesEtEtablissements"></param>
        public void InitialiseEditionPreparatoireDUCS(Hashtable listChargeEntete, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool accesRestreint)
        {
            // Delegates the whole preparatory DUCS edition to DUCSHelper with this statement's
            // period and manager; it does not go through InitialiseEdition.
            DUCSHelper.GetListeCotisationEditionPreparatoire(MessageDucsCahier.EditionDesDucsPreparatoire, listChargeEntete, EtatCharges.MainManager, EtatCharges.DebutPeriode, EtatCharges.FinPeriode, listeOrganismesEtEtablissements, EtatCharges, accesRestreint);
        }

        /// <summary>
        /// Initialise et peuple la liste des EtatChargesEntete et Rubrique pour l'édition des charges.
        /// </summary>
        /// <param name="listChargeEntete">Hashtable retournée complétée avec des EtatChargeEntete
        /// (string, IEtatChargesEntete) avec K=Code etablissement.</param>
        public void InitialiseEdition(Hashtable listChargeEntete)
        {
            // After the header loop this holds the last header handled, and the employee counting
            // at the end reads its period bounds from it.
            IEtatChargesEntete etatChargesEntete = null;

            // Préparation de la liste des Entetes (un par établissement)
            Hashtable hashEtablissement = new Hashtable();
            // Reused for each establishment. Maps a bucket key (an organisme code or an organisme
            // type label) to that bucket's list of edition lines.
            Hashtable hashOrganismeUrssaf;
            List<EtatChargeLigneEdition> listOrganisme;
            // Hashtable.Add throws ArgumentException if two establishments share a code.
            foreach (IEtablissement etablissement in EtatCharges.MainManager.DossierManager.GetAllEtablissements())
            {
                hashOrganismeUrssaf = new Hashtable();
                hashEtablissement.Add(etablissement.Code, hashOrganismeUrssaf);

                // Seeds one empty placeholder bucket per organisme type, keyed by the enum item's
                // text. It catches rubriques of a type for which the establishment has no
                // organisme.
                foreach (UbiEnumDataSourceItem item in new UbiEnumDataSource(typeof(TypeOrganismeEnum)))
                {
                    listOrganisme = new List<EtatChargeLigneEdition>();
                    hashOrganismeUrssaf.Add(item.Text, listOrganisme);
                }

                // Each real organisme removes the placeholder bucket whose key equals its type
                // label and gets its own bucket under its code. Two organismes of one type
                // therefore leave no placeholder for that type.
                foreach (IOrganisme organisme in etablissement.Organismes)
                {
                    // A Hashtable indexer returns null for a missing key, so the check below also
                    // covers a placeholder already removed by an earlier organisme of the same
                    // type.
                    string type = organisme.TypeOrganisme.GetLabelFromEnum();
                    if (null != hashOrganismeUrssaf[type])
                        hashOrganismeUrssaf.Remove(type);

                    listOrganisme = new List<EtatChargeLigneEdition>();
                    hashOrganismeUrssaf.Add(organisme.Code, listOrganisme);
                }
            }

            // Remplissage des Rubriques
            Hashtable hashLibelleDUCS = new Hashtable(); // String (Code DUCS, Libelle DUCS)
            // Only payslips whose work period falls within the statement's period, as filtered by
            // the period script, are aggregated.
            foreach (IBulletin bulletin in EtatCharges.MainManager.BulletinsManager.GetAllBulletins().SuchThat(
                CstBulletin.ScriptDansPeriodeTravail(EtatCharges.DebutPeriode, EtatCharges.FinPeriode)))
            {
                foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques)
                {
                    IRubrique rubrique = bulletinRubrique.Rubrique;
                    // Keeps contribution rubriques that have an organisme type. For the DUCS
                    // control and preparatory types, the rubrique must also have a non-empty DUCS
                    // EDI code; every other type accepts the rubrique without one.
                    if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation && rubrique.TypeOrganisme != null &&
                        ((EtatCharges.TypeEtatCharges != TypeEtatCharges.EtatControleDUCS &&
                          EtatCharges.TypeEtatCharges != TypeEtatCharges.EtatPreparatoireDUCS) ||
                         (rubrique.CodeDUCSEdi != null && !string.IsNullOrEmpty(rubrique.CodeDUCSEdi.Code))))
                    {
                        // Création du lien avec l'établissement, si il n'éxiste pas on met l'Urssaf
                        string codeOrganisme = string.Empty;
                        // Any exception in this block is passed on to the caller, for example for an
                        // employee with no establishment.
                        try
                        {
                            // The organisme is chosen in three steps: the single organisme of the
                            // rubrique's type in the payslip's establishment, else the rubrique's
                            // own organisme, else the placeholder bucket of the type.
                            string libelleOrganisme = null;
                            // Looks up the bucket table of the establishment of the payslip's
                            // poste.
                            hashOrganismeUrssaf = (Hashtable)hashEtablissement[bulletin.SalariePoste.Etablissement.Code];
                            UbiList<IOrganisme> ttOrganisme = bulletin.SalariePoste.Etablissement.Organismes.SuchThat(
                                CstOrganisme.ScriptEgalTypeOrganisme(rubrique.TypeOrganisme.Value));
                            // Zero or several organismes of that type leave the code empty and
                            // fall through to the next step.
                            if (ttOrganisme != null && ttOrganisme.Count == 1)
                            {
                                codeOrganisme = ttOrganisme[0].Code;
                                libelleOrganisme = ttOrganisme[0].RaisonSociale;
                            }
                            // Creates a bucket for the rubrique's organisme when the
                            // establishment's table has none under that code.
                            if (string.IsNullOrEmpty(codeOrganisme) && rubrique.Organisme != null)
                            {
                                codeOrganisme = rubrique.Organisme.Code;
                                libelleOrganisme = rubrique.Organisme.RaisonSociale;
                                if (null == hashOrganismeUrssaf[codeOrganisme])
                                {
                                    listOrganisme = new List<EtatChargeLigneEdition>();
                                    hashOrganismeUrssaf.Add(codeOrganisme, listOrganisme);
                                }
                            }
                            // Uses the type's placeholder only if it is still present, that is,
                            // when the establishment has no organisme of that type. If none of the
                            // three steps applies, the code stays empty and the rubrique line is
                            // skipped.
                            if (string.IsNullOrEmpty(codeOrganisme))
                            {
                                string labelTypeOrganisme = rubrique.TypeOrganisme.GetLabelFromEnum();
                                if (null != hashOrganismeUrssaf[labelTypeOrganisme])
                                {
                                    codeOrganisme = labelTypeOrganisme;
                                    libelleOrganisme = labelTypeOrganisme;
                                }
                            }

                            if ((!String.IsNullOrEmpty(codeOrganisme)) && hashOrganismeUrssaf != null)
                            {
                                listOrganisme = (List<EtatChargeLigneEdition>)hashOrganismeUrssaf[codeOrganisme];
                                // Lines with both amounts at zero are never added, so a rubrique
                                // can appear only once some payslip gives it a non-zero amount.
                                if (null != listOrganisme)
                                {
                                    // A type placeholder code finds no organisme; the rubrique's
                                    // own organisme type is then used further down.
                                    IOrganisme organismeFound = bulletinRubrique.MainManager.DossierManager.GetOrganismeBySK(codeOrganisme);

                                    // La première fois ou on rentre dans cet organisme on crée une ligne dans le tableau
                                    // uniquement si la bulletin rubrique contient des montants
                                    if (bulletinRubrique.MontantPatronal != 0 || bulletinRubrique.MontantSalarial != 0)
                                    {
                                        // Merges into the line with the same rubrique and the same
                                        // salarial and patronal rates in this bucket, or starts a
                                        // new line below.
                                        EtatChargeLigneEdition EtatChargesLigneEditionFound =
                                            ListRubriqueContains(listOrganisme, rubrique.InstanceId, bulletinRubrique.TauxSalarial,
                                                                 bulletinRubrique.TauxPatronal);
                                        if (EtatChargesLigneEditionFound != null)
                                        {
                                            IEtatChargesRubrique etatChargesRubrique = EtatChargesLigneEditionFound.EtatChargeRubrique;
                                            if (etatChargesRubrique != null)
                                            {
                                                // Rates are left as they are because a match means
                                                // they are equal. Only the base and the amounts are
                                                // summed, and the global amount is recomputed from
                                                // the two running totals.
                                                etatChargesRubrique.Base = etatChargesRubrique.Base + bulletinRubrique.Base;
                                                etatChargesRubrique.MontantPatronal = etatChargesRubrique.MontantPatronal + bulletinRubrique.MontantPatronal;
                                                etatChargesRubrique.MontantSalarial = etatChargesRubrique.MontantSalarial + bulletinRubrique.MontantSalarial;
                                                etatChargesRubrique.MontantGlobal = etatChargesRubrique.MontantPatronal + etatChargesRubrique.MontantSalarial;
                                                // Records the payslip's employee poste, so the
                                                // line's headcount grows only for postes not already
                                                // counted.
                                                EtatChargesLigneEditionFound.UpdateListeSalarie(bulletinRubrique);
                                            }
                                        }
                                        else
                                        {
                                            // New output rubrique for this organisme, created with
                                            // this helper and the statement's manager.
                                            IEtatChargesRubrique etatChargesRubrique = PaieDtos.EtatsDePaie.NewEtatChargesRubrique(this, EtatCharges.MainManager);
                                            etatChargesRubrique.Base = bulletinRubrique.Base;

                                            //centrage du champ CodeDUCS
                                            if ((organismeFound != null ? organismeFound.TypeOrganisme : rubrique.TypeOrganisme) == TypeOrganismeEnum.Urssaf)
                                            {
                                                // URSSAF lines take the DUCS code from the
                                                // rubrique's EDI code and keep none if it is null.
                                                // The organisme type comes from the organisme found
                                                // by code, or from the rubrique when the code is a
                                                // placeholder.
                                                if (rubrique.CodeDUCSEdi != null)
                                                {
                                                    etatChargesRubrique.CodeDUCS = rubrique.CodeDUCSEdi.Code;
                                                }
                                            }
                                            else
                                            {
                                                // One variable receives every output of the call
                                                // below except the DUCS code. Those values are
                                                // discarded.
                                                string tempNbJour = string.Empty;
                                                string codeDucs = string.Empty;

                                                // Only the fourth ref argument is kept, as the DUCS
                                                // code for organismes that are not URSSAF.
                                                rubrique.GetCodesRetraite(bulletinRubrique.Bulletin, ref tempNbJour, ref tempNbJour, ref tempNbJour, ref codeDucs, ref tempNbJour, ref tempNbJour, ref tempNbJour);
                                                etatChargesRubrique.CodeDUCS = codeDucs;
                                            }
                                            etatChargesRubrique.LibelleRubrique = rubrique.Libelle;

                                            // Caches the DUCS labels by code. The first rubrique
                                            // that supplies a non-empty EDI label for a code sets
                                            // it, and later lines with that code reuse it.
                                            if (etatChargesRubrique.CodeDUCS != null)
                                            {
                                                if (hashLibelleDUCS.Contains(etatChargesRubrique.CodeDUCS))
                                                {
                                                    etatChargesRubrique.LibelleCodeDUCS = (string)hashLibelleDUCS[etatChargesRubrique.CodeDUCS];
                                                }
                                                else if (rubrique.CodeDUCSEdi != null &&
                                                         !string.IsNullOrEmpty(rubrique.CodeDUCSEdi.Libelle))
                                                {
                                                    hashLibelleDUCS.Add(etatChargesRubrique.CodeDUCS, rubrique.CodeDUCSEdi.Libelle);
                                                    etatChargesRubrique.LibelleCodeDUCS = rubrique.CodeDUCSEdi.Libelle;
                                                }
                                            }

                                            // Copies identity, amounts and rates from the payslip
                                            // line. The global amount and global rate are derived
                                            // sums, for example 0.75 salarial plus 13.00 patronal
                                            // gives a global rate of 13.75.
                                            etatChargesRubrique.CodeOrganisme = codeOrganisme;
                                            etatChargesRubrique.RaisonSocialeOrganisme = libelleOrganisme;
                                            etatChargesRubrique.CodeRubrique = bulletinRubrique.CodeRubrique;
                                            etatChargesRubrique.MontantPatronal = bulletinRubrique.MontantPatronal;
                                            etatChargesRubrique.MontantSalarial = bulletinRubrique.MontantSalarial;
                                            etatChargesRubrique.MontantGlobal = etatChargesRubrique.MontantPatronal + etatChargesRubrique.MontantSalarial;
                                            etatChargesRubrique.TauxPatronal = bulletinRubrique.TauxPatronal;
                                            etatChargesRubrique.TauxSalarial = bulletinRubrique.TauxSalarial;
                                            etatChargesRubrique.TauxGlobal = etatChargesRubrique.TauxSalarial + etatChargesRubrique.TauxPatronal;
                                            // The establishment code set here is the first sort
                                            // key of the line's CompareTo.
                                            etatChargesRubrique.CodeEtablissement = bulletin.SalariePoste.CodeEtablissement;
                                            if (bulletin.SalariePoste.Etablissement != null)
                                            {
                                                etatChargesRubrique.RaisonSocialeEtablissement = bulletin.SalariePoste.Etablissement.RaisonSociale;
                                            }

                                            // The new line starts with the employee of this
                                            // payslip, so its headcount is 1.
                                            listOrganisme.Add(
                                                new EtatChargeLigneEdition(rubrique.InstanceId, bulletinRubrique, etatChargesRubrique));
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Rethrows with the original stack, so the caller sees errors such as
                            // a payslip whose poste has no establishment.
                            throw;
                        }
                    }
                }
            }

            // Tout est mis à jour ...
            // maintenant on peuple les datas dans les objets en finition.
            foreach (string codeElement in hashEtablissement.Keys)
            {
                // Second pass. It gives the DUCS label to lines created before a later rubrique
                // supplied the label for their code.
                hashOrganismeUrssaf = (Hashtable)hashEtablissement[codeElement];
                foreach (string codeOrganisme in hashOrganismeUrssaf.Keys)
                {
                    listOrganisme = (List<EtatChargeLigneEdition>)hashOrganismeUrssaf[codeOrganisme];
                    if (listOrganisme != null)
                    {
                        foreach (EtatChargeLigneEdition eclig in listOrganisme)
                        {
                            if (eclig.EtatChargeRubrique.CodeDUCS != null && hashLibelleDUCS.Contains(eclig.EtatChargeRubrique.CodeDUCS))
                            {
                                eclig.EtatChargeRubrique.LibelleCodeDUCS = (string)hashLibelleDUCS[eclig.EtatChargeRubrique.CodeDUCS];
                            }
                        }
                    }
                }
            }

            // Creates a header for each establishment that has none in the caller's table, or
            // reuses the existing one. Reused headers keep their rubriques, and new lines are
            // appended to them.
            foreach (string codeEtablissement in hashEtablissement.Keys)
            {
                hashOrganismeUrssaf = (Hashtable)hashEtablissement[codeEtablissement];

                if (!listChargeEntete.ContainsKey(codeEtablissement))
                {
                    etatChargesEntete = PaieDtos.EtatsDePaie.NewEtatChargesEntete(this, EtatCharges.MainManager);
                    // The payment date is set to today. The counters start at zero and are filled
                    // in by the employee loop at the end.
                    etatChargesEntete.DateVersementSalaire = new UbiDate(DateTime.Today);
                    etatChargesEntete.DebutPeriode = EtatCharges.DebutPeriode;
                    etatChargesEntete.FinPeriode = EtatCharges.FinPeriode;
                    // The file title comes from the company's main establishment, whatever
                    // establishment the header is for.
                    IEtablissement etablissementPrincipal = EtatCharges.MainManager.DossierManager.Societe.EtablissementPrincipal;
                    etatChargesEntete.IntituleDossier = etablissementPrincipal.RaisonSociale;
                    etatChargesEntete.NbFemmesPeriode = 0;
                    etatChargesEntete.NbHommesPeriode = 0;
                    etatChargesEntete.NbSalAssDernierJourPeriode = 0;
                    etatChargesEntete.NbSalAssRemuneresPeriode = 0;
                    etatChargesEntete.CodeEtablissement = codeEtablissement;
                    listChargeEntete.Add(codeEtablissement, etatChargesEntete);
                }
                else
                {
                    etatChargesEntete = (IEtatChargesEntete)listChargeEntete[codeEtablissement];
                }

                // Bucket keys are copied and sorted so that organismes appear in string order of
                // their codes or type labels, not in Hashtable order.
                List<string> listKeys = new List<string>();
                foreach (string code in hashOrganismeUrssaf.Keys)
                {
                    listKeys.Add(code);
                }
                listKeys.Sort(); // code organisme de la table de hash

                foreach (string code in listKeys)
                {
                    listOrganisme = ((List<EtatChargeLigneEdition>)hashOrganismeUrssaf[code]);

                    // For the preparatory DUCS type the lines pass through two merge stages. Each
                    // sort groups the equal keys together so its merge can fold each run into one
                    // line. Example: two lines with code 100 and base 1000, at global rates 13.75
                    // and 0.10, become one line at 13.85. Lines with code 100 at rate 13.85 and
                    // bases 1000 and 500 then become one line with base 1500.
                    if (EtatCharges.TypeEtatCharges == TypeEtatCharges.EtatPreparatoireDUCS)
                    {
                        // Both comparers and both merges call CodeDUCS.CompareTo, so every line
                        // here needs a non-null DUCS code.
                        listOrganisme.Sort(_compareRubriqueCodeDUCSBase);
                        listOrganisme = _cumulRubriquesDUCSBase(listOrganisme);
                        listOrganisme.Sort(_compareRubriqueCodeDUCSTaux);
                        listOrganisme = _cumulRubriquesDUCSTaux(listOrganisme);
                        listOrganisme.Sort();
                    }
                    else
                    {
                        // Other types only get the default CompareTo order: establishment, DUCS
                        // code, then the keys of the type.
                        listOrganisme.Sort();
                    }

                    foreach (EtatChargeLigneEdition eclig in listOrganisme)
                    {
                        // The headcount is the number of distinct employee postes recorded on the
                        // line.
                        eclig.EtatChargeRubrique.Effectif = eclig.NbSalaries;
                        etatChargesEntete.EtatChargesRubrique.Add(eclig.EtatChargeRubrique);
                    }
                }
                // Headers that still have no rubriques are removed, so establishments without any
                // contribution line drop out of the result.
                if (etatChargesEntete.EtatChargesRubrique == null || etatChargesEntete.EtatChargesRubrique.Count == 0)
                {
                    listChargeEntete.Remove(codeEtablissement);
                }
            }

            // Employee statistics are counted per header. Only employees whose establishment still
            // has a header are counted.
            IList<ISalarie> salaries = EtatCharges.MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.EtatDesCharges, EtatCharges.DebutPeriode, EtatCharges.FinPeriode);

            UbiList<IBulletin> listBulletin;
            foreach (ISalarie item in salaries)
            {
                // The period is taken from the last header handled above.
                listBulletin = item.SalariePoste.Bulletins.SuchThat(CstBulletin.ScriptDansPeriodeTravail(etatChargesEntete.DebutPeriode, etatChargesEntete.FinPeriode));
                string codeEtablissement = item.SalariePoste.CodeEtablissement;
                if (listBulletin != null && listChargeEntete.ContainsKey(codeEtablissement))
                {
                    // Any sex other than Feminin is counted as a man.
                    if (item.Sexe == SexeEnum.Feminin)
                    {
                        ((IEtatChargesEntete)listChargeEntete[codeEtablissement]).NbFemmesPeriode += 1;
                    }
                    else
                    {
                        ((IEtatChargesEntete)listChargeEntete[codeEtablissement]).NbHommesPeriode += 1;
                    }
                    // An employee counts as paid in the period when at least one payslip falls in
                    // it.
                    if (listBulletin.Count > 0)
                    {
                        ((IEtatChargesEntete)listChargeEntete[codeEtablissement]).NbSalAssRemuneresPeriode += 1;
                    }
                    foreach (IBulletin bulletin in listBulletin)
                    {
                        // An employee counts as present on the last day when one of their payslips
                        // ends on the period end date. The break counts each employee at most
                        // once.
                        if (bulletin.DateFin.Equals(etatChargesEntete.FinPeriode))
                        {
                            ((IEtatChargesEntete)listChargeEntete[codeEtablissement]).NbSalAssDernierJourPeriode += 1;
                            break;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Merges consecutive lines with the same DUCS code and base by summing their rates and
        /// amounts into the first line of each run. The input must already be sorted by the same
        /// key. The first line of each run is changed in place and the returned list holds only
        /// those lines; an empty input gives an empty list.
        /// </summary>
        private List<EtatChargeLigneEdition> _cumulRubriquesDUCSBase(List<EtatChargeLigneEdition> listRubriques)
        {

            List<EtatChargeLigneEdition> listFormattee = new List<EtatChargeLigneEdition>();
            EtatChargeLigneEdition lignePrecedente = null;

            foreach (EtatChargeLigneEdition ligne in listRubriques)
            {
                // The first line opens the first run. A change of code or base closes the run and
                // opens a new one.
                if (lignePrecedente == null)
                    lignePrecedente = ligne;
                else if ((lignePrecedente.EtatChargeRubrique.CodeDUCS.CompareTo(ligne.EtatChargeRubrique.CodeDUCS) != 0) ||
                         (lignePrecedente.EtatChargeRubrique.Base.CompareTo(ligne.EtatChargeRubrique.Base) != 0))
                {
                    listFormattee.Add(lignePrecedente);
                    lignePrecedente = ligne;
                }
                else
                {
                    lignePrecedente.EtatChargeRubrique.TauxGlobal += ligne.EtatChargeRubrique.TauxGlobal;
                    lignePrecedente.EtatChargeRubrique.TauxPatronal += ligne.EtatChargeRubrique.TauxPatronal;
                    lignePrecedente.EtatChargeRubrique.TauxSalarial += ligne.EtatChargeRubrique.TauxSalarial;
                    lignePrecedente.EtatChargeRubrique.MontantGlobal += ligne.EtatChargeRubrique.MontantGlobal;
                    lignePrecedente.EtatChargeRubrique.MontantPatronal += ligne.EtatChargeRubrique.MontantPatronal;
                    lignePrecedente.EtatChargeRubrique.MontantSalarial += ligne.EtatChargeRubrique.MontantSalarial;
                }
            }

            // Adds the last open run, which the loop never adds itself.
            if (lignePrecedente != null)
                listFormattee.Add(lignePrecedente);

            return listFormattee;
        }

        /// <summary>
        /// Second merge stage, keyed on DUCS code and global rate. Lines with equal code and rate
        /// sum their bases and amounts, and rates stay unchanged since they are equal. The input
        /// must be sorted by the same key.
        /// </summary>
        private List<EtatChargeLigneEdition> _cumulRubriquesDUCSTaux(List<EtatChargeLigneEdition> listRubriques)
        {

            List<EtatChargeLigneEdition> listFormattee = new List<EtatChargeLigneEdition>();
            EtatChargeLigneEdition lignePrecedente = null;

            foreach (EtatChargeLigneEdition ligne in listRubriques)
            {
                if (lignePrecedente == null)
                    lignePrecedente = ligne;
                else if ((lignePrecedente.EtatChargeRubrique.CodeDUCS.CompareTo(ligne.EtatChargeRubrique.CodeDUCS) != 0) ||
                         (lignePrecedente.EtatChargeRubrique.TauxGlobal.CompareTo(ligne.EtatChargeRubrique.TauxGlobal) != 0))
                {
                    listFormattee.Add(lignePrecedente);
                    lignePrecedente = ligne;
                }
                else
                {
                    lignePrecedente.EtatChargeRubrique.Base += ligne.EtatChargeRubrique.Base;
                    lignePrecedente.EtatChargeRubrique.MontantGlobal += ligne.EtatChargeRubrique.MontantGlobal;
                    lignePrecedente.EtatChargeRubrique.MontantSalarial += ligne.EtatChargeRubrique.MontantSalarial;
                    lignePrecedente.EtatChargeRubrique.MontantPatronal += ligne.EtatChargeRubrique.MontantPatronal;
                }
            }

            // Adds the last open run.
            if (lignePrecedente != null)
                listFormattee.Add(lignePrecedente);

            return listFormattee;
        }

        /// <summary>
        /// Comparison order for the first merge: DUCS code, then base. The DUCS code of x must not
        /// be null.
        /// </summary>
        private static int _compareRubriqueCodeDUCSBase(EtatChargeLigneEdition x, EtatChargeLigneEdition y)
        {
            int retVal = 0;
            retVal = x.EtatChargeRubrique.CodeDUCS.CompareTo(y.EtatChargeRubrique.CodeDUCS);
            if (retVal == 0)
                retVal = x.EtatChargeRubrique.Base.CompareTo(y.EtatChargeRubrique.Base);
            return retVal;
        }

        /// <summary>
        /// Comparison order for the second merge: DUCS code, then global rate.
        /// </summary>
        private static int _compareRubriqueCodeDUCSTaux(EtatChargeLigneEdition x, EtatChargeLigneEdition y)
        {
            int retVal = 0;
            retVal = x.EtatChargeRubrique.CodeDUCS.CompareTo(y.EtatChargeRubrique.CodeDUCS);
            if (retVal == 0)
                retVal = x.EtatChargeRubrique.TauxGlobal.CompareTo(y.EtatChargeRubrique.TauxGlobal);
            return retVal;
        }

        #region Private

        /// <summary>
        /// Classe d'aide à l'aggrégation des rubriques des états de charges
        /// </summary>
        private class EtatChargeLigneEdition : IComparable<EtatChargeLigneEdition>
        {
            #region Properties

            /// <summary>
            /// Used as a set of employee poste InstanceIds: the keys are the ids and every value is
            /// null. Its count gives the line's headcount.
            /// </summary>
            private Hashtable _listSalarie;

            private IEtatChargesRubrique _etatChargeRubrique;
            /// <summary>
            /// Gets etatChargeRubrique
            /// </summary>
            public IEtatChargesRubrique EtatChargeRubrique
            {
                get { return _etatChargeRubrique; }
                set { _etatChargeRubrique = value; }
            }

            private Guid _instanceIdRubrique;
            /// <summary>
            /// Gets instanceIdRubrique
            /// </summary>
            public Guid InstanceIdRubrique
            {
                get { return _instanceIdRubrique; }
                set { _instanceIdRubrique = value; }
            }

            /// <summary>
            /// Gets listSalarie
            /// </summary>
            public int NbSalaries
            {
                // Number of distinct employee postes that contributed to the line, or 0 when the
                // set is missing.
                get
                {
                    if (_listSalarie != null)
                    {
                        return _listSalarie.Count;
                    }
                    return 0;
                }
            }

            #endregion

            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="instanceIdRubrique">Guid de la rubrique</param>
            /// <param name="bulletinRubrique">le ligne d'edition</param>
            /// <param name="etatChargeRubrique">les données de la rubrique</param>
            public EtatChargeLigneEdition(Guid instanceIdRubrique, IBulletinRubrique bulletinRubrique, IEtatChargesRubrique etatChargeRubrique)
            {
                // The line starts with the employee of the payslip line that created it.
                InstanceIdRubrique = instanceIdRubrique;
                _etatChargeRubrique = etatChargeRubrique;
                _listSalarie = new Hashtable();
                _listSalarie.Add(bulletinRubrique.Bulletin.SalariePoste.InstanceId, null);
            }

            /// <summary>
            /// Mise à jour de la liste
            /// </summary>
            /// <param name="bulletinRubrique">la bulletinrubrique en cours</param>
            public void UpdateListeSalarie(IBulletinRubrique bulletinRubrique)
            {
                // Adding an id that is already present is skipped, which keeps each poste counted
                // once.
                Guid instance = bulletinRubrique.Bulletin.SalariePoste.InstanceId;
                if (!_listSalarie.Contains(instance))
                {
                    _listSalarie.Add(instance, null);
                }
            }

            /// <summary>
            /// Comparaison des lignes d'édition
            /// </summary>
            /// <param name="other">ligne d'edition</param>
            /// <returns>int : résultat de la comparaison</returns>
            public int CompareTo(EtatChargeLigneEdition other)
            {
                // Orders lines by establishment code, then DUCS code, then keys that depend on the
                // statement type.
                int retVal = 0;
                retVal = EtatChargeRubrique.CodeEtablissement.CompareTo(other.EtatChargeRubrique.CodeEtablissement);
                if (retVal == 0)
                {
                    // A null DUCS code sorts before any non-null one, and two nulls are equal. For
                    // example, null against 100 gives -1.
                    if (EtatChargeRubrique.CodeDUCS == null || other.EtatChargeRubrique.CodeDUCS == null)
                    {
                        if (EtatChargeRubrique.CodeDUCS == other.EtatChargeRubrique.CodeDUCS)
                        {
                            retVal = 0;
                        }
                        else if (EtatChargeRubrique.CodeDUCS != null)
                        {
                            retVal = 1;
                        }
                        else
                        {
                            retVal = -1;
                        }
                    }
                    else
                    {
                        retVal = EtatChargeRubrique.CodeDUCS.CompareTo(other.EtatChargeRubrique.CodeDUCS);
                    }
                    if (retVal == 0)
                    {
                        decimal xTaux, yTaux;
                        // The type is read from the rubrique's own EtatCharges. For a type not
                        // listed here, lines equal up to this point compare as equal.
                        switch (EtatChargeRubrique.EtatCharges.TypeEtatCharges)
                        {
                            // Charges statement order: salarial rate, then patronal rate, then
                            // rubrique code.
                            case TypeEtatCharges.EtatCharges:
                                xTaux = EtatChargeRubrique.TauxSalarial;
                                retVal = xTaux.CompareTo(other.EtatChargeRubrique.TauxSalarial);
                                if (retVal == 0)
                                {
                                    yTaux = EtatChargeRubrique.TauxPatronal;
                                    retVal = yTaux.CompareTo(other.EtatChargeRubrique.TauxPatronal);
                                    if (retVal == 0)
                                        retVal = EtatChargeRubrique.CodeRubrique.CompareTo(other.EtatChargeRubrique.CodeRubrique);
                                }
                                break;
                            // DUCS control order: base only.
                            case TypeEtatCharges.EtatControleDUCS:
                                decimal xBase = EtatChargeRubrique.Base;
                                retVal = xBase.CompareTo(other.EtatChargeRubrique.Base);
                                break;
                            // Preparatory DUCS order: base, then global rate. This matches the
                            // keys left after the two merge stages.
                            case TypeEtatCharges.EtatPreparatoireDUCS:
                                decimal xBase2 = EtatChargeRubrique.Base;
                                retVal = xBase2.CompareTo(other.EtatChargeRubrique.Base);
                                if (retVal == 0)
                                    retVal = EtatChargeRubrique.TauxGlobal.CompareTo(other.EtatChargeRubrique.TauxGlobal);
                                break;
                        }
                    }
                }
                return retVal;
            }
        }

        #endregion
    }
}
