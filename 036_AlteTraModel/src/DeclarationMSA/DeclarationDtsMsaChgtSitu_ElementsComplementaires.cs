/*
 * Models one PE24 record, the additional contract elements for an employee. Each value is held in
 * a public `Champs…` field object that keeps both a current value and an initial value. The
 * matching pairs of properties only read and write those two slots. The constructor hands the
 * coded fields their lookup tables from the declaration's protocol tables. `InitFromObject` loads
 * every pair from an `ILigneMSASituationEltsComplementaires` line, and `CopyToObject` writes them
 * back; the initial values are written back only on request. `GetListeChampsFluxDTSMSA` lays the
 * same fields out, with header and filler fields, in the order of one fixed-width output record
 * ending in CRLF.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;


namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// PE24 - Eléments complémentaires de contrat
    /// </summary>
    [Serializable]
    public class DeclarationDtsMsaChgtSitu_ElementsComplementaires : DeclarationDtsMsaChangementSituation
    {
        #region Declarations & accesseurs
        /// <summary>
        /// The label joins a fixed text with the effective date, formatted by
        /// `MSAPaieHelper.GetNullableDateTimeAsString`, so it changes whenever `DateEffet` is set.
        /// </summary>
        public override string Libelle
        {
            get { return "Eléments complémentaires de contrat : Effet au " + MSAPaieHelper.GetNullableDateTimeAsString(this.DateEffet); }
        }

        /// <summary>
        /// This is the same literal that `GetListeChampsFluxDTSMSA` writes as the article code of
        /// the output record, so the two must be changed together.
        /// </summary>
        public override string CodeArticle
        {
            get { return "PE24"; }
        }
        
        /// <summary>
        /// Date d'effet
        /// </summary>
        public DateTime? DateEffet
        {
            // The property has no storage of its own. Reading and writing go straight to
            // `ChampsDateEffet.Valeur`, so setting the property and setting the field object are
            // the same change.
            get { return this.ChampsDateEffet.Valeur; }
            set { this.ChampsDateEffet.Valeur = value; }
        }

        /// <summary>
        /// Date d'effet initiale
        /// </summary>
        public DateTime? DateEffetInitiale
        {
            // This is the second slot of the same field object. It holds the value loaded by
            // `InitFromObject`, separate from the current value edited through `DateEffet`.
            get { return this.ChampsDateEffet.ValeurInitiale; }
            set { this.ChampsDateEffet.ValeurInitiale = value; }
        }

        /// <summary>
        /// PŒRsonnel Technique : ð : Personnel technique d'encadrement ou de service, affilié au régime de protection sociale des cadres (AGIRC-ARRCO), rattaché à un établissement ou unité de gestion à compétence nationale
        /// </summary>
        public string PersonnelTechnique
        {
            get { return this.ChampsPersonnelTechnique.Valeur; }
            set { this.ChampsPersonnelTechnique.Valeur = value; }
        }

        /// <summary>
        /// PŒRsonnel Technique initial
        /// </summary>
        public string PersonnelTechniqueInitial
        {
            get { return this.ChampsPersonnelTechnique.ValeurInitiale; }
            set { this.ChampsPersonnelTechnique.ValeurInitiale = value; }
        }

        /// <summary>
        /// Top Cadre : Null
        /// </summary>
        public string TopCadre
        {
            get { return this.ChampsTopCadre.Valeur; }
            set { this.ChampsTopCadre.Valeur = value; }
        }

        /// <summary>
        /// Top Cadre initial
        /// </summary>
        public string TopCadreInitial
        {
            get { return this.ChampsTopCadre.ValeurInitiale; }
            set { this.ChampsTopCadre.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code de poly-employeur à effet du 01/01/2015 : 1 : mi-temps ou plein temps d'un polyemployeur; 3 : multi-affilié
        /// </summary>
        public int? CodePolyEmployeur
        {
            // This is an `int?`, so null means no code. The constructor attaches the
            // `PE24_CodePolyEmployeur` table to the backing field.
            get { return this.ChampsCodePolyEmployeur.Valeur; }
            set { this.ChampsCodePolyEmployeur.Valeur = value; }
        }

        /// <summary>
        /// Code de poly-employeur à effet du 01/01/2015 initial
        /// </summary>
        public int? CodePolyEmployeurInitial
        {
            get { return this.ChampsCodePolyEmployeur.ValeurInitiale; }
            set { this.ChampsCodePolyEmployeur.ValeurInitiale = value; }
        }

        /// <summary>
        /// Le salarié est-il ï personnel technique CUMA" ("O" ou"N")
        /// </summary>
        public string PersonnelTechniqueCUMA
        {
            get { return this.ChampsPersonnelTechniqueCUMA.Valeur; }
            set { this.ChampsPersonnelTechniqueCUMA.Valeur = value; }
        }

        /// <summary>
        /// Le salarié est-il ï personnel technique CUMA" initial
        /// </summary>
        public string PersonnelTechniqueCUMAInitial
        {
            get { return this.ChampsPersonnelTechniqueCUMA.ValeurInitiale; }
            set { this.ChampsPersonnelTechniqueCUMA.ValeurInitiale = value; }
        }

        /// <summary>
        /// Domiciliation fiscale du salarié hors de France - ("O" ou"N")
        /// </summary>
        public string DomicilieFiscalementHorsFrance
        {
            get { return this.ChampsDomicilieFiscalementHorsFrance.Valeur; }
            set { this.ChampsDomicilieFiscalementHorsFrance.Valeur = value; }
        }

        /// <summary>
        /// Domiciliation fiscale du salarié hors de France - initial
        /// </summary>
        public string DomicilieFiscalementHorsFranceInitial
        {
            get { return this.ChampsDomicilieFiscalementHorsFrance.ValeurInitiale; }
            set { this.ChampsDomicilieFiscalementHorsFrance.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code de classe d'élèves ETAP à effet du 01/01/2015
        /// </summary>
        public int? CodeClasseElevesETAP
        {
            // The backing field gets the `PE24_CodeClasseEETAP` table in the constructor. On the
            // line object this value is named `CodeClasseEtabAgricolePrive`.
            get { return this.ChampsCodeClasseElevesETAP.Valeur; }
            set { this.ChampsCodeClasseElevesETAP.Valeur = value; }
        }

        /// <summary>
        /// Code de classe d'élèves ETAP à effet du 01/01/2015 initial
        /// </summary>
        public int? CodeClasseElevesETAPInitial
        {
            get { return this.ChampsCodeClasseElevesETAP.ValeurInitiale; }
            set { this.ChampsCodeClasseElevesETAP.ValeurInitiale = value; }
        }

        /// <summary>
        /// Numéro d'UG de rattachement
        /// </summary>
        public string NumeroUGRattachement
        {
            get { return this.ChampsNumeroUGRattachement.Valeur; }
            set { this.ChampsNumeroUGRattachement.Valeur = value; }
        }

        /// <summary>
        /// Numéro d'UG de rattachement initial
        /// </summary>
        public string NumeroUGRattachementInitial
        {
            get { return this.ChampsNumeroUGRattachement.ValeurInitiale; }
            set { this.ChampsNumeroUGRattachement.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code de qualité du salarié rattaché à l’UG partenaire (SNL)
        /// </summary>
        public int? CodeQualite
        {
            // The backing field is three wide in the record and is bound to the `PE24_CodeQualite`
            // table in the constructor.
            get { return this.ChampsCodeQualite.Valeur; }
            set { this.ChampsCodeQualite.Valeur = value; }
        }

        /// <summary>
        /// Code de qualité du salarié rattaché à l’UG partenaire (SNL) initiale
        /// </summary>
        public int? CodeQualiteInitial
        {
            get { return this.ChampsCodeQualite.ValeurInitiale; }
            set { this.ChampsCodeQualite.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code AGRICA/ Retraite AGIRC - ARRCO
        /// </summary>
        public int? CodeAGRICARetraiteAGIRC
        {
            // The backing field is two wide in the record and is bound to the
            // `PE24_CodeAGRICARetraiteAGIRC` table.
            get { return this.ChampsCodeAGRICARetraiteAGIRC.Valeur; }
            set { this.ChampsCodeAGRICARetraiteAGIRC.Valeur = value; }
        }

        /// <summary>
        /// Code AGRICA/ Retraite AGIRC - ARRCO initial
        /// </summary>
        public int? CodeAGRICARetraiteAGIRCInitial
        {
            get { return this.ChampsCodeAGRICARetraiteAGIRC.ValeurInitiale; }
            set { this.ChampsCodeAGRICARetraiteAGIRC.ValeurInitiale = value; }
        }

        /// <summary>
        /// Salarié bénéficiaire de la loi Aubry 1 (32/35h) - ("O" ou"N")
        /// </summary>
        public string BeneficieLoiAubry1
        {
            get { return this.ChampsBeneficieLoiAubry1.Valeur; }
            set { this.ChampsBeneficieLoiAubry1.Valeur = value; }
        }

        /// <summary>
        /// Salarié bénéficiaire de la loi Aubry 1 (32/35h) initial
        /// </summary>
        public string BeneficieLoiAubry1Initial
        {
            get { return this.ChampsBeneficieLoiAubry1.ValeurInitiale; }
            set { this.ChampsBeneficieLoiAubry1.ValeurInitiale = value; }
        }

        /// <summary>
        /// Salarié bénéficiaire de la loi Aubry 2 (art. 17-1) - ("O" ou"N")
        /// </summary>
        public string BeneficieLoiAubry2
        {
            get { return this.ChampsBeneficieLoiAubry2.Valeur; }
            set { this.ChampsBeneficieLoiAubry2.Valeur = value; }
        }

        /// <summary>
        /// Salarié bénéficiaire de la loi Aubry 2 (art. 17-1) initial
        /// </summary>
        public string BeneficieLoiAubry2Initial
        {
            get { return this.ChampsBeneficieLoiAubry2.ValeurInitiale; }
            set { this.ChampsBeneficieLoiAubry2.ValeurInitiale = value; }
        }

        /// <summary>
        /// Emploi Occupé : Null
        /// </summary>
        public string EmploiOccupe
        {
            get { return this.ChampsEmploiOccupe.Valeur; }
            set { this.ChampsEmploiOccupe.Valeur = value; }
        }

        /// <summary>
        /// Emploi Occupé initial
        /// </summary>
        public string EmploiOccupeInitial
        {
            get { return this.ChampsEmploiOccupe.ValeurInitiale; }
            set { this.ChampsEmploiOccupe.ValeurInitiale = value; }
        }

        /// <summary>
        /// Retraite en activité : ("O" ou"N") : en cas de retraite partielle active uniquement. Sinon mettre N
        /// </summary>
        public string RetraiteEnActivite
        {
            get { return this.ChampsRetraiteEnActivite.Valeur; }
            set { this.ChampsRetraiteEnActivite.Valeur = value; }
        }

        /// <summary>
        /// Retraite en activité initial
        /// </summary>
        public string RetraiteEnActiviteInitial
        {
            get { return this.ChampsRetraiteEnActivite.ValeurInitiale; }
            set { this.ChampsRetraiteEnActivite.ValeurInitiale = value; }
        }

        /// <summary>
        /// Convention collective de travail
        /// </summary>
        public string ConventionCollectiveDeTravail
        {
            get { return this.ChampsConventionCollectiveDeTravail.Valeur; }
            set { this.ChampsConventionCollectiveDeTravail.Valeur = value; }
        }

        /// <summary>
        /// Convention collective de travail initiale
        /// </summary>
        public string ConventionCollectiveDeTravailInitiale
        {
            get { return this.ChampsConventionCollectiveDeTravail.ValeurInitiale; }
            set { this.ChampsConventionCollectiveDeTravail.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code de section Prud'homale pour le rattachement des salariés en plusieurs sections
        /// </summary>
        public string CodeSectionPrudhomale
        {
            // Although it is a string, this code is still bound to a lookup table
            // (`PE24_CodeSectionPrudhomale`) in the constructor.
            get { return this.ChampsCodeSectionPrudhomale.Valeur; }
            set { this.ChampsCodeSectionPrudhomale.Valeur = value; }
        }

        /// <summary>
        /// Code de section Prud'homale pour le rattachement des salariés en plusieurs sections initiale
        /// </summary>
        public string CodeSectionPrudhomaleInitial
        {
            get { return this.ChampsCodeSectionPrudhomale.ValeurInitiale; }
            set { this.ChampsCodeSectionPrudhomale.ValeurInitiale = value; }
        }

        /// <summary>
        /// Code de collège Prud'homal pour le rattachement des salariés en plusieurs collèges
        /// </summary>
        public string CodeCollegePrudhomale
        {
            // The line interface names this value `CodeCollegePrudhomal`, without the final e, and
            // its table key is `PE24_CodeCollegePrudhomal`.
            get { return this.ChampsCodeCollegePrudhomale.Valeur; }
            set { this.ChampsCodeCollegePrudhomale.Valeur = value; }
        }

        /// <summary>
        /// Code de collège Prud'homal pour le rattachement des salariés en plusieurs collèges initial
        /// </summary>
        public string CodeCollegePrudhomaleInitial
        {
            get { return this.ChampsCodeCollegePrudhomale.ValeurInitiale; }
            set { this.ChampsCodeCollegePrudhomale.ValeurInitiale = value; }
        }

        /// <summary>
        /// The number given to each constructor is the field's width in the record, the same
        /// argument the filler fields take in `GetListeChampsFluxDTSMSA`. The 17 fields below total
        /// 78 characters: 8 for the date, plus 1+1+1+1+1+1+2+3+2+1+1+25+1+25+2+2. Being field
        /// initializers, they exist before the base constructor runs.
        /// </summary>
        public ChampsMSADate ChampsDateEffet = new ChampsMSADate(8);
        public ChampsMSAString ChampsPersonnelTechnique = new ChampsMSAString(1);
        public ChampsMSAString ChampsTopCadre = new ChampsMSAString(1);
        public ChampsMSAInt ChampsCodePolyEmployeur = new ChampsMSAInt(1);
        public ChampsMSAString ChampsPersonnelTechniqueCUMA = new ChampsMSAString(1);
        public ChampsMSAString ChampsDomicilieFiscalementHorsFrance = new ChampsMSAString(1);
        public ChampsMSAInt ChampsCodeClasseElevesETAP = new ChampsMSAInt(1);
        public ChampsMSAString ChampsNumeroUGRattachement = new ChampsMSAString(2);
        public ChampsMSAInt ChampsCodeQualite = new ChampsMSAInt(3);
        public ChampsMSAInt ChampsCodeAGRICARetraiteAGIRC = new ChampsMSAInt(2);
        public ChampsMSAString ChampsBeneficieLoiAubry1 = new ChampsMSAString(1);
        public ChampsMSAString ChampsBeneficieLoiAubry2 = new ChampsMSAString(1);
        /// <summary>
        /// The job field is 25 wide, one of the two widest in the record;
        /// `ConventionCollectiveDeTravail` below is the other.
        /// </summary>
        public ChampsMSAString ChampsEmploiOccupe = new ChampsMSAString(25);
        public ChampsMSAString ChampsRetraiteEnActivite = new ChampsMSAString(1);
        public ChampsMSAString ChampsConventionCollectiveDeTravail = new ChampsMSAString(25);
        public ChampsMSAString ChampsCodeSectionPrudhomale = new ChampsMSAString(2);
        public ChampsMSAString ChampsCodeCollegePrudhomale = new ChampsMSAString(2);
        #endregion

        #region Constructeur

        /// <summary>
        /// C# runs the field initializers above before the `base(...)` call, so the field objects
        /// exist during the base constructor. Their lookup tables are only attached afterwards.
        /// </summary>
        public DeclarationDtsMsaChgtSitu_ElementsComplementaires(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            :base(declaration, ligneDeclaration, msaSalarie)
        { 
            // Six coded fields get their lookup table here, fetched by name from the declaration's
            // `TablesProtocoleMSA`. `Declaration` comes from the base class, so the base
            // constructor must already have set it.
            this.ChampsCodePolyEmployeur.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodePolyEmployeur");
            this.ChampsCodeClasseElevesETAP.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodeClasseEETAP");
            this.ChampsCodeAGRICARetraiteAGIRC.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodeAGRICARetraiteAGIRC");
            this.ChampsCodeSectionPrudhomale.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodeSectionPrudhomale");
            this.ChampsCodeCollegePrudhomale.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodeCollegePrudhomal");
            // This is the last of the six table assignments. Any field not listed here (the date,
            // the O/N flags, `EmploiOccupe`, `ConventionCollectiveDeTravail`,
            // `NumeroUGRattachement`, `TopCadre`, `PersonnelTechnique`) keeps no table.
            this.ChampsCodeQualite.Table = Declaration.TablesProtocoleMSA.GetTable("PE24_CodeQualite");}
        #endregion

        #region Methodes
        
        /// <summary>
        /// Instanciation d'un objet AncetreMSA
        /// </summary>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
        {
            // This is the factory for the stored line. It asks the manager's
            // `DeclarationMSAManager` for a new situation-elements-complementaires line, the type
            // that `CreateObject`, `InitFromObject` and `CopyToObject` cast to.
            ILigneMSAAncetre ligneDeclaration = mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsComplementaires();
            return ligneDeclaration;
        }

        /// <summary>
        /// Instanciation et attribution de son parent
        /// (Ajoute également l'élément à la liste du parent)
        /// </summary>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public override ILigneMSAAncetre CreateObject(IPaieMainManager mainManager)
        {
            // The base class builds the line, then `IdMSAEntite` is copied onto it. The `as` cast
            // yields null if the line is not an `ILigneMSASituationEltsComplementaires`, and the
            // assignment would then throw `NullReferenceException`.
            ILigneMSAAncetre ligneDeclaration = base.CreateObject(mainManager);

            (ligneDeclaration as ILigneMSASituationEltsComplementaires).IdMSAEntite = this.IdMSAEntite;
            return ligneDeclaration;
        }

        /// <summary>
        /// Attribue les valeurs initiales aux propriétés de l'objet AncetreMSA
        /// </summary>
        /// <param name="ligneDeclaration"></param>
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            // The base fields are loaded first, then this record's 17 fields. If the cast below
            // yields null, the first `InitValeurs` line throws before any PE24 field is set.
            base.InitFromObject(ligneDeclaration);
            ILigneMSASituationEltsComplementaires ligneRemuneration = ligneDeclaration as ILigneMSASituationEltsComplementaires;

            // Each `InitValeurs` call fills both slots of one field object with the line's current
            // value and its initial value, in that argument order.
            this.ChampsDateEffet.InitValeurs(ligneRemuneration.DateEffet, ligneRemuneration.DateEffetInitiale);
            this.ChampsPersonnelTechnique.InitValeurs(ligneRemuneration.PersonnelTechnique, ligneRemuneration.PersonnelTechniqueInitial);
            this.ChampsTopCadre.InitValeurs(ligneRemuneration.TopCadre, ligneRemuneration.TopCadreInitial);
            this.ChampsCodePolyEmployeur.InitValeurs(ligneRemuneration.CodePolyEmployeur, ligneRemuneration.CodePolyEmployeurInitial);
            // Several names differ between this class and the line interface.
            // `PersonnelTechniqueCUMA` maps to `PersonnelTechCUMA`,
            // `DomicilieFiscalementHorsFrance` to `DomicilieFiscalementHorsFR`,
            // `CodeClasseElevesETAP` to `CodeClasseEtabAgricolePrive`, and
            // `ConventionCollectiveDeTravail` to `ConventionCollective`.
            this.ChampsPersonnelTechniqueCUMA.InitValeurs(ligneRemuneration.PersonnelTechCUMA, ligneRemuneration.PersonnelTechCUMAInitial);
            this.ChampsDomicilieFiscalementHorsFrance.InitValeurs(ligneRemuneration.DomicilieFiscalementHorsFR, ligneRemuneration.DomicilieFiscalementHorsFRInitial);
            this.ChampsCodeClasseElevesETAP.InitValeurs(ligneRemuneration.CodeClasseEtabAgricolePrive, ligneRemuneration.CodeClasseEtabAgricolePriveInitial);
            this.ChampsNumeroUGRattachement.InitValeurs(ligneRemuneration.NumeroUGRattachement, ligneRemuneration.NumeroUGRattachementInitial);
            this.ChampsCodeQualite.InitValeurs(ligneRemuneration.CodeQualite, ligneRemuneration.CodeQualiteInitial);
            this.ChampsCodeAGRICARetraiteAGIRC.InitValeurs(ligneRemuneration.CodeAGRICARetraiteAGIRC, ligneRemuneration.CodeAGRICARetraiteAGIRCInitial);
            this.ChampsBeneficieLoiAubry1.InitValeurs(ligneRemuneration.BeneficieLoiAubry1, ligneRemuneration.BeneficieLoiAubry1Initial);
            this.ChampsBeneficieLoiAubry2.InitValeurs(ligneRemuneration.BeneficieLoiAubry2, ligneRemuneration.BeneficieLoiAubry2Initial);
            this.ChampsEmploiOccupe.InitValeurs(ligneRemuneration.EmploiOccupe, ligneRemuneration.EmploiOccupeInitial);
            this.ChampsRetraiteEnActivite.InitValeurs(ligneRemuneration.RetraiteEnActivite, ligneRemuneration.RetraiteEnActiviteInitial);
            this.ChampsConventionCollectiveDeTravail.InitValeurs(ligneRemuneration.ConventionCollective, ligneRemuneration.ConventionCollectiveInitiale);
            this.ChampsCodeSectionPrudhomale.InitValeurs(ligneRemuneration.CodeSectionPrudhomale, ligneRemuneration.CodeSectionPrudhomaleInitial);
            this.ChampsCodeCollegePrudhomale.InitValeurs(ligneRemuneration.CodeCollegePrudhomal, ligneRemuneration.CodeCollegePrudhomalInitial);
        }

        /// <summary>
        /// Recopie les valeurs de l'objet courant dans l'objet AncetreMSA
        /// </summary>
        /// <param name="ligneDeclaration"></param>
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            // `indiceLignes` is only passed on to the base class; the PE24 fields are copied the
            // same way whatever its value.
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
            ILigneMSASituationEltsComplementaires ligneRemuneration = ligneDeclaration as ILigneMSASituationEltsComplementaires;

            // The line stores dates as `UbiDate`, so both date slots go through
            // `UbiDate.FromNullableDateTime` instead of being assigned directly.
            ligneRemuneration.DateEffet = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateEffet);
            // The pattern repeats for every field. The current value is always written, and the
            // initial value only when `avecValeursInitiales` is true; otherwise the line keeps
            // whatever initial value it already had.
            if (avecValeursInitiales) ligneRemuneration.DateEffetInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateEffetInitiale);
            ligneRemuneration.PersonnelTechnique = this.PersonnelTechnique;
            if (avecValeursInitiales) ligneRemuneration.PersonnelTechniqueInitial = this.PersonnelTechniqueInitial;
            ligneRemuneration.TopCadre = this.TopCadre;
            if (avecValeursInitiales) ligneRemuneration.TopCadreInitial = this.TopCadreInitial;
            ligneRemuneration.CodePolyEmployeur = this.CodePolyEmployeur;
            if (avecValeursInitiales) ligneRemuneration.CodePolyEmployeurInitial = this.CodePolyEmployeurInitial;
            ligneRemuneration.PersonnelTechCUMA = this.PersonnelTechniqueCUMA;
            if (avecValeursInitiales) ligneRemuneration.PersonnelTechCUMAInitial = this.PersonnelTechniqueCUMAInitial;
            ligneRemuneration.DomicilieFiscalementHorsFR = this.DomicilieFiscalementHorsFrance;
            if (avecValeursInitiales) ligneRemuneration.DomicilieFiscalementHorsFRInitial = this.DomicilieFiscalementHorsFranceInitial;
            ligneRemuneration.CodeClasseEtabAgricolePrive = this.CodeClasseElevesETAP;
            if (avecValeursInitiales) ligneRemuneration.CodeClasseEtabAgricolePriveInitial = this.CodeClasseElevesETAPInitial;
            ligneRemuneration.NumeroUGRattachement = this.NumeroUGRattachement;
            if (avecValeursInitiales) ligneRemuneration.NumeroUGRattachementInitial = this.NumeroUGRattachementInitial;
            ligneRemuneration.CodeQualite = this.CodeQualite;
            if (avecValeursInitiales) ligneRemuneration.CodeQualiteInitial = this.CodeQualiteInitial;
            ligneRemuneration.CodeAGRICARetraiteAGIRC = this.CodeAGRICARetraiteAGIRC;
            if (avecValeursInitiales) ligneRemuneration.CodeAGRICARetraiteAGIRCInitial = this.CodeAGRICARetraiteAGIRCInitial;
            ligneRemuneration.BeneficieLoiAubry1 = this.BeneficieLoiAubry1;
            if (avecValeursInitiales) ligneRemuneration.BeneficieLoiAubry1Initial = this.BeneficieLoiAubry1Initial;
            ligneRemuneration.BeneficieLoiAubry2 = this.BeneficieLoiAubry2;
            if (avecValeursInitiales) ligneRemuneration.BeneficieLoiAubry2Initial = this.BeneficieLoiAubry2Initial;
            ligneRemuneration.EmploiOccupe = this.EmploiOccupe;
            if (avecValeursInitiales) ligneRemuneration.EmploiOccupeInitial = this.EmploiOccupeInitial;
            ligneRemuneration.RetraiteEnActivite = this.RetraiteEnActivite;
            if (avecValeursInitiales) ligneRemuneration.RetraiteEnActiviteInitial = this.RetraiteEnActiviteInitial;
            ligneRemuneration.ConventionCollective = this.ConventionCollectiveDeTravail;
            if (avecValeursInitiales) ligneRemuneration.ConventionCollectiveInitiale = this.ConventionCollectiveDeTravailInitiale;
            ligneRemuneration.CodeSectionPrudhomale = this.CodeSectionPrudhomale;
            if (avecValeursInitiales) ligneRemuneration.CodeSectionPrudhomaleInitial = this.CodeSectionPrudhomaleInitial;
            ligneRemuneration.CodeCollegePrudhomal = this.CodeCollegePrudhomale;
            // This is the last pair, and it must use the interface's `CodeCollegePrudhomal`
            // spelling. A field added to the class needs a line here, in `InitFromObject`, in
            // `AjouteChampsListe` and in `GetListeChampsFluxDTSMSA`, or it is silently dropped
            // from that step.
            if (avecValeursInitiales) ligneRemuneration.CodeCollegePrudhomalInitial = this.CodeCollegePrudhomaleInitial;

        }

        /// <summary>
        /// Ajoute les champs à la liste contenant les listes des champs 
        /// </summary>
        public override void AjouteChampsListe()
        {
            // The base class's fields go in first, then the 17 PE24 fields in declaration order.
            // Fillers and header fields used by the output record are not added here.
            base.AjouteChampsListe();

            ListeChampsDTSMSA.Add(this.ChampsDateEffet);
            ListeChampsDTSMSA.Add(this.ChampsPersonnelTechnique);
            ListeChampsDTSMSA.Add(this.ChampsTopCadre);
            ListeChampsDTSMSA.Add(this.ChampsCodePolyEmployeur);
            ListeChampsDTSMSA.Add(this.ChampsPersonnelTechniqueCUMA);
            ListeChampsDTSMSA.Add(this.ChampsDomicilieFiscalementHorsFrance);
            ListeChampsDTSMSA.Add(this.ChampsCodeClasseElevesETAP);
            ListeChampsDTSMSA.Add(this.ChampsNumeroUGRattachement);
            ListeChampsDTSMSA.Add(this.ChampsCodeQualite);
            ListeChampsDTSMSA.Add(this.ChampsCodeAGRICARetraiteAGIRC);
            ListeChampsDTSMSA.Add(this.ChampsBeneficieLoiAubry1);
            ListeChampsDTSMSA.Add(this.ChampsBeneficieLoiAubry2);
            ListeChampsDTSMSA.Add(this.ChampsEmploiOccupe);
            ListeChampsDTSMSA.Add(this.ChampsRetraiteEnActivite);
            ListeChampsDTSMSA.Add(this.ChampsConventionCollectiveDeTravail);
            ListeChampsDTSMSA.Add(this.ChampsCodeSectionPrudhomale);
            ListeChampsDTSMSA.Add(this.ChampsCodeCollegePrudhomale);
        }

        /// <summary>
        /// Récupère la liste des champs de la déclaration DS
        /// </summary>
        /// <param name="listeChamps"></param>
        /// <param name="nbLignes"></param>
        /// <returns></returns>
        public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            // A caller-supplied list is appended to and returned as-is, so several lines can
            // accumulate into one list. Passing null starts a fresh list.
            List<ChampsMSABase> liste = null;
            if (listeChamps == null)
            {
                liste = new List<ChampsMSABase>();
            }
            else
            {
                liste = listeChamps;
            }

            // The record opens with the header fields inherited from the base class: company and
            // establishment identifiers, then the activity code.
            liste.Add(this.ChampsIdMSAEntreprise);
            liste.Add(this.ChampsIdMSAEtablissement);
            liste.Add(this.ChampsCodeActiviteProfessionnelle);
            // This unnamed field is two wide, created fresh on each call and given no value here.
            // It sits between the activity code and the article code.
            liste.Add(new ChampsMSAString(2));
            // The article code is written as a literal four-wide field. It holds the same text as
            // `CodeArticle`.
            liste.Add(new ChampsMSAString("PE24", "PE24".Length));
            // The employee identity fields from the base class come before the PE24 data.
            liste.Add(this.ChampsIdentifiantSalarie);
            liste.Add(this.ChampsNomSalarie);
            liste.Add(this.ChampsPrenomSalarie);
            liste.Add(this.ChampsDateNaissance);
            // From here the order is the record layout, not the declaration order: two unnamed
            // one-wide fields are inserted after `PersonnelTechnique` and after `TopCadre`.
            liste.Add(this.ChampsDateEffet);
            liste.Add(this.ChampsPersonnelTechnique);
            // This one-wide filler keeps the following fields at their positions in the record.
            liste.Add(new ChampsMSAString(1));
            liste.Add(this.ChampsTopCadre);
            liste.Add(new ChampsMSAString(1));
            liste.Add(this.ChampsCodePolyEmployeur);
            liste.Add(this.ChampsPersonnelTechniqueCUMA);
            liste.Add(this.ChampsDomicilieFiscalementHorsFrance);
            liste.Add(this.ChampsCodeClasseElevesETAP);
            liste.Add(this.ChampsNumeroUGRattachement);
            liste.Add(this.ChampsCodeQualite);
            liste.Add(this.ChampsCodeAGRICARetraiteAGIRC);
            liste.Add(this.ChampsBeneficieLoiAubry1);
            liste.Add(this.ChampsBeneficieLoiAubry2);
            liste.Add(this.ChampsEmploiOccupe);
            liste.Add(this.ChampsRetraiteEnActivite);
            liste.Add(this.ChampsConventionCollectiveDeTravail);
            liste.Add(this.ChampsCodeSectionPrudhomale);
            liste.Add(this.ChampsCodeCollegePrudhomale);
            // A 17-wide filler follows the last PE24 field. The PE24 part of the record is
            // therefore 78 field characters plus 1+1+17 of fillers, 97 in all, before CRLF.
            liste.Add(new ChampsMSAString(17));
            // A literal CRLF field ends the record, so each call produces exactly one text line.
            liste.Add(new ChampsMSAString("\r\n", "\r\n".Length));

            // One call adds one record, so `nbLignes` grows by one. For example, a null list and
            // `nbLignes` at 0 come back as 30 entries and `nbLignes` 1.
            nbLignes += 1;

            return liste;
        }

        #endregion
    }
}
