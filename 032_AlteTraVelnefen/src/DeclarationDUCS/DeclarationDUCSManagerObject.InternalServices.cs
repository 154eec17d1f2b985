/*
 * Builds DUCS contribution declarations for a payroll period, either per organism and
 * establishment or, in TR mode, as yearly recap files merged from the period's URSSAF BRC slips.
 * In TR mode the slips are grouped by establishment and sorted, and all of them are merged into
 * the last slip's declaration. Earlier slips add their totals, contributions and remuneration,
 * regularisation amounts fill each unit's Montant3, and the total is recomputed before the record
 * is turned into a TR. GenereDUCSsImplementation creates the IDUCS objects and loads their
 * content, and GenereDUCSsEdiImplementation then either concatenates their files or sends each one
 * by EDI. The control-list method runs the same merge without an IDUCS. One UbiErrorContainer is
 * passed through these steps, and later steps check it before they go on.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.GenerationCOPLAT;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.Service.ControlDsn;
using DUCSHelper = AlteTra.Model.DeclarationDUCS.DUCSHelper;

namespace AlteTra.Velnefen.DeclarationDUCS
{
    public sealed partial class DeclarationDUCSManagerObject : PaieManagerObject,
                                                               IDeclarationDUCSManager
    {
        #region Internal Services
        /// <summary>
        /// Control list before the yearly recaps (TR): for each establishment with URSSAF slips (BRC)
        /// in the period and an entry in the regularisation list, the slips are merged as the TR
        /// generation merges them (nothing is stored) and the header gives the merged contribution
        /// lines, the slips, the regularisation, the total to declare and the headcounts.
        /// </summary>
        private DUCSHelper.ListeEnteteEditionControleTR GetListeGenerationDucsTRImplementation(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, bool salDeclEDI, DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR)
        {
            // Headers are added in the order the Hashtable from GetListeDucsBRCParEtablissement
            // enumerates its entries, and that order is not defined.
            DUCSHelper.ListeEnteteEditionControleTR liste = new DUCSHelper.ListeEnteteEditionControleTR();
            // One error container is shared by every establishment. Once it holds an
            // Error-severity entry, ChargeDeclarationsUrssafPourTR returns null for each later
            // establishment, so those establishments get no header.
            UbiErrorContainer errors = new UbiErrorContainer();
            foreach (DictionaryEntry itemBRC in DUCSHelper.GetListeDucsBRCParEtablissement(dateDebutPeriode, dateFinPeriode, MainManager))
            {
                // The Hashtable key is the establishment SK. An establishment that does not
                // resolve, or that has no entry in the regularisation list (keyed by InstanceId),
                // is skipped.
                IEtablissement etablissement = MainManager.DossierManager.GetEtablissementBySK(itemBRC.Key.ToString());
                if (etablissement == null || !listeRegularisationsTR.ContainsKey(etablissement.InstanceId))
                    continue;

                List<DUCSHelper.DeclarationDUCSPourTR> listBRC = (List<DUCSHelper.DeclarationDUCSPourTR>)itemBRC.Value;
                // BRC lines are built before the merge call sorts listBRC in place, so they keep
                // the order the helper returned.
                List<DUCSHelper.LigneBRCEditionControleTR> lignesBRC = listBRC.ConvertAll(brc => new DUCSHelper.LigneBRCEditionControleTR { DateDebutPeriode = brc.Ducs.DateDebut, DateFinPeriode = brc.Ducs.DateFin, EstVLU = brc.Ducs.AvecRegroupement });
                // ducsEnCours is null, so the merge adds no payment record and writes no file; it
                // only rebuilds the reference slip's declaration in memory. The organism is read
                // from the last slip before the sort inside the call, and this indexing needs a
                // non-empty list.
                DucsDeclaration decl = ChargeDeclarationsUrssafPourTR(null, listBRC[listBRC.Count - 1].Ducs.Organisme, dateDebutPeriode, dateFinPeriode, false, salDeclEDI, listeRegularisationsTR, listBRC, errors);
                // A null result means no slip could be merged, or an Error-severity entry was
                // already present when the merge started.
                if (decl == null)
                    continue;

                // Lines are read from the merged declaration, so they show contributions of
                // earlier slips as FusionneCotisations combined them into the reference slip.
                List<DUCSHelper.LigneCotisationEditionControleTR> lignesCotisations = new List<DUCSHelper.LigneCotisationEditionControleTR>();
                foreach (DucsUniteDeclaree unite in decl.ListeUnitesDeclarees.ListeEnfants)
                {
                    // Units without a contribution list are skipped, and children that are not
                    // COTCotisation records are ignored below.
                    if (unite.ListeCotisations?.ListeEnfants == null)
                        continue;
                    foreach (DucsComposite cotisation in unite.ListeCotisations.ListeEnfants)
                    {
                        COTCotisation cot = cotisation.EnregistrementCoplat as COTCotisation;
                        if (cot == null)
                            continue;
                        // Each line carries the declared unit's identification rather than the
                        // establishment SIRET, so one header can list lines from several units.
                        lignesCotisations.Add(new DUCSHelper.LigneCotisationEditionControleTR
                        {
                            IdEtablissement = unite.EN1UniteDeclaree.IdentificationIntervenant,
                            NomEtablissement = etablissement.RaisonSociale,
                            CodeDUCS = cot.TypeCotisation,
                            LibelleCodeDUCS = MainManager.DeclarationDUCSManager.GetCodeDUCSBySK(cot.TypeCotisation)?.Libelle,
                            Montant1 = EnregBase.ConvertToDecimal(cot.Montant),
                            Montant2 = EnregBase.ConvertToDecimal(cot.Montant2),
                            PourcentageTaux = EnregBase.ConvertToDecimal(cot.PourcentageCotisation),
                            DateChangementTaux = cot.DatePeriodeReferenceCotisation
                        });
                    }
                }

                // TrouveEffectifs looks the headcounts up by SIRET in the regularisation list and
                // returns both through ref parameters.
                int effectifGlobal = 0;
                int effectifMoyen = 0;
                TrouveEffectifs(etablissement.Siret, listeRegularisationsTR, ref effectifGlobal, ref effectifMoyen);
                // Indice is the 1-based position of the header: it is computed before Add, so the
                // first header gets "1" and the second "2". TotalCotisations reads Montant1 after
                // the merge rewrote it as slip totals plus regularisations. EstVLU is "Oui" when
                // any slip has AvecRegroupement set.
                liste.Add(new DUCSHelper.EnteteEditionControleDUCS_TR
                {
                    IdEtablissementDeclarant = etablissement.Siret,
                    NomEtablissement = etablissement.RaisonSociale,
                    EstVLU = lignesBRC.Exists(brc => brc.EstVLU) ? "Oui" : "Non",
                    ListeCotisations = lignesCotisations,
                    ListeBRCs = lignesBRC,
                    Regularisation = listeRegularisationsTR.GetRegularisation(etablissement.Siret, MainManager),
                    TotalCotisations = EnregBase.ConvertToDecimal(decl.MaDeclaration.GeneralitesDeclaration.Montant1),
                    EffectifAu3112AnneePrec = effectifGlobal,
                    EffectifMoyen = effectifMoyen,
                    Indice = (liste.Count + 1).ToString()
                });
            }
            // Empty when no establishment has both slips in the period and a regularisation entry,
            // or when every merge returned null.
            return liste;
        }


        /// <summary>
        /// Merges the BRC slips of one establishment into the declaration of the reference slip and
        /// turns it into a TR. The slip objects are modified in place: the reference's
        /// DucsDeclaration becomes the result, and the caller's listBRC is re-sorted as well. With
        /// an IDUCS, it also adds a payment record for a positive regularisation and stores the
        /// encoded file. Returns null when listBRC is empty or errors already holds an
        /// Error-severity entry.
        /// </summary>
        private DucsDeclaration ChargeDeclarationsUrssafPourTR(IDUCS ducsEnCours, IOrganisme organisme, UbiDate dateDebut, UbiDate dateFin, bool modeTest, bool salDeclEDI, AlteTra.Model.DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR, List<AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR> listBRC, UbiErrorContainer errors)
        {
            // Un DUCS est présent pour le couple Organisme/Etablissement
            // On cumule les périodes précédentes si plusieurs périodes sont présentes
            // On cumule toutes les données des périodes précédentes
            DUCSHelper.DeclarationDUCSPourTR declarationReference = null;

            DucsDeclaration decl = null;

            if (listBRC.Count > 0)
            {
                // CompareDeclarationsBRC sets the order. The slip that ends up last becomes the
                // reference, and every other slip is merged into it.
                listBRC.Sort(new Comparison<DUCSHelper.DeclarationDUCSPourTR>(CompareDeclarationsBRC));

                // Nouvelle déclaration
                declarationReference = listBRC[listBRC.Count - 1];
                // Zeroes the amount of type 400 COT records on every slip except the reference.
                // This must happen before the merge loop below reads those slips.
                listBRC = RemoveCode400PourTR(listBRC, declarationReference);

                // This count includes errors collected before the call, including those of other
                // establishments when the caller shares the container.
                if (errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
                {
                    decl = declarationReference.Declaration;

                    // The reference total is captured here because Montant1 is cleared a few lines
                    // below and rebuilt at the end.
                    decimal montantBRC = EnregBase.ConvertToDecimal(decl.MaDeclaration.GeneralitesDeclaration.Montant1);

                    // The reference and each earlier slip go through the same rate-change
                    // adjustment, each with its own period dates.
                    ModifieCotisationsPourChangementDeTauxUrssaf(declarationReference.Declaration, declarationReference.Ducs.DateDebut, declarationReference.Ducs.DateFin);

                    // Suppression des enregistrements PAI
                    if (decl.ListePaiements.ListeEnfants != null)
                    {
                        // Payment records accepted by RemoveAllPredicate are dropped. A new
                        // payment record is added further down only for a positive regularisation
                        // with an IDUCS.
                        decl.ListePaiements.ListeEnfants.RemoveAll(new Predicate<DucsComposite>(RemoveAllPredicate));
                    }

                    decl.MaDeclaration.GeneralitesDeclaration.Montant1 = string.Empty;
                    // The test indicator is written as "1" in test mode and "0" otherwise,
                    // whatever the original slip held.
                    decl.MaDeclaration.Declaration.IndicateurEssai = modeTest ? "1" : "0";

                    // Runs on the whole list, reference included. It comes after the reference's
                    // rate adjustment and before the earlier slips are adjusted in the loop.
                    MajDateChangementTauxEnsembleDesBRC(listBRC);

                    // Ajout des enregistrements UGE
                    if (listBRC.Count > 1)
                    {
                        // S'il y a des BRC antérieurs à la déclaration principale, on fusionne les enregistrements UGE
                        for (int i = listBRC.Count - 2; i >= 0; i--)
                        {
                            // Walks backward from the slip just before the reference down to index
                            // 0, so the reference at the last index is never merged into itself.
                            DUCSHelper.DeclarationDUCSPourTR decComplementaire = listBRC[i];

                            // Example: a reference total of 1000.00 and two earlier slips of
                            // 400.00 and 250.00 give montantBRC = 1650.00 before regularisation.
                            montantBRC = montantBRC + EnregBase.ConvertToDecimal(decComplementaire.Declaration.GeneralitesDeclaration.Montant1);

                            ModifieCotisationsPourChangementDeTauxUrssaf(decComplementaire.Declaration, decComplementaire.Ducs.DateDebut, decComplementaire.Ducs.DateFin);

                            #region UGA
                            foreach (DucsUniteDeclaree uniteDeclareeBRCAntrieur in decComplementaire.Declaration.ListeUnitesDeclarees.ListeEnfants)
                            {
                                // Contributions of the earlier unit are merged into the reference
                                // declaration for the whole TR period (dateDebut to dateFin), not
                                // for the slip's own period.
                                FusionneCotisations(dateDebut, dateFin, decl.MaDeclaration, uniteDeclareeBRCAntrieur, errors);

                                // Les unités déclarées
                                DucsUniteDeclaree uniteDeclarePrincipale = TrouveEtablissement(uniteDeclareeBRCAntrieur.EN1UniteDeclaree.IdentificationIntervenant, decl.MaDeclaration);

                                // An earlier unit with no unit of the same
                                // IdentificationIntervenant in the reference still has its
                                // contributions merged above, but its remuneration and
                                // regularisation are not carried over.
                                if (uniteDeclarePrincipale != null)
                                {
                                    // EN3 Montant1 accumulates across slips: 30000 in the
                                    // reference plus 12000 from an earlier slip gives 42000, and
                                    // each further slip adds its own amount.
                                    decimal mtRemunerationPA = EnregBase.ConvertToDecimal(uniteDeclarePrincipale.EN3UniteDeclaree.Montant1) + EnregBase.ConvertToDecimal(uniteDeclareeBRCAntrieur.EN3UniteDeclaree.Montant1);
                                    uniteDeclarePrincipale.EN3UniteDeclaree.Montant1 = mtRemunerationPA.ToString();

                                    decimal regule = 0;
                                    if (listeRegularisationsTR != null)
                                    {
                                        regule = listeRegularisationsTR.GetRegularisation(uniteDeclarePrincipale.EN1UniteDeclaree.IdentificationIntervenant, MainManager);
                                    }

                                    // The regularisation is written only while Montant3 is still
                                    // zero, so with several earlier slips it is set once per unit:
                                    // 120 is written on the first pass and left alone on the next.
                                    // A looked-up 0 keeps the check open for later passes.
                                    // Reference units that match no earlier unit keep their
                                    // original Montant3.
                                    if (EnregBase.ConvertToDecimal(uniteDeclarePrincipale.EN3UniteDeclaree.Montant3) == 0)
                                    {
                                        uniteDeclarePrincipale.EN3UniteDeclaree.Montant3 = regule.ToString();
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // Single-slip case: every unit's Montant3 is overwritten with its
                        // regularisation. The variable is not reset between units, but it is
                        // reassigned for each unit when the list is non-null, and stays 0 when the
                        // list is null.
                        decimal regularisation1 = 0;
                        #region UGA
                        foreach (DucsUniteDeclaree uniteDeclarePrincipale in decl.ListeUnitesDeclarees.ListeEnfants)
                        {
                            if (listeRegularisationsTR != null)
                            {
                                regularisation1 = listeRegularisationsTR.GetRegularisation(uniteDeclarePrincipale.EN1UniteDeclaree.IdentificationIntervenant, MainManager);
                            }

                            uniteDeclarePrincipale.EN3UniteDeclaree.Montant3 = regularisation1.ToString();

                            #region Cot
                            if (uniteDeclarePrincipale.ListeCotisations != null &&
                                 uniteDeclarePrincipale.ListeCotisations.ListeEnfants != null)
                            {
                                // The cast expects each contribution child to wrap a
                                // COTCotisation; any other record raises InvalidCastException.
                                // QuantiteAssociee1 is cleared only in this single-slip path.
                                foreach (DucsComposite cot in uniteDeclarePrincipale.ListeCotisations.ListeEnfants)
                                {
                                    ((COTCotisation)cot.EnregistrementCoplat).QuantiteAssociee1 = string.Empty;
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }

                    #region Recalcul montant BRC total

                    // The total regularisation is the sum of Montant3 over all units of the merged
                    // declaration, whichever branch filled them.
                    decimal aregulariser = 0;

                    foreach (DucsUniteDeclaree uniteDeclaree in decl.MaDeclaration.ListeUnitesDeclarees.ListeEnfants)
                    {
                        aregulariser = aregulariser + EnregBase.ConvertToDecimal(uniteDeclaree.EN3UniteDeclaree.Montant3);
                    }

                    // Example: montantBRC 1650.00 and unit regularisations of 120.00 and 30.00
                    // give Montant1 = 1800.00.
                    decl.MaDeclaration.GeneralitesDeclaration.Montant1 = (montantBRC + aregulariser).ToString();

                    #endregion Recalcul montant BRC total

                    // Only a positive regularisation total with a real IDUCS gets a payment
                    // record. A zero or negative total, or the control-list path (ducsEnCours
                    // null), adds none.
                    if (aregulariser > 0 && listeRegularisationsTR != null && ducsEnCours != null)
                    {
                        // The payment date is looked up by the SIRET of the IDUCS's establishment.
                        UbiDate datePaiement = listeRegularisationsTR.GetDatePaiement(ducsEnCours.Etablissement.Siret, MainManager);

                        MajListePAI(ducsEnCours.Organisme, decl, ducsEnCours.Etablissement, MainManager.DossierManager.Societe, null, null, aregulariser, true, true, dateDebut, dateFin, datePaiement, 0, 0, 0);
                    }

                    // Checked again because FusionneCotisations received the container and may
                    // have added errors. In that case decl is still returned, but without the TR
                    // transformation and the FIN record.
                    if (errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
                    {
                        // Il faut modifier le fichier envoyé
                        // Les 3 enregistrements DEB, CRM et EXP sont supprimés
                        // Les enregistrements restant conservent la numérotation
                        TransformeBRCenTR(organisme, declarationReference.Ducs.Etablissement, dateDebut, dateFin, salDeclEDI, listeRegularisationsTR, decl);

                        // Rajoute un enregistrement au total par contre ...
                        FINFinEnvoi finFin = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.TableauRecapitulatif));
                        // The FIN record counts a single declaration, matching the one merged
                        // declaration produced per establishment.
                        finFin.NombreTotalDeclaration = "1";

                        // FIN is appended after TransformeBRCenTR has run, so the transformation
                        // does not see it.
                        decl.AjouteEnfant(finFin);

                        if (ducsEnCours != null)
                        {
                            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                            {
                                // AsString output is stored as ISO-8859-1 bytes, and characters
                                // outside that set are replaced by the encoder's default fallback.
                                // The write runs in its own transaction scope, and the commit
                                // reports into errors.
                                ducsEnCours.FichierDeclaration = Encoding.GetEncoding("ISO-8859-1").GetBytes(decl.AsString());
                                transaction.Commit(errors, true);
                            }
                        }
                    }
                }
            }
            else
            {
                // Only reached with an empty listBRC, and decl stays null.
                errors.AddError("Aucune déclaration n'est suceptible d'être intégrée au Tableau récapitulatif.");
            }

            return decl;
        }

        /// <summary>
        /// Returns the same list instance it receives, with the records changed in place. The zero
        /// is formatted to the length of the field TrouvePropriete(10) describes, so the record
        /// keeps that field's width.
        /// </summary>
        private List<AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR> RemoveCode400PourTR(List<AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR> listBRC, AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR declarationReference)
        {
            foreach (AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR declaration in listBRC)
            {
                if (declaration != declarationReference)
                {
                    foreach (DucsUniteDeclaree uniteDeclaree in declaration.Declaration.ListeUnitesDeclarees.ListeEnfants)
                    {
                        if (uniteDeclaree.ListeCotisations?.ListeEnfants != null)
                        {
                            List<DucsComposite> cotisations = uniteDeclaree.ListeCotisations.ListeEnfants;

                            foreach (DucsComposite cotisation in cotisations)
                            {
                                // The code check comes before the cast, so children that are not
                                // COT records are left alone, and only the Montant of type 400
                                // contributions changes.
                                if (cotisation.EnregistrementCoplat.CodeEnregistrement == "COT" && ((COTCotisation)cotisation.EnregistrementCoplat).TypeCotisation == "400")
                                {
                                    EnregBase cot = cotisation.EnregistrementCoplat;
                                    ((COTCotisation)cot).Montant = EnregBase.FormatNumerique("0", cot.TrouvePropriete(10).Lg);
                                }
                            }
                        }
                    }
                }
            }
            return listBRC;
        }

        /// <summary>
        /// Retourne les IDUCS élémentaires (donc avec IOrganisme & IEtablissement) pour le groupe organisme, la période et génère les codifications BRC et STO dans la base de données. Pas d'effet sur les codifications des déclarations.
        /// </summary>
        /// <param name="listeOrganismesEtEtablissements">Liste des IOrganisme filtrés avec pour chacun la liste des IEtablissement à contrôler</param>
        private UbiList<IDUCS> GenereDUCSsImplementation(bool estTR, UbiDate dateDebut, UbiDate dateFin,
                                                         DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                                         bool modeTest, bool salairesDeclEDI,
                                                         AlteTra.Model.DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR ListeRegularisationsTR,
                                                         ref UbiErrorContainer errorContainer)
        {
            // TR mode reads the period's BRC slips and ignores listeOrganismesEtEtablissements,
            // while the other mode walks that list. Both modes add DUCS in loop order and share
            // errorContainer by ref.
            UbiList<IDUCS> listeDUCS = PaieUbiList.DeclarationDUCS.NewDUCSCollection();
            bool isVLU = false;
            // The same flag feeds GenereDUCSImplementation's adjustment argument and the
            // salDeclEDI argument of the TR merge.
            bool adjusterSelonFinAffectationMissions = salairesDeclEDI;

            // Nouveau DUCS pour l'instant limité à un élément
            IDUCS newDUCS = null;

            // Etablissement à priori principal
            // Cas d'un VLC sous forme d'un GO
            // Cas d'un établissement dans un GO
            IEtablissement etab = null;
            // In TR mode isVLU stays false and etab is not used.
            if (estTR)
            {
                // The same per-establishment BRC grouping the control list uses.
                Hashtable listBRCParEtablissement = AlteTra.Model.DeclarationDUCS.DUCSHelper.GetListeDucsBRCParEtablissement(dateDebut, dateFin, MainManager);
                // Pour chaque établissement trouvé ayant un BRC
                foreach (DictionaryEntry itemBRC in listBRCParEtablissement)
                {
                    IEtablissement etablissementBRC = MainManager.DossierManager.GetEtablissementBySK(itemBRC.Key.ToString());
                    if (etablissementBRC != null)
                    {
                        // Establishments without a regularisation entry get no TR DUCS.
                        if (ListeRegularisationsTR.ContainsKey(etablissementBRC.InstanceId))
                        {

                            // On génère un DUCS
                            // On cumule les périodes précédentes si plusieurs périodes sont présentes
                            // Ensuite on génère un fichier pour chaque rupture d'établissement (lancement de la méthode ChargeDeclarationsUrssafPourTR)

                            List<DUCSHelper.DeclarationDUCSPourTR> listADementiellement = (List<DUCSHelper.DeclarationDUCSPourTR>)itemBRC.Value;
                            // Read before ChargeDeclarationsUrssafPourTR sorts the same list in
                            // place, so this is the helper's last slip. Its group, organism and
                            // establishment ids key the new DUCS.
                            DUCSHelper.DeclarationDUCSPourTR declarationReference = listADementiellement[listADementiellement.Count - 1];
                            // The payment date is the period end plus one calendar month, as
                            // AddMonths computes it.
                            UbiDate datePaiement = new UbiDate(dateFin.AddMonths(1).ToDateTime());

                            newDUCS = GenereDUCSImplementation(declarationReference.Ducs.IdGroupeOrganisme, declarationReference.Ducs.IdOrganisme, declarationReference.Ducs.IdEtablissement, null, estTR: true, adjusterSelonFinAffectationMissions, isVLU, dateDebut, dateFin, datePaiement, modeTest, ref errorContainer);

                            listeDUCS.Add(newDUCS);

                            // The return value is not kept. The merged declaration reaches the
                            // DUCS only as the file written to FichierDeclaration, plus the
                            // payment record if one was added.
                            ChargeDeclarationsUrssafPourTR(newDUCS, newDUCS.Organisme, newDUCS.DateDebut, newDUCS.DateFin, modeTest, adjusterSelonFinAffectationMissions, ListeRegularisationsTR, (List<DUCSHelper.DeclarationDUCSPourTR>)itemBRC.Value, errorContainer);
                        }
                    }
                }
            }
            else
            {
                // Contribution data for all organisms and establishments is loaded once, then
                // looked up per DUCS with TrouveDeclaration.
                DUCSHelper.ListDeclarationCotisationsDUCS listeCotisationsDUCS = AlteTra.Model.DeclarationDUCS.DUCSHelper.GetListeCotisationsGenerationDUCS(MainManager, dateDebut, dateFin, listeOrganismesEtEtablissements);

                foreach (DUCSHelper.ListeEtablissementsParOrganisme filtreOrg in listeOrganismesEtEtablissements)
                {
                    IOrganisme orga = filtreOrg.Organisme;
                    List<IEtablissement> listEtabs = filtreOrg.Etablissements;
                    if (listEtabs.Count > 0)
                    {
                        // etab and isVLU are reset for each organism, so a declarant found for one
                        // ACOSS organism does not carry over to the next.
                        etab = null;
                        isVLU = false;

                        // Un établissement est affecté si on gère un GO ET si c'est une ACOSS
                        // Pour un VLU, on doit regarder les établissements => il faut trouver l'établissement déclarant

                        if (orga != null && orga.TypeOrganisme == TypeOrganismeEnum.Acoss)
                        {
                            // Un établissement va déclarer à la place du groupe organisme
                            if (filtreOrg.Etablissements.Count > 0)
                            {
                                // Bloc 3b : On utilise le premier établissement
                                // On pourrait évoluer pour spécifier un établissement qui soit déclarant DUCS
                                etab = DUCSHelper.GetDeclarantVLU(filtreOrg.Etablissements[0]);
                            }
                            // isVLU needs an ACOSS organism and a declarant for its first
                            // establishment. Otherwise each establishment gets its own DUCS.
                            if (etab != null)
                            {
                                isVLU = true;
                            }
                        }

                        foreach (IEtablissement item in listEtabs)
                        {
                            // Le groupe est VLU => un seul ducs à générer pour l'ensemble des établissements
                            // Chaque contrôle produit un journal spécifique

                            // Il faut nécessairement un ducs par établissement
                            UbiDate datePaiement = null;
                            List<IEtablissement> listEtabDucs = null;
                            // Example: an ACOSS organism with three establishments and a declarant
                            // yields one DUCS covering all three under the declarant's id. Without
                            // a declarant it yields three single-establishment DUCS.
                            if (isVLU)
                            {
                                listEtabDucs = listEtabs;
                            }
                            else
                            {
                                listEtabDucs = new List<IEtablissement>();
                                listEtabDucs.Add(item);
                            }

                            // An establishment with no entry keeps a null payment date, which is
                            // passed on unchanged.
                            filtreOrg.DatesPaiementEtablissement.TryGetValue(item.InstanceId, out datePaiement);

                            // A filter without an organism stands for a group of organisms. Its
                            // DUCS is keyed by the group id and is never VLU.
                            if (orga != null)
                            {
                                newDUCS = GenereDUCSImplementation(null, orga.InstanceId, isVLU ? etab.InstanceId : item.InstanceId, listEtabDucs, false, adjusterSelonFinAffectationMissions, isVLU, dateDebut, dateFin, datePaiement, modeTest, ref errorContainer);
                            }
                            else
                            {
                                newDUCS = GenereDUCSImplementation(filtreOrg.GroupeOrganisme.InstanceId, null, item.InstanceId, listEtabDucs, false, adjusterSelonFinAffectationMissions, false, dateDebut, dateFin, datePaiement, modeTest, ref errorContainer);
                            }
                            listeDUCS.Add(newDUCS);

                            DUCSHelper.DeclarationCotisationsDUCS declaration;
                            if (orga != null)
                            {
                                // For a VLU the declaration is looked up under the declarant, the
                                // same id the DUCS was created with.
                                declaration = listeCotisationsDUCS.TrouveDeclaration(orga, isVLU ? etab : item);
                            }
                            else
                            {
                                declaration = listeCotisationsDUCS.TrouveDeclaration(filtreOrg.GroupeOrganisme, item);
                            }

                            // etab is null whenever isVLU is false, since the two are set
                            // together. The filter's regularisation, acompte and TauxProBTP apply
                            // to every DUCS of that organism.
                            DucsDeclaration decl = ChargeDeclaration(newDUCS, estTR, datePaiement, dateDebut, dateFin, declaration, etab, listEtabDucs, orga, filtreOrg.GroupeOrganisme, isVLU, modeTest, false, 0, 0, filtreOrg.Regularisation, filtreOrg.Acompte, filtreOrg.TauxProBTP, errorContainer);
                            // The declaration object is attached to the DUCS only when
                            // GenerateDucsDeclarationObject is set.
                            if (GenerateDucsDeclarationObject)
                            {
                                newDUCS.DucsDeclaration = decl;
                            }
                            // On génère UN SEUL DUCS pour un VLU
                            if (isVLU)
                            {
                                // Leaving after the first establishment is what limits a VLU
                                // organism to one DUCS.
                                break;
                            }
                        }
                    }
                }
            }
            return listeDUCS;
        }

        /// <summary>
        /// Retourne les IDUCS élémentaires (donc avec IOrganisme IEtablissement) pour le groupe organisme et génère les codifications BRC et STO dans la base de données. Pas d'effet sur les codifications des déclarations.
        /// Le tableau des octets résultants peut être ensuite envoyé sous forme d'un fichier ou par EDI
        /// </summary>
        private byte[] GenereDUCSsEdiImplementation(UbiDate dateDebut, UbiDate dateFin, bool estTR, DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
                                                    bool modeTest, bool modeFichier, bool salairesDeclEDI, AlteTra.Model.DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR,
                                                    ref UbiErrorContainer errorContainer)
        {
            // All DUCS are generated first, and both output modes below depend on the errors this
            // step collects.
            UbiList<IDUCS> listeDUCS = GenereDUCSsImplementation(estTR, dateDebut, dateFin, listeOrganismesEtEtablissements, modeTest, salairesDeclEDI, listeRegularisationsTR, ref errorContainer);
            byte[] bytesFichier = null;
            int longueurPrecedente = 0;

            // This checks the whole Errors collection, whereas the TR merge counts only
            // Error-severity entries.
            if (errorContainer.Errors.Count == 0)
            {
                foreach (IDUCS duc in listeDUCS)
                {
                    if (modeFichier)
                    {
                        // File mode concatenates the DUCS files in list order: files of 300 and
                        // 200 bytes give a 500-byte array, with the second copied at offset 300.
                        if (bytesFichier == null)
                        {
                            bytesFichier = duc.FichierDeclaration;
                        }
                        else
                        {
                            longueurPrecedente = bytesFichier.Length;
                            Array.Resize<byte>(ref bytesFichier, bytesFichier.Length + duc.FichierDeclaration.Length);
                            duc.FichierDeclaration.CopyTo(bytesFichier, longueurPrecedente);
                        }
                    }
                    else
                    {
                        // EDI mode sends each DUCS separately and leaves bytesFichier null.
                        duc.EnvoiEDI(ref errorContainer);
                    }
                }
            }
            // Also null when generation reported errors or produced no DUCS.
            return bytesFichier;
        }

        /// <summary>
        /// Cette méthode est remplacée par DossierManager.GetAllOrganisms
        /// </summary>
        private DUCSHelper.ListeOrganismesEtEtablissements GetListeOrganismesDossierImplementation(DUCSHelper.ListeTypesOrganisme typesOrganisme, bool enDsn)
        {
            // Each establishment and its organisms are kept unless marked NonDeclare, and enDsn
            // keeps them regardless of that flag.
            DUCSHelper.ListeOrganismesEtEtablissements listeOrg = new DUCSHelper.ListeOrganismesEtEtablissements();

            foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                // An establishment with no DUCS record counts as declared.
                IEtablissementDUCS edu = DUCSHelper.GetEtablissementDUCS(etablissement, false);
                if (edu == null || !edu.NonDeclare || enDsn)
                {
                    foreach (IOrganisme organisme in etablissement.Organismes)
                    {
                        // The same rule applies per organism: no OrganismeDUCS, or NonDeclare
                        // unset, keeps it.
                        IOrganismeDUCS odu = organisme.OrganismeDUCS;
                        if (odu == null || !odu.NonDeclare || enDsn)
                        {
                            if (typesOrganisme.Contains(organisme.TypeOrganisme) &&
                                (organisme.TypeOrganisme != TypeOrganismeEnum.Acoss || organisme.IsFlagSage))
                            {
                                // On exclut ici les organismes VLU des établissements hors GO VLU

                                if (organisme.TypeOrganisme == TypeOrganismeEnum.Acoss)
                                {
                                    // En cas d'un VLU, il faut spécifier que le DUCS va être généré par l'établissement déclarant
                                    // Pour un GO, les DUCS sont générés dans le cadre de chacun des VLU pour tous les établissements

                                    // Si un déclarant est trouvé et qu'il ne correspond pas à l'établissement en cours, on ignore l'établissement
                                    // Si on rajoutait toujours l'établissement pour un VLU,
                                    // on serait sûr d'avoir le même nombre de fichiers générés que d'établissements sur cet organisme
                                    // (mais pas forcément le bon nombre d'enregistrements dans les fichiers)
                                    IEtablissement edeclarant = DUCSHelper.GetDeclarantVLU(etablissement);
                                    // For ACOSS, only the establishment that GetDeclarantVLU names
                                    // is added, and the other establishments of that VLU are left
                                    // out. An establishment with no declarant is added for itself.
                                    if (edeclarant != null && edeclarant != etablissement)
                                    {
                                        continue;
                                    }

                                    // On ajoute ici nécessairement l'établissement déclarant formel et ses organismes
                                    listeOrg.Add(organisme, etablissement);
                                }
                                else if (typesOrganisme.Contains(organisme.TypeOrganisme))
                                {
                                    // Organisms that belong to a DUCS group are listed under the
                                    // group, so one entry covers all of them.
                                    if (organisme.GroupesOrganismesDUCS != null)
                                    {
                                        listeOrg.Add(organisme.GroupesOrganismesDUCS, etablissement);

                                        continue;
                                    }

                                    listeOrg.Add(organisme, etablissement);
                                }
                            }
                            else if (typesOrganisme.Contains(organisme.TypeOrganisme) && organisme.GroupesOrganismesDUCS != null)
                            {
                                // Reached when the type is wanted but the first test failed, which
                                // means an ACOSS organism without IsFlagSage. Such an organism is
                                // listed only through its DUCS group, if it has one.
                                listeOrg.Add(organisme.GroupesOrganismesDUCS, etablissement);
                            }
                        }
                    }
                }
            }
            // Trie la liste pour traiter les VLU en 3B d'abord
            listeOrg.Sort();

            return listeOrg;
        }

        /// <summary>
        /// Retourne la liste des BRC pour un établissement (affichage d'un tableau TR du bouton radio du DUCS dans l'interface)
        /// </summary>
        private List<DUCSHelper.LigneBRCEditionControleTR> GetListeBRCPourEditionControleTR(string codeEtablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
        {
            // Stays null when no key matches. That lets callers tell an unknown establishment
            // apart from one whose slip list is empty.
            List<DUCSHelper.LigneBRCEditionControleTR> resultat = null;
            Hashtable listBRCParEtablissement = AlteTra.Model.DeclarationDUCS.DUCSHelper.GetListeDucsBRCParEtablissement(dateDebutPeriode, dateFinPeriode, MainManager);

            foreach (DictionaryEntry item in listBRCParEtablissement)
            {
                // Keys are compared as strings by value, so codeEtablissement must be the SK
                // string the helper uses as key.
                string codeEtabBRC = (string)item.Key;

                if (codeEtabBRC == codeEtablissement)
                {
                    resultat = new List<AlteTra.Model.DeclarationDUCS.DUCSHelper.LigneBRCEditionControleTR>();

                    // Lines keep the helper's order and carry the same three fields as the BRC
                    // lines of the control list.
                    foreach (AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR dec in (List<AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationDUCSPourTR>)item.Value)
                    {
                        DUCSHelper.LigneBRCEditionControleTR ligne = new DUCSHelper.LigneBRCEditionControleTR();

                        ligne.DateDebutPeriode = dec.Ducs.DateDebut;
                        ligne.DateFinPeriode = dec.Ducs.DateFin;
                        ligne.EstVLU = dec.Ducs.AvecRegroupement;

                        resultat.Add(ligne);
                    }
                    // Keys are unique in the Hashtable, so the search stops at the first match.
                    break;
                }
            }
            return resultat;
        }

        #endregion Internal Services
    }
}
