/*
 * Builds the data behind the URSSAF contributions report for DSN declarations, in either the
 * printed layout or the Excel layout. The constructor works in one of two ways. It can load each
 * requested DSN under a client lock, and the loader then calls EditionCallback for every group it
 * reads. Or it can replay the groups of an already loaded DSN through PrepareListes. Either way,
 * AjouteInfosDucs walks the group tree depth-first and fills the current declaration through
 * cursor fields for the current bordereau, employee and employee period, so parent blocks must be
 * visited before their children. The finished list becomes the main data source, and
 * SubReportProcessing later serves bordereaux, payments, taxable bases and multi-declaration
 * totals from that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportDesign;
using Valdera.Kernel.Core;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionCotisationsURSSAF : EditionInReportViewer
    {
        #region Donnees

        /// <summary>
        /// Chooses the report layout in the base constructor and also how SubReportProcessing feeds
        /// subreports: Xls gets the rows of every declaration, while other types get only the
        /// declaration selected by NumLigne.
        /// </summary>
        private readonly EditionDADSUHelper.TypeExport _typeExport;

        /// <summary>
        /// One entry per printed declaration, in load order. It is bound as the main data source
        /// and indexed from 1 by the NumLigne subreport parameter.
        /// </summary>
        private List<DeclarationCotisationsURSSAF> _listeDeclarations;
        /// <summary>
        /// Declaration being filled by AjouteInfosDucs. The constructor repoints it to each new DSN
        /// in turn, which readonly allows inside a constructor.
        /// </summary>
        private readonly Edition_Declaration _declarationEnCours;
        /// <summary>
        /// Set by each URSSAF bordereau block (Bloc22). The Bloc23 aggregated contributions visited
        /// next are attached to it.
        /// </summary>
        private Edition_Bordereau _bordereauEnCours;
        /// <summary>
        /// Set by each Bloc30 employee group. The Bloc78 and Bloc79 groups that follow add their
        /// periods to this employee.
        /// </summary>
        private Edition_Salarie _salarieEnCours;
        /// <summary>
        /// Period chosen by the last URSSAF Bloc78 base. The Bloc81 individual contributions that
        /// follow are added to it.
        /// </summary>
        private Edition_PeriodeSalarie _periodeSalarieEnCours;

        /// <summary>
        /// Section flags from the caller. They decide which loaded declarations are kept, whether
        /// the Excel subreports get rows, and the values of the Avec* report parameters.
        /// </summary>
        private readonly bool _bordereaux;
        private readonly bool _versementsURSSAF;
        private readonly bool _totalMultiDeclarations;
        private readonly bool _basesAssujetties;

        /// <summary>
        /// DSN whose groups are being read. It is rebound for each declaration in the loading loop
        /// and used to look up the establishment, the employee and the DSN version.
        /// </summary>
        private readonly DSNPaie _dsnPaie;
        /// <summary>
        /// Decides, from the nature code and the DSN version, whether Bloc78, Bloc79 and Bloc81
        /// groups count as URSSAF.
        /// </summary>
        private readonly EditionCotisationDsnURSSAFCode HelperEditionDSN;

        #endregion

        #region Constructeur

        /// <summary>
        /// Takes either an already loaded manager, whose DSN is read directly, or a null manager
        /// plus a list of DSN keys to load one by one. When the user stops the progress display or
        /// a load fails, it sets Cancelled and returns early, before any data source or parameter
        /// is added.
        /// </summary>
        internal EditionCotisationsURSSAF(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport,
                                          DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
                                          bool bordereaux, bool versementsURSSAF, bool totalMultiDeclarations, bool basesAssujetties,
                                          EditionDADSUHelper.TypeExport typeExport, PaieOutils.InfosLogicielPaie infosLogicielPaie)
            : base(localReport,
                   typeExport == EditionDADSUHelper.TypeExport.Xls ?
                    ListeRapports.DSN_CotisationURSSAF_Excel_Fichier :
                    ListeRapports.DSN_CotisationURSSAF_Fichier,
                   infosLogicielPaie,
                   dejaBloque)
        {
            _listeDeclarations = new List<DeclarationCotisationsURSSAF>();

            _bordereaux = bordereaux;
            _versementsURSSAF = versementsURSSAF;
            _totalMultiDeclarations = totalMultiDeclarations;
            _basesAssujetties = basesAssujetties;

            _typeExport = typeExport;


            // Without a loaded manager, each key is loaded here. The manager parameter is reused
            // as a per-declaration local and cleared after each declaration.
            if (dsnPaieManager == null)
            {
                int nbDecl = 0;
                foreach (Guid dsnGuid in listeDSNs)
                {
                    nbDecl++;

                    if (asyncProgress == (byte)PaieOutils.AffichageProgression.AsyncProgressEnum.AvecProgression)
                    {
                        string strProgress = string.Format("Déclaration {0}/{1} ...", nbDecl, listeDSNs.Count);
                        // Percentage of declarations started, truncated: the first of 3 gives
                        // 100/3 = 33.33, shown as 33, and the last gives 100.
                        int percentProgress = (int)Math.Truncate((decimal)(nbDecl * 100) / listeDSNs.Count);
                        // A true return means the user asked to stop, so the whole edition is
                        // cancelled rather than just this declaration.
                        if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, strProgress, percentProgress))
                        {
                            Cancelled = true;
                            return;
                        }
                    }

                    IDSNAncetre dsn = paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(dsnGuid);
                    // Keys with no declaration, or whose version casts to a value below 1, are
                    // skipped silently and are not listed as not printed.
                    if (dsn == null || (short)dsn.Version < 1)
                        continue;

                    //on n'édite pas les dsn neant
                    if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, paieMainManager))
                        continue;

                    //on n'edite pas les DSN d'annulation
                    if (dsn.TypeDeclaration != TypeDeclarationDSN.Normale)
                        continue;
                    
                        
                    //Blocage de la déclaration en cours
                    using (Blocage blocageDecl = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Modification
                                                                               , dsnGuid
                                                                               , paieMainManager))
                    {
                        // The lock covers only this declaration's load and is released at the end
                        // of the using block. If it cannot be taken, the declaration's label is
                        // recorded as not printed and the next key is tried.
                        if (!blocageDecl.OK)
                        {
                            AddNonImprimee(dsn.Libelle);
                            continue;
                        }
                        // A fresh manager and a fresh declaration are built for each DSN, so data
                        // from the previous declaration does not carry over into this one.
                        dsnPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);
                        _dsnPaie = dsnPaieManager.Dsn;
                        HelperEditionDSN = new EditionCotisationDsnURSSAFCode();
                        DeclarationCotisationsURSSAF oDeclaration = new DeclarationCotisationsURSSAF();
                        _declarationEnCours = oDeclaration.Declaration;


                        // While loading, the loader calls EditionCallback for each group it reads,
                        // which fills oDeclaration through _declarationEnCours. The loader shows
                        // its own progress only when a single DSN is edited with progress on; with
                        // several DSNs the outer loop already reports progress, so the loader gets
                        // 0.
                        bool calculOK = dsnPaieManager
                            .ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(
                                //on passe la marque logicielle pour certains tests (Legislation pour le LienCalcul)
                                infosLogicielPaie.MarqueLogicielPaie,
                                EditionCallback,
                                asyncProgress == 0 || listeDSNs.Count > 1 ?
                                    (byte)0 : (byte)PaieOutils.AffichageProgression.AsyncProgressEnum.AvecProgression);

                        if (calculOK)
                        {
                            // A loaded declaration is kept only if at least one requested section
                            // has rows. For example, with only versements requested and no URSSAF
                            // payment block, it is dropped even if it has bordereaux.
                            bool ajoutDeclaration = false;

                            if (!ajoutDeclaration && _versementsURSSAF)
                            {
                                ajoutDeclaration = oDeclaration.ListeVersements.Count > 0;
                            }
                            if (!ajoutDeclaration && _bordereaux)
                            {
                                ajoutDeclaration = oDeclaration.ListeBordereaux.Count > 0;
                            }
                            if (!ajoutDeclaration && _basesAssujetties)
                            {
                                ajoutDeclaration = oDeclaration.ListeBaseAsujetties.Count > 0;
                            }

                            if (ajoutDeclaration)
                                _listeDeclarations.Add(oDeclaration);
                        }
                        else
                            Cancelled = true;

                    }
                    // Drops this declaration's manager before the next key builds its own.
                    dsnPaieManager = null;

                    // A failed load or a stop request ends the whole constructor here, before the
                    // data source and parameters are added.
                    if (Cancelled)
                        return;
                }
            }
            else
            {
                // With an already loaded DSN, the declaration is always added to the list, even
                // when all its sections are empty. Its groups are replayed from memory instead of
                // being loaded.
                _dsnPaie = dsnPaieManager.Dsn;
                DeclarationCotisationsURSSAF oDeclaration = new DeclarationCotisationsURSSAF();
                HelperEditionDSN = new EditionCotisationDsnURSSAFCode();
                _listeDeclarations.Add(oDeclaration);
                _declarationEnCours = oDeclaration.Declaration;

                // Must run after _dsnPaie, HelperEditionDSN and _declarationEnCours are set, since
                // AjouteInfosDucs reads all three.
                PrepareListes();
            }

            //on lie les datasources
            Report.DataSources.Add(new ReportDataSource(ListeRapports.DSN_CotisationURSSAF_DS, _listeDeclarations));

            //Les parametres à l'edition
            AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(paieMainManager));
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("Titre", titreRapport);
            // Parameters are passed as text, and flags use bool.ToString, so the report receives
            // "True" or "False".
            AddParametre("AvecBordereaux", bordereaux.ToString());
            AddParametre("AvecVersements", versementsURSSAF.ToString());
            AddParametre("AvecBasesAssujetties", basesAssujetties.ToString());
            AddParametre("AvecTotalMultiDeclarations", totalMultiDeclarations.ToString());
        }

        #endregion

        #region Creation liste

        /// <summary>
        /// Passes each top-level declaration group of the loaded DSN to EditionCallback, and the
        /// recursion in AjouteInfosDucs then covers every child group. Null groups are skipped, and
        /// the args value is not read by the callback.
        /// </summary>
        private void PrepareListes()
        {
            DSNPaie.LectureCallBackArgs args = null;
            foreach (FDSNDeclaration fDecl in _dsnPaie.GetDeclarations())
            {
                RubriqueGroupe groupe = fDecl.Groupe;
                if (groupe != null)
                    EditionCallback(null, groupe, null, null, null, ref args);
            }
        }

        /// <summary>
        /// Reads the child rubriques whose numbers are listed in numeros and returns their values
        /// in the same order, with null where a number is absent. Numbers also listed in
        /// codeSansLibelle get the raw value; the others get value and label. saisiesManuelles is
        /// replaced by a new array flagging edited values, and calculSansTaux is changed only for
        /// Bloc23 groups.
        /// </summary>
        private string[] FillInfos(RubriqueGroupe groupeLu, string[] numeros, string[] codeSansLibelle, ref bool[] saisiesManuelles, ref bool calculSansTaux)
        {
            string[] returnValues = new string[numeros.Length];
            saisiesManuelles = new bool[numeros.Length];

            //récupération du flag pour le calcul sans taux
            if (groupeLu.Numero == NumeroDSN.Bloc23.ToBlocNumeroDSNString())
                calculSansTaux = DSNDucsHelper.GetCalculSansTauxFromCleGroupeDSN(groupeLu.CleComplementaire);
                    
            int nbTrouves = 0;
            foreach (RubriqueDonnee donneeLue in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
            {
                // Each rubrique fills the first column whose number it matches, then moves on to
                // the next rubrique.
                for (int iCol = 0; iCol < numeros.Length; iCol++)
                {
                    if (donneeLue.Numero == numeros[iCol])
                    {
                        bool affichageLibelle = true;
                        if (codeSansLibelle != null)
                        {
                            for (int i = 0; i < codeSansLibelle.Length; i++)
                            {
                                if (donneeLue.Numero == codeSansLibelle[i])
                                {
                                    affichageLibelle = false;
                                    break;
                                }
                            }
                        }

                        if (affichageLibelle)
                        {
                            returnValues[iCol] = donneeLue.ValeurEtLibelle;
                        }
                        else
                        {
                            returnValues[iCol] = donneeLue.Valeur;
                        }

                        // Flags a manual entry, meaning the current value differs from the value
                        // first computed.
                        saisiesManuelles[iCol] = PaieOutils.CompareNullableProperty(donneeLue.ValeurInitiale, donneeLue.Valeur) != 0;

                        nbTrouves++;

                        break;
                    }
                }

                // Stops scanning once as many matches as there are columns have been found. For
                // example, with 6 columns the 6th match ends the loop even if more rubriques
                // follow.
                if (nbTrouves >= numeros.Length)
                    break;
            }

            return returnValues;
        }

        /// <summary>
        /// Dispatches on the group's block number, adds that group's data to the current
        /// declaration, then recurses into its children. Because a parent is handled before its
        /// children, the block order of the DSN decides which bordereau, employee and period the
        /// cursor fields point at.
        /// </summary>
        private void AjouteInfosDucs(RubriqueGroupe groupeLu)
        {
            if (groupeLu.Numero == NumeroDSN.Bloc6.ToBlocNumeroDSNString())
            {
                bool[] saisiesManuelles = null;
                bool calculSansTaux = false;
                // The SIREN read here is later joined with the establishment NIC when a payment or
                // bordereau SIRET is empty.
                string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_06_001.ToLibelleDSNString() }, null, ref saisiesManuelles, ref calculSansTaux);

                _declarationEnCours.Entete.SirenEtablissement = tab[0];
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc11.ToBlocNumeroDSNString())
            {
                // Establishment header values come from the establishment record found for the
                // group, not from its rubriques. Nothing is set if no record is found.
                FDSNEtablissement etablissement = _dsnPaie.FindEtablissement(groupeLu);
                if (etablissement != null)
                {
                    _declarationEnCours.Entete.RaisonSocialeEtablissement = etablissement.RaisonSociale;

                    _declarationEnCours.Entete.NicEtablissement = etablissement.Nic;
                    _declarationEnCours.Entete.CodeEtablissement = etablissement.Code;
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc20.ToBlocNumeroDSNString())
            {
                FDSNVersement ducsVersement = groupeLu != null ? groupeLu.Dsn.FindVersement(groupeLu) : null;
                // Only payments whose organism type equals the URSSAF enum name are printed.
                // Payment blocks of other organisms are skipped, but their children are still
                // visited below.
                if (ducsVersement != null && ducsVersement.TypeOrganisme == TypeOrganismeEnum.Urssaf.ToString())
                {
                    Edition_Versement versement = new Edition_Versement(_declarationEnCours);
                    _declarationEnCours.Versements.Add(versement);

                    bool[] saisiesManuelles = null;
                    bool calculSansTaux = false;
                    string[] tab = FillInfos(groupeLu, new[] { 
                        NumeroDSN.S21_G00_20_002.ToLibelleDSNString(),
                        NumeroDSN.S21_G00_20_003.ToLibelleDSNString(),
                        NumeroDSN.S21_G00_20_004.ToLibelleDSNString(),
                        NumeroDSN.S21_G00_20_005.ToLibelleDSNString(),
                        NumeroDSN.S21_G00_20_006.ToLibelleDSNString(), 
                        NumeroDSN.S21_G00_20_007.ToLibelleDSNString() }, 
                        null, ref saisiesManuelles, ref calculSansTaux);

                    // A 9-digit SIREN followed by a 5-digit NIC makes the 14-digit SIRET used as
                    // the fallback below.
                    versement.Siret = tab[0];
                    //Si pas de siret initial on prend celui du SIREN/NIC
                    if (string.IsNullOrEmpty(versement.Siret))
                        versement.Siret = _declarationEnCours.Entete.SirenEtablissement + _declarationEnCours.Entete.NicEtablissement;

                    versement.Bic = tab[1];
                    versement.Iban = tab[2];
                    // The amount goes through SetMontant, so the payment also exposes the decimal
                    // amount that GetListeTotalVersementsMultiDeclarations sums.
                    versement.SetMontant(tab[3]);
                    versement.DateDebut = tab[4];
                    versement.DateFin = tab[5];
                }

            }
            else if (groupeLu.Numero == NumeroDSN.Bloc22.ToBlocNumeroDSNString())
            {
                TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.Autre;
                // The organism comes from the bordereau's complementary key and the stored DSN
                // regime. If the returned text is not an enum name, TryParse fails and the block
                // adds nothing.
                string typeOrganismeFromCle = DSNGroupeCle.GetTypeOrganismeFromCleBordereauCotisation(groupeLu.CleComplementaire, ((DSNPaie)groupeLu.Dsn).DSNStockee.Regime);
                if (Enum.TryParse(typeOrganismeFromCle, out typeOrganisme))
                {
                    if (typeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        // Becomes the target of the Bloc23 aggregated contributions, which are
                        // this group's children and are visited right after it.
                        _bordereauEnCours = new Edition_Bordereau(_declarationEnCours);
                        _declarationEnCours.Bordereaux.Add(_bordereauEnCours);

                        bool[] saisiesManuelles = null;
                        bool calculSansTaux = false;
                        // The first number is also listed as code without label, so the header's
                        // URSSAF SIRET gets the raw value rather than value and label.
                        string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_22_001.ToLibelleDSNString(), 
                                                                   NumeroDSN.S21_G00_22_002.ToLibelleDSNString(), 
                                                                   NumeroDSN.S21_G00_22_003.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_22_004.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_22_005.ToLibelleDSNString()},
                                                                   new[] { NumeroDSN.S21_G00_22_001.ToLibelleDSNString() },
                                                                   ref saisiesManuelles, ref calculSansTaux);

                        _declarationEnCours.Entete.SiretURSSAF = tab[0];
                        _bordereauEnCours.Siret = tab[1];
                        //Si pas de siret initial on prend celui du SIREN/NIC
                        if (string.IsNullOrEmpty(_bordereauEnCours.Siret))
                            _bordereauEnCours.Siret = _declarationEnCours.Entete.SirenEtablissement + _declarationEnCours.Entete.NicEtablissement;

                        _bordereauEnCours.DateDebutPeriode = tab[2];
                        _bordereauEnCours.DateFinPeriode = tab[3];
                        _bordereauEnCours.SetMontantTotal(tab[4]);
                        // Marks the total as edited when it differs from its initial value. Index
                        // 4 matches the fifth number requested.
                        _bordereauEnCours.MontantTotalModifie = saisiesManuelles[4];
                    }
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc23.ToBlocNumeroDSNString())
            {
                TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.Autre;
                // Uses the parent's key, so an aggregated contribution is kept only when its
                // enclosing bordereau is URSSAF. It is then added to _bordereauEnCours, which was
                // set when that parent was visited.
                string typeOrganismeFromCle = DSNGroupeCle.GetTypeOrganismeFromCleBordereauCotisation(groupeLu.Parent.CleComplementaire, ((DSNPaie)groupeLu.Dsn).DSNStockee.Regime);
                if (Enum.TryParse(typeOrganismeFromCle, out typeOrganisme))
                {
                    if (typeOrganisme == TypeOrganismeEnum.Urssaf)
                    {
                        Edition_CotisationAgregeeBordereau cotisationAgregee = new Edition_CotisationAgregeeBordereau();
                        _bordereauEnCours.CotisationsAgregees.Add(cotisationAgregee);

                        bool[] saisiesManuelles = null;
                        bool calculSansTaux = false;
                        string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_23_001.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_23_002.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_23_003.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_23_004.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_23_005.ToLibelleDSNString(),
                                                                   NumeroDSN.S21_G00_23_006.ToLibelleDSNString() },
                                                                   new[] { NumeroDSN.S21_G00_23_002.ToLibelleDSNString() },
                                                                   ref saisiesManuelles, ref calculSansTaux);

                        cotisationAgregee.CodeLibelleCotisation = tab[0];
                        cotisationAgregee.Qualifiant = tab[1];
                        cotisationAgregee.Taux = tab[2];
                        // Each Modifie flag uses the manual-entry array at the same index as the
                        // value it describes.
                        cotisationAgregee.TauxModifie = saisiesManuelles[2];
                        cotisationAgregee.SetAssiette(tab[3]);
                        cotisationAgregee.AssietteModifiee = saisiesManuelles[3];
                        cotisationAgregee.SetReduction(tab[4]);
                        cotisationAgregee.ReductionModifiee = saisiesManuelles[4];
                        cotisationAgregee.CodeInsee = tab[5];

                        // The calculation rate comes from the group's complementary key, not from
                        // its rubriques, through an as cast to DSNRubriqueGroupePaie.
                        string tauxCalcul = DSNDucsHelper.GetTauxFromCleGroupeDSN((groupeLu as DSNRubriqueGroupePaie).CleComplementaire);
                        if (!string.IsNullOrEmpty(tauxCalcul))
                            tauxCalcul = tauxCalcul.Replace(",", CalculsDADSU.Cahier.CultureInfoHelper.DadsuCultureInfo.NumberFormat.NumberDecimalSeparator);   //Pour l'affichage
                        cotisationAgregee.CalculSansTaux = calculSansTaux;
                        cotisationAgregee.SetTauxCalcul(tauxCalcul);

                        cotisationAgregee.MontantsNegatifs = DSNDucsHelper.GetMontantsNegatifsFromCleGroupeDSN((groupeLu as DSNRubriqueGroupePaie).CleComplementaire);
                    }
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc30.ToBlocNumeroDSNString())
            {
                // A new employee entry is added for every Bloc30, even when no employee record
                // matches. In that case its code and names stay unset.
                _salarieEnCours = new Edition_Salarie();
                _declarationEnCours.Salaries.Add(_salarieEnCours);
                FDSNSalarie salarie = _dsnPaie.FindSalarie(groupeLu);
                if (salarie != null)
                {
                    _salarieEnCours.CodeSalarie = salarie.Code;
                    _salarieEnCours.NomSalarie = salarie.Nom;
                    _salarieEnCours.PrenomSalarie = salarie.Prenom;
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc78.ToBlocNumeroDSNString())
            {
                // Which nature codes count as URSSAF depends on the DSN version, so the helper is
                // given both.
                if (HelperEditionDSN.Bloc78EstEnumereURSSAF(groupeLu.CodeNature, _dsnPaie.DSNVersion))
                {
                    bool[] saisiesManuelles = null;
                    bool calculSansTaux = false;
                    string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_78_001.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_78_002.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_78_003.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_78_004.ToLibelleDSNString() },
                                                               null, ref saisiesManuelles, ref calculSansTaux);

                    // Gets the current employee's period for the second and third values read. The
                    // Bloc81 contributions that follow are added to the period chosen here.
                    _periodeSalarieEnCours = _salarieEnCours.GetPeriodeSalarie(tab[1], tab[2]);

                    Edition_BaseAssujettie baseAssujettie = new Edition_BaseAssujettie();
                    _periodeSalarieEnCours.BasesAssujetties.Add(baseAssujettie);
                    baseAssujettie.CodeBase = tab[0];
                    baseAssujettie.Montant = tab[3];
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc79.ToBlocNumeroDSNString())
            {
                if (HelperEditionDSN.Bloc79EstEnumereURSSAF(groupeLu.CodeNature, _dsnPaie.DSNVersion))
                {
                    bool[] saisiesManuelles = null;
                    bool calculSansTaux = false;
                    string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_79_001.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_79_002.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_79_003.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_79_004.ToLibelleDSNString() },
                                                               null, ref saisiesManuelles, ref calculSansTaux);

                    // Uses a local period rather than the cursor, so a base component does not
                    // change where later Bloc81 contributions go.
                    var periodeSalarie = _salarieEnCours.GetPeriodeSalarie(tab[1], tab[2]);

                    Edition_ComposantBaseAssujettie baseAssujettie = new Edition_ComposantBaseAssujettie();
                    baseAssujettie.Code = tab[0];
                    baseAssujettie.Montant = tab[3];

                    // Components with an empty amount are not added to the period.
                    if (!string.IsNullOrEmpty(baseAssujettie.Montant))
                    {
                        periodeSalarie.ComposantsBasesAssujetties.Add(baseAssujettie);
                    }
                }
            }
            else if (groupeLu.Numero == NumeroDSN.Bloc81.ToBlocNumeroDSNString())
            {
                if (HelperEditionDSN.Bloc81EstEnumereURSSAF(groupeLu.CodeNature, _dsnPaie.DSNVersion))
                {
                    bool[] saisiesManuelles = null;
                    bool calculSansTaux = false;
                    string[] tab = FillInfos(groupeLu, new[] { NumeroDSN.S21_G00_81_001.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_81_002.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_81_003.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_81_004.ToLibelleDSNString(),
                                                               NumeroDSN.S21_G00_81_005.ToLibelleDSNString() },
                                                               null, ref saisiesManuelles, ref calculSansTaux);

                    Edition_CotisationIndividuelle cotisationIndividuelle = new Edition_CotisationIndividuelle();
                    cotisationIndividuelle.Code = tab[0];
                    cotisationIndividuelle.Assiette = tab[2];
                    cotisationIndividuelle.Reduction = tab[3];
                    cotisationIndividuelle.CodeInsee = tab[4];

                    // Individual contributions are kept only when they have an assiette or a
                    // reduction.
                    if (!string.IsNullOrEmpty(cotisationIndividuelle.Assiette) || !string.IsNullOrEmpty(cotisationIndividuelle.Reduction))
                    {
                        _periodeSalarieEnCours.CotisationsIndividuelles.Add(cotisationIndividuelle);
                    }
                }
            }

            // Children are visited after the parent's own data, depth-first, which is the order
            // the cursor fields depend on.
            foreach (RubriqueGroupe groupe in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
            {
                AjouteInfosDucs(groupe);
            }           

        }

        /// <summary>
        /// Matches the loader's callback signature but uses only the group read. AjouteInfosDucs
        /// also processes that group's children.
        /// </summary>
        private void EditionCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached,
                                     ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            AjouteInfosDucs(groupeLu);
        }

        #endregion

        #region Liste virtuelles pour editions

        /// <summary>
        /// Builds a virtual declaration that merges payments from all listed declarations sharing
        /// BIC, IBAN, start date and end date, and returns one row per merged payment. Returns an
        /// empty list when the flag is off.
        /// </summary>
        private List<DeclarationCotisationsVersement> GetListeTotalVersementsMultiDeclarations(bool _totalMultiDeclaration)
        {
            List<DeclarationCotisationsVersement> listeVersements = new List<DeclarationCotisationsVersement>();
            if (!_totalMultiDeclaration)
                return listeVersements;
          
            //Déclaration Virtuelle contenant les totaux des versements
            Edition_Declaration declaration = new Edition_Declaration();
            foreach (DeclarationCotisationsURSSAF dque in _listeDeclarations)
            {
                foreach (Edition_Versement versement in dque.Declaration.Versements)
                {
                    // Null-aware comparison on the four key fields. The amount is not part of the
                    // key.
                    Edition_Versement versementTotalExist = declaration.Versements.Find(
                        item => PaieOutils.CompareNullableProperty(item.Bic, versement.Bic) == 0
                                && PaieOutils.CompareNullableProperty(item.Iban, versement.Iban) == 0
                                && PaieOutils.CompareNullableProperty(item.DateDebut, versement.DateDebut) == 0
                                && PaieOutils.CompareNullableProperty(item.DateFin, versement.DateFin) == 0);

                    if (versementTotalExist == null)
                    {
                        versementTotalExist = new Edition_Versement(declaration);
                        declaration.Versements.Add(versementTotalExist);
                        listeVersements.Add(new DeclarationCotisationsVersement(declaration, versementTotalExist));

                        versementTotalExist.Bic = versement.Bic;
                        versementTotalExist.Iban = versement.Iban;
                        versementTotalExist.DateDebut = versement.DateDebut;
                        versementTotalExist.DateFin = versement.DateFin;
                        // A new total starts from a null amount before amounts are added. For
                        // example, two declarations paying 100 and 250 to the same IBAN for the
                        // same period give one row of 350.
                        versementTotalExist.SetMontant(null);
                    }

                    // Every payment adds its decimal amount to the total, whether or not it
                    // created it.
                    versementTotalExist.AddMontant(versement.MontantAsDecimal);
                }
            }

            return listeVersements;
        }

        #endregion
    
        #region Events

        /// <summary>
        /// Loads both the Excel and the standard subreport definitions whatever the export type. It
        /// then hooks SubReportProcessing, so each subreport asks this class for its data.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            //sous-rapport des bordereaux
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_Bordereaux_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_Bordereaux_Excel_SousRapport_Fichier));
            //sous-rapport des versements
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_Versements_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_Versements_Excel_SousRapport_Fichier));

            //sous-rapport des basesAssujetties
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_BasesAssujetties_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_BasesAssujetties_Excel_SousRapport_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_ComposantsBasesAssujetties_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_ComposantsBasesAssujetties_Excel_SousRapport_Fichier));
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_CotisationsBasesAssujetties_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_CotisationsBasesAssujetties_Excel_SousRapport_Fichier));

            //sous-rapport des totaux multidéclarations
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_TotalMultiDeclarations_Excel_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_TotalMultiDeclarations_Excel_SousRapport_Fichier));

            //sous-rapport des basesAssujetties
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_BasesAssujetties_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_BasesAssujetties_SousRapport_Fichier));
            
            //sous-rapport des bordereaux
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_Bordereaux_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_Bordereaux_SousRapport_Fichier));
            //sous-rapport des versements
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_Versements_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_Versements_SousRapport_Fichier));
            //sous-rapport des totaux multidéclarations
            Report.LoadSubreportDefinition(ListeRapports.DSN_CotisationURSSAF_TotalMultiDeclarations_SousRapport,
                                           ListeRapports.GetReportDefinition(ListeRapports.DSN_CotisationURSSAF_TotalMultiDeclarations_SousRapport_Fichier));

            //on ajoute les events
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Called by the report engine for each subreport instance. Outside Excel, the 1-based
        /// NumLigne parameter selects the declaration whose rows are served. In Excel, the TypeBase
        /// parameter filters the taxable base rows, and every declaration's rows are served when
        /// the matching section flag is on.
        /// </summary>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            //Si demande de réimpression d'un état, on retourne la déclaration concernée
            int numLigne = 0;
            // Stays -1 when there is no TypeBase parameter or it does not parse, so only base rows
            // with TypeLigne -1 would match.
            int typeBase = -1;
            // With no declaration, no data source is added to any subreport.
            if (_listeDeclarations.Count == 0)
                return;
            DeclarationCotisationsURSSAF declaUnique = null;
            foreach (ReportParameterInfo rp in e.Parameters)
            {
                if (_typeExport != EditionDADSUHelper.TypeExport.Xls)
                {
                    if (rp.Name == "NumLigne")
                    {
                        // With three declarations, NumLigne 2 selects _listeDeclarations[1], the
                        // second one.
                        if (!int.TryParse(rp.Values[0], out numLigne) || numLigne > _listeDeclarations.Count)
                            break;

                        declaUnique = _listeDeclarations[numLigne - 1];
                        break;
                    }
                }
                else
                {
                    if (rp.Name == "TypeBase")
                    {
                        int.TryParse(rp.Values[0], out typeBase);
                        break;
                    }
                }
            }

            //pour chaque datasourceName, on applique une datasource de la ds calcul
            foreach (string datasourceName in e.DataSourceNames)
            {
                if (datasourceName == ListeRapports.DSN_CotisationURSSAF_Bordereaux_DS)
                {
                    List<DeclarationCotisationsBordereaux> listeBordereaux = new List<DeclarationCotisationsBordereaux>();

                    // In Excel, the section flag decides whether rows are served at all. Outside
                    // Excel, the selected declaration's rows are always served.
                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                    {
                        //En excel, on parcourt la liste totale
                        if (_bordereaux)
                        {
                            foreach (DeclarationCotisationsURSSAF decla in _listeDeclarations)
                            {
                                if (decla.ListeBordereaux.Count > 0)
                                    listeBordereaux.AddRange(decla.ListeBordereaux);
                            }
                        }
                    }
                    else //sur le rapport on n'a besoin d'imprimer que la déclaration en cours
                    {
                        listeBordereaux.AddRange(declaUnique.ListeBordereaux);
                    }

                    AddDataSource(e, datasourceName, listeBordereaux);
                }
                else if (datasourceName == ListeRapports.DSN_CotisationURSSAF_Versements_DS)
                {
                    List<DeclarationCotisationsVersement> listeVersements = new List<DeclarationCotisationsVersement>();

                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                    {
                        //En excel, on parcourt la liste totale
                        if (_versementsURSSAF)
                        {
                            foreach (DeclarationCotisationsURSSAF decla in _listeDeclarations)
                            {
                                if (decla.ListeVersements.Count > 0)
                                    listeVersements.AddRange(decla.ListeVersements);
                            }
                        }
                    }
                    else //sur le rapport on n'a besoin d'imprimer que la déclaration en cours
                    {
                        listeVersements.AddRange(declaUnique.ListeVersements);
                    }

                    AddDataSource(e, datasourceName, listeVersements);
                }
                else if (datasourceName == ListeRapports.DSN_CotisationURSSAF_BasesAssujetties_DS ||
                         datasourceName == ListeRapports.DSN_CotisationURSSAF_ComposantsBasesAssujetties_DS ||
                         datasourceName == ListeRapports.DSN_CotisationURSSAF_CotisationsBasesAssujetties_DS)
                {
                    List<DeclarationCotisationsBasesAssujetties> listeBaseAsujettiess = new List<DeclarationCotisationsBasesAssujetties>();

                    if (_typeExport == EditionDADSUHelper.TypeExport.Xls)
                    {
                        //En excel, on parcourt la liste totale
                        if (_basesAssujetties)
                        {
                            foreach (DeclarationCotisationsURSSAF decla in _listeDeclarations)
                            {
                                foreach (DeclarationCotisationsBasesAssujetties baseAss in decla.ListeBaseAsujetties)
                                {
                                    // All three base data sources get rows filtered on the same
                                    // TypeBase value, taken from the calling subreport's
                                    // parameter.
                                    if (typeBase == baseAss.TypeLigne)
                                        listeBaseAsujettiess.Add(baseAss);
                                }
                            }
                        }
                    }
                    else //sur le rapport on n'a besoin d'imprimer que la déclaration en cours
                    {
                        // Outside Excel no TypeLigne filter is applied, so every kind of base line
                        // of the declaration is served.
                        listeBaseAsujettiess.AddRange(declaUnique.ListeBaseAsujetties);
                    }

                    AddDataSource(e, datasourceName, listeBaseAsujettiess);
                }
                // Total Multi-Déclarations
                else if (datasourceName == ListeRapports.DSN_CotisationURSSAF_TotalMultiDeclarations_DS)
                {
                    // Recomputed from the full list on every call, whatever declaration the
                    // subreport shows.
                    AddDataSource(e, datasourceName, GetListeTotalVersementsMultiDeclarations(_totalMultiDeclarations));
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the reference to the declaration list kept for the subreports.
        /// </summary>
        protected override void DisposeLocalData()
        {
            _listeDeclarations = null;
        }

        #endregion
    }
}
