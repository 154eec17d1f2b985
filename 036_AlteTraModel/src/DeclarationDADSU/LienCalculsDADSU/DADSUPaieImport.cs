/*
 * Imports a parsed DADS-U text file (DadsuTxt) into the stored payroll model reached through
 * DadsuStockee and its MainManager. Establishments, employees with their activity and inactivity
 * periods, external contracts and their events, and fee payees with their fees are each looked up
 * by a business key and created only when missing; new numeric codes take the highest existing
 * numeric code plus one. Most writes run in their own UbiTransactionScope and are committed at
 * once. GetFicheImport goes the other way, from a stored object back to the source sheet, so
 * rubric values can be read during generation. Virtual hooks such as GetValeurImportee,
 * GetCodeInactivite and PreparationGenerationDADSU return empty values here, and version-specific
 * derived classes supply the real behaviour.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core.Helper;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Periode = AlteTra.Model.Declarations.DeclarationsHelper.Periode;
using UbiString = Valdera.Kernel.Core.Helper.UbiString;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    /// <summary>
    /// DADSUPaieImport
    /// </summary>
    internal class DADSUPaieImport
    {
        /// <summary>
        /// DadsuPaie
        /// </summary>
        public DADSUPaie DadsuPaie { get; set; }

        /// <summary>
        /// Lien vers le fichier DADS-U initiale
        /// </summary>
        public DADSUTxt DadsuTxt { get; set; }

        /// <summary>
        /// Lien vers l'objet généré en table
        /// </summary>
        private IDADSU _dadsuStockee = null;
        /// <summary>
        /// Kept as a plain field with a wrapping property because ApresPreparationGenerationDADSU
        /// passes _dadsuStockee by ref to DADSURubriquesCachedManager.InvalideCache, and C# does
        /// not allow a property to be passed by ref.
        /// </summary>
        public IDADSU DadsuStockee
        {
            get
            {
                return _dadsuStockee;
            }
            set
            {
                _dadsuStockee = value;
            }
        }

        /// <summary>
        /// MainManager
        /// </summary>
        public IPaieMainManager MainManager { get; set; }

        /// <summary>
        /// SeuilDecoupage
        /// </summary>
        public int SeuilDecoupage { get; set; }

        /// <summary>
        /// VersionOrigine
        /// </summary>
        public VersionDADSU_Cahier VersionOrigine
        {
            // Read from DadsuTxt on every access, so DadsuTxt must be set first. This version
            // chooses the group and data numbers taken from SxxConstantes, and it decides the
            // V01X06 SIREN rule in _prepareGenerationEtablissement.
            get
            {
                return DadsuTxt.Version;
            }
        }

        /// <summary>
        /// VersionDestination
        /// </summary>
        public VersionDADSU_Cahier VersionDestination
        {
            get
            {
                //La version de destination est toujours la version actuellement en vigueur
                return DADSUVersion.CurrentCahierVersion;
            }
        }

        /// <summary>
        /// Dernière période d'activité du fichier pour le calcul du CICE Fillon
        /// </summary>
        public bool DernierePeriodeActivitePourFillonCICE { get; set; }

        /// <summary>
        /// Le code gérant 04 est affecté par défaut dans le cas de conventionné publique de base
        /// </summary>
        private readonly string _codeStatutConventionnelPublic = "04";

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dadsuPaie">DADSUPaie</param>
        /// <param name="dadsuTxt">DADSUTxt</param>
        /// <param name="seuilDecoupage">SeuilDecoupage</param>
        internal DADSUPaieImport(DADSUPaie dadsuPaie, DADSUTxt dadsuTxt, int seuilDecoupage)
        {
            // The order matters here: DadsuPaie has to be assigned before DADSUStockee is read
            // from it. MainManager is then taken from the stored declaration, so
            // dadsuPaie.DADSUStockee must not be null or the constructor throws.
            DadsuPaie = dadsuPaie;
            DadsuTxt = dadsuTxt;

            //Me positionner sur l'objet déjà sauvegardé, existant, s'il l'est potentiellement
            DadsuStockee = DadsuPaie.DADSUStockee;

            // Every manager lookup and every UbiTransactionScope in this class goes through this
            // MainManager, so all imported records belong to the same dossier as the stored
            // declaration.
            MainManager = DadsuStockee.MainManager;
            // Sets how many employees _prepareGenerationLotSalaries handles in one transaction. It
            // must be at least 1, otherwise the batch loop in ImporteSalariesDadsuTxt never moves
            // its index forward.
            SeuilDecoupage = seuilDecoupage;
        }

        /// <summary>
        /// GetGroupesAGIRCARRCO
        /// </summary>
        /// <param name="ficheV0X"></param>
        /// <returns></returns>
        internal List<RubriqueGroupe> GetGroupesAGIRCARRCO(FAncetre ficheV0X)
        {
            // Returns an empty list, not null, when the sheet or its group is missing, so callers
            // can loop over the result without checking it.
            List<RubriqueGroupe> resultat = new List<RubriqueGroupe>();
            if ((null != ficheV0X) && (null != ficheV0X.Groupe))
            {
                // Collects the complementary-scheme groups under the sheet's group, using the
                // group number that matches the file's original version, and searches them in the
                // initial message.
                List<RubriqueGroupe> groupes = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                    ficheV0X.Groupe,
                    SxxConstantes.GetGroupe_RegimeComplementaire(VersionOrigine),
                    DadsuTxt.MessageInitial);

                foreach (RubriqueGroupe groupe in groupes)
                {
                    string typeCode = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                        groupe,
                        SxxConstantes.GetDonnee_RegimeComplementaire_Code(VersionOrigine),
                        DadsuTxt.MessageInitial);
                    // Keeps only groups whose code is exactly four characters long and starts with
                    // A, C or G. For example "A123" is kept, while "B123" and "A12" are dropped. A
                    // missing code is also dropped.
                    if (!String.IsNullOrEmpty(typeCode) && (typeCode.Length == 4))
                    {
                        if ((typeCode[0] == 'A') || (typeCode[0] == 'C') || (typeCode[0] == 'G'))
                        {
                            resultat.Add(groupe);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// GetGroupesContratPeriodes
        /// </summary>
        /// <param name="dADSUSalarieContratOrganismePeriode"></param>
        /// <returns></returns>
        internal List<Periode> GetGroupesContratPeriodes(IDADSUSalarieContratOrganismePeriode dADSUSalarieContratOrganismePeriode)
        {
            // The sheet is found through the ContratComplementaireBase branch of GetFicheImport,
            // which leads to the FSalarieContratOrganismePeriode for this stored contract period.
            FAncetre ficheImport = GetFicheImport(SourceDADSU_Cahier.ContratComplementaireBase, dADSUSalarieContratOrganismePeriode);

            List<Periode> resultat = new List<Periode>();
            if ((null != ficheImport) && (null != ficheImport.Groupe))
            {
                // Each S45.G05.10 sub-group gives exactly one Periode, in the order the search
                // returns them. Its start and end come from S45.G05.10.001 and .002, and no group
                // is skipped, whatever its dates hold.
                List<RubriqueGroupe> groupes = DadsuPaie.FindGroupesDescendants_ImportV08R10(ficheImport.Groupe, "S45.G05.10", DadsuTxt.MessageInitial);

                foreach (RubriqueGroupe groupe in groupes)
                {
                    string dateDebutString = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                        groupe,
                        "S45.G05.10.001",
                        DadsuTxt.MessageInitial,
                        groupe);
                    string dateFinString = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                        groupe,
                        "S45.G05.10.002",
                        DadsuTxt.MessageInitial,
                        groupe);

                    Periode periode = new Periode();
                    periode.DebutPeriode = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(dateDebutString));
                    periode.FinPeriode = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(dateFinString));

                    resultat.Add(periode);
                }
            }

            return resultat;
        }

        /// <summary>
        /// _prepareGenerationEtablissement
        /// </summary>
        /// <param name="fEtablissement">fEtablissement</param>
        private void _prepareGenerationEtablissement(FEtablissement fEtablissement)
        {
            // Each establishment is written in its own committed transaction, so the
            // establishments already handled stay stored whatever happens to the next one.
            using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
            {
                string siren = string.Empty;
                // Builds the SIRET as SIREN followed by NIC. A V01X06 establishment sheet carries
                // its own SIREN. Later versions take the SIREN from the first declaration sheet,
                // and with no declaration sheet the value stays empty.
                if (VersionOrigine == VersionDADSU_Cahier.V01X06)
                {
                    siren = fEtablissement.Siren + fEtablissement.Nic;
                }
                else
                {
                    List<FDeclaration> declarations = DadsuTxt.GetDeclarations();
                    if (declarations.Count > 0)
                    {
                        siren = declarations[0].Siren + fEtablissement.Nic;
                    }
                }

                // A value that fails VerifyFrenchSIRET is stored as null instead of as an invalid
                // string.
                if (!UbiString.VerifyFrenchSIRET(siren))
                {
                    siren = null;
                }

                // The NIC is used as the establishment's business key, and a new establishment
                // gets the NIC as its Code. _prepareGenerationSalarie depends on this when it
                // matches an employee's last period to an establishment by Code.
                IEtablissement etablissement = MainManager.DossierManager.GetEtablissementBySK(fEtablissement.Nic);

                if (etablissement == null)
                {
                    etablissement = MainManager.DossierManager.CreateEtablissement();
                    etablissement.Code = fEtablissement.Nic;
                }

                if (null != etablissement)
                {
                    // The company name and SIRET are overwritten on every import, for an existing
                    // establishment as well as a new one.
                    etablissement.RaisonSociale = fEtablissement.RaisonSociale;
                    etablissement.Siret = siren;

                    // Makes sure the establishment has its DADSU extension record, creating one
                    // keyed to the establishment's InstanceId if none exists.
                    IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;

                    if (etablissementDADSU == null)
                    {
                        etablissementDADSU = MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
                        etablissementDADSU.IdEtablissement = etablissement.InstanceId;
                    }

                    if (null != etablissementDADSU)
                    {
                        // Reuses the existing link to the stored declaration when there is one. In
                        // both cases the establishment is marked as declared, because it is
                        // present in the file.
                        IDADSUEtablissement dadsuEtablissement = DadsuStockee.GetFromDADSUEtablissements(etablissementDADSU.InstanceId);
                        if (dadsuEtablissement == null)
                        {
                            //Créer le lien entre l'établissement et la DADSU stockée
                            dadsuEtablissement = DadsuStockee.AddEtablissementsDADSU(etablissementDADSU);
                        }
                        dadsuEtablissement.Declare = DeclareEnum.Oui;
                    }
                }

                xSc.Commit();
            }
        }

        /// <summary>
        /// ImporteEtablissementsDadsuTxt
        /// </summary>
        internal void ImporteEtablissementsDadsuTxt()
        {
            // Run this before ImporteSalariesDadsuTxt and ImporteHonoraires. Those steps look up
            // establishments and their DADSU records created here, and they silently skip the
            // links when nothing is found.
            List<FEtablissement> etablissements = DadsuTxt.GetAllEtablissements();
            foreach (FEtablissement fEtablissement in etablissements)
            {
                _prepareGenerationEtablissement(fEtablissement);
            }
        }

        /// <summary>
        /// _prepareGenerationLotSalaries
        /// </summary>
        /// <param name="salaries">Tous les salariés de la DADSU</param>
        /// <param name="indiceSalarie">Indice du salarié de la liste revu en cours d'intégration</param>
        private void _prepareGenerationLotSalaries(List<FSalarie> salaries, ref int indiceSalarie)
        {
            // Imports at most SeuilDecoupage employees, starting at indiceSalarie, inside one
            // transaction, and moves the caller's index forward through ref. For example, with 250
            // employees and a threshold of 100, three calls cover indices 0–99, 100–199 and
            // 200–249, each with its own commit.
            int i = 0;
            //Découpage fonctionnel de la transaction : c'est utile pour les gros dossiers
            using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
            {
                while ((indiceSalarie < salaries.Count) && (i < SeuilDecoupage))
                {
                    _prepareGenerationSalarie(salaries[indiceSalarie]);

                    ++indiceSalarie;
                    ++i;
                }

                xSc.Commit();
            }
        }

        /// <summary>
        /// ImporteSalariesDadsuTxt
        /// </summary>
        internal void ImporteSalariesDadsuTxt()
        {
            // The loop stops once the shared index reaches the count, so an empty file opens no
            // transaction at all.
            List<FSalarie> salaries = DadsuTxt.GetAllSalaries();

            //Découpage fonctionnel de la transaction : c'est utile pour les gros dossiers
            int i = 0;
            while (i < salaries.Count)
            {
                _prepareGenerationLotSalaries(salaries, ref i);
            }
        }

        /// <summary>
        /// _prepareGenerationHonoraires
        /// </summary>
        /// <param name="fHonorairesV08R10">fHonorairesV08R10</param>
        private void _prepareGenerationHonoraires(FHonorairesV08R10 fHonorairesV08R10)
        {
            // The establishment is looked up by the fee sheet's NIC, which matches the Code set at
            // establishment import. Fees whose establishment is unknown or has no DADSU record are
            // skipped.
            IEtablissement etablissement = MainManager.DossierManager.GetEtablissementBySK(fHonorairesV08R10.NicEtablissement);
            if ((null != etablissement) && (null != etablissement.EtablissementDADSU))
            {
                IDADSUEtablissement dadsuEtablissement = DadsuStockee.GetFromDADSUEtablissements(
                    etablissement.EtablissementDADSU.InstanceId);

                IBeneficiaireDADSU beneficiaire = _prepareGenerationBeneficiaireHonoraires(fHonorairesV08R10);

                // A fee is created only when this stored establishment has none for this
                // beneficiary yet. Several sheets for the same payee and establishment therefore
                // end up as one fee, which is marked as declared.
                if (null != beneficiaire)
                {
                    IDADSUHonoraire dadsuHonoraire = dadsuEtablissement.GetFromDADSUHonoraires(beneficiaire.InstanceId);

                    if (dadsuHonoraire == null)
                    {
                        //Créer l'honoraire
                        using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                        {
                            dadsuHonoraire = MainManager.DeclarationDADSUManager.CreateDADSUHonoraire();

                            dadsuHonoraire.IdDADSUEtablissement = dadsuEtablissement.InstanceId;
                            dadsuHonoraire.IdBeneficiaireDADSU = beneficiaire.InstanceId;
                            dadsuHonoraire.Declare = DeclareEnum.Oui;

                            xSc.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ImporteHonoraires
        /// </summary>
        internal virtual void ImporteHonoraires()
        {
            // Walks over every V08R10 fee sheet in the file. Because the method is virtual,
            // version-specific importers can replace it.
            List<FHonorairesV08R10> honoraires = DadsuTxt.GetAllHonorairesV08R10();
            foreach (FHonorairesV08R10 fHonorairesV08R10 in honoraires)
            {
                _prepareGenerationHonoraires(fHonorairesV08R10);
            }
        }

        /// <summary>
        /// Récupérer ou créer un bénéficiaire d'honoraire
        /// </summary>
        /// <param name="fHonorairesV08R10">fHonorairesV08R10</param>
        /// <returns>IBeneficiaireDADSU</returns>
        private IBeneficiaireDADSU _prepareGenerationBeneficiaireHonoraires(
            FHonorairesV08R10 fHonorairesV08R10)
        {
            List<FDeclaration> declarations = DadsuTxt.GetDeclarations();
            // Without any declaration sheet, no beneficiary is produced, so
            // _prepareGenerationHonoraires creates no fee for that sheet.
            if (declarations.Count <= 0)
            {
                return null;
            }

            FDeclaration fDeclaration = declarations[0];

            // Builds the payee SIRET the same way as for establishments. An invalid value becomes
            // null, so it matches stored payees whose Siret is null.
            string siretBeneficiaire = fHonorairesV08R10.SirenBeneficiaire + fHonorairesV08R10.NicBeneficiaire;
            if (!UbiString.VerifyFrenchSIRET(siretBeneficiaire))
            {
                siretBeneficiaire = null;
            }

            // A single pass does two jobs: it looks for a payee equal on all four of name, first
            // name, SIRET and company name, and it tracks the highest numeric Code. Codes that are
            // not integers are ignored. For example, codes "1", "7" and "X2" give a maximum of 7,
            // so a new payee gets code "8". With no numeric codes the new payee gets "1". The
            // maximum is only used when no match is found, so stopping early at a match is
            // harmless.
            int maxCodeBeneficiaire = 0;
            IBeneficiaireDADSU sameBeneficiaire = null;
            foreach (IBeneficiaireDADSU beneficiaire in MainManager.DeclarationDADSUManager.GetAllBeneficiaireDADSUs())
            {
                if (
                    (beneficiaire.Nom == fHonorairesV08R10.NomBeneficiaire) &&
                    (beneficiaire.Prenom == fHonorairesV08R10.PrenomBeneficiaire) &&
                    (beneficiaire.Siret == siretBeneficiaire) &&
                    (beneficiaire.RaisonSociale == fHonorairesV08R10.RaisonSocialeBeneficiaire)
                    )
                {
                    sameBeneficiaire = beneficiaire;
                    break;
                }

                //Pour avoir le code max
                int codeInt = 0;
                if (int.TryParse(beneficiaire.Code, out codeInt))
                {
                    if (codeInt > maxCodeBeneficiaire)
                    {
                        maxCodeBeneficiaire = codeInt;
                    }
                }
            }

            if (null == sameBeneficiaire)
            {
                //Beneficiaire absent : à créer
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    sameBeneficiaire = MainManager.DeclarationDADSUManager.CreateBeneficiaireDADSU();

                    sameBeneficiaire.Code = (++maxCodeBeneficiaire).ToString();
                    sameBeneficiaire.Nom = fHonorairesV08R10.NomBeneficiaire;
                    sameBeneficiaire.Prenom = fHonorairesV08R10.PrenomBeneficiaire;
                    sameBeneficiaire.Siret = siretBeneficiaire;
                    sameBeneficiaire.RaisonSociale = fHonorairesV08R10.RaisonSocialeBeneficiaire;
                    // A payee counts as a person only when it has a name. The _getFicheHonoraire
                    // lookups then match it by name and first name rather than by company name.
                    sameBeneficiaire.IsPerson = !string.IsNullOrEmpty(sameBeneficiaire.Nom);
                    sameBeneficiaire.Activite = fHonorairesV08R10.ActiviteBeneficiaire;

                    xSc.Commit();
                }
            }

            return sameBeneficiaire;
        }

        /// <summary>
        /// FindSalarie
        /// </summary>
        /// <param name="objet">IPaieTransactable</param>
        /// <returns>ISalarie</returns>
        internal ISalarie FindSalarie(IPaieTransactable objet)
        {
            // Climbs the chain period → DADSUSalarie → SalarieDADSU → Salarie. At each level where
            // nothing was found from above, it tries casting the object itself to that level's
            // type. It therefore accepts an inactivity or activity period, an IDADSUSalarie, an
            // ISalarieDADSU or an ISalarie, and returns null for any other object.
            IDADSUSalariePeriodeInactivite dadsuSalariePeriodeInactivite = objet as IDADSUSalariePeriodeInactivite;
            IDADSUSalariePeriodeActivite dadsuSalariePeriodeActivite = objet as IDADSUSalariePeriodeActivite;

            IDADSUSalarie dadsuSalarieIni = null;
            ISalarieDADSU salarieDADSUIni = null;
            ISalarie salarieIni = null;

            if (null != dadsuSalariePeriodeInactivite)
            {
                dadsuSalarieIni = dadsuSalariePeriodeInactivite.DADSUSalarie;
            }
            else if (null != dadsuSalariePeriodeActivite)
            {
                dadsuSalarieIni = dadsuSalariePeriodeActivite.DADSUSalarie;
            }

            if (dadsuSalarieIni == null)
            {
                dadsuSalarieIni = objet as IDADSUSalarie;
            }

            if (null != dadsuSalarieIni)
            {
                salarieDADSUIni = dadsuSalarieIni.SalarieDADSU;
            }

            if (null == salarieDADSUIni)
            {
                salarieDADSUIni = objet as ISalarieDADSU;
            }

            if (null != salarieDADSUIni)
            {
                salarieIni = salarieDADSUIni.Salarie;
            }

            if (null == salarieIni)
            {
                salarieIni = objet as ISalarie;
            }

            return salarieIni;
        }

        /// <summary>
        /// VideDadsuStockee
        /// </summary>
        internal void VideDadsuStockee()
        {
            //Si c'est une nouvelle DADSU N4DS, la procédure ne doit modifier que la branche PAIE_DADSU, on n'écrase pas les autres.
            if (DadsuPaie.Mode == DADSUMode.New)
            {
                // The import methods reuse an existing link whenever one is found, so clearing
                // these two collections first makes a new declaration rebuild every employee and
                // establishment link from the file.
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    DadsuStockee.DADSUSalaries.Delete();
                    DadsuStockee.DADSUEtablissements.Delete();

                    xSc.Commit();
                }
            }
        }

        /// <summary>
        /// ValeurParDefautSiValeurAbsente
        /// </summary>
        /// <param name="rubrique">RubriqueDonnee</param>
        /// <returns>string</returns>
        internal string ValeurParDefautSiValeurAbsente(RubriqueDonnee rubrique)
        {
            //NIR Bénéficiaire si nécessaire si vide : prendre le Code salarié
            if (rubrique.Numero == "S30.G01.00.019")
            {
                // The checks compare exact rubric numbers, and the first match returns. For this
                // rubric, the current employee's Code is used. If there is no current employee,
                // the remaining checks cannot match either, and the method returns null.
                ISalarie salarie = DadsuPaie.CurrentObjetPaie(SourceDADSU_Cahier.Salarie) as ISalarie;
                if (null != salarie)
                {
                    return salarie.Code;
                }
            }

            //Contrôle Bse multiple
            if (rubrique.Numero == "S40.G10.05.013.001")
            {
                return "10";
            }

            //Contrôle Bse multiple
            if (rubrique.Numero == "S40.G10.05.013.004")
            {
                return "90";
            }

            //Nature de l'activité
            if (rubrique.Numero == "S40.G15.00.001")
            {
                return "21";
            }

            //Contrôle Bse multiple pour Nature de l'activité
            if (rubrique.Numero == "S40.G15.05.013.001")
            {
                return "10";
            }

            //Unité de quantité de l'expression du temps de travail
            if (rubrique.Numero == "S40.G15.05.025.001")
            {
                // Takes the unit straight from the activity period sheet that owns this rubric,
                // not a fixed value.
                FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                return fSalariePeriodeActivite.CodeUniteExpressionTempsTravail;
            }

            //Régime de maladie complémentaire
            if (rubrique.Numero == "S40.G15.05.025.002" || rubrique.Numero == "S40.G15.05.025.003")
            {
                // Both rubrics get the same constant, formatted by the rubric's own
                // DecimalToString and not by a culture-dependent ToString.
                return rubrique.DecimalToString(151.67m);
            }

            //Régime de maladie complémentaire
            if (rubrique.Numero == "S40.G15.05.025.004")
            {
                return rubrique.DecimalToString(Decimal.Zero);
            }

            //Nature de la cotisation : Sécurité sociale
            if (rubrique.Numero == "S40.G28.05.029.004")
            {
                return rubrique.DecimalToString(Decimal.Zero);
            }

            //Bse multiple
            if (rubrique.Numero == "S44.G03.00.001")
            {
                return "90";
            }

            //Bse multiple 
            if (rubrique.Numero == "S48.G10.00.015")
            {
                return "01";
            }

            //Bse multiple 
            if (rubrique.Numero == "S48.G10.00.016")
            {
                return "90";
            }

            //Bse multiple 
            if (rubrique.Numero == "S48.G10.00.017")
            {
                return "01";
            }

            //Bse multiple 
            if (rubrique.Numero == "S48.G10.00.019")
            {
                return rubrique.DecimalToString(Decimal.Zero);
            }

            // Null tells the caller that this rubric has no default value.
            return null;
        }

        /// <summary>
        /// Vérifie qu'on a bien des établissements et des salariés partout dans la DADSU
        /// </summary>
        /// <returns>bool : si un établissement ou un salarié a été ajouté</returns>
        internal bool VerifieEtablissementsEtSalaries()
        {
            // Walks every establishment and then every employee of the dossier, not only those
            // found in the file. Each record gets its own committed transaction.
            bool ajoute = false;

            //Je convertis les établissements en établissement DADSU
            foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    // For every establishment and employee in the file a declaration link marked
                    // not declared is created only when none exists yet, so the result is true
                    // only when something was added.
                    IEtablissementDADSU etablissementDADSU = MainManager.DeclarationDADSUManager.
                        GetEtablissementDADSUBySK(etablissement.InstanceId);

                    if (etablissementDADSU == null)
                    {
                        etablissementDADSU = MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
                        etablissementDADSU.IdEtablissement = etablissement.InstanceId;
                        ajoute = true;
                    }

                    if (null != etablissementDADSU)
                    {
                        // Links created here are marked as not declared. Records absent from the
                        // file still belong to the stored declaration this way, while the records
                        // imported from the file were marked as declared.
                        IDADSUEtablissement dadsuEtablissement = DadsuStockee.GetFromDADSUEtablissements(etablissementDADSU.InstanceId);
                        if (dadsuEtablissement == null)
                        {
                            dadsuEtablissement = MainManager.DeclarationDADSUManager.CreateDADSUEtablissement();
                            dadsuEtablissement.IdDADSU = DadsuStockee.InstanceId;
                            dadsuEtablissement.IdEtablissementDADSU = etablissementDADSU.InstanceId;
                            dadsuEtablissement.Declare = DeclareEnum.Non;
                            ajoute = true;
                        }
                    }

                    xSc.Commit();
                }
            }

            //Je convertis les salariés en salariés DADSU
            foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
            {
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    ISalarieDADSU salarieDADSU = MainManager.DeclarationDADSUManager.GetSalarieDADSUBySK(salarie.InstanceId);
                    if (salarieDADSU == null)
                    {
                        salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                        salarieDADSU.IdSalarie = salarie.InstanceId;
                        ajoute = true;
                    }

                    if (null != salarieDADSU)
                    {
                        // Same two-step check as for establishments: first the employee's DADSU
                        // extension, then its link to the stored declaration, with the link
                        // created directly through IdDADSU and IdSalarieDADSU.
                        IDADSUSalarie dadsuSalarie = DadsuStockee.GetFromDADSUSalaries(salarieDADSU.InstanceId);
                        if (dadsuSalarie == null)
                        {
                            dadsuSalarie = MainManager.DeclarationDADSUManager.CreateDADSUSalarie();
                            dadsuSalarie.IdDADSU = DadsuStockee.InstanceId;
                            dadsuSalarie.IdSalarieDADSU = salarieDADSU.InstanceId;
                            dadsuSalarie.Declare = DeclareEnum.Non;
                            ajoute = true;
                        }
                    }

                    xSc.Commit();
                }
            }

            return ajoute;
        }

        /// <summary>
        /// _getStatutConventionnelValide
        /// </summary>
        /// <param name="codeStatutConventionnel">string</param>
        private Guid _getStatutConventionnelValide(string codeStatutConventionnel)
        {
            // An empty code falls back to the default public conventional status code. The status
            // is then fetched or created under that code, so the method always returns the
            // InstanceId of an existing status. No transaction is opened here; the caller's scope
            // covers it.
            if (string.IsNullOrEmpty(codeStatutConventionnel))
            {
                codeStatutConventionnel = _codeStatutConventionnelPublic;
            }

            // Récupérer le statut conventionnel s'il existe (on provient d'un sous-groupe s2.019 facultatif, de type résérant à la fonction publique)
            // Sinon, on le crée de manière à avoir un statut conventionnel par défaut quand on assigne un établissement à un salarié ou à un employeur
            IStatutConventionnel statutConventionnel = MainManager.InfosGlobalesManager.GetStatutConventionnelBySK(codeStatutConventionnel);
            if (statutConventionnel == null)
            {
                statutConventionnel = MainManager.InfosGlobalesManager.CreateStatutConventionnel();
                statutConventionnel.Code = codeStatutConventionnel;
                statutConventionnel.Libelle = codeStatutConventionnel; // On n'a pas nécessairement son libellé contrairement aux groupes s2.005 et s2.006 en 3.1.0.
            }

            return statutConventionnel.InstanceId;
        }

        /// <summary>
        /// Recherche la FEtablissementVersantHonoraires associée du NIC
        /// </summary>
        /// <param name="nic"></param>
        /// <returns></returns>
        private FEtablissementVersantHonoraires _getFicheEtablissementVersantHonoraires(string nic)
        {
            // Returns the first establishment sheet paying fees whose NIC is equal to the
            // argument, or null when there is none.
            foreach (FEtablissementVersantHonoraires fEtablissementVersantHonoraires in DadsuTxt.GetAllEtablissementsVersantHonoraires())
            {
                if (fEtablissementVersantHonoraires.Nic == nic)
                {
                    return fEtablissementVersantHonoraires;
                }
            }
            return null;
        }

        /// <summary>
        /// Recherche la FBeneficiaireHonoraires associé au bénéficiaire
        /// </summary>
        /// <param name="beneficiaire"></param>
        /// <param name="nicEtablissementVersantHonoraire"></param>
        /// <returns></returns>
        private FBeneficiaireHonoraires _getFicheHonoraire(IBeneficiaireDADSU beneficiaire, string nicEtablissementVersantHonoraire)
        {
            // Searches only among the beneficiaries of the paying establishment with that NIC. The
            // match key depends on the stored payee: SIRET when it is filled in, otherwise name
            // and first name when it is a person, otherwise company name. For example, a payee
            // with no SIRET and IsPerson false is matched by RaisonSociale alone. The first match
            // wins.
            FEtablissementVersantHonoraires fEtablissementVersantHonoraires = _getFicheEtablissementVersantHonoraires(
                nicEtablissementVersantHonoraire);

            if (null != fEtablissementVersantHonoraires)
            {
                foreach (FBeneficiaireHonoraires fBeneficiaireHonoraires in fEtablissementVersantHonoraires.BeneficiairesHonoraires)
                {
                    if (!string.IsNullOrEmpty(beneficiaire.Siret))
                    {
                        if (fBeneficiaireHonoraires.Siret == beneficiaire.Siret)
                        {
                            return fBeneficiaireHonoraires;
                        }
                    }
                    else if (beneficiaire.IsPerson)
                    {
                        if ((fBeneficiaireHonoraires.Nom == beneficiaire.Nom) &&
                            (fBeneficiaireHonoraires.Prenom == beneficiaire.Prenom))
                        {
                            return fBeneficiaireHonoraires;
                        }
                    }
                    else
                    {
                        if (fBeneficiaireHonoraires.RaisonSociale == beneficiaire.RaisonSociale)
                        {
                            return fBeneficiaireHonoraires;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Recherche la FBeneficiaireHonoraires pour le bénéficiaire
        /// en recherchant parmi tous les bénéficiaires
        /// </summary>
        /// <param name="beneficiaire"></param>
        /// <returns></returns>
        private FBeneficiaireHonoraires _getFicheHonoraire(IBeneficiaireDADSU beneficiaire)
        {
            // Uses the same SIRET, then person name, then company name rule as the NIC-scoped
            // overload, but over every beneficiary sheet in the file, with no establishment
            // filter.
            foreach (FBeneficiaireHonoraires fBeneficiaireHonoraires in DadsuTxt.GetAllBeneficiairesHonoraires())
            {
                if (!string.IsNullOrEmpty(beneficiaire.Siret))
                {
                    if (fBeneficiaireHonoraires.Siret == beneficiaire.Siret)
                    {
                        return fBeneficiaireHonoraires;
                    }
                }
                else if (beneficiaire.IsPerson)
                {
                    if ((fBeneficiaireHonoraires.Nom == beneficiaire.Nom) &&
                        (fBeneficiaireHonoraires.Prenom == beneficiaire.Prenom))
                    {
                        return fBeneficiaireHonoraires;
                    }
                }
                else
                {
                    if (fBeneficiaireHonoraires.RaisonSociale == beneficiaire.RaisonSociale)
                    {
                        return fBeneficiaireHonoraires;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Recherche la FHonorairesV08R10 associé à l'établissement
        /// </summary>
        /// <param name="dadsuEtablissement"></param>
        /// <returns></returns>
        private FHonorairesV08R10 _getFicheHonoraire(IDADSUEtablissement dadsuEtablissement)
        {
            // Returns the first V08R10 fee sheet whose establishment NIC equals the
            // establishment's Nic. A missing DADSU record or establishment gives null.
            IEtablissement etablissement = dadsuEtablissement.EtablissementDADSU != null ? dadsuEtablissement.EtablissementDADSU.Etablissement : null;
            if (etablissement != null)
            {
                foreach (FHonorairesV08R10 fHonorairesV08R10 in DadsuTxt.GetAllHonorairesV08R10())
                {
                    if (fHonorairesV08R10.NicEtablissement == etablissement.Nic)
                    {
                        return fHonorairesV08R10;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Recherche la FHonorairesV08R10 associé à l'honoraire
        /// </summary>
        /// <param name="honoraire"></param>
        /// <returns></returns>
        private FHonorairesV08R10 _getFicheHonoraire(IDADSUHonoraire honoraire)
        {
            // Matches the establishment NIC and the same four payee fields used when the payee was
            // created, with the SIRET checked in the same way. This finds the sheet that produced
            // this fee.
            IDADSUEtablissement dadsuEtablissement = honoraire.DADSUEtablissement;
            IEtablissement etablissement = dadsuEtablissement.EtablissementDADSU != null ? dadsuEtablissement.EtablissementDADSU.Etablissement : null;
            IBeneficiaireDADSU beneficiaire = honoraire.BeneficiaireDADSU;

            if ((etablissement != null) && (beneficiaire != null))
            {
                foreach (FHonorairesV08R10 fHonorairesV08R10 in DadsuTxt.GetAllHonorairesV08R10())
                {
                    string siretBeneficiaire = fHonorairesV08R10.SirenBeneficiaire + fHonorairesV08R10.NicBeneficiaire;
                    if (!UbiString.VerifyFrenchSIRET(siretBeneficiaire))
                    {
                        siretBeneficiaire = null;
                    }

                    if (
                        (fHonorairesV08R10.NicEtablissement == etablissement.Nic) &&
                        (fHonorairesV08R10.NomBeneficiaire == beneficiaire.Nom) &&
                        (fHonorairesV08R10.PrenomBeneficiaire == beneficiaire.Prenom) &&
                        (siretBeneficiaire == beneficiaire.Siret) &&
                        (fHonorairesV08R10.RaisonSocialeBeneficiaire == beneficiaire.RaisonSociale)
                        )
                    {
                        return fHonorairesV08R10;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne le NoSS non bidon à partir du NoSS bidon
        /// </summary>
        /// <param name="noSS"></param>
        /// <returns></returns>
        internal string GetNoSSValide(string noSS)
        {
            // When VerifyFrenchNIR accepts the number, the key from GetKeyForFrenchNIR is appended
            // and the result returned. Otherwise null is returned, so an invalid number is stored
            // as null and only compares equal to another null.
            if (UbiString.VerifyFrenchNIR(noSS))
            {
                string cle = UbiString.GetKeyForFrenchNIR(noSS);
                noSS += cle;
                return noSS;
            }
            return null;
        }

        /// <summary>
        /// Stocke le Id du pays associé à une valeur pays
        /// </summary>
        /// <param name="valeurPays"></param>
        /// <returns></returns>
        private Guid? _getIdPays(string valeurPays)
        {
            // Returns null when the country value cannot be turned into a code or no country has
            // that ISO2 code.
            string codeISO2 = GetPaysCodeISO2(valeurPays);
            IPays pays = MainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2(codeISO2);
            if (pays != null)
            {
                return pays.InstanceId;
            }
            return null;
        }

        /// <summary>
        /// Retourne le Code ISO 2 du Pays
        /// </summary>
        /// <param name="valeurPays"></param>
        /// <returns></returns>
        internal string GetPaysCodeISO2(string valeurPays)
        {
            //Si pas de valeur des données initiales, n'a pas été renseigné : le pays France de rigueur
            if (string.IsNullOrEmpty(valeurPays))
            {
                // An absent country is read as France and then resolved by label through the
                // country table like any other name.
                valeurPays = "france";
            }

            string codePays = null;

            // A two-character value is taken as an ISO2 code exactly as given, with no case
            // change. Any other length is compared case-insensitively with each table label, and
            // the first match's code is returned. For example "FRANCE" becomes "france" and is
            // compared with each lowercased Libelle. A missing table or no match gives null.
            if (valeurPays.Length != 2)
            {
                SxxTable tablePays = DadsuPaie.GetTablePays();
                if (null != tablePays)
                {
                    valeurPays = valeurPays.ToLower();

                    foreach (SxxLigneTable ligne in tablePays.Valeurs)
                    {
                        if (ligne.Libelle.ToLower() == valeurPays)
                        {
                            codePays = ligne.Code;
                            break;
                        }
                    }
                }
            }
            else
            {
                codePays = valeurPays;
            }

            return codePays;
        }

        /// <summary>
        /// _getFichePeriodeActiviteImport
        /// </summary>
        /// <param name="activite">activite</param>
        private FSalariePeriodeActivite _getFichePeriodeActiviteImport(IDADSUSalariePeriodeActivite activite)
        {
            // Goes from the stored period to its employee, then to the employee's sheet, and
            // returns the first activity sheet whose two motifs and parsed start and end dates all
            // equal the stored period's.
            ISalarie salarieIni = FindSalarie(activite);
            if (null != salarieIni)
            {
                FSalarie fSalarie = _findFSalarieFromISalarie(salarieIni);
                if (null != fSalarie)
                {
                    FSalariePeriodeActivite periodeActivite = null;
                    foreach (FSalariePeriodeActivite fActivite in fSalarie.PeriodesActivite)
                    {
                        if (
                            (activite.MotifDebut == fActivite.MotifDebut) &&
                            (activite.MotifFin == fActivite.MotifFin) &&
                            (activite.DateDebut == UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateDebut))) &&
                            (activite.DateFin == UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateFin)))
                        )
                        {
                            periodeActivite = fActivite;
                            break;
                        }
                    }

                    return periodeActivite;
                }
            }

            return null;
        }

        /// <summary>
        /// FindFSalarieFromISalarie
        /// </summary>
        /// <param name="salarie">salarie</param>
        private FSalarie _findFSalarieFromISalarie(ISalarie salarie)
        {
            // Tries three ways in turn: the sheet's code, then a matricule on any activity period,
            // then name, first name and NIR. The first two mirror how _prepareGenerationSalarie
            // chose the employee's Code.
            if (salarie == null)
            {
                return null;
            }

            FSalarie fSalarie = DadsuTxt.GetSalarieByCode(salarie.Code);

            if (null == fSalarie)
            {
                //Rechercher par numéro de PeriodeActivite
                foreach (FSalarie fSalarieSearch in DadsuTxt.GetAllSalaries())
                {
                    foreach (FSalariePeriodeActivite fPeriodeActivite in fSalarieSearch.PeriodesActivite)
                    {
                        if (fPeriodeActivite.MatriculeSalarie == salarie.Code)
                        {
                            fSalarie = fSalarieSearch;
                            break;
                        }
                    }

                    // The inner break only leaves the period loop, so this check is needed to stop
                    // searching the other employees once one matched.
                    if (null != fSalarie)
                    {
                        break;
                    }
                }
            }

            if (null == fSalarie)
            {
                //Rechercher par nom
                foreach (FSalarie fSalarieSearch in DadsuTxt.GetAllSalaries())
                {
                    // The file's NIR is completed through GetNoSSValide, exactly as it was when
                    // stored at import, so the equality test compares like with like.
                    string noSS = GetNoSSValide(fSalarieSearch.NoSS);
                    if (
                        (fSalarieSearch.Nom == salarie.Nom) &&
                        (fSalarieSearch.Prenom == salarie.Prenom) &&
                        (salarie.NoSS == noSS)
                    )
                    {
                        fSalarie = fSalarieSearch;
                        break;
                    }
                }
            }

            return fSalarie;
        }

        #region Regroupement des groupes descendants charnières

        /// <summary>
        /// Retourne les groupes descendants du groupe
        /// </summary>
        /// <param name="noeud">Groupe à analyser</param>
        /// <param name="objetPaieEnCours">Objet en cours de transaction</param>
        /// <returns>Liste des groupes</returns>
        internal List<RubriqueGroupe> GetGroupesAGIRCARRCO(SxxGroupe noeud, IPaieTransactable objetPaieEnCours)
        {
            // Resolves the source sheet for this group's source and the current object, then
            // applies the four-character A/C/G filter of the other overload.
            FAncetre ficheV0X = GetFicheImport(noeud.Source, objetPaieEnCours);

            return GetGroupesAGIRCARRCO(ficheV0X);
        }

        /// <summary>
        /// GetGroupeOrigine
        /// </summary>
        /// <param name="rubriqueDestination">RubriqueDonneePaie</param>
        /// <param name="ficheOrigine">FAncetre</param>
        /// <returns>RubriqueGroupe</returns>
        internal virtual RubriqueGroupe GetGroupeOrigine(
            RubriqueDonneePaie rubriqueDestination,
            out FAncetre ficheOrigine)
        {
            RubriqueGroupe resultat = null;
            // The out sheet is always assigned, possibly to null. The result is that sheet's
            // group, or null when there is no sheet or no group.
            ficheOrigine = GetFicheImport(rubriqueDestination.Source, rubriqueDestination.GetCurrentObjetPaie());

            if (null != ficheOrigine)
            {
                if (null != ficheOrigine.Groupe)
                {
                    resultat = ficheOrigine.Groupe;
                }
            }

            return resultat;
        }

        /// <summary>
        /// GetFicheImport
        /// </summary>
        /// <param name="source"></param>
        /// <param name="objetPaieEnCours"></param>
        /// <returns></returns>
        internal FAncetre GetFicheImport(SourceDADSU_Cahier source, IPaieTransactable objetPaieEnCours)
        {
            //Remplir la racine
            switch (source)
            {
                // Both emitter sources use the single emitter sheet, and the current object is
                // ignored.
                case SourceDADSU_Cahier.Emetteur:
                case SourceDADSU_Cahier.EmetteurBase:
                    {
                        return DadsuTxt.GetEmetteur();
                    }

                // Uses the first declaration sheet. With none, control reaches the break and the
                // method returns null.
                case SourceDADSU_Cahier.Declaration:
                    {
                        List<FDeclaration> declarations = DadsuTxt.GetDeclarations();
                        if (declarations.Count > 0)
                        {
                            return declarations[0];
                        }
                    }
                    break;

                //Etablissement
                case SourceDADSU_Cahier.Etablissement:
                    {
                        IEtablissement etablissement = objetPaieEnCours as IEtablissement;
                        if (null != etablissement)
                        {
                            // The establishment sheet is found by NIC, so the current object must
                            // be an IEtablissement.
                            return DadsuTxt.GetEtablissementOfNic(etablissement.Nic);
                        }
                    }
                    break;

                //Salarie
                case SourceDADSU_Cahier.Salarie:
                    {
                        ISalarie salarie = objetPaieEnCours as ISalarie;
                        if (null != salarie)
                        {
                            // Uses the three-step code, matricule and identity search of
                            // _findFSalarieFromISalarie.
                            FSalarie salarieFound = _findFSalarieFromISalarie(salarie);
                            return salarieFound;
                        }
                    }
                    break;

                //Salarie période activité
                case SourceDADSU_Cahier.SalariePeriodeActivite:
                    {
                        IDADSUSalariePeriodeActivite periode = objetPaieEnCours as IDADSUSalariePeriodeActivite;
                        if (null != periode)
                        {
                            return _getFichePeriodeActiviteImport(periode);
                        }
                    }
                    break;

                //Salarie période inactivité
                case SourceDADSU_Cahier.SalariePeriodeInactivite:
                    {
                        IDADSUSalariePeriodeInactivite periode = objetPaieEnCours as IDADSUSalariePeriodeInactivite;
                        if (null != periode)
                        {
                            ISalarie salarieIni = FindSalarie(periode);
                            if (null != salarieIni)
                            {
                                FSalarie salarieFound = _findFSalarieFromISalarie(salarieIni);

                                if (null != salarieFound)
                                {
                                    FSalariePeriodeInactivite periodeInactivite = null;
                                    foreach (FSalariePeriodeInactivite fActivite in salarieFound.PeriodesInactivite)
                                    {
                                        // The file's motif is converted with GetCodeInactivite
                                        // before the comparison, because the stored period holds
                                        // the converted code written by
                                        // _prepareGenerationSalariePeriodeInactivite.
                                        string codeInactivite = GetCodeInactivite(fActivite.Motif);
                                        if (
                                            (periode.Motif == codeInactivite) &&
                                            (periode.DateDebut == UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateDebut))) &&
                                            (periode.DateFin == UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateFin)))
                                        )
                                        {
                                            periodeInactivite = fActivite;
                                            break;
                                        }
                                    }

                                    return periodeInactivite;
                                }
                            }
                        }
                    }
                    break;

                // All three contract sources end at an FSalarieContratOrganismePeriode. Only the
                // source used for the contract search changes.
                case SourceDADSU_Cahier.ContratBase:
                case SourceDADSU_Cahier.ContratComplementaire:
                case SourceDADSU_Cahier.ContratComplementaireBase:
                    {
                        IDADSUSalarieContratOrganismePeriode dadsuSalarieContratOrganismePeriode = null;

                        //Si c'est ContratComplementaire, je ne prends pas l'objet courant qui est la période mais l'objet parent du contrat
                        if (source == SourceDADSU_Cahier.ContratComplementaire)
                        {
                            // For a complementary contract, the current object is a sub-period, so
                            // the contract is taken from the object DadsuPaie holds for
                            // ContratBase instead.
                            dadsuSalarieContratOrganismePeriode = DadsuPaie.CurrentObjetPaie(SourceDADSU_Cahier.ContratBase) as IDADSUSalarieContratOrganismePeriode;
                        }
                        else
                        {
                            dadsuSalarieContratOrganismePeriode = objetPaieEnCours as IDADSUSalarieContratOrganismePeriode;
                        }

                        if (null != dadsuSalarieContratOrganismePeriode)
                        {
                            ICaisseExterne caisse = null;

                            //Remontée vers la caisse externe
                            //Remonter vers IDADSUSalarieContratOrganisme puis ISalarieContratExterne
                            IDADSUSalarieContratOrganisme dadsuSalarieContratOrganisme = dadsuSalarieContratOrganismePeriode.DADSUSalarieContratOrganisme;
                            // Any missing link in the chain contract period → contract link →
                            // external contract → fund leaves the fund null, and the branch
                            // returns nothing.
                            ISalarieContratExterne salarieContratExterne = dadsuSalarieContratOrganisme != null ? dadsuSalarieContratOrganisme.SalarieContratExterne : null;
                            caisse = salarieContratExterne != null ? salarieContratExterne.CaisseExterne : null;

                            if (null != caisse)
                            {
                                //Rechercher le FSalariePeriodeActivite de composition
                                FSalariePeriodeActivite periodeActivite = _getFichePeriodeActiviteImport(dadsuSalarieContratOrganismePeriode.DADSUSalariePeriodeActivite);

                                if (null != periodeActivite)
                                {
                                    //Remonter jusqu'à retrouver la bonne SalarieContratOrganisme
                                    foreach (FSalarieContratOrganismePeriode fSalarieContratOrganismePeriode in periodeActivite.ContratsOrganismes)
                                    {
                                        // Compares the fund's destination and delegate codes and
                                        // the contract reference. These are the values
                                        // _prepareGenerationSalariePeriodeActiviteContrats read
                                        // from S45.G05.00.005, .006 and .001 when it created the
                                        // fund and contract.
                                        if (
                                            caisse.CodeDestinataire == fSalarieContratOrganismePeriode.CodeOrganisme &&
                                            caisse.CodeDelegataireGestion == fSalarieContratOrganismePeriode.DelegataireGestion &&
                                            salarieContratExterne.IDContrat == fSalarieContratOrganismePeriode.ReferenceContrat
                                        )
                                        {
                                            return fSalarieContratOrganismePeriode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                case SourceDADSU_Cahier.HonorairesEtablissement:
                    {
                        //Siret de l'établissement
                        if (this is DADSUPaieImportV01X)
                        {
                            IDADSUEtablissement dadsuEtablissement = objetPaieEnCours as IDADSUEtablissement;
                            IEtablissement etablissement = dadsuEtablissement.EtablissementDADSU != null ? dadsuEtablissement.EtablissementDADSU.Etablissement : null;
                            if (null != etablissement)
                            {
                                return _getFicheEtablissementVersantHonoraires(etablissement.Nic);
                            }

                            return null;
                        }
                        else
                        {
                            IDADSUEtablissement dadsuEtablissement = objetPaieEnCours as IDADSUEtablissement;
                            if (null != dadsuEtablissement)
                            {
                                return _getFicheHonoraire(dadsuEtablissement);
                            }

                            IBeneficiaireDADSU beneficiaire = objetPaieEnCours as IBeneficiaireDADSU;
                            if (null != beneficiaire)
                            {
                                return _getFicheHonoraire(beneficiaire);
                            }
                        }
                    }
                    break;

                case SourceDADSU_Cahier.HonorairesBase:
                    {
                        // A stored fee leads straight to its V08R10 sheet. A payee is searched
                        // only inside the paying establishment that DadsuPaie is currently
                        // processing.
                        IDADSUHonoraire dadsuHonoraire = objetPaieEnCours as IDADSUHonoraire;
                        if (null != dadsuHonoraire)
                        {
                            return _getFicheHonoraire(dadsuHonoraire);
                        }

                        IBeneficiaireDADSU beneficiaire = objetPaieEnCours as IBeneficiaireDADSU;
                        if (null != beneficiaire)
                        {
                            //Siret de l'établissement
                            IDADSUEtablissement dadsuEtablissement = DadsuPaie.DadsuEtablissementVersantHonorairesEnCours;
                            return _getFicheHonoraire(beneficiaire, dadsuEtablissement.EtablissementDADSU.Etablissement.Nic);
                        }
                    }
                    break;

                default: break;
            }

            // Reached for every unhandled source and every failed lookup, so callers must handle a
            // null sheet.
            return null;
        }
        #endregion

        /// <summary>
        /// _prepareGenerationSalarie
        /// </summary>
        /// <param name="fSalarie"></param>
        private void _prepareGenerationSalarie(FSalarie fSalarie)
        {
            // Declared outside the transaction so the activity and inactivity periods can be
            // imported after the commit, each in its own transaction.
            IDADSUSalarie dadsuSalarie = null;

            using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
            {
                string noSS = GetNoSSValide(fSalarie.NoSS);
                ISalarie salarie = null;

                // When the employee sheet has no code, the first non-empty matricule among the
                // activity periods is used instead, which matches the second search step in
                // _findFSalarieFromISalarie.
                string code = fSalarie.Code;
                //Si code = null essayer de retrouver le code salarie sur la période d'activité
                if (string.IsNullOrEmpty(code))
                {
                    foreach (FSalariePeriodeActivite periodeACtivite in fSalarie.PeriodesActivite)
                    {
                        string codeMatriculeSalarie = periodeACtivite.MatriculeSalarie;
                        if (!string.IsNullOrEmpty(codeMatriculeSalarie))
                        {
                            code = codeMatriculeSalarie;
                            break;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(code))
                {
                    // The code is the business key. If no employee has it, a new one is created
                    // further down with this same code.
                    salarie = MainManager.SalariesManager.GetSalarieBySK(code);
                }
                else
                {
                    // With no code at all, the employee is matched on name, first name and
                    // completed NIR while the highest numeric Code is tracked. For example, codes
                    // "3", "12" and "A7" give a maximum of 12, so a new employee gets "13".
                    int maxCodeSalarie = 0;
                    foreach (ISalarie sSearch in MainManager.SalariesManager.GetAllSalaries())
                    {
                        if (
                            (sSearch.Nom == fSalarie.Nom) &&
                            (sSearch.Prenom == fSalarie.Prenom) &&
                            (sSearch.NoSS == noSS)
                        )
                        {
                            salarie = sSearch;
                            break;
                        }

                        //Pour avoir le code max
                        int codeInt = 0;
                        if (int.TryParse(sSearch.Code, out codeInt))
                        {
                            if (codeInt > maxCodeSalarie)
                            {
                                maxCodeSalarie = codeInt;
                            }
                        }
                    }

                    if (salarie == null)
                    {
                        //il reste bien à incrémenter
                        code = (++maxCodeSalarie).ToString();
                    }
                }

                //Salarié absent : à créer
                if (null == salarie)
                {
                    salarie = MainManager.SalariesManager.CreateSalarie();
                    salarie.Code = code;
                }

                if (null != salarie)
                {
                    //Points génériques
                    //Civilité
                    SxxTable tableCivilite = DadsuPaie.GetTableCivilite();
                    if (null != tableCivilite)
                    {
                        // Spécifications : en cas de valeur différente de 01 ou 02 en DADS-U V02 ou V03 (valeur existante en V01),
                        // l’import était bloqué sur un défaut de conformité.
                        string civilite = fSalarie.Civilite;
                        if (DadsuStockee.Version >= VersionDADSU._2010 && civilite == "03")
                        {
                            civilite = "02";
                        }

                        // The file value is converted through the civility table into a payroll
                        // code and then parsed into CiviliteEnum. When the mapping gives nothing,
                        // the employee's current civility is kept.
                        string codeCivilite = tableCivilite.CodeToCodePaie(civilite);
                        if (!string.IsNullOrEmpty(codeCivilite))
                        {
                            salarie.Civilite = (CiviliteEnum)PaieUbiquisHelper.StringToEnum(typeof(CiviliteEnum), codeCivilite);
                        }
                    }

                    // The identity fields are overwritten on each import. The birth name is also
                    // taken from the sheet's Nom.
                    salarie.Nom = fSalarie.Nom;
                    salarie.Prenom = fSalarie.Prenom;
                    salarie.NomNaissance = fSalarie.Nom;
                    salarie.NomUsage = fSalarie.NomUsage;
                    salarie.PrenomUsage = fSalarie.PrenomUsage;
                    salarie.Surnom = fSalarie.Surnom;
                    salarie.NoSS = noSS;
                    salarie.DateNaissance = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fSalarie.DateNaissance));
                    salarie.CommuneNaissance = fSalarie.CommuneNaissance;
                    salarie.DepartementNaissance = fSalarie.DepartementNaissance;

                    // A country that cannot be resolved stores null.
                    salarie.IdPaysNaissance = _getIdPays(fSalarie.PaysNaissance);
                    salarie.IdPaysNationalite = _getIdPays(fSalarie.PaysNationalite);

                    ISalariePoste poste = salarie.SalariePoste;

                    // Every imported employee's position gets this fixed entry date, replacing
                    // whatever was stored before.
                    poste.DateEntree = new UbiDate(1901, 1, 1);

                    FSalariePeriodeActivite lastPeriode = null;
                    //Je prends la dernière période
                    if (fSalarie.PeriodesActivite.Count > 0)
                    {
                        // The last period in list order sets the conventional status and
                        // establishment. An employee with no activity period keeps its current
                        // values for both.
                        lastPeriode = fSalarie.PeriodesActivite[fSalarie.PeriodesActivite.Count - 1];
                    }

                    if (null != lastPeriode)
                    {
                        //Statut conventionnel
                        poste.IdStatutConventionnel = _getStatutConventionnelValide(lastPeriode.StatutConventionnel);

                        //Etablissement
                        if (!string.IsNullOrEmpty(lastPeriode.NicEtablissement))
                        {
                            UbiList<IEtablissementDADSU> etablissements = MainManager.DeclarationDADSUManager.GetAllEtablissementDADSUs();
                            foreach (IEtablissementDADSU etablissement in etablissements)
                            {
                                // Matches the establishment Code against the NIC. This works
                                // because _prepareGenerationEtablissement stores the NIC as Code,
                                // so establishments have to be imported first.
                                if (etablissement.Etablissement.Code == lastPeriode.NicEtablissement)
                                {
                                    poste.IdEtablissement = etablissement.Etablissement.InstanceId;
                                    break;
                                }
                            }
                        }
                    }

                    //Vérifier que le salarié est bien un salarié DADSU
                    ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
                    // Makes sure the employee has a DADSU extension and a link to the stored
                    // declaration, and marks that link as declared.
                    if (salarieDADSU == null)
                    {
                        salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                        salarieDADSU.IdSalarie = salarie.InstanceId;
                    }

                    if (null != salarieDADSU)
                    {
                        dadsuSalarie = DadsuStockee.GetFromDADSUSalaries(salarieDADSU.InstanceId);
                        if (dadsuSalarie == null)
                        {
                            //Créer le lien entre le salarié et la DADSU stockée
                            dadsuSalarie = DadsuStockee.AddSalariesDADSU(salarieDADSU);
                        }

                        dadsuSalarie.Declare = DeclareEnum.Oui;
                    }
                }

                xSc.Commit();
            }

            // The periods are imported only when a declaration link exists to attach them to.
            if (null != dadsuSalarie)
            {
                //PeriodesActivite
                foreach (FSalariePeriodeActivite fActivite in fSalarie.PeriodesActivite)
                {
                    _prepareGenerationSalariePeriodeActivite(dadsuSalarie, fActivite);
                }

                //PeriodesInactivite
                foreach (FSalariePeriodeInactivite fInactivite in fSalarie.PeriodesInactivite)
                {
                    _prepareGenerationSalariePeriodeInactivite(dadsuSalarie, fInactivite);
                }
            }
        }

        /// <summary>
        /// _prepareGenerationSalariePeriodeActivite
        /// </summary>
        /// <param name="dadsuSalarie">dadsuSalarie</param>
        /// <param name="fActivite">fActivite</param>
        private void _prepareGenerationSalariePeriodeActivite(IDADSUSalarie dadsuSalarie, FSalariePeriodeActivite fActivite)
        {
            // The stored period is looked up by both dates and both motifs, so importing again
            // reuses it instead of creating a second one.
            UbiDate debut = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateDebut));
            UbiDate fin = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fActivite.DateFin));

            //Gérer chacune des périodes d'Activité
            IDADSUSalariePeriodeActivite periode = dadsuSalarie.GetFromDADSUSalariePeriodesActivite(
                    debut, fin, fActivite.MotifDebut, fActivite.MotifFin);
            if (periode == null)
            {
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    periode = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();
                    periode.IdDADSUSalarie = dadsuSalarie.InstanceId;
                    periode.DateDebut = debut;
                    periode.DateFin = fin;
                    periode.MotifDebut = fActivite.MotifDebut;
                    periode.MotifFin = fActivite.MotifFin;

                    xSc.Commit();
                }
            }

            RubriqueGroupe groupeS45 = fActivite.Groupe;

            // The contracts are processed for every S45.G01.00 group under the activity sheet,
            // whether the period was just created or already existed.
            List<RubriqueGroupe> groupesS45G01 = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                    groupeS45,
                    "S45.G01.00",
                    DadsuTxt.MessageInitial
                );

            foreach (RubriqueGroupe groupeActivite in groupesS45G01)
            {
                _prepareGenerationSalariePeriodeActiviteContrats(periode, groupeActivite);
            }
        }

        /// <summary>
        /// _prepareGenerationSalariePeriodeActiviteContrats
        /// </summary>
        /// <param name="activite">IDADSUSalariePeriodeActivite</param>
        /// <param name="groupeS45">RubriqueGroupe</param>
        private void _prepareGenerationSalariePeriodeActiviteContrats(IDADSUSalariePeriodeActivite activite, RubriqueGroupe groupeS45)
        {
            // Each S45.G05.00 group gives one contract. Its organism code, delegate code and
            // contract reference come from .005, .006 and .001.
            List<RubriqueGroupe> groupesCotisationsContribution = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                                   groupeS45,
                                   "S45.G05.00",
                                   DadsuTxt.MessageInitial
                               );
            foreach (RubriqueGroupe groupeCotisationContribution in groupesCotisationsContribution)
            {
                string codeOrganismeCollecteur = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                                groupeCotisationContribution,
                                "S45.G05.00.005",
                                DadsuTxt.MessageInitial,
                                groupeCotisationContribution);

                string codeDelegataireGestion = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                        groupeCotisationContribution,
                        "S45.G05.00.006",
                        DadsuTxt.MessageInitial,
                        groupeCotisationContribution);

                string referenceContrat = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                        groupeCotisationContribution,
                        "S45.G05.00.001",
                        DadsuTxt.MessageInitial,
                        groupeCotisationContribution);
                // A five-character organism code is treated as a provident fund and any other
                // length as a mutual. For example "12345" gives Prevoyance and "1234" gives
                // Mutuelle.
                TypeOrganismeEnum typeOrganisme = codeOrganismeCollecteur.Length == 5 ? TypeOrganismeEnum.Prevoyance : TypeOrganismeEnum.Mutuelle;

                // Searches for a fund by type, destination code and delegate code while tracking
                // the highest numeric Code. A new fund gets the maximum plus one, as for payees
                // and employees.
                int maxCodeCaisse = 0;
                ICaisseExterne caisse = null;
                foreach (ICaisseExterne caisseSearch in MainManager.LienPaieExterneManager.GetAllCaisseExternes())
                {
                    if (caisseSearch.TypeOrganisme == typeOrganisme &&
                         caisseSearch.CodeDestinataire == codeOrganismeCollecteur &&
                         caisseSearch.CodeDelegataireGestion == codeDelegataireGestion)
                    {
                        caisse = caisseSearch;
                        break;
                    }

                    //Pour avoir le code max
                    int codeInt = 0;
                    if (int.TryParse(caisseSearch.Code, out codeInt))
                    {
                        if (codeInt > maxCodeCaisse)
                        {
                            maxCodeCaisse = codeInt;
                        }
                    }
                }

                // One transaction covers the fund, the contract, the contract link, the contract
                // period and the events for this group.
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    //Caisse absente : à créer
                    if (null == caisse)
                    {
                        caisse = MainManager.LienPaieExterneManager.CreateCaisseExterne();
                        caisse.Code = (++maxCodeCaisse).ToString();
                        caisse.TypeOrganisme = typeOrganisme;
                        caisse.CodeDestinataire = codeOrganismeCollecteur;
                        caisse.CodeDelegataireGestion = codeDelegataireGestion;
                    }

                    //ISalarieContratExterne
                    ISalarie salarie = activite.DADSUSalarie.SalarieDADSU.Salarie;
                    // The external contract is keyed by fund and contract reference, so the same
                    // reference held with two different funds gives two contracts.
                    ISalarieContratExterne salarieContratExterne = salarie.GetFromSalarieContratExternes(caisse.InstanceId, referenceContrat);
                    if (null == salarieContratExterne)
                    {
                        salarieContratExterne = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
                        salarieContratExterne.IdSalarie = activite.DADSUSalarie.SalarieDADSU.IdSalarie;
                        salarieContratExterne.IdCaisseExterne = caisse.InstanceId;
                        salarieContratExterne.IDContrat = referenceContrat;
                    }

                    //ISalarieContratOrganisme
                    IDADSUSalarieContratOrganisme dadsuSalarieContratOrganisme = null;
                    IDADSUSalarie dadsuSalarie = activite.DADSUSalarie;
                    // The employee's link to the contract is found by the external contract id. A
                    // new link is marked with the Auto declaration state.
                    foreach (IDADSUSalarieContratOrganisme dadsuSalarieContratOrganismecourant in dadsuSalarie.DADSUSalarieContratsOrganismes)
                    {
                        if (dadsuSalarieContratOrganismecourant.IdSalarieContratExterne == salarieContratExterne.InstanceId)
                        {
                            dadsuSalarieContratOrganisme = dadsuSalarieContratOrganismecourant;
                            break;
                        }
                    }

                    if (null == dadsuSalarieContratOrganisme)
                    {
                        dadsuSalarieContratOrganisme = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
                        dadsuSalarieContratOrganisme.IdSalarieContratExterne = salarieContratExterne.InstanceId;
                        dadsuSalarieContratOrganisme.IdDADSUSalarie = activite.IdDADSUSalarie;
                        dadsuSalarieContratOrganisme.Declare = DeclareEnum.Auto;
                    }

                    // Widens the link's dates so they cover this activity period, keeping the
                    // earliest start and the latest end. For example, a link from 1 March to 30
                    // June and an activity from 1 January to 31 March give 1 January to 30 June.
                    if (dadsuSalarieContratOrganisme.DateDebut == null || dadsuSalarieContratOrganisme.DateDebut > activite.DateDebut)
                    {
                        //S45.G05.00.002 
                        dadsuSalarieContratOrganisme.DateDebut = activite.DateDebut;
                    }
                    if (dadsuSalarieContratOrganisme.DateFin == null || dadsuSalarieContratOrganisme.DateFin < activite.DateFin)
                    {
                        //S45.G05.00.003
                        dadsuSalarieContratOrganisme.DateFin = activite.DateFin;
                    }

                    //ISalarieContratOrganismePeriode
                    IDADSUSalarieContratOrganismePeriode dadsuSalarieContratOrganismePeriode = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
                    dadsuSalarieContratOrganismePeriode.IdDADSUSalariePeriodeActivite = activite.InstanceId;
                    dadsuSalarieContratOrganismePeriode.IdDADSUSalarieContratOrganisme = dadsuSalarieContratOrganisme.InstanceId;


                    //S45.G05.00.010 contrat : Evénements
                    List<RubriqueGroupe> groupesEvenementContrat = DadsuPaie.FindGroupesDescendants_ImportV08R10(
                        groupeCotisationContribution,
                        "S45.G05.05",
                        DadsuTxt.MessageInitial);

                    //Insertion des Evenements de Salariés contrat
                    foreach (RubriqueGroupe groupeEvenementContrat in groupesEvenementContrat)
                    {
                        // Each S45.G05.05 event gives a code (.001) and a date (.002). An event is
                        // created only when the contract has none with the same date and code, and
                        // it gets the type Aucun.
                        string codeEvenement = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                            groupeEvenementContrat,
                            "S45.G05.05.001",
                            DadsuTxt.MessageInitial,
                            groupeEvenementContrat);

                        string dateStr = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                           groupeEvenementContrat,
                           "S45.G05.05.002",
                           DadsuTxt.MessageInitial,
                           groupeEvenementContrat);

                        UbiDate date = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(dateStr));

                        IContratExterneEvenement contratExterneEvenement = MainManager.LienPaieExterneManager.GetContratExterneEvenementBySK(salarieContratExterne.InstanceId, date, codeEvenement);
                        if (contratExterneEvenement == null)
                        {
                            contratExterneEvenement = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
                            contratExterneEvenement.IdContratExterne = salarieContratExterne.InstanceId;
                            contratExterneEvenement.Date = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(dateStr));
                            contratExterneEvenement.Code = codeEvenement;
                            contratExterneEvenement.Type = TypeMotifContratExterneEvenement.Aucun;
                        }
                    }
                    xSc.Commit();
                }
            }
        }

        /// <summary>
        /// _prepareGenerationSalariePeriodeInactivite
        /// </summary>
        /// <param name="dadsuSalarie">dadsuSalarie</param>
        /// <param name="fInactivite">fInactivite</param>
        private void _prepareGenerationSalariePeriodeInactivite(IDADSUSalarie dadsuSalarie, FSalariePeriodeInactivite fInactivite)
        {
            // The file motif goes through GetCodeInactivite both for the lookup and for the stored
            // value. The base version returns an empty string, so version-specific classes supply
            // the real conversion.
            UbiDate debut = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fInactivite.DateDebut));
            UbiDate fin = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fInactivite.DateFin));

            //Gérer chacune des périodes d'Inactivite
            IDADSUSalariePeriodeInactivite periode = dadsuSalarie.GetFromDADSUSalariePeriodesInactivite(
                    fin, debut, GetCodeInactivite(fInactivite.Motif));
            if (periode == null)
            {
                using (UbiTransactionScope xSc = new UbiTransactionScope(MainManager))
                {
                    periode = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();
                    periode.IdDADSUSalarie = dadsuSalarie.InstanceId;
                    periode.DateDebut = debut;
                    periode.DateFin = fin;
                    //conversion du code en table 1072
                    periode.Motif = GetCodeInactivite(fInactivite.Motif);

                    xSc.Commit();
                }
            }
        }

        /// <summary>
        /// Retourne une liste de groupe ordonnée à remplir à l' "idx" n°1
        /// </summary>
        /// <param name="noeud">groupe à analyser</param>
        /// <param name="parent">Parent du Noeud</param>
        /// <param name="objetPaieEnCours">Objet en cours de transaction</param>
        /// <returns>Liste des groupes</returns>
        internal List<RubriqueGroupe> RemplitListeGroupesMultiples(SxxGroupe noeud, RubriqueGroupePaie parent, IPaieTransactable objetPaieEnCours)
        {
            FAncetre fAncetre = GetFicheImport(noeud.Source, objetPaieEnCours);
            if ((null != fAncetre) && (null != fAncetre.Groupe))
            {
                // Returns the groups numbered like the node under the source sheet's group, or an
                // empty list when no sheet or group is found.
                return DadsuPaie.FindGroupesDescendants_ImportV08R10(fAncetre.Groupe, noeud.Numero, DadsuTxt.MessageInitial);
            }

            return new List<RubriqueGroupe>();
        }

        /// <summary>
        /// GetValeurImportee
        /// </summary>
        /// <param name="versionOrigine">VersionDADSU_Cahier</param>
        /// <param name="rubriqueDestination">RubriqueDonneePaie</param>
        /// <param name="groupeAImporter">RubriqueGroupe</param>
        /// <returns>string</returns>
        internal virtual string GetValeurImportee(VersionDADSU_Cahier versionOrigine, RubriqueDonneePaie rubriqueDestination, RubriqueGroupe groupeAImporter)
        {
            //Non implémenté
            return String.Empty;
        }

        /// <summary>
        /// Récupère la valeur importée et compatible
        /// </summary>
        /// <param name="rubriqueDestination">RubriqueDonneePaie</param>
        /// <param name="groupeOrigine">Groupe associé à analyser</param>
        /// <param name="valeurImportee">TRUE si une valeur a été importée de la DADSU initiale</param>
        /// <returns>Valeur de la ligne</returns>
        internal virtual string GetValeur(
            RubriqueDonneePaie rubriqueDestination,
            RubriqueGroupe groupeOrigine,
            ref bool valeurImportee
        )
        {
            FAncetre ficheOrigine;
            // A group given by the caller takes priority. Only when it is null is the origin group
            // resolved from the rubric's source and current object.
            RubriqueGroupe groupeAImporter = groupeOrigine;
            if (null == groupeAImporter)
            {
                groupeAImporter = GetGroupeOrigine(rubriqueDestination, out ficheOrigine);
            }

            // Set to true before the branch. The default-value path receives it by ref and can
            // reset it, while the base GetValeurDefautNouvelleRubrique leaves it true and returns
            // null.
            valeurImportee = true;
            if (null != groupeAImporter)
            {
                return GetValeurImportee(VersionOrigine, rubriqueDestination, groupeAImporter);
            }
            else
            {
                return GetValeurDefautNouvelleRubrique(VersionOrigine, rubriqueDestination, ref valeurImportee);
            }
        }

        /// <summary>
        /// Récupère la valeur par défaut d'une nouvelle rubrique en fonction de la version d'origine
        /// </summary>
        /// <param name="versionOrigine"></param>
        /// <param name="rubriqueDestination"></param>
        /// <param name="valeurImportee"></param>
        /// <returns></returns>
        internal virtual string GetValeurDefautNouvelleRubrique(VersionDADSU_Cahier versionOrigine, RubriqueDonneePaie rubriqueDestination, ref bool valeurImportee)
        {
            // Base version: no default value for any new rubric, and valeurImportee is left as the
            // caller set it.
            return null;
        }

        /// <summary>
        /// Tranformer un n° d'inactivité pour l'importer à partir d'un cahier
        /// d'une version donnée en n° d'inactivité de la version en cours
        /// </summary>
        /// <param name="motif">Motif du cahier d'origine</param>
        /// <returns>Motif de la version courante</returns>
        internal virtual string GetCodeInactivite(string motif)
        {
            // Base version returns an empty string for every motif, so the stored inactivity
            // periods all carry an empty motif unless a derived class converts it.
            return String.Empty;
        }

        /// <summary>
        /// Retourne le numéro de la rubrique à importer
        /// </summary>
        /// <param name="numeroRubrique">le numero actuel</param>
        /// <returns>le numéro à importer</returns>
        internal virtual string GetNumeroRubrique(string numeroRubrique)
        {
            // Base version keeps rubric numbers unchanged between versions.
            return numeroRubrique;
        }

        /// <summary>
        /// Retourne le numéro du groupe à importer
        /// </summary>
        /// <param name="numeroGroupe">le numero actuel</param>
        /// <param name="numeroRubriqueCle">le numero de la rubrique clé</param>
        /// <returns>le numéro à importer</returns>
        internal virtual string GetNumeroGroupe(string numeroGroupe, string numeroRubriqueCle)
        {
            // Returns the first ten characters of the key rubric number. For example
            // "S45.G05.00.001" gives "S45.G05.00". A key that is empty or shorter than ten
            // characters gives null.
            if (
                (!string.IsNullOrEmpty(numeroRubriqueCle)) &&
                (numeroRubriqueCle.Length >= 10)
                )
            {
                return numeroRubriqueCle.Substring(0, 10);
            }

            return null;
        }

        /// <summary>
        /// PreparationGenerationDADSU
        /// (à compléter pour des imports de cahier spécifiques)
        /// </summary>
        internal virtual void PreparationGenerationDADSU()
        {

        }

        /// <summary>
        /// Traitement à faire après la procédure de génération DADSU
        /// </summary>
        internal virtual void ApresPreparationGenerationDADSU()
        {
            //Supprime le cache pour que les rubriques nouvellement créées soient chargées - Cf. DADSURubriquesCachedManager.GetDetailsField
            DADSURubriquesCachedManager.InvalideCache(ref _dadsuStockee, true);
        }

        /// <summary>
        /// PrepareGenerationDADSU
        /// </summary>
        internal void PrepareGenerationDADSU()
        {
            //Méthodes utilisées pour le traitement de la DADSU stockée
            PreparationGenerationDADSU();
            // The cache is invalidated after the hook has run, so rubrics created during
            // preparation are read again by later lookups instead of coming from stale cached
            // details.
            ApresPreparationGenerationDADSU();
        }
    }
}
