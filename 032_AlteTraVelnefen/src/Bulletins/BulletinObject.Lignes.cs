/*
 * Gives a payslip access to its child lines: cumuls, rubriques, compteurs, variables, tranches and
 * external cumuls. Lookups use secondary indexes scoped by this payslip's InstanceId, each child
 * collection can be bulk-deleted, and many interface members simply forward to Helper or to
 * *Implementation methods. While a calculation runs, lookups by id or code are served from
 * per-payslip hashtables that are built lazily, or created by PrepareCache and extended by the
 * AddBulletin* methods. It also lays out the clarified-payslip block of PrelevementSource
 * rubriques, numbering lines through the shared LineNumber and _numeroDePage counters and padding
 * with hidden lines so headers respect 34- or 48-line pages. Finally it adjusts payslip dates
 * before a calculation and stamps calculation, print or validation dates on the post's current
 * payslip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

using Sage.Common.Tools;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Script;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.GenerationCOPLAT;
using AlteTra.Orchestra.Model;
using AlteTra.Model;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.Bulletins
{
    /// <summary>
    /// IBulletin est un bulletin créé avec un SalariePoste et une période d'édition, utiliser en priorité
    /// les méthodes de cette interface.
    /// </summary>
    public sealed partial class BulletinObject : PaieObject, IBulletin
    {
        public IBulletinCumul GetFromBulletinCumuls(Guid idCumul)
        {
            // The index key is the owning manager, this payslip's InstanceId and the cumul id, so
            // the search is scoped to this payslip; the cast returns whatever first entry the
            // index yields.
            UbiIndex index = World.BulletinsModel.BulletinCumulModel.SecondaryKey;
            return (IBulletinCumul)index.GetFirstThat(MainManagerObject, InstanceId, idCumul);
        }

        public IBulletinRubrique GetFromBulletinRubriques(Guid idRubrique, UbiDate dateFinRattachement, Int16 indice)
        {
            // One rubrique can produce several lines on a payslip (the caches below keep a list
            // per rubrique), so the end-of-attachment date and the indice are part of the key to
            // single out one line.
            UbiIndex index = World.BulletinsModel.BulletinRubriqueModel.SecondaryKey;
            return (IBulletinRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique, dateFinRattachement, indice);
        }


        public IBulletinCompteur GetFromBulletinCompteurs(Guid idCompteur)
        {
            // Compteurs, cumul variables, tranches and variables use the same pattern as cumuls:
            // manager, this payslip's InstanceId, then the id of the plan element.
            UbiIndex index = World.BulletinsModel.BulletinCompteurModel.SecondaryKey;
            return (IBulletinCompteur)index.GetFirstThat(MainManagerObject, InstanceId, idCompteur);
        }

        public IBulletinCumulVariable GetFromBulletinCumulVariables(Guid idCumulVariable)
        {
            UbiIndex index = World.BulletinsModel.BulletinCumulVariableModel.SecondaryKey;
            return (IBulletinCumulVariable)index.GetFirstThat(MainManagerObject, InstanceId, idCumulVariable);
        }

        public AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne GetFromBulletinCumulsDADSUExternes(string code, string nature)
        {
            // External DADSU cumuls come from LienPaieExterneModel, not BulletinsModel, and are
            // keyed by two strings, code and nature, instead of a Guid.
            UbiIndex index = World.LienPaieExterneModel.BulletinCumulDADSUExterneModel.SecondaryKey;
            return (AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne)index.GetFirstThat(MainManagerObject, InstanceId, code, nature);
        }

        public AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne GetFromBulletinCumulsDSIJExternes(string code)
        {
            // External DSIJ cumuls are keyed by code only, so a code identifies at most one first
            // match per payslip.
            UbiIndex index = World.LienPaieExterneModel.BulletinCumulDSIJExterneModel.SecondaryKey;
            return (AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne)index.GetFirstThat(MainManagerObject, InstanceId, code);
        }

        public IBulletinTranche GetFromBulletinTranches(Guid idTranche)
        {
            UbiIndex index = World.BulletinsModel.BulletinTrancheModel.SecondaryKey;
            return (IBulletinTranche)index.GetFirstThat(MainManagerObject, InstanceId, idTranche);
        }

        public IBulletinVariable GetFromBulletinVariables(Guid idVariable)
        {
            UbiIndex index = World.BulletinsModel.BulletinVariableModel.SecondaryKey;
            return (IBulletinVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable);
        }


        public void DeleteAllBulletinCompteurs()
        {
            // Each DeleteAll method hands the relation property of one child collection to
            // BulkDeleteRelatedInstances; the calculation hashtables declared further down are not
            // touched here, only PrepareCache resets them.
            BulkDeleteRelatedInstances(this.Model.BulletinCompteursProperty);
        }

        public void DeleteAllBulletinCumulVariables()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinCumulVariablesProperty);
        }

        public void DeleteAllBulletinCumuls()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinCumulsProperty);
        }

        public void DeleteAllBulletinCumulsDADSUExternes()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinCumulsDADSUExternesProperty);
        }

        public void DeleteAllBulletinCumulsDSIJExternes()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinCumulsDSIJExternesProperty);
        }

        public void DeleteAllBulletinRubriques()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinRubriquesProperty);
        }

        public void DeleteAllBulletinTranches()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinTranchesProperty);
        }

        public void DeleteAllBulletinVariables()
        {
            BulkDeleteRelatedInstances(this.Model.BulletinVariablesProperty);
        }

        public decimal CalculeCumul(ICumul cumul)
        {
            // The members from here to IsMailSent forward unchanged to private *Implementation
            // methods of this class.
            return CalculeCumulImplementation(cumul);
        }

        public void FlagMailSent()
        {
            FlagMailSentImplementation();
        }

        public IBulletinRubrique GetBulletinRubriqueTypeNormalByRubrique(Guid idRubrique)
        {
            return GetBulletinRubriqueTypeNormalByRubriqueImplementation(idRubrique);
        }

        public UbiList<IBulletinRubrique> GetBulletinRubriquesByRubrique(Guid idRubrique)
        {
            return GetBulletinRubriquesByRubriqueImplementation(idRubrique);
        }

        public bool IsAvailable()
        {
            return IsAvailableImplementation();
        }

        public bool IsMailSent()
        {
            return IsMailSentImplementation();
        }


        public string AfficheEvenements(string codeNature, TypeCommentaireBulletinEnum modele)
        {
            // From here on, interface members forward to Helper, which holds the status checks
            // (EstCalcule, EstValide, EstModifiable…) and the actions such as Calcule and
            // FlagueValidation.
            return this.Helper.AfficheEvenements(codeNature, modele);
        }

        public IBulletinCumul AjouteBulletinCumul(ICumul cumul, bool initCalcul)
        {
            return this.Helper.AjouteBulletinCumul(cumul, initCalcul);
        }

        public IBulletinCumulVariable AjouteBulletinCumulVariable(ICumulVariable cumulVariable, bool initCalcul)
        {
            return this.Helper.AjouteBulletinCumulVariable(cumulVariable, initCalcul);
        }

        public void Calcule(string origine)
        {
            this.Helper.Calcule(origine);
        }

        public bool CalculeEnvers()
        {
            return this.Helper.CalculeEnvers();
        }

        public bool EditionValidee()
        {
            return this.Helper.EditionValidee();
        }

        public bool EstCalculable()
        {
            return this.Helper.EstCalculable();
        }

        public bool EstCalcule()
        {
            return this.Helper.EstCalcule();
        }

        public bool EstCloture()
        {
            return this.Helper.EstCloture();
        }

        public bool EstDevalidable()
        {
            return this.Helper.EstDevalidable();
        }

        public bool EstImprime()
        {
            return this.Helper.EstImprime();
        }

        public bool EstModifiable()
        {
            return this.Helper.EstModifiable();
        }

        public bool EstSupprimable()
        {
            return this.Helper.EstSupprimable();
        }

        public bool EstValidable()
        {
            return this.Helper.EstValidable();
        }

        public bool EstValide()
        {
            return this.Helper.EstValide();
        }

        public void FlagueARecalculer()
        {
            this.Helper.FlagueARecalculer();
        }

        public void FlagueImprime()
        {
            this.Helper.FlagueImprime();
        }

        public void FlagueValidation(bool valide)
        {
            this.Helper.FlagueValidation(valide);
        }

        public IBulletinCompteur GetBulletinCompteurByCompteur(Guid idCompteur)
        {
            return this.Helper.GetBulletinCompteurByCompteur(idCompteur);
        }

        public IBulletinCumul GetBulletinCumulByCumul(Guid idCumul)
        {
            return this.Helper.GetBulletinCumulByCumul(idCumul);
        }

        public IBulletinCumulVariable GetBulletinCumulVariableByCumulVariable(Guid idCumulVariable)
        {
            return this.Helper.GetBulletinCumulVariableByCumulVariable(idCumulVariable);
        }

        public IBulletinTranche GetBulletinTrancheByTranche(Guid idTranche)
        {
            return this.Helper.GetBulletinTrancheByTranche(idTranche);
        }

        public IBulletinVariable GetBulletinVariableByAliasUnique(string aliasUnique)
        {
            return this.Helper.GetBulletinVariableByAliasUnique(aliasUnique);
        }

        public IBulletinVariable GetBulletinVariableByVariable(Guid idVariable)
        {
            return this.Helper.GetBulletinVariableByVariable(idVariable);
        }

        public void InitialiseEdition(IEditionBulletin edition)
        {
            this.Helper.InitialiseEdition(edition);
        }


        #region bulletin clarifié

        internal short NombreLignesMaximalParPage()
        {
            // Page height of the clarified payslip: 48 lines when the company has
            // ActivationBulletin48 set, 34 otherwise. The PAS layout uses it to decide when to
            // insert a header and how far to pad a page.
            if (MainManager.DossierManager.Societe.ActivationBulletin48)
                return 48;
            return 34;
        }

        internal short NumeroLigneFinPageAvantHeaderPAS()
        {
            // Three lines less than the page height: 31 with 34-line pages, 45 with 48-line pages.
            // GeneratePasHeader divides LineNumber by this value to work out the current page.
            return (short)(NombreLignesMaximalParPage() - 3);
        }

        /// <summary>
        /// Initialises the rubrique pas.
        /// </summary>
        /// <param name="edition">The edition.</param>
        private void InitialiseRubriquePas(IEditionBulletin edition)
        {
            // When EstStatutPasPhaseDeTestOuActif is false, no PAS line, header or total is added
            // to the edition.
            if (!EstStatutPasPhaseDeTestOuActif())
            {
                return;
            }

            // Attention, sur le prélèvement à la source, l'indice n'est pas une simple numérotation mais un code
            // définissant le traitement associé à la rubrique
            short indice = 0;
            // The query is lazy: each rubriquesPAS.Count() below enumerates, sorts by Ordre and
            // filters again. The count includes rubriques that will be skipped for having no
            // amount.
            IEnumerable<IBulletinRubrique> rubriquesPAS = BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre).Where(x => x.Rubrique.TypeRubrique == TypeRubriqueEnum.PrelevementSource);
            foreach (IBulletinRubrique br in rubriquesPAS)
            {
                // A rubrique is printed only if it has a gain, a retenue, or its Rubrique forces
                // display; skipped rubriques do not advance indice, so types below depend on
                // printed position, not plan order.
                if (br.MontantGain != decimal.Zero || br.MontantRetenue != decimal.Zero || br.Rubrique.ForceAffichage)
                { // Initialisation flux
                    // With 48-line pages, an extra line carrying only a NumeroLigne is inserted
                    // before the first printed PAS line, shifting every following number by one.
                    if (MainManager.DossierManager.Societe.ActivationBulletin48 && indice == 0)
                    {
                        edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this));
                        edition.Corps.LastElement.NumeroLigne = LineNumber++;
                    }

                    // Each printed rubrique becomes one body line; LineNumber is post-incremented,
                    // so the line takes the current value and the counter then points to the next
                    // free number.
                    edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this));
                    edition.Corps.LastElement.IdBulletin = this.InstanceId;
                    edition.Corps.LastElement.Code = br.Rubrique.Code;
                    edition.Corps.LastElement.Libelle = br.Libelle;
                    edition.Corps.LastElement.Base = br.Base;
                    edition.Corps.LastElement.TauxSalarial = br.TauxSalarial;
                    edition.Corps.LastElement.GainSalarial = br.MontantGain;
                    edition.Corps.LastElement.RetenueSalarial = br.MontantRetenue;
                    edition.Corps.LastElement.PartSalariale = br.PartSalariale;
                    edition.Corps.LastElement.ForceAffichage = br.Rubrique.ForceAffichage;
                    edition.Corps.LastElement.NumeroLigne = LineNumber++;
                    // Type by printed position: indice 0 gives PasContribution, 1 gives
                    // PasAssiette, 2 and above give PasRubrique. Three printed rubriques give
                    // Contribution, Assiette, Rubrique, and the last one is then retyped PasTotal
                    // after the loop.
                    edition.Corps.LastElement.TypeLigneEnum = (indice > 1) ? TypeLigneBulletinClarifieEnum.PasRubrique : (indice == 0) ? TypeLigneBulletinClarifieEnum.PasContribution : TypeLigneBulletinClarifieEnum.PasAssiette;
                    indice++;
                    // A header is considered only while the total rubrique count exceeds the
                    // printed count. It is always inserted right after the second printed line
                    // (indice 2); afterwards only when LineNumber equals _numeroDePage times the
                    // page height, e.g. 34 on page 1 with 34-line pages.
                    if (rubriquesPAS.Count() > indice)
                    {
                        if (indice == 2 || (indice > 2 && LineNumber == _numeroDePage * NombreLignesMaximalParPage()))
                        {
                            GeneratePasHeader(edition);
                        }
                    }
                }
            }
            if (indice > 0)
            {
                // The last line of edition.Corps, whatever was appended last, is retyped PasTotal.
                edition.Corps.LastElement.TypeLigneEnum = TypeLigneBulletinClarifieEnum.PasTotal;
            }
        }

        private void GeneratePasHeader(IEditionBulletin edition)
        {
            // A hidden blank line always precedes the header, before the page is computed, so it
            // counts in LineNumber.
            AjouterLigneVideNonVisualisee(edition);
            // Integer division by page height minus three. With 34-line pages, LineNumber 32 gives
            // 32/31 = 1, while LineNumber 20 gives 0. The result is also read by
            // InitialiseRubriquePas for its next header test.
            _numeroDePage = (short)(LineNumber / NumeroLigneFinPageAvantHeaderPAS());

            if (LineNumber > ((NombreLignesMaximalParPage() * _numeroDePage) - 3))
            {
                while (((NombreLignesMaximalParPage() * _numeroDePage) - LineNumber) >= 0)
                {
                    AjouterLigneVideNonVisualisee(edition);
                }
            }

            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this));
            edition.Corps.LastElement.IdBulletin = this.InstanceId;
            edition.Corps.LastElement.Code = string.Empty;
            // The label comes from the ImpotRevenu resource when EstStatutPasActif is true, and
            // from SimulationImpotsRevenu otherwise.
            edition.Corps.LastElement.Libelle = (EstStatutPasActif() ? BulletinObjectRessources.ImpotRevenu : BulletinObjectRessources.SimulationImpotsRevenu);
            edition.Corps.LastElement.TypeLigneEnum = TypeLigneBulletinClarifieEnum.PasHeader;
            // The header carries no code and all its amounts are explicitly set to zero.
            edition.Corps.LastElement.GainSalarial = decimal.Zero;
            edition.Corps.LastElement.RetenueSalarial = decimal.Zero;
            edition.Corps.LastElement.PartSalariale = decimal.Zero;
            edition.Corps.LastElement.PartPatronale = decimal.Zero;
            edition.Corps.LastElement.NumeroLigne = LineNumber++;
        }

        private void AjouterLigneVideNonVisualisee(IEditionBulletin edition)
        {
            // A line typed PasLigneVideNonVisualisee still consumes a line number, so it is how
            // this code separates the block and pushes content to the next page.
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(this));
            edition.Corps.LastElement.TypeLigneEnum = TypeLigneBulletinClarifieEnum.PasLigneVideNonVisualisee;
            edition.Corps.LastElement.NumeroLigne = LineNumber++;
        }

        /// <summary>
        /// Initialisers le montant pour la situation total allegement
        /// </summary>
        /// <param name="edition">The edition.</param>
        private void InitialiserTotalAllegement(IEditionBulletin edition)
        {
            // Looked up by code through GetBulletinCumulByCodeCumul, so during a calculation it
            // comes from the cumul hashtable and otherwise through the plan and Helper.
            IBulletinCumul totalAllegement = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.TotalAllegement);
            if (totalAllegement != null)
            {
                edition.TotalAllegement = totalAllegement.Valeur;
            }
            else
            {
                // A payslip without this cumul shows zero. An exception is only logged, never
                // thrown, and only when the cumul is also missing from the payroll plan, so the
                // edition always continues.
                edition.TotalAllegement = decimal.Zero;
                //si le cumul existe dans le plan on indique une valeur nulle
                //si le cumul n'existe pas, on loggue l'incident

                if (MainManager.PlanPaieManager.GetCumulBySK(CstDonnees.Instance.Cumul.TotalAllegement) == null)
                {
                    UbiLog.Exception(new Exception("Bulletin clarifie : le cumul '" + CstDonnees.Instance.Cumul.TotalAllegement + "' n'existe pas."));
                }
            }
        }

        /// <summary>
        /// Initilisers le montant pour la situation total versement
        /// </summary>
        /// <param name="edition">The edition.</param>
        private void InitiliserTotalVersement(IEditionBulletin edition)
        {
            // Brut and Cotipat must already be filled on the edition before this runs; e.g. Brut
            // 2500 and Cotipat 1100 give TotalVersement 3600.
            edition.TotalVersement = edition.Brut + edition.Cotipat;
        }

        #endregion

        /// <summary>
        /// MAJs the dates.
        /// </summary>
        /// <param name="typeDate">Type de la date.</param>
        private void MajDates(TypeDate typeDate)
        {
            // Only the post's current payslip (IdBulletinEnCours) is stamped; any other payslip
            // keeps its dates. Each case sets the latest date to a new UbiDate and copies it to
            // the matching "first" date only while that is still null, so first dates keep the
            // earliest stamp.
            if(SalariePoste.IdBulletinEnCours == this.InstanceId)
            {
                switch(typeDate)
                {
                    case TypeDate.Calcul:
                        DateCalcul = new UbiDate();
                        if(DatePremierCalcul == null) 
                            DatePremierCalcul = DateCalcul;
                        break;
                    case TypeDate.Impression:
                        DateImpression = new UbiDate();
                        if(DatePremiereImpression == null) 
                            DatePremiereImpression = DateImpression;
                        break;
                    case TypeDate.Validation:
                        DateValidation = new UbiDate();
                        if(DatePremiereValidation == null) 
                            DatePremiereValidation = DateValidation;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Recalcule les dates du bulletin avant calcul
        /// </summary>
        private void RecalculeDates()
        {
            // A salary recall payslip keeps its dates unchanged and returns before MajDates, so it
            // gets no calculation date from here.
            if(EstRappelDeSalaire)
                return;

            ISalariePoste salariePoste = SalariePoste;

            //S'il s'agit du premier bulletin, alors les dates d'entrée du salarié existent on recale
            if(this == salariePoste.PremierBulletin)
                SalariePoste.ReajusteDatesBulletinsReprise();

            // Only when the post has exactly one payslip and the entry date is after DateDebut
            // does the start move to the entry date. If the end then falls before the start,
            // DateFin becomes the end of the start's month and DatePaiement is recomputed from
            // BulletinParametres and that new end.
            if(salariePoste.DateEntree != null && salariePoste.DateEntree > DateDebut && salariePoste.Bulletins.Count == 1)
            {
                DateDebut = salariePoste.DateEntree;
                //Pour éviter les bulletins à 0 taille en terme de dates on reclasse en fin de mois
                if(DateFin < DateDebut)
                {
                    DateFin = DateDebut.EndOfMonth;
                    DatePaiement = PaieOutils.CalculeDatePaiement(BulletinParametres, DateFin);
                }
            }

            // An exit date earlier than DateFin and in the same month shortens the period to end
            // on the exit date; DatePaiement is set to that same date rather than recomputed from
            // parameters.
            if(salariePoste.DateSortie != null && salariePoste.DateSortie < DateFin && salariePoste.DateSortie.Month == DateFin.Month)
            {
                DateFin = salariePoste.DateSortie;
                DatePaiement = DateFin;
            }

            // Stamped after all adjustments, so the calculation date applies only to the current
            // payslip of the post.
            MajDates(TypeDate.Calcul);
        }

        /// <summary>
        /// Null until flagCalculEnCours is first read; from then on the cached value is returned,
        /// even if SalariePoste.FlagCalculEnCours changes later.
        /// </summary>
        private bool? _flagCalculEnCours;
        /// <summary>
        /// Decides which of PrepareCache and PrepareCacheGlobal performs the plan, context and
        /// calendar setup: PrepareCache when false, PrepareCacheGlobal when true.
        /// </summary>
        private bool _enOptimisation;
        /// <summary>
        /// Holds the thread's TypeTraitement saved by PrepareCache(true) and restored by
        /// PrepareCache(false), so those calls must come in that order.
        /// </summary>
        private TypeTraitementEnum _oldTypeTraitement;
        private readonly object _syncIntermediateCalculation = new object();
        private Int16 _indice;
        /// <summary>
        /// Page counter for the PAS layout; starts at 1 and is only recomputed in
        /// GeneratePasHeader.
        /// </summary>
        private short _numeroDePage = 1;
        /// <summary>
        /// Running number for lines added to edition.Corps; every added line takes the current
        /// value and increments it.
        /// </summary>
        private int LineNumber;
        /// <summary>
        /// Calculation caches. A null table sends lookups back to the index or the plan. Rubrique
        /// tables map a key to a list of lines; all other tables map a key to a single line.
        /// </summary>
        private UbiHashtable _variablesById, _variablesByAliasUnique, _rubriquesById, _rubriquesByCode, _cumulsById, _cumulsByCode;
        private UbiHashtable _cumulVariablesById, _cumulVariablesByCode, _compteursById, _compteursByCode, _tranchesById;
        private UbiHashtable _organismeByIdSalariePoste, _organismeByIdEtablissement;

        /// <summary>
        /// indicateur FlagCalculEnCours
        /// </summary>
        private bool flagCalculEnCours
        {
            get
            {
                // Read lazily from the SalariePoste and cast back to bool; the null check
                // guarantees the cast never sees a null.
                if(_flagCalculEnCours == null)
                    _flagCalculEnCours = SalariePoste.FlagCalculEnCours;
                return (bool)_flagCalculEnCours;
            }
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer la liste des lignes des bulletins résultantes
        /// de l'utilisation d'une rubrique.
        /// </summary>
        /// <param name="idRubrique">Identifiant interne système de la rubrique à rechercher.</param>
        /// <returns>La liste des lignes de ce bulletin utilisant la rubrique donnée en paramètre.</returns>
        private UbiList<IBulletinRubrique> GetBulletinRubriqueByRubriqueImplementation(Guid idRubrique)
        {
            // During a calculation, when the id table is absent, both rubrique tables are built
            // from all BulletinRubriques. Once the id table exists, even outside a calculation,
            // the answer comes only from it, and a rubrique with no line yields null rather than
            // an empty list.
            if(flagCalculEnCours && _rubriquesById == null)
            {
                // GetBulletinRubriqueByRubrique
                _rubriquesById = new UbiHashtable();
                _rubriquesByCode = new UbiHashtable();
                foreach(IBulletinRubrique bulletinRubrique in BulletinRubriques)
                    AddBulletinRubriqueInHashtables(bulletinRubrique.Rubrique, bulletinRubrique, _rubriquesById, _rubriquesByCode);
            }
            return _rubriquesById != null ? _rubriquesById[idRubrique] as UbiList<IBulletinRubrique> : GetBulletinRubriquesByRubrique(idRubrique);
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer la liste des lignes des bulletins résultantes
        /// de l'utilisation d'une rubrique.
        /// </summary>
        /// <param name="code">Code de la rubrique à rechercher.</param>
        /// <returns>La liste des lignes de ce bulletin utilisant la rubrique donnée en paramètre.</returns>
        public UbiList<IBulletinRubrique> GetBulletinRubriquesByCodeRubrique(string code)
        {
            // Same lazy build as the id lookup. Without a table, the code is resolved in the plan
            // by GetRubriqueBySK and then looked up by id; an unknown code returns null.
            if(flagCalculEnCours && _rubriquesByCode == null)
            {
                // GetBulletinRubriqueByRubrique
                _rubriquesById = new UbiHashtable();
                _rubriquesByCode = new UbiHashtable();
                foreach(IBulletinRubrique bulletinRubrique in BulletinRubriques)
                    AddBulletinRubriqueInHashtables(bulletinRubrique.Rubrique, bulletinRubrique, _rubriquesById, _rubriquesByCode);
            }
            if(_rubriquesByCode != null)
                return _rubriquesByCode[code] as UbiList<IBulletinRubrique>;

            IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueBySK(code);
            return rubrique != null ? GetBulletinRubriquesByRubrique(rubrique.InstanceId) : null;
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Cumul recherché.
        /// </summary>
        /// <param name="idCumul">Identifiant interne système du cumul à rechercher.</param>
        /// <returns>Le cumul associé.</returns>
        private IBulletinCumul GetBulletinCumulByCumulImplementation(Guid idCumul)
        {
            // During a calculation both cumul tables are filled from BulletinCumuls, one entry per
            // id and per code; if two lines share an id or code, the one enumerated last wins.
            if(flagCalculEnCours && _cumulsById == null)
            {
                // GetBulletinCumulByCumul
                _cumulsById = new UbiHashtable();
                _cumulsByCode = new UbiHashtable();
                foreach(IBulletinCumul bulletinCumul in BulletinCumuls)
                {
                    _cumulsById[bulletinCumul.IdCumul] = bulletinCumul;
                    _cumulsByCode[bulletinCumul.CodeCumul] = bulletinCumul;
                }
            }
            // With a table present, a cumul without a line returns null; otherwise the secondary
            // index of this payslip answers.
            return _cumulsById != null ? (IBulletinCumul)_cumulsById[idCumul] : GetFromBulletinCumuls(idCumul);
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Cumul recherché.
        /// </summary>
        /// <param name="code">Code du cumul à rechercher.</param>
        /// <returns>Le cumul associé.</returns>
        public IBulletinCumul GetBulletinCumulByCodeCumul(string code)
        {
            if(flagCalculEnCours && _cumulsByCode == null)
            {
                // GetBulletinCumulByCumul
                _cumulsById = new UbiHashtable();
                _cumulsByCode = new UbiHashtable();
                foreach(IBulletinCumul bulletinCumul in BulletinCumuls)
                {
                    _cumulsById[bulletinCumul.IdCumul] = bulletinCumul;
                    _cumulsByCode[bulletinCumul.CodeCumul] = bulletinCumul;
                }
            }
            // An existing code table is the only source; otherwise the code goes through the plan
            // (GetCumulBySK) and then GetBulletinCumulByCumul, with null when the plan has no such
            // cumul.
            if(_cumulsByCode != null)
                return (IBulletinCumul)_cumulsByCode[code];

            ICumul cumul = MainManager.PlanPaieManager.GetCumulBySK(code);
            return cumul != null ? GetBulletinCumulByCumul(cumul.InstanceId) : null;
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer la variable recherchée.
        /// </summary>
        /// <param name="idVariable">Identifiant interne système de la variable à rechercher.</param>
        /// <returns>La variable associée.</returns>
        private IBulletinVariable GetBulletinVariableByVariableImplementation(Guid idVariable)
        {
            // The alias table is keyed by CodeVariable, so an alias lookup during a calculation
            // matches the variable's code.
            if(flagCalculEnCours && _variablesById == null)
            {
                // GetBulletinVariableByVariable
                _variablesById = new UbiHashtable();
                _variablesByAliasUnique = new UbiHashtable();
                foreach(IBulletinVariable bulletinVariable in BulletinVariables)
                {
                    _variablesById[bulletinVariable.IdVariable] = bulletinVariable;
                    _variablesByAliasUnique[bulletinVariable.CodeVariable] = bulletinVariable;
                }
            }
            return _variablesById != null ? (IBulletinVariable)_variablesById[idVariable] : GetFromBulletinVariables(idVariable);
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer la variable recherchée.
        /// </summary>
        /// <param name="aliasUnique">Alias unique de la variable à rechercher.</param>
        /// <returns>La variable associée.</returns>
        private IBulletinVariable GetBulletinVariableByAliasUniqueImplementation(string aliasUnique)
        {
            if(flagCalculEnCours && _variablesByAliasUnique == null)
            {
                // GetBulletinVariableByVariable
                _variablesById = new UbiHashtable();
                _variablesByAliasUnique = new UbiHashtable();
                foreach(IBulletinVariable bulletinVariable in BulletinVariables)
                {
                    _variablesById[bulletinVariable.IdVariable] = bulletinVariable;
                    _variablesByAliasUnique[bulletinVariable.CodeVariable] = bulletinVariable;
                }
            }
            if(_variablesByAliasUnique != null)
                return (IBulletinVariable)_variablesByAliasUnique[aliasUnique];

            // Without a table, the alias is resolved in the plan with GetVariableByAliasUnique,
            // then looked up by id; null when the plan has no such variable.
            IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            return variable != null ? GetBulletinVariableByVariable(variable.InstanceId) : null;
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Cumul Variable recherché.
        /// </summary>
        /// <param name="idCumulVariable">Identifiant interne système du cumul variable à rechercher.</param>
        /// <returns>Le cumul variable associé.</returns>
        private IBulletinCumulVariable GetBulletinCumulVariableByCumulVariableImplementation(Guid idCumulVariable)
        {
            // Cumul variables follow the cumul pattern: both tables are filled from
            // BulletinCumulVariables by IdCumulVariable and CodeCumulVariable, with the last
            // duplicate winning.
            if(flagCalculEnCours && _cumulVariablesById == null)
            {
                // GetBulletinCumulVariableByCumulVariable
                _cumulVariablesById = new UbiHashtable();
                _cumulVariablesByCode = new UbiHashtable();
                foreach(IBulletinCumulVariable bulletinCumulVariable in BulletinCumulVariables)
                {
                    _cumulVariablesById[bulletinCumulVariable.IdCumulVariable] = bulletinCumulVariable;
                    _cumulVariablesByCode[bulletinCumulVariable.CodeCumulVariable] = bulletinCumulVariable;
                }
            }
            return _cumulVariablesById != null ? (IBulletinCumulVariable)_cumulVariablesById[idCumulVariable] : GetFromBulletinCumulVariables(idCumulVariable);
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Cumul Variable recherché.
        /// </summary>
        /// <param name="code">Code du cumul variable à rechercher.</param>
        /// <returns>Le cumul variable associé.</returns>
        public IBulletinCumulVariable GetBulletinCumulVariableByCodeCumulVariable(string code)
        {
            if(flagCalculEnCours && _cumulVariablesByCode == null)
            {
                // GetBulletinCumulVariableByCumulVariable
                _cumulVariablesById = new UbiHashtable();
                _cumulVariablesByCode = new UbiHashtable();
                foreach(IBulletinCumulVariable bulletinCumulVariable in BulletinCumulVariables)
                {
                    _cumulVariablesById[bulletinCumulVariable.IdCumulVariable] = bulletinCumulVariable;
                    _cumulVariablesByCode[bulletinCumulVariable.CodeCumulVariable] = bulletinCumulVariable;
                }
            }
            if(_cumulVariablesByCode != null)
                return (IBulletinCumulVariable)_cumulVariablesByCode[code];

            // Fallback through the plan: GetCumulVariableBySK by code, then
            // GetBulletinCumulVariableByCumulVariable; null when the code is not in the plan.
            ICumulVariable cumul = MainManager.PlanPaieManager.GetCumulVariableBySK(code);
            return cumul != null ? GetBulletinCumulVariableByCumulVariable(cumul.InstanceId) : null;
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Compteur recherché.
        /// </summary>
        /// <param name="idCompteur">Identifiant interne système du compteur à rechercher.</param>
        /// <returns>Le compteur associé.</returns>
        private IBulletinCompteur GetBulletinCompteurByCompteurImplementation(Guid idCompteur)
        {
            // Compteur tables are filled from BulletinCompteurs by IdCompteur and CodeCompteur,
            // one entry per key.
            if(flagCalculEnCours && _compteursById == null)
            {
                // GetBulletinCompteurByCompteur
                _compteursById = new UbiHashtable();
                _compteursByCode = new UbiHashtable();
                foreach(IBulletinCompteur bulletinCompteur in BulletinCompteurs)
                {
                    _compteursById[bulletinCompteur.IdCompteur] = bulletinCompteur;
                    _compteursByCode[bulletinCompteur.CodeCompteur] = bulletinCompteur;
                }
            }
            return _compteursById != null ? (IBulletinCompteur)_compteursById[idCompteur] : GetFromBulletinCompteurs(idCompteur);
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer le Compteur recherché.
        /// </summary>
        /// <param name="code">Code du compteur à rechercher.</param>
        /// <returns>Le compteur associé.</returns>
        public IBulletinCompteur GetBulletinCompteurByCodeCompteur(string code)
        {
            if(flagCalculEnCours && _compteursByCode == null)
            {
                // GetBulletinCompteurByCompteur
                _compteursById = new UbiHashtable();
                _compteursByCode = new UbiHashtable();
                foreach(IBulletinCompteur bulletinCompteur in BulletinCompteurs)
                {
                    _compteursById[bulletinCompteur.IdCompteur] = bulletinCompteur;
                    _compteursByCode[bulletinCompteur.CodeCompteur] = bulletinCompteur;
                }
            }
            if(_compteursByCode != null)
                return (IBulletinCompteur)_compteursByCode[code];

            // Fallback through the plan: GetCompteurBySK by code, then
            // GetBulletinCompteurByCompteur; null when the code is not in the plan.
            ICompteur compteur = MainManager.PlanPaieManager.GetCompteurBySK(code);
            return compteur != null ? GetBulletinCompteurByCompteur(compteur.InstanceId) : null;
        }

        /// <summary>
        /// L'utilisateur se sert de cette méthode pour récupérer la tranche recherchée.
        /// </summary>
        /// <param name="idTranche">Identifiant interne système de la tranche à rechercher.</param>
        /// <returns>La tranche associée.</returns>
        private IBulletinTranche GetBulletinTrancheByTrancheImplementation(Guid idTranche)
        {
            // Tranches are cached by id only; there is no code table for them.
            if(flagCalculEnCours && _tranchesById == null)
            {
                // GetBulletinTrancheByTranche
                _tranchesById = new UbiHashtable();
                foreach(IBulletinTranche bulletinTranche in BulletinTranches)
                    _tranchesById[bulletinTranche.IdTranche] = bulletinTranche;
            }
            return _tranchesById != null ? (IBulletinTranche)_tranchesById[idTranche] : GetFromBulletinTranches(idTranche);
        }

        /// <summary>
        /// Prépare (ou libère) les caches utilisés pendant le calcul du bulletin.
        /// </summary>
        private void PrepareCache(bool init)
        {
            // On init the thread's TypeTraitement is saved and forced to BulletinSimule; on
            // release the saved value is put back.
            if(init)
                _oldTypeTraitement = PaieVariablesThread.TypeTraitement;

            PaieVariablesThread.TypeTraitement = init ? TypeTraitementEnum.BulletinSimule: _oldTypeTraitement;
            // On init all thirteen tables are created empty, and the lazy builders above skip
            // non-null tables. They therefore hold only lines later added through AddBulletin*
            // with addToHashtable, not lines already stored on the payslip. On release they become
            // null, returning lookups to the index and plan path.
            _variablesById = (init) ? new UbiHashtable() : null;
            _variablesByAliasUnique = (init) ? new UbiHashtable() : null;
            _rubriquesById = (init) ? new UbiHashtable() : null;
            _rubriquesByCode = (init) ? new UbiHashtable() : null;
            _cumulsById = (init) ? new UbiHashtable() : null;
            _cumulsByCode = (init) ? new UbiHashtable() : null;
            _cumulVariablesById = (init) ? new UbiHashtable() : null;
            _cumulVariablesByCode = (init) ? new UbiHashtable() : null;
            _compteursById = (init) ? new UbiHashtable() : null;
            _compteursByCode = (init) ? new UbiHashtable() : null;
            _tranchesById = (init) ? new UbiHashtable() : null;
            _organismeByIdSalariePoste = (init) ? new UbiHashtable() : null;
            _organismeByIdEtablissement = (init) ? new UbiHashtable() : null;

            // When not optimizing, this call also switches StockeProfilsLies, positions the plan
            // and effective date for the period, sets or clears the thread's
            // BulletinEvaluationContext, and resets the calendars of company, establishment and
            // post, on both init and release.
            if(!_enOptimisation)
            {
                // The conditional simply equals init.
                BulletinProfil.StockeProfilsLies = (init) ? true : false;
                PositionnePlanPaieEtDateEffetPourPeriode(init);
                PaieVariablesThread.ContextCalculBulletin = (init) ? new BulletinEvaluationContext(this) : null;

                MainManager.DossierManager.SocieteParametres.ResetCalendriers();
                SalariePoste.Etablissement.EtablissementParametres.ResetCalendriers();
                SalariePoste.SalariePosteParametres.ResetCalendriers();
            }
        }

        private void PrepareCacheGlobal(bool init)
        {
            // Same setup as the block in PrepareCache, gated on the opposite value of
            // _enOptimisation, so for either value it runs exactly once per init or release pair.
            if(_enOptimisation)
            {
                BulletinProfil.StockeProfilsLies = (init) ? true : false;
                PositionnePlanPaieEtDateEffetPourPeriode(init);
                PaieVariablesThread.ContextCalculBulletin = (init) ? new BulletinEvaluationContext(this) : null;

                MainManager.DossierManager.SocieteParametres.ResetCalendriers();
                SalariePoste.Etablissement.EtablissementParametres.ResetCalendriers();
                SalariePoste.SalariePosteParametres.ResetCalendriers();
            }
        }
        
        /// <summary>
        /// Adds the bulletin rubrique.
        /// </summary>
        /// <param name="rubrique">The rubrique.</param>
        /// <param name="indice">The indice.</param>
        /// <param name="addToHashtable">True to add in hashtables.</param>
        private IBulletinRubrique AddBulletinRubrique(IRubrique rubrique, Int16 indice, bool addToHashtable)
        {
            // The new line is linked to this payslip and the rubrique, takes Sens and Ordre from
            // the rubrique, and receives the given indice.
            IBulletinRubrique br = MainManager.BulletinsManager.CreateBulletinRubrique();
            br.Bulletin = this;
            br.Rubrique = rubrique;
            br.Sens = rubrique.Sens;
            br.Ordre = rubrique.Ordre;
            br.Indice = indice;

            // Pass true only while _rubriquesById and _rubriquesByCode exist; with null tables the
            // Contains call in AddBulletinRubriqueInHashtables throws a NullReferenceException.
            if (addToHashtable)
                AddBulletinRubriqueInHashtables(rubrique, br, _rubriquesById, _rubriquesByCode);

            return br;
        }

        /// <summary>
        /// Adds a <see cref="IBulletinRubrique"/> in rubriquesById and rubriquesByCode
        /// </summary>
        /// <param name="rubrique">The rubrique.</param>
        /// <param name="bulletinRubrique"><see cref="IBulletinRubrique"/></param>
        private void AddBulletinRubriqueInHashtables(IRubrique rubrique, IBulletinRubrique bulletinRubrique, UbiHashtable rubriquesById, UbiHashtable rubriquesByCode)
        {
            // The first line for a rubrique creates its list, and later lines are appended, so
            // lines of one rubrique with different indices share one list in insertion order. The
            // code table repeats this keyed by rubrique.Code.
            if(!rubriquesById.Contains(rubrique.InstanceId))
            {
                UbiList<IBulletinRubrique> ubiList = new UbiList<IBulletinRubrique>();
                ubiList.Add(bulletinRubrique);
                rubriquesById[rubrique.InstanceId] = ubiList;
            }
            else
                ((UbiList<IBulletinRubrique>)rubriquesById[rubrique.InstanceId]).Add(bulletinRubrique);

            if(!rubriquesByCode.Contains(rubrique.Code))
            {
                UbiList<IBulletinRubrique> ubiList = new UbiList<IBulletinRubrique>();
                ubiList.Add(bulletinRubrique);
                rubriquesByCode[rubrique.Code] = ubiList;
            }
            else
                ((UbiList<IBulletinRubrique>)rubriquesByCode[rubrique.Code]).Add(bulletinRubrique);
        }

        /// <summary>
        /// Adds the bulletin cumul.
        /// </summary>
        /// <param name="cumul">The cumul.</param>
        /// <param name="addToHashtable">True to add in hashtables.</param>
        private IBulletinCumul AddBulletinCumul(ICumul cumul, bool addToHashtable)
        {
            // Requires non-null cumul tables when addToHashtable is true; a second line for the
            // same cumul replaces the earlier entry in both tables.
            IBulletinCumul bc = MainManager.BulletinsManager.CreateBulletinCumul();
            bc.Bulletin = this;
            bc.Cumul = cumul;

            if(addToHashtable)
            {
                _cumulsById[cumul.InstanceId] = bc;
                _cumulsByCode[cumul.Code] = bc;
            }

            return bc;
        }

        /// <summary>
        /// Adds the bulletin cumul variable.
        /// </summary>
        /// <param name="cumul">The cumul.</param>
        /// <param name="addToHashtable">True to add in hashtables.</param>
        private IBulletinCumulVariable AddBulletinCumulVariable(ICumulVariable cumul, bool addToHashtable)
        {
            // Same rule as AddBulletinCumul, applied to the cumul-variable tables, which must
            // exist when addToHashtable is true.
            IBulletinCumulVariable bcv = MainManager.BulletinsManager.CreateBulletinCumulVariable();
            bcv.Bulletin = this;
            bcv.CumulVariable = cumul;

            if(addToHashtable)
            {
                _cumulVariablesById[cumul.InstanceId] = bcv;
                _cumulVariablesByCode[cumul.Code] = bcv;
            }

            return bcv;
        }
    }
}
