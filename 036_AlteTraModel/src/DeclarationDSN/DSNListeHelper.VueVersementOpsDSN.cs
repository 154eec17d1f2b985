/*
 * Builds the display rows for the DSN payment (versement OPS) export list and for the graphical
 * list of DSN declarations. ListeVueVersementOpsDSN.RemplitListeVersementByType loads each
 * versement through the DeclarationDSNManager and turns it into a VueVersementOpsDSN. That view's
 * constructor resolves the origin DSN, the establishments and the organism and contribution labels
 * from the technical specification tables, then sums the amounts of the matching DSN blocks. The
 * static dictionaries of ListeVueVersementOpsDSN are handed to every view it builds, so lookups
 * are shared across rows, and its cacheListeSalaries must be filled before detailed views are
 * built. ListeVuesDSN.RemplitListe gathers monthly and event DSNs into VueDSN rows, filtered by
 * nature, PASRAU flag and establishment or salarié predicates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using Sage.Common.Tools;

using dadsu = AlteTra.CalculsDADSU.Cahier;
using dsn = AlteTra.CalculsDADSU.Main.DSN;
using dsnvue = AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.DeclarationDSN
{
    public static partial class DSNListeHelper
    {
        /// <summary>
        /// Vue sur versement ops dsn pour la liste des versements dans l'export des DSN
        /// </summary>
        public partial class VueVersementOpsDSN
        {
            /// <summary>
            /// Kind of amount a view represents. The constructor picks it from the organism type,
            /// the ancestor group and whether a salarié is attached, and RecupererLibelleCotisation
            /// uses it to choose which specification table translates CodeCotisation into a label.
            /// </summary>
            public enum NatureVersementEnum
            {
                CotisationSalarie,
                /// <summary>
                /// Set for non-DGFIP versements without a salarié; only this kind adds to
                /// MontantCotisationEtablissement.
                /// </summary>
                CotisationEtablissement,
                /// <summary>
                /// Set for DGFIP versements whose origin ancestor group is S21.G00.50.
                /// </summary>
                VersementSalarie,
                /// <summary>
                /// Set for DGFIP versements whose origin ancestor group is S21.G00.56.
                /// </summary>
                RegularisationVersementSalarie
            }
            /// <summary>
            /// Retoure l’objet etablissement via un cache pour évité les multiples appel à la base
            /// </summary>
            /// <param name="IDEtablissement"></param>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            IEtablissement GetEtablissementCached(Guid IDEtablissement, AlteTra.Model.Main.IPaieMainManager mainManager)
            {
                // A cache hit returns the stored value without a query. On a miss the result is
                // stored even when the query returns null, so a missing establishment is looked up
                // only once per dictionary.
                IEtablissement etablissement = null;
                if (cacheListeEtablissements.ContainsKey(IDEtablissement))
                {
                    cacheListeEtablissements.TryGetValue(IDEtablissement, out etablissement);
                }
                else
                {
                    etablissement = PaieQueriesHelper.GetEtablissement(IDEtablissement, mainManager);
                    // The ContainsKey test above guarantees that Add never meets a duplicate key.
                    // When the dictionary is one of the shared static caches of
                    // ListeVueVersementOpsDSN, the entry serves every later view.
                    cacheListeEtablissements.Add(IDEtablissement, etablissement);
                }
                return etablissement;

            }

            /// <summary>
            /// Retourne l’objet DSNMensuelle via un cache pour évité les multiples appels à la base
            /// </summary>
            /// <param name="IDDSNMensuelle"></param>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            IDSNMensuelle GetDSNMensuelleCached(Guid IDDSNMensuelle, AlteTra.Model.Main.IPaieMainManager mainManager)
            {
                // Same scheme as GetEtablissementCached: null results are cached too, so an
                // unknown IdDsnOrigine is queried only once per dictionary.
                IDSNMensuelle dsnMensuelle = null;
                if (cacheListeDSNMensuelles.ContainsKey(IDDSNMensuelle))
                {
                    cacheListeDSNMensuelles.TryGetValue(IDDSNMensuelle, out dsnMensuelle);
                }
                else
                {
                    dsnMensuelle = PaieQueriesHelper.GetDSNMensuelle(IDDSNMensuelle, mainManager, false);
                    cacheListeDSNMensuelles.Add(IDDSNMensuelle, dsnMensuelle);
                }
                return dsnMensuelle;

            }

            private string RecupererIntituleOrganisme(string idOPS, VersionDSN versionDSN)
            {
                string leLibelleDuRetour = string.Empty;
                string numeroSxx = string.Empty;

                // The organism label comes from a different table depending on the DSN version.
                // P03V01 reads S21.G00.70.002, and any version ordered at or after P19V01 reads
                // S21.G00.20.001, so the result depends on the declaration order of VersionDSN.
                if (versionDSN == VersionDSN.P03V01)
                {
                    numeroSxx = "S21.G00.70.002";
                }
                else if (versionDSN >= VersionDSN.P19V01)
                {
                    numeroSxx = "S21.G00.20.001";

                }
                else
                {
                    // Any other version throws. The constructor calls this method without a guard,
                    // so building the whole view fails.
                    throw new Exception(string.Format("Version la déclaration inconnue : {0}", versionDSN));
                }

                // The DSN version is first mapped to a specification version. The label stays
                // empty when no specification or table is found; otherwise it is whatever
                // LibelleFromCode returns for idOPS.
                var cahierTechnique = GetCahierTechniqueByVersion(DSNPaieHelper.GetVersionCahierFromVersionDSN(versionDSN));

                if (cahierTechnique != null && string.IsNullOrEmpty(numeroSxx) == false)
                {
                    var sxx = cahierTechnique.GetTableByNumero(numeroSxx);

                    if (sxx != null)
                    {
                        leLibelleDuRetour = sxx.LibelleFromCode(idOPS);
                    }
                }

                return leLibelleDuRetour;
            }

            /// <summary>
            /// Translates CodeCotisation into a label, using the table that matches the nature.
            /// Example: a CotisationSalarie whose IdDSNGroupeAncetreOrigine is set reads
            /// S21.G00.81.001, and without it reads S21.G00.82.002. VersementSalarie reads
            /// S21.G00.50.007, RegularisationVersementSalarie reads S21.G00.56.002, and
            /// CotisationEtablissement falls through to S21.G00.82.002.
            /// </summary>
            private string RecupererLibelleCotisation(NatureVersementEnum natureVersement, string codeCotisation, VersionDSN versionDSN, Guid? idsalarie,
                Guid? idCotisationEtablissementDSN, Guid? idEtablissementDeclarant)
            {
                string leLibelleDuRetour = string.Empty;
                string numeroSxx;
                if (natureVersement == NatureVersementEnum.CotisationSalarie)
                {
                    // This reads the instance property, not a parameter, so the constructor must
                    // assign IdDSNGroupeAncetreOrigine before calling this method, as it does.
                    if (IdDSNGroupeAncetreOrigine != null)
                    {
                        numeroSxx = "S21.G00.81.001";

                    }
                    else
                        numeroSxx = "S21.G00.82.002";
                }
                else if (natureVersement == NatureVersementEnum.VersementSalarie)
                {
                    numeroSxx = "S21.G00.50.007";
                }
                else if (natureVersement == NatureVersementEnum.RegularisationVersementSalarie)
                {
                    numeroSxx = "S21.G00.56.002";
                }
                else
                {
                    numeroSxx = "S21.G00.82.002";
                }

                // Same table lookup as RecupererIntituleOrganisme, but here any version accepted
                // by the mapping is used, without the P03V01/P19V01 check.
                var cahierTechnique = GetCahierTechniqueByVersion(DSNPaieHelper.GetVersionCahierFromVersionDSN(versionDSN));

                if (cahierTechnique != null && string.IsNullOrEmpty(numeroSxx) == false)
                {
                    var sxx = cahierTechnique.GetTableByNumero(numeroSxx);

                    if (sxx != null)
                    {
                        leLibelleDuRetour = sxx.LibelleFromCode(codeCotisation);
                    }
                }

                return leLibelleDuRetour;
            }

            /// <summary>
            /// Builds one export row from a versement, in this order: take or create the caches,
            /// read the origin DSN and its establishment, copy the versement fields, choose the
            /// nature and sum the establishment contributions, resolve labels and establishments,
            /// then total the payment amount over the payer DSNs. A null cache argument gets a
            /// private dictionary, so lookups are shared only when the caller passes its own
            /// dictionaries.
            /// </summary>
            public VueVersementOpsDSN(IVersementOpsDSN versementOpsDSN, AlteTra.Model.Main.IPaieMainManager mainManager, Dictionary<dsn.VersionDSN_Cahier, dsnvue.DSNCahierTechnique> cacheListeCahiersTechnique, Dictionary<Guid, IEtablissement> cacheListeEtablissement, Dictionary<Guid, IDSNMensuelle> cacheListeDSNMensuelle, bool isAfficheDetail)
            {
                // Kept on the instance because GetVersementOpsDSN needs the manager after
                // construction.
                this.mainManager = mainManager;

                //remplit les caches
                if (cacheListeCahiersTechnique == null)
                {
                    cacheListeCahiersTechniques = new Dictionary<dsn.VersionDSN_Cahier, dsnvue.DSNCahierTechnique>();
                }
                else
                {
                    cacheListeCahiersTechniques = cacheListeCahiersTechnique;
                }
                if (cacheListeEtablissement == null)
                {
                    cacheListeEtablissements = new Dictionary<Guid, IEtablissement>();
                }
                else
                {
                    cacheListeEtablissements = cacheListeEtablissement;
                }
                if (cacheListeDSNMensuelle == null)
                {
                    cacheListeDSNMensuelles = new Dictionary<Guid, IDSNMensuelle>();
                }
                else
                {
                    cacheListeDSNMensuelles = cacheListeDSNMensuelle;
                }

                // IdDsnOrigine must be set before the lookup below. When no DSN mensuelle matches,
                // NumeroDeclaration, Fraction, PeriodeDeclarationDSN, EtablissementDeclare and
                // LibelleOrganisme keep their defaults.
                IdDsnOrigine = versementOpsDSN.IdDsnOrigine;

                IDSNMensuelle dsnMensuelle = GetDSNMensuelleCached(IdDsnOrigine, mainManager);

                if (dsnMensuelle != null)
                {
                    NumeroDeclaration = dsnMensuelle.NumeroOrdre;
                    Fraction = dsnMensuelle.NumeroFraction;
                    PeriodeDeclarationDSN = dsnMensuelle.Date;

                    IEtablissement etablissement = GetEtablissementCached(dsnMensuelle.IdEtablissement, mainManager);

                    if (etablissement != null)
                    {
                        // Displayed as code, then " - ", then raison sociale; for example, code
                        // 001 gives "001 - " followed by the company name.
                        EtablissementDeclare = etablissement.Code + " - " + etablissement.RaisonSociale;
                    }
                    LibelleOrganisme = RecupererIntituleOrganisme(versementOpsDSN.IdOps, dsnMensuelle.Version);
                }

                // Salarié columns are filled only in detailed mode. The static cacheListeSalaries
                // must already hold every salarié referenced, because the found entry is used
                // directly.
                if (isAfficheDetail)
                {
                    if (versementOpsDSN.IdSalarie != null)
                    {
                        Salarie salarie = ListeVueVersementOpsDSN.cacheListeSalaries.Find(s => s.IdSalarie == versementOpsDSN.IdSalarie.Value);
                        CodeSalarie = salarie.Code;
                        NomSalarie = salarie.Nom;
                        PrenomSalarie = salarie.Prenom;
                    }
                }
                // Plain copies of the versement fields. Later steps read several of them back from
                // the properties rather than from versementOpsDSN.
                TypeOrganisme = versementOpsDSN.TypeOrganisme;
                IdOps = versementOpsDSN.IdOps;
                Periodicite = versementOpsDSN.Periodicite;
                CodePopulation = versementOpsDSN.CodePopulation;
                TypePopulation = versementOpsDSN.TypePopulation;
                CodeDelegataireGestion = versementOpsDSN.CodeDelegataireGestion;
                EntiteAffectation = versementOpsDSN.EntiteAffectation;
                ReferenceContrat = versementOpsDSN.ReferenceContrat;
                IntituleContrat = versementOpsDSN.IntituleContrat;
                DebutPeriodeRattachement = versementOpsDSN.DebutPeriodeRattachement;
                FinPeriodeRattachement = versementOpsDSN.FinPeriodeRattachement;
                Montant = versementOpsDSN.Montant;
                EcheancePaiement = versementOpsDSN.DateEcheancePaiement;
                IdEtablissementPayeur = versementOpsDSN.IdEtablissementPayeur;
                // Must be assigned here, before RecupererLibelleCotisation runs further down,
                // because that method reads this property to choose between S21.G00.81.001 and
                // S21.G00.82.002.
                IdDSNGroupeAncetreOrigine = versementOpsDSN.IdDSNGroupeAncetreOrigine;
                CodeCotisation = versementOpsDSN.CodeCotisation;
                IdCotisationEtablissementDSN = versementOpsDSN.IdCotisationEtablissementDSN;
                IdEtablissementDeclarant = versementOpsDSN.IdEtablissementDeclarant;

                // Defaults to CotisationSalarie. A DGFIP versement with no ancestor group, or with
                // one that is neither S21.G00.50 nor S21.G00.56, keeps this value.
                NatureVersementEnum natureVersement = NatureVersementEnum.CotisationSalarie;
                if (TypeOrganisme == TypeOrganismeEnum.DGFIP)
                {
                    if (versementOpsDSN.IdDSNGroupeAncetreOrigine != null)
                    {
                        // The ancestor group is fetched from the manager each time, not from a
                        // cache. The null-conditional tests keep the default nature when the group
                        // is not found.
                        IDSNGroupeAncetre groupeAncetre = mainManager.DeclarationDSNManager.GetDSNGroupeAncetreByPK(versementOpsDSN.IdDSNGroupeAncetreOrigine.Value);
                        if (groupeAncetre?.Numero == "S21.G00.50")
                        {
                            natureVersement = NatureVersementEnum.VersementSalarie;
                        }
                        else if (groupeAncetre?.Numero == "S21.G00.56")
                        {
                            natureVersement = NatureVersementEnum.RegularisationVersementSalarie;
                        }
                    }

                }
                else
                {
                    // A non-DGFIP versement with no salarié attached is treated as an establishment
                    // contribution.
                    if (versementOpsDSN.IdSalarie == null)
                    {
                        natureVersement = NatureVersementEnum.CotisationEtablissement;

                        // Only the first establishment group of the origin DSN is searched. Each
                        // S21.G00.82 block that the helper attributes to this versement adds its
                        // S21.G00.82.001 amount; for example, two accepted blocks of 100 and 50
                        // add 150 to MontantCotisationEtablissement.
                        IDSNAncetre dsnAncetre = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(versementOpsDSN.IdDsnOrigine);
                        if (dsnAncetre != null)
                        {
                            // Indexing with [0] requires the ancestor to have at least one
                            // establishment group.
                            IDSNGroupeEtablissement groupeEtablissement = dsnAncetre.DSNGroupesEtablissements[0];
                            if (groupeEtablissement != null)
                            {
                                // The regime is read from the DSN mensuelle fetched by primary
                                // key, separately from the cached lookup. It is passed to the
                                // helper that decides whether each S21.G00.82 block belongs to
                                // this versement.
                                var regimeDeclaration = mainManager.DeclarationDSNManager.GetDSNMensuelleByPK(versementOpsDSN.IdDsnOrigine).Regime;
                                var listeGroupes = groupeEtablissement.DSNGroupes.Where(g =>
                                    g.Numero == "S21.G00.82");
                                foreach (IDSNGroupe groupe in listeGroupes)
                                {
                                    if (VersementOpsDSNHelper.EstGroupeProvientCotisationEtablissement(versementOpsDSN, groupe, dsnAncetre, regimeDeclaration))
                                    {
                                        MontantCotisationEtablissement += GetMontantGroupe(groupe, "S21.G00.82.001");
                                    }
                                }
                            }
                        }
                    }
                }

                // A versement whose origin DSN is not found leaves the label empty.
                if (dsnMensuelle != null)
                    LibelleCotisation = RecupererLibelleCotisation(natureVersement, versementOpsDSN.CodeCotisation, dsnMensuelle.Version, versementOpsDSN.IdSalarie, versementOpsDSN.IdCotisationEtablissementDSN, versementOpsDSN.IdEtablissementDeclarant);
                // IdEtablissementPayeur is read from the property just copied from the versement.
                // EtablissementPayeur keeps its default when the establishment is not found.
                IEtablissement lEtablissement = GetEtablissementCached(IdEtablissementPayeur, mainManager);
                if (lEtablissement != null)
                {
                    EtablissementPayeur = lEtablissement.Code + " - " + lEtablissement.RaisonSociale;
                }

                // The declaring establishment is optional; its label is built only when an ID is
                // present and the establishment is found.
                if (IdEtablissementDeclarant != null)
                {
                    IEtablissement leEtablissementDeclarant = GetEtablissementCached((Guid)IdEtablissementDeclarant, mainManager);
                    if (leEtablissementDeclarant != null)
                    {
                        EtablissementDeclarant = leEtablissementDeclarant.Code + " - " + leEtablissementDeclarant.RaisonSociale;
                    }
                }
                ListeDSNPaiement = ListeDSNPaiementFormatEditable(versementOpsDSN, mainManager);

                #region Grouper les DSN annulées et remplacées (S10.G00.00.008 == 06)

                // Instance IDs of DSNs already totalled, so that a DSN reached from several payer
                // entries of the same period is summed only once.
                List<Guid> listDSNAncetresGroupesParPeriode = new List<Guid>();

                // MontantVersement is rebuilt from zero out of the payer DSN blocks, rather than
                // copied from the versement's Montant.
                MontantVersement = 0;

                //Début du traitement tous les DSNAncetres DSNAncetre
                int count = 0;
                // Each payer must be an IDSNMensuelle, as the cast requires. For the payer's
                // month, from Date to Date.EndOfMonth, the DSN mensuelles are reduced by
                // GetLastDSNMensuelleAnnuleEtRemplace to one. Example: if the January payers are A
                // and its replacement B and the helper returns B, the pass for A totals B and the
                // pass for B skips it as already listed.
                foreach (IDSNAncetre dsnAncetrePayeur in versementOpsDSN.DSNAncetrePayeurs)
                {
                    IDSNMensuelle dsnMensuelle2 = (IDSNMensuelle)dsnAncetrePayeur;
                    //on récupère la dernière DSN pour une date donnée.
                    string filtre = CstDSNMensuelle.ScriptDateBetweenPeriode(dsnMensuelle2.Date, dsnMensuelle2.Date.EndOfMonth);
                    // Loads every DSN mensuelle and applies the period script through SuchThat,
                    // once per payer DSN.
                    Valdera.Kernel.Collections.UbiList<IDSNMensuelle> dtDsnMensuelle = mainManager.DeclarationDSNManager.GetAllDSNMensuelles().SuchThat(filtre);

                    dsnMensuelle2 = DSNPaieHelper.GetLastDSNMensuelleAnnuleEtRemplace(dtDsnMensuelle, dsnMensuelle2);

                    // A resolved DSN that is not in the payer list is ignored even when it is the
                    // latest of its period, so this payer contributes nothing for that month.
                    if (versementOpsDSN.DSNAncetrePayeurs.Any(d => ((IDSNMensuelle)d).InstanceId == dsnMensuelle2.InstanceId)) //si c'est la dsn qui a été choisie pour l'export.
                    {
                        if (!listDSNAncetresGroupesParPeriode.Contains(dsnMensuelle2.InstanceId))
                        {                            
                            listDSNAncetresGroupesParPeriode.Add(dsnMensuelle2.InstanceId);    
                            // The payer object itself is used rather than the resolved
                            // dsnMensuelle2, and only its first establishment group is read.
                            IDSNAncetre dsnAncetreRetenu = versementOpsDSN.DSNAncetrePayeurs.First(d => ((IDSNMensuelle)d).InstanceId == dsnMensuelle2.InstanceId);
                            IDSNGroupeEtablissement groupeEtablissement = dsnAncetreRetenu.DSNGroupesEtablissements[0];
                            var listeGroupesDeclaration = groupeEtablissement.DSNGroupes.Where(g => g.Numero == "S21.G00.20");
                            foreach (IDSNGroupe groupeVersement in listeGroupesDeclaration)
                            {
                                if (VersementOpsDSNHelper.EstGroupeProvientVersement(versementOpsDSN, groupeVersement, dsnAncetreRetenu))
                                {
                                    // Non-OC organisms contribute the S21.G00.20.005 amount of
                                    // each matching S21.G00.20 block.
                                    if (!DSNPaieHelper.EstOrganismeOC(versementOpsDSN.TypeOrganisme)) //si ce n'est pas un OC
                                    {
                                        MontantVersement += GetMontantGroupe(groupeVersement, "S21.G00.20.005");

                                    }
                                    else
                                    {
                                        // OC organisms instead sum the S21.G00.55.001 amount of
                                        // each matching S21.G00.55 component under the block.
                                        // count is reset for every S21.G00.20 block, so after the
                                        // loops it holds the component count of the last OC block
                                        // examined. MontantVersementIsCumul becomes true only when
                                        // that count exceeds 1; for example, two components of 40
                                        // and 60 are summed to 100 and flagged as a cumul.
                                        var listeGroupesVersements = groupeVersement.DSNGroupes.Where(g => g.Numero == "S21.G00.55");
                                        count = 0;

                                        foreach (IDSNGroupe groupeComposantVersement in listeGroupesVersements)
                                        {
                                            if (VersementOpsDSNHelper.EstGroupeComposantProvientVersement(versementOpsDSN, groupeComposantVersement, dsnAncetreRetenu))
                                            {
                                                count++;
                                                MontantVersement += GetMontantGroupe(groupeComposantVersement, "S21.G00.55.001");
                                            }
                                        }

                                    }
                                }
                            }                                                       
                        }
                    }

                }
                //Fin du traitement tous les DSNAncetres DSNAncetre

                MontantVersementIsCumul = count > 1;

                #endregion


            }

            /// <summary>
            /// Reads an amount rubrique, falling back to ValeurInitiale when Valeur is null or
            /// empty, and returns 0 when both are empty. Example: a Valeur of "" and a
            /// ValeurInitiale of "125.50" return the decimal that
            /// DADSUDecimalHelper.StringToDecimal parses from "125.50".
            /// </summary>
            private decimal GetMontantGroupe(IDSNGroupe groupeVersement, string numeroRubriqueMontant)
            {
                IDSNRubrique rubriqueDetailMontant = groupeVersement.GetFromDSNRubriques(numeroRubriqueMontant);
                string montant = rubriqueDetailMontant.Valeur;

                if (string.IsNullOrEmpty(montant))
                {
                    montant = rubriqueDetailMontant.ValeurInitiale;
                }

                if (!string.IsNullOrEmpty(montant))
                {
                    return dadsu.DADSUDecimalHelper.StringToDecimal(montant);
                }

                return 0;
            }

            /// <summary>
            /// Constructeur par copie
            /// </summary>
            /// <param name="vueVersement"></param>
            public VueVersementOpsDSN(VueVersementOpsDSN vueVersement)
            {
                // Copies every displayed value and mainManager but not the cache dictionaries,
                // since the copy performs no lookups. GetVersementOpsDSN still works on the copy
                // through the copied mainManager.
                IdDsnOrigine = vueVersement.IdDsnOrigine;
                LibelleOrganisme = vueVersement.LibelleOrganisme;
                CodeSalarie = vueVersement.CodeSalarie;
                NomSalarie = vueVersement.NomSalarie;
                PrenomSalarie = vueVersement.PrenomSalarie;
                TypeOrganisme = vueVersement.TypeOrganisme;
                IdOps = vueVersement.IdOps;
                Periodicite = vueVersement.Periodicite;
                CodePopulation = vueVersement.CodePopulation;
                CodeDelegataireGestion = vueVersement.CodeDelegataireGestion;
                EntiteAffectation = vueVersement.EntiteAffectation;
                ReferenceContrat = vueVersement.ReferenceContrat;
                IntituleContrat = vueVersement.IntituleContrat;
                DebutPeriodeRattachement = vueVersement.DebutPeriodeRattachement;
                FinPeriodeRattachement = vueVersement.FinPeriodeRattachement;
                Montant = vueVersement.Montant;
                EcheancePaiement = vueVersement.EcheancePaiement;
                EtablissementPayeur = vueVersement.EtablissementPayeur;
                ListeDSNPaiement = vueVersement.ListeDSNPaiement;
                EtablissementDeclare = vueVersement.EtablissementDeclare;
                PeriodeDeclarationDSN = vueVersement.PeriodeDeclarationDSN;
                NumeroDeclaration = vueVersement.NumeroDeclaration;
                Fraction = vueVersement.Fraction;
                TypePopulation = vueVersement.TypePopulation;
                mainManager = vueVersement.mainManager;
                IdEtablissementPayeur = vueVersement.IdEtablissementPayeur;
                IdDSNGroupeAncetreOrigine = vueVersement.IdDSNGroupeAncetreOrigine;
                CodeCotisation = vueVersement.CodeCotisation;
                IdCotisationEtablissementDSN = vueVersement.IdCotisationEtablissementDSN;
                IdEtablissementDeclarant = vueVersement.IdEtablissementDeclarant;
                MontantCotisationEtablissement = vueVersement.MontantCotisationEtablissement;
                LibelleCotisation = vueVersement.LibelleCotisation;
                EtablissementDeclarant = vueVersement.EtablissementDeclarant;
                MontantVersement = vueVersement.MontantVersement;
                MontantVersementIsCumul = vueVersement.MontantVersementIsCumul;
            }

            /// <summary>
            /// Retourne l'objet métier IVersementOpsDSN
            /// </summary>
            /// <returns></returns>
            public IVersementOpsDSN GetVersementOpsDSN()
            {
                // Reloads the business object through the stored manager, keyed by IdDsnOrigine.
                IVersementOpsDSN versement = mainManager.DeclarationDSNManager.GetVersementOpsDSN(IdDsnOrigine);
                return versement;
            }

            public bool Equals(Guid idEtablissementDeclare, TypeOrganismeEnum typeOrganisme, string idOps)
            {
                // True only when all three CompareNullableProperty calls return 0; the first
                // argument is compared with IdDsnOrigine.
                return PaieOutils.CompareNullableProperty(IdDsnOrigine, idEtablissementDeclare) == 0
                    && PaieOutils.CompareNullableProperty(TypeOrganisme, typeOrganisme) == 0
                    && PaieOutils.CompareNullableProperty(IdOps, idOps) == 0;
            }

            public bool Equals(Guid idEtablissementDeclare, string entiteAffectation, string idOps)
            {
                // Same test as the overload above, with EntiteAffectation in place of
                // TypeOrganisme.
                return PaieOutils.CompareNullableProperty(IdDsnOrigine, idEtablissementDeclare) == 0
                    && PaieOutils.CompareNullableProperty(EntiteAffectation, entiteAffectation) == 0
                    && PaieOutils.CompareNullableProperty(IdOps, idOps) == 0;
            }

        }

        public class ListeVuesDSN : List<VueDSN>
        {
            /// <summary>
            /// Wraps each declaration in a VueDSN. Because this method is private, lists are filled
            /// only through the static builders below.
            /// </summary>
            void Add(IDSNAncetre dsn, bool styleDLS, bool autoriserArchivage, IPaieMainManager mainManager)
            {
                base.Add(new VueDSN(dsn, styleDLS, autoriserArchivage, mainManager));
            }

            static void SupprimeXsl(string fileName)
            {
                // The file is looked up in the user's temporary folder. A missing file is skipped,
                // so calling this again does no harm.
                string fileNameFull = Path.Combine(Path.GetTempPath(), fileName);
                if (File.Exists(fileNameFull))
                {
                    File.Delete(fileNameFull);
                }
            }

            /// <summary>
            /// Suppression des fichiers xsl temporaires lies à l'affichage des tableau de bord DSN
            /// (limite la création de fichiers dans le repertoire Temp.Sage.Pa)
            /// JESAPT 44954
            /// </summary>
            public static void SupprimeXSLTempDSNTableauDeBord()
            {
                // Removes the three dashboard stylesheets, one per variant: standard, P3V1 and
                // PASRAU.
                SupprimeXsl(FichierDSNTableauDeBordStyleSheet);
                SupprimeXsl(FichierDSNTableauDeBordStyleSheetP3V1);
                SupprimeXsl(FichierDSNTableauDeBordStyleSheetPASRAU);
            }

            // Modif : ajout d'un argument pour calculer si OK l'autorisation d'archivage
            /// <summary>
            /// Permet de remplir la liste des dsn remplacées d'une déclaration False car pas d'archivage (affichage CIACI).
            /// </summary>
            /// <param name="autoriserArchivage"></param>
            /// <param name="idDeclarationReference"></param>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            public static ListeVuesDSN GetDeclarationsReprises(Guid idDeclarationReference, bool autoriserArchivage, IPaieMainManager mainManager)
            {
                // Lists only the DSN mensuelles of the historical takeover for the reference
                // declaration, always with the DSL style turned off.
                ListeVuesDSN myDSNListe = new ListeVuesDSN();
                //
                // DSN Mensuelles
                //
                foreach (IDSNAncetre dsnMensuelle in AlteTra.Model.Main.PaieQueriesHelper.GetDSNMensuellesRepriseHistorique(idDeclarationReference, mainManager, false))
                {
                    // Note : lors d'une affichage d'une reprise historique le uf est informatif et indique le mois fiscal attaché du mois de la main levée (saisie rétro)
                    // No done aussi que le styleDSL n'est jamais affiché.
                    myDSNListe.Add(dsnMensuelle, false, autoriserArchivage, mainManager);
                }
                //
                //Renvoie le liste des DSNs
                //
                return myDSNListe;
            }


            /// <summary>
            /// Rempli la liste des déclarations graphiques
            /// </summary>
            /// <param name="nature"></param>
            /// <param name="estPASRAU"></param>
            /// <param name="filtreEtablissementsActive"></param>
            /// <param name="estEtablissementAutorise"></param>
            /// <param name="filtreSalariesActive"></param>
            /// <param name="estSalarieAutorise"></param>
            /// <param name="mainManager"></param>
            /// <returns></returns>
            public static ListeVuesDSN RemplitListe(NatureDSN nature, bool estPASRAU, bool styleDSL, bool autoriserArchivage, DeclarationsHelper.FiltreEnum filtre, bool filtreDsnMensuelle, bool filtreDsnEvenementielle, bool filtreEtablissementsActive, Predicate<string> estEtablissementAutorise, bool filtreSalariesActive, Predicate<string> estSalarieAutorise, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager)
            {
                // Builds the combined list: DSN mensuelles first, then arrêts de travail, fins de
                // contrat, amorçages and chômages. Each block is gated by its filter flag and by
                // the requested nature, and Undefined selects every block.
                ListeVuesDSN myDSNListe = new ListeVuesDSN();

                // Lookup caches that live for one call only. The establishment dictionary is
                // filled by FindCodeEtablissement, and the salarié dictionary is handed to
                // FindMatriculeSalarie.
                Dictionary<Guid, string> codesSalariees = new Dictionary<Guid, string>();
                Dictionary<Guid, string> codesEtablissements = new Dictionary<Guid, string>();

                //
                // DSN Mensuelles
                //

                if (filtreDsnMensuelle)
                {
                    if (nature == NatureDSN.DSNMensuelle || nature == NatureDSN.RepriseHistorique || nature == NatureDSN.Undefined)
                    {
                        var listeDSNs = PaieQueriesHelper.GetDSNMensuelles(filtre, dateDebut, dateFin, mainManager, false);
                        foreach (IDSNMensuelle dsnMensuelle in listeDSNs)
                        {
                            // The PASRAU flag must match exactly. This test applies only to DSN
                            // mensuelles, not to the event DSNs below.
                            if (estPASRAU == dsnMensuelle.EstPASRAU)
                            {
                                // Nature filter: Undefined keeps everything; DSNMensuelle keeps
                                // plain mensuelles whose RepriseHistorique flag is false;
                                // RepriseHistorique keeps reprise natures and mensuelles flagged
                                // RepriseHistorique. Example: a mensuelle with the flag set to
                                // true is listed for RepriseHistorique but not for DSNMensuelle.
                                if (nature == NatureDSN.Undefined || (nature == NatureDSN.DSNMensuelle && dsnMensuelle.Nature == NatureDSN.DSNMensuelle && dsnMensuelle.RepriseHistorique == false) ||
                                                                     (nature == NatureDSN.RepriseHistorique && (dsnMensuelle.Nature == NatureDSN.RepriseHistorique || (dsnMensuelle.Nature == NatureDSN.DSNMensuelle && dsnMensuelle.RepriseHistorique == true))))
                                {
                                    // The establishment filter runs only when it is enabled and a
                                    // predicate is given. An unknown establishment yields a null
                                    // code, which is passed to the predicate unchanged.
                                    if (filtreEtablissementsActive && estEtablissementAutorise != null)
                                    {
                                        string codeEtablissement = FindCodeEtablissement(codesEtablissements, dsnMensuelle.IdEtablissement, mainManager);
                                        if (estEtablissementAutorise(codeEtablissement) == false) continue;
                                    }

                                    myDSNListe.Add(dsnMensuelle, styleDSL, autoriserArchivage, mainManager);
                                }
                            }
                        }
                    }
                }

                //
                // DSN Evenementielle
                //

                #region ArretTravail

                //
                // Arret de travail
                //
                if (filtreDsnEvenementielle && (nature == NatureDSN.ArretTravail || nature == NatureDSN.RepriseArretTravail || nature == NatureDSN.Undefined))
                {
                    // Every item returned by the query is kept unless the salarié filter rejects
                    // it. RepriseArretTravail and ArretTravail run the same query, with no
                    // per-item nature test.
                    foreach (IDSNArretTravail dsnArretTravail in PaieQueriesHelper.GetDSNArretsTravail(filtre, dateDebut, dateFin, mainManager, false))
                    {
                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matriculeSalarie = FindMatriculeSalarie(codesSalariees, dsnArretTravail.IdSalarie, mainManager);
                            if (estSalarieAutorise(matriculeSalarie) == false)
                                continue;
                        }

                        myDSNListe.Add(dsnArretTravail, styleDSL, autoriserArchivage, mainManager);
                    }
                }

                #endregion ArretTravail

                #region FinContrat

                //
                // Fin de contrat
                //
                if (filtreDsnEvenementielle && (nature == NatureDSN.FinContrat || nature == NatureDSN.FinContratUnique || nature == NatureDSN.Undefined))
                {
                    // FinContrat and FinContratUnique likewise run the same query, with no
                    // per-item nature test.
                    foreach (IDSNFinContrat dsnFinContrat in PaieQueriesHelper.GetDSNFinsContrat(filtre, dateDebut, dateFin, mainManager, false))
                    {
                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matriculeSalarie = FindMatriculeSalarie(codesSalariees, dsnFinContrat.IdSalarie, mainManager);
                            if (estSalarieAutorise(matriculeSalarie) == false)
                                continue;
                        }

                        myDSNListe.Add(dsnFinContrat, styleDSL, autoriserArchivage, mainManager);
                    }
                }

                #endregion FinContrat

                #region AmorcageDonneesVariables

                //
                // Amorçage des données variables
                //
                if (filtreDsnEvenementielle && (nature == NatureDSN.SignalAmorcage || nature == NatureDSN.Undefined))
                {
                    // Amorçage and chômage items go through the same salarié filtering as the
                    // blocks above.
                    foreach (IDSNAmorcageDonneesVariables dsnSignallement in PaieQueriesHelper.GetDSNAmorcageDonneesVariables(filtre, dateDebut, dateFin, mainManager, false))
                    {
                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matriculeSalarie = FindMatriculeSalarie(codesSalariees, dsnSignallement.IdSalarie, mainManager);
                            if (estSalarieAutorise(matriculeSalarie) == false)
                                continue;
                        }

                        myDSNListe.Add(dsnSignallement, styleDSL, autoriserArchivage, mainManager);
                    }
                }

                #endregion AmorcageDonneesVariables

                #region ChomageSansRupture

                //
                // Chomage sans rupture
                //
                if (filtreDsnEvenementielle && (nature == NatureDSN.Chomage || nature == NatureDSN.Undefined))
                {
                    foreach (IDSNChomageSansRupture dsnSignallement in PaieQueriesHelper.GetDSNChomagesSansRupture(filtre, dateDebut, dateFin, mainManager, false))
                    {
                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matriculeSalarie = FindMatriculeSalarie(codesSalariees, dsnSignallement.IdSalarie, mainManager);
                            if (estSalarieAutorise(matriculeSalarie) == false)
                                continue;
                        }

                        myDSNListe.Add(dsnSignallement, styleDSL, autoriserArchivage, mainManager);
                    }
                }

                #endregion ChomageSansRupture

                return myDSNListe;
            }

            /// <summary>
            /// Only establishments that are found get cached. A missing one returns null and is
            /// queried again on each call.
            /// </summary>
            private static string FindCodeEtablissement(Dictionary<Guid, string> codesEtablissements, Guid idEtablissement, IPaieMainManager mainManager)
            {
                if (codesEtablissements.ContainsKey(idEtablissement))
                    return codesEtablissements[idEtablissement];

                string codeEtablissement = null;
                IEtablissement lEtablissement = PaieQueriesHelper.GetEtablissement(idEtablissement, mainManager);
                if (lEtablissement != null)
                {
                    codeEtablissement = lEtablissement.Code;
                    codesEtablissements.Add(idEtablissement, codeEtablissement);
                }
                return codeEtablissement;
            }
        }

        /// <summary>
        /// Liste de vues associée à une une liste de vue.
        /// </summary>
        public partial class ListeVueVersementOpsDSN : List<VueVersementOpsDSN>
        {
            /// <summary>
            /// Static caches shared by every list and every view built through Add. They persist
            /// across calls and are read and written by the view constructors; when left null, each
            /// view creates its own dictionaries instead.
            /// </summary>
            static Dictionary<dsn.VersionDSN_Cahier, dsnvue.DSNCahierTechnique> cacheListeCahiersTechniques;
            static Dictionary<Guid, IDSNMensuelle> cacheListeDSNMensuelles;
            static Dictionary<Guid, IEtablissement> cacheListeEtablissements;
            /// <summary>
            /// Public so that it can be filled before detailed views are built; VueVersementOpsDSN
            /// looks salariés up here by IdSalarie.
            /// </summary>
            public static List<Salarie> cacheListeSalaries;

            void Add(IVersementOpsDSN versement, IPaieMainManager mainManager, bool isAfficheDetail)
            {
                base.Add(new VueVersementOpsDSN(versement, mainManager, cacheListeCahiersTechniques, cacheListeEtablissements, cacheListeDSNMensuelles, isAfficheDetail));
            }

            /// <summary>
            /// Ajout
            /// </summary>
            /// <param name="vueVersement"></param>
            public void AddVersement(VueVersementOpsDSN vueVersement)
            {
                // Adds a copy, so later changes to the list entry do not reach the view that was
                // passed in.
                base.Add(new VueVersementOpsDSN(vueVersement));
            }

            /// <summary>
            /// Concaténation
            /// </summary>
            /// <param name="vueVersement"></param>
            public void AddVersements(ListeVueVersementOpsDSN vuesVersement)
            {
                // Unlike AddVersement, this adds the same view objects, not copies.
                this.AddRange(vuesVersement);
            }

            /// <summary>
            /// Recherche d'un versement dans le liste  qui soit égal au versement en paramètre
            /// </summary>
            /// <param name="versementEnCours"></param>
            /// <returns></returns>
            public VueVersementOpsDSN Find(VueVersementOpsDSN versementEnCours)
            {
                // The lambda binds to List<T>.Find, which returns the first view equal on the six
                // compared fields, or null when none matches.
                VueVersementOpsDSN versement =
                    this.Find(item => PaieOutils.CompareNullableProperty(item.CodeCotisation, versementEnCours.CodeCotisation) == 0
                                   && PaieOutils.CompareNullableProperty(item.IdDsnOrigine, versementEnCours.IdDsnOrigine) == 0
                                   && PaieOutils.CompareNullableProperty(item.TypeOrganisme, versementEnCours.TypeOrganisme) == 0
                                   && PaieOutils.CompareNullableProperty(item.EtablissementDeclare, versementEnCours.EtablissementDeclare) == 0
                                   && PaieOutils.CompareNullableProperty(item.Fraction, versementEnCours.Fraction) == 0
                                   && PaieOutils.CompareNullableProperty(item.IdOps, versementEnCours.IdOps) == 0);
                return versement;
            }

            /// <summary>
            /// Rempli la liste des déclarations graphiques
            /// </summary>
            /// <param name="dateDebut"></param>
            /// <param name="dateFin"></param>
            /// <param name="mainManager"></param>
            public static ListeVueVersementOpsDSN RemplitListeVersementByType(UbiDate dateDebut, UbiDate dateFin, bool dsnPASRAU, string predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, bool isAfficheDetail, IPaieMainManager mainManager, string typeVersement, byte async = 0, bool isCanceled = true)
            {
                // Single quotes are stripped from the predicate text before it reaches the query;
                // a null string throws here.
                predicatSQLListeEnumCochesSurSelecteurMultiPeriodes = predicatSQLListeEnumCochesSurSelecteurMultiPeriodes.Replace("'", "");

                ListeVueVersementOpsDSN myVersementOpsDSNListe = new ListeVueVersementOpsDSN();

                Valdera.Kernel.Collections.UbiList<IVersementOpsDSN> versementOpsDSNTable =
                    mainManager.DeclarationDSNManager.GetVersementOpsDSNByDSNMensuelleId(dateDebut, dateFin, dsnPASRAU, predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, typeVersement);

                //
                // Parcours de chaque ligne du DataTable et insertion dans la liste d'objet métier
                //
                foreach (IVersementOpsDSN row in versementOpsDSNTable)
                {
                    // Checked before each row: returns null as soon as async is positive and
                    // isCanceled is false. With the defaults of 0 and true, the loop always runs
                    // to the end.
                    if (async > 0 && !isCanceled)
                        return null;

                    // Each row is reloaded by InstanceId before its view is built, which costs one
                    // extra manager call per versement.
                    IVersementOpsDSN versement = mainManager.DeclarationDSNManager.GetVersementOpsDSN(row.InstanceId);

                    // Goes through the private Add, which hands the static caches to the view
                    // constructor.
                    myVersementOpsDSNListe.Add(versement, mainManager, isAfficheDetail);
                }

                return myVersementOpsDSNListe;
            }
        }

    }
}
