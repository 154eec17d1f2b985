/*
 * Describes one group of the technical specification. It reads and writes the group's data source
 * on its XML element, and a group with no Source attribute takes its parent's. For a group
 * instance, it decides whether the instance is empty by checking its data children first and then
 * its subgroups. It validates the instance against the group's own controls, filtered by control
 * type and severity. It collects population codes and cardinalities, caching both on the Dadsu
 * object for each group and action. Key and group-by settings are only exposed when the group's
 * cardinality, cached for the current message and periodicity, allows several occurrences.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class SxxGroupe : SxxBase
   {
       /// <summary>
       /// Set only by LectureElementComplementaire from the Source attribute. The Source property
       /// exposes it read-only.
       /// </summary>
       private SourceDADSU_Cahier _source;
       /// <summary>
       /// The table whose NumerosRubrique list holds this group's Numero. The TableAssociee setter
       /// keeps the two in step.
       /// </summary>
       private SxxTable _tableAssociee;
       private string _rubriqueNature;
       private string _rubriqueUnite;
       private string _titreRubriquesCle;
       private bool _affichageTableau;
       private string _titreRubriquesGroupBy;
       private string _groupBySwitch;

        /// <summary>
        /// Called when the element is written. The Source attribute is emitted only when it differs
        /// from the parent's source and is not Aucune.
        /// </summary>
        protected override void EcritureElementComplementaire(XmlElement element)
        {
            _setSourceToXml(element);
        }

        /// <summary>
        /// Called when the element is read. It resolves the source at read time, including
        /// inheritance from the parent.
        /// </summary>
        protected override void LectureElementComplementaire(XmlElement element)
        {
            _source = _getSourceFromXml(element);
        }

        /// <summary>
        /// Group-level controls run by _valideControlesSpecifiques. Each validation run sorts the
        /// list in place, so its order can differ after the first call.
        /// </summary>
        internal List<SxxControleGroupe> Controles = new List<SxxControleGroupe>();

       /// <summary>
       /// Child rubrique numbers that EstVideGroupe ignores when deciding emptiness. The field is
       /// readonly, so callers fill it through RubriquesNonSignificatives rather than replacing it.
       /// </summary>
       private readonly List<string> _rubriquesNonSignificatives = new List<string>();

       /// <summary>
       /// The key, group-by and label lists below reach public callers only through the Get
       /// methods, which return them only when EstMultiple is true.
       /// </summary>
       private List<string> _rubriquesCle = new List<string>();
       private List<string> _rubriquesGroupBy = new List<string>();
       private List<string> _rubriquesInclureLibelleTable = new List<string>();

       /// <summary>
       /// EstMultiple caches its answer here, together with the message and periodicity it was
       /// computed for. A change in either forces a recompute.
       /// </summary>
       private MessageDADSU_Cahier _estMultiple_MessageDemande;
       private PeriodiciteDADSU_Cahier _estMultiple_PeriodiciteDemandee;
       private bool? _estMultiple;
       /// <summary>
       /// EstGroupeAvecEnumere computes this once and never resets it.
       /// </summary>
       private bool? _estGroupeAvecEnumere;

       /// <summary>
       /// Only this constructor sets the profile to Groupe. The XML constructor leaves the profile
       /// to the base class.
       /// </summary>
       public SxxGroupe()
       {
        ProfilRubrique = TypeProfilRubrique.Groupe;
       }

       internal SxxGroupe(SxxGroupe parent, XmlElement element)
           : base(parent, element)
       {
       }

       public override SourceDADSU_Cahier Source
       {
           get { return _source; }
       }

       /// <summary>
       /// An empty or missing attribute inherits the parent's Source, or gives Aucune for a group
       /// without a parent. A non-empty name that matches none of the cases also gives Aucune, and
       /// does not fall back to the parent.
       /// </summary>
       private SourceDADSU_Cahier _getSourceFromXml(XmlElement element)
       {
            var source = element.GetAttribute("Source");
           if (!string.IsNullOrEmpty(source))
           {
               if (source == "Emetteur")
                   return SourceDADSU_Cahier.Emetteur;
               // The XML name Societe maps to Declaration, and _setSourceToXml writes Declaration
               // back as Societe.
               if (source == "Societe")
                   return SourceDADSU_Cahier.Declaration;
               if (source == "Salarie")
                   return SourceDADSU_Cahier.Salarie;
               if (source == "SalariePeriodeActivite")
                   return SourceDADSU_Cahier.SalariePeriodeActivite;
               if (source == "SalariePeriodeInactivite")
                   return SourceDADSU_Cahier.SalariePeriodeInactivite;
               if (source == "Etablissement")
                   return SourceDADSU_Cahier.Etablissement;
               if (source == "Honoraires")
                   return SourceDADSU_Cahier.Honoraires;
               if (source == "HonoraireBeneficiaire")
                   return SourceDADSU_Cahier.HonoraireBeneficiaire;
               if (source == "SalarieContrat")
                   return SourceDADSU_Cahier.SalarieContrat;
               if (source == "SalarieContratEvenement")
                   return SourceDADSU_Cahier.SalarieContratEvenement;
               if (source == "SalarieContratPeriode")
                   return SourceDADSU_Cahier.SalarieContratPeriode;
               if (source == "TotalEnvoi")
                   return SourceDADSU_Cahier.TotalEnvoi;
               if (source == "Envoi")
                   return SourceDADSU_Cahier.Envoi;
               if (source == "Entreprise")
                   return SourceDADSU_Cahier.Entreprise;
               if (source == "LieuTravail")
                   return SourceDADSU_Cahier.LieuTravail;
               // A second spelling accepted for HonoraireBeneficiaire. On writing, the name
               // HonoraireBeneficiaire is used, so this spelling is replaced after a save.
               if (source == "BeneficiaireHonoraires")
                   return SourceDADSU_Cahier.HonoraireBeneficiaire;
               if (source == "DroitsSupplementairesAcquis")
                   return SourceDADSU_Cahier.DroitsSupplementairesAcquis;
               if (source == "ComplementsOETH")
                   return SourceDADSU_Cahier.ComplementsOETH;
               if (source == "ActionsGratuites")
                   return SourceDADSU_Cahier.ActionsGratuites;
               if (source == "OptionsSurTitres")
                   return SourceDADSU_Cahier.OptionsSurTitres;
               if (source == "BonsSouscriptionCreateurEntreprise")
                   return SourceDADSU_Cahier.BonsSouscriptionCreateurEntreprise;
               if (source == "IndividuAgircArco")
                   return SourceDADSU_Cahier.IndividuAgircArrco;
               if (source == "SalarieContratTravail")
                   return SourceDADSU_Cahier.SalarieContratTravail;
               if (source == "CumulPaieAnnuel")
                   return SourceDADSU_Cahier.CumulPaieAnnuel;
               if (source == "ChapeauCotisationsEtablissement")
                   return SourceDADSU_Cahier.ChapeauCotisationsEtablissement;
           }
            else if(Parent != null)
            {
                return Parent.Source;
            }

           return SourceDADSU_Cahier.Aucune;
       }

       /// <summary>
       /// Mirrors _getSourceFromXml, so that a reread gives back the same Source.
       /// </summary>
       private void _setSourceToXml(XmlElement element)
       {
           // Omitting the attribute is enough in both of these cases. On reading, a missing
           // attribute inherits the parent's source, or gives Aucune when there is no parent.
           if (Parent != null && Source == Parent.Source)
               return;
           if (Source == SourceDADSU_Cahier.Aucune)
               return;

           switch (Source)
           {
               case SourceDADSU_Cahier.Emetteur:
                   element.SetAttribute("Source", "Emetteur");
                   break;
               case SourceDADSU_Cahier.Declaration:
                   element.SetAttribute("Source", "Societe");
                   break;
               case SourceDADSU_Cahier.Etablissement:
                   element.SetAttribute("Source", "Etablissement");
                   break;
               case SourceDADSU_Cahier.Salarie:
                   element.SetAttribute("Source", "Salarie");
                   break;
               case SourceDADSU_Cahier.SalariePeriodeActivite:
                   element.SetAttribute("Source", "SalariePeriodeActivite");
                   break;
               case SourceDADSU_Cahier.SalariePeriodeInactivite:
                   element.SetAttribute("Source", "SalariePeriodeInactivite");
                   break;
               case SourceDADSU_Cahier.Honoraires:
                   element.SetAttribute("Source", "Honoraires");
                   break;
               case SourceDADSU_Cahier.HonoraireBeneficiaire:
                   element.SetAttribute("Source", "HonoraireBeneficiaire");
                   break;
               case SourceDADSU_Cahier.SalarieContrat:
                   element.SetAttribute("Source", "SalarieContrat");
                   break;
               case SourceDADSU_Cahier.SalarieContratEvenement:
                   element.SetAttribute("Source", "SalarieContratEvenement");
                   break;
               case SourceDADSU_Cahier.SalarieContratPeriode:
                   element.SetAttribute("Source", "SalarieContratPeriode");
                   break;
               case SourceDADSU_Cahier.TotalEnvoi:
                   element.SetAttribute("Source", "TotalEnvoi");
                   break;
               case SourceDADSU_Cahier.Envoi:
                   element.SetAttribute("Source", "Envoi");
                   break;
               case SourceDADSU_Cahier.Entreprise:
                   element.SetAttribute("Source", "Entreprise");
                   break;
               case SourceDADSU_Cahier.ComplementsOETH :
                   element.SetAttribute("Source", "ComplementsOETH");
                   break;
               case SourceDADSU_Cahier.LieuTravail:
                   element.SetAttribute("Source", "LieuTravail");
                   break;
               case SourceDADSU_Cahier.ActionsGratuites:
                   element.SetAttribute("Source", "ActionsGratuites");
                   break;
               case SourceDADSU_Cahier.OptionsSurTitres:
                   element.SetAttribute("Source", "OptionsSurTitres");
                   break;
               case SourceDADSU_Cahier.BonsSouscriptionCreateurEntreprise:
                   element.SetAttribute("Source", "BonsSouscriptionCreateurEntreprise");
                   break;
               // Written with the same spelling that _getSourceFromXml accepts, so the value
               // survives a write and a reread.
               case SourceDADSU_Cahier.IndividuAgircArrco:
                   element.SetAttribute("Source", "IndividuAgircArco");
                   break;
               case SourceDADSU_Cahier.SalarieContratTravail:
                   element.SetAttribute("Source", "SalarieContratTravail");
                   break;
               case SourceDADSU_Cahier.DroitsSupplementairesAcquis:
                   element.SetAttribute("Source", "DroitsSupplementairesAcquis");
                   break;
           }
       }

       /// <summary>
       /// Returns false as soon as one significant child carries a value. Data children are checked
       /// first, then subgroups recursively through their own definitions' EstVide.
       /// </summary>
       internal bool EstVideGroupe(RubriqueGroupe rubriqueGroupe, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           // An explicit flag on the instance overrides the whole emptiness test.
           if (rubriqueGroupe.ForceAjoutSuppressionNonVide)
               return false;

           // An instance with no parent is always reported empty, whatever its children hold.
           if (rubriqueGroupe.Parent == null)
               return true;

           // May be null when no nature record exists for this group number. Each test below
           // checks for null before using it.
           var rubriqueNature = rubriqueGroupe.Dadsu.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueGroupe.Numero);

           // Only children that are non-empty and not excluded below count. The excluded ones are
           // the nature or unit rubrique (from this definition or from the nature record) and the
           // non-significant numbers.
           foreach (var enfant in rubriqueGroupe.GetDonneesEnfantsPourMessageEtAction(null, message, rubriquesFiltrees, action))
           {
               string valeur;
               var estVide = enfant.RubriqueCahierTechnique.EstVide(enfant, message, rubriquesFiltrees, action, out valeur);
               if (!estVide)
               {
                   if (RubriqueNature != enfant.Numero)
                   {
                       if ((rubriqueNature == null) || (rubriqueNature.NumeroRubriqueNature != enfant.Numero))
                       {
                           if (RubriqueUnite != enfant.Numero)
                           {
                               if ((rubriqueNature == null) || (rubriqueNature.NumeroRubriqueUnite != enfant.Numero))
                               {
                                   if ((rubriqueNature == null) || (!rubriqueNature.RubriquesValeursNonSignificatives.Contains(enfant.Numero)))
                                   {
                                       if (!RubriquesNonSignificatives.Contains(enfant.Numero))
                                       {
                                           // Numeric children count only when non-zero, or when a
                                           // zero is explicitly significant. For example, a nature
                                           // code of "01" next to an amount of "0" with no flag
                                           // set leaves the group empty.
                                           if (enfant.RubriqueCahierTechnique.Nature == TypeNature.Numerique)
                                           {
                                               // The value comes from the out parameter of EstVide.
                                               // It is null when the text does not parse as a
                                               // decimal.
                                               var montantPeriode = DADSUDecimalHelper.StringToNullableDecimal(valeur);

                                               if ((montantPeriode != null) && (montantPeriode != 0))
                                                   return false;

                                               // Reached only with a null or zero amount. Such a
                                               // value still makes the group non-empty when the
                                               // instance flags or the data definition force zero
                                               // to count.
                                               if (((montantPeriode == null)||(montantPeriode == 0))
                                                   && ((enfant.ForceValeurZeroNonVide)||(enfant.ValeurSaisieZeroSignificative)||(enfant.RubriqueCahierTechnique as SxxDonnee).ForceMontantZeroNonVide(enfant, message, rubriquesFiltrees, action)))
                                                   return false;
                                           }
                                           else 
                                               return false;
                                       }
                                   }
                               }
                           }
                       }
                   }
               }
           }

           // Subgroups are tested only after every data child has been found insignificant.
           foreach (var enfant in rubriqueGroupe.GetGroupesEnfantsPourMessageEtAction(null, message, rubriquesFiltrees, action))
           {
               var estVide = enfant.RubriqueCahierTechnique.EstVide(enfant, message, rubriquesFiltrees, action);
               if (!estVide)
                   return false;
           }

           return true;
       }

       /// <summary>
       /// Assigning a table moves this group's number from the previous table's NumerosRubrique
       /// into the new one.
       /// </summary>
       public SxxTable TableAssociee
       {
           get { return _tableAssociee; }
           set
           {
               // The number is removed only when the table actually changes. The Add below still
               // runs on every assignment.
               if ((_tableAssociee != null) && (_tableAssociee != value))
                   _tableAssociee.NumerosRubrique.Remove(Numero);

               _tableAssociee = value;
               _tableAssociee.NumerosRubrique.Add(Numero);
           }
       }

       /// <summary>
       /// Runs the selected controls in their sorted order and stops at the first that fails. That
       /// control fills rubriqueErreur through ref.
       /// </summary>
       private bool _valideControlesSpecifiques(ref RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, RubriqueBase rubrique, MessageDADSU_Cahier message)
       {
           if (Controles.Count == 0)
               return true;

           // Sorting relies on the comparison defined by SxxControleGroupe. It fixes which failing
           // control reports first.
           Controles.Sort();

           List<SxxControleGroupe> controlesSelectionne;
           // With no type filter and no severity filter, every control is run.
           if (((controlesGeneriques == null)||(controlesGeneriques.Count == 0))&&((gravites == null)||(gravites.Count == 0)))
               controlesSelectionne = Controles;
           else
               controlesSelectionne = Controles.FindAll(item => 
                               {
                                   // A control is kept when its TypeControle appears in
                                   // controlesGeneriques (or that list is null) and its Gravite
                                   // appears in gravites (when gravites is not null). For example,
                                   // controlesGeneriques null and gravites [2] keeps only the
                                   // severity-2 controls. An empty, non-null controlesGeneriques
                                   // matches nothing.
                                   var found = false;
                                   if (controlesGeneriques != null)
                                   {
                                       foreach (var cg in controlesGeneriques)
                                       {
                                           if (item.TypeControle == cg)
                                           {
                                               found = true;
                                               break;
                                           }
                                       }
                                   }
                                   else
                                       found = true;
                                   if ((found) && (gravites != null))
                                   {
                                       found = false;
                                       foreach (var itemGravite in gravites)
                                       {
                                           if (item.Gravite == itemGravite)
                                           {
                                               found = true;
                                               break;
                                           }
                                       }
                                   }

                                   return found;
                               }
                  );
           // An empty selection passes, so filters that match no control give true.
           foreach (var controle in controlesSelectionne)
               if (!controle.Valide(ref rubriqueErreur, rubrique, message))
                   return false;

           return true;
       }

       /// <summary>
       /// Group validation consists only of the specific controls. rubriqueErreur stays null when
       /// they all pass.
       /// </summary>
       internal override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, RubriqueBase rubrique, MessageDADSU_Cahier message)
       {
           // Cleared first, so an error left over from an earlier call is never reported on
           // success.
           rubriqueErreur = null;
           if (!_valideControlesSpecifiques(ref rubriqueErreur, controlesGeneriques, gravites, rubrique, message))
               return false;

           return true;
       }

       /// <summary>
       /// A hook for derived groups. Returning true means it has already filled codesPopulation,
       /// and the default search below is skipped.
       /// </summary>
       protected virtual bool RemplitCodesPopulationConditionnel(RubriqueGroupe groupe, List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           return false;
       }

       /// <summary>
       /// Finds the employee group S40.G01.00, either this instance or an ancestor. Failing that,
       /// it searches descendants, and failing that, it climbs to the parent.
       /// </summary>
       private void _remplitCodesPopulation(RubriqueGroupe groupe, List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           if (RemplitCodesPopulationConditionnel(groupe, codesPopulation, message, rubriquesFiltrees, action))
                return;
                
           // The group may itself be the employee group, which FindAncetre would not return.
           RubriqueGroupe salarie = null;
           if (groupe.Numero == "S40.G01.00")
              salarie = groupe; 

           if (salarie == null)
               salarie = groupe.FindAncetre("S40.G01.00");

           if (salarie != null)
           {
               // The population code is read from the memorised value of S40.G10.00.005 on the
               // employee instance. Empty values and duplicates are not added.
               var location = salarie.GetValeurMemorise("S40.G10.00.005");
               if ((!string.IsNullOrEmpty(location) && (!codesPopulation.Contains(location))))
               {
                   codesPopulation.Add(location);
               }
           }
                else
           if (EstParent("S40.G01.00"))
           {
               // Reached when no employee ancestor exists and this definition is a parent of
               // S40.G01.00. Each employee descendant contributes its own codes.
               var groupes = groupe.FindGroupesDescendants("S40.G01.00", message, rubriquesFiltrees, action);
               if ((groupes != null) && (groupes.Count > 0))
               {
                   foreach (var enfant in groupes)
                       enfant.RemplitCodesPopulation(codesPopulation, message, rubriquesFiltrees, action);
               }
           }
           else
               if (groupe.Parent != null)
                   groupe.Parent.RemplitCodesPopulation(codesPopulation, message, rubriquesFiltrees, action);
       }
       /// <summary>
       /// Merges this instance's population codes into codesPopulation without duplicates. The
       /// search result is cached on Dadsu for each group and action.
       /// </summary>
       internal void RemplitCodesPopulation(RubriqueGroupe groupe, List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           // A non-null cached list is merged and returned without searching again.
           var codesPopulationLocal = groupe.Dadsu.GetCodesPopulation(groupe, action);
           if (codesPopulationLocal != null)
           {
               foreach (var code in codesPopulationLocal)
               {
                   if (!codesPopulation.Contains(code))
                       codesPopulation.Add(code);
               }
               return;
           }

           // The search fills a fresh list, so that only this group's own codes are cached. For
           // example, a caller list of ["A"] and a search result of ["A","B"] leave the caller
           // with ["A","B"], and ["A","B"] is what gets stored.
           var rechCodesPopulation = new List<string>();
           _remplitCodesPopulation(groupe, rechCodesPopulation, message, rubriquesFiltrees, action);
           foreach (var code in rechCodesPopulation)
           {
               if (!codesPopulation.Contains(code))
                   codesPopulation.Add(code);
           }
           // Stored even when empty. An empty, non-null list then counts as a cache hit on later
           // calls.
           groupe.Dadsu.SetCodesPopulation(groupe, action, rechCodesPopulation);
       }

        public string RubriqueNature
        {
            get { return _rubriqueNature; }
            set { _rubriqueNature = value; }
        }

        public string RubriqueUnite
        {
            get { return _rubriqueUnite; }
            set { _rubriqueUnite = value; }
        }

        public List<string> RubriquesNonSignificatives
        {
            get { return _rubriquesNonSignificatives; }
        }

        internal string TitreRubriquesCle
        {
            get { return _titreRubriquesCle; }
            set { _titreRubriquesCle = value; }
        }

        /// <summary>
        /// Returns the title only for a repeatable group, and null otherwise.
        /// </summary>
        public string GetTitreRubriquesCle(DADSUBase dadsu)
        {
            if (EstMultiple(dadsu))
                return TitreRubriquesCle;
            return null;
        }

       internal List<string> RubriquesCle
       {
           get { return _rubriquesCle; }
           set { _rubriquesCle = value; }
       }

       /// <summary>
       /// When the group is multiple, this returns the internal list itself, so changes made by the
       /// caller affect this definition. Otherwise it returns a new empty list.
       /// </summary>
       public List<string> GetRubriquesCle(DADSUBase dadsu)
       {
           if (EstMultiple(dadsu))
               return RubriquesCle;
           return new List<string>();
       }
       public bool AffichageTableau
       {
           get { return _affichageTableau; }
           set { _affichageTableau = value; }
       }

       internal List<string> RubriquesGroupBy
       {
           get { return _rubriquesGroupBy; }
           set { _rubriquesGroupBy = value; }
       }

       public List<string> GetRubriquesGroupBy(DADSUBase dadsu)
       {
           if (EstMultiple(dadsu))
               return RubriquesGroupBy;
           return new List<string>();
       }

       internal string TitreRubriquesGroupBy
       {
           get { return _titreRubriquesGroupBy; }
           set { _titreRubriquesGroupBy = value; }
       }

       public string GetTitreRubriquesGroupBy(DADSUBase dadsu)
       {
           if (EstMultiple(dadsu))
               return TitreRubriquesGroupBy;
           return null;
       }

       internal string GroupBySwitch
       {
           get { return _groupBySwitch; }
           set { _groupBySwitch = value; }
       }

       /// <summary>
       /// Returns null, as the title getters do, when the group is not multiple.
       /// </summary>
       public string GetGroupBySwitch(DADSUBase dadsu)
       {
           if (EstMultiple(dadsu))
               return GroupBySwitch;
           return null;
       }

       public List<string> RubriquesInclureLibelleTable
       {
           get { return _rubriquesInclureLibelleTable; }
           set { _rubriquesInclureLibelleTable = value; }
       }

       public List<string> GetRubriquesInclureLibelleTable(DADSUBase dadsu)
       {
           if (EstMultiple(dadsu))
               return RubriquesInclureLibelleTable;
           return new List<string>();
       }
        /// <summary>
        /// Cached per object. The value is recomputed whenever the Dadsu's current message or
        /// periodicity differs from the ones recorded with the cached answer.
        /// </summary>
        public bool EstMultiple(DADSUBase dadsu)
       {
           if ((!_estMultiple.HasValue) || (dadsu.MessageEnCoursEvaluation != _estMultiple_MessageDemande)
                                        || (dadsu.Periodicite != _estMultiple_PeriodiciteDemandee))
           {
               var cardinalite = GetCardinalite(dadsu);
               // A missing cardinality for this message and periodicity counts as not multiple.
               if (cardinalite != null)
                   _estMultiple = cardinalite.IsMultiple();
               else
                   _estMultiple = false;
               _estMultiple_MessageDemande = dadsu.MessageEnCoursEvaluation;
               _estMultiple_PeriodiciteDemandee = dadsu.Periodicite;
           }
           return _estMultiple.Value;
       }
       /// <summary>
       /// The final argument tells the cardinality lookup whether the specification is of DADSU
       /// type.
       /// </summary>
       public SxxCardinalite GetCardinalite(DADSUBase dadsu)
       {
               return dadsu.ListesGroupesCardinalites.GetCardinalite(Numero, dadsu.MessageEnCoursEvaluation, dadsu.Periodicite, TypeCahierTechnique == TypeCahierTechniqueEnum.DADSU);
       }
       /// <summary>
       /// Resolves the cardinality for a concrete group instance. The instance is passed to the
       /// lookup, together with the filtered rubriques and the action. The result is cached on
       /// Dadsu for each group and action.
       /// </summary>
       internal virtual SxxCardinalite GetCardinaliteAvecCodePopulation(RubriqueGroupe groupe, MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           // A non-null cached value is returned directly. A null one leads to a new lookup.
           var cardinaliteLocal = groupe.Dadsu.GetCardinalite(groupe, action);
           if (cardinaliteLocal != null)
               return cardinaliteLocal;

           var periodicite = groupe.Dadsu.Periodicite;

           cardinaliteLocal = groupe.Dadsu.ListesGroupesCardinalites.GetCardinalite(groupe.Numero, message, periodicite,
                                                                                  groupe, rubriquesFiltrees, action, TypeCahierTechnique == TypeCahierTechniqueEnum.DADSU);

           // The lookup result is stored even when it is null.
           groupe.Dadsu.SetCardinalite(groupe, action, cardinaliteLocal);

           return cardinaliteLocal;
       }

       /// <summary>
       /// Resolves the cardinality for this definition's Numero under a given parent instance. This
       /// overload uses no cache.
       /// </summary>
       internal virtual SxxCardinalite GetCardinaliteAvecCodePopulation(DADSUBase dadsu, RubriqueGroupe groupeParent, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
       {
           var periodicite = dadsu.Periodicite;

           return dadsu.ListesGroupesCardinalites.GetCardinalite(Numero, message, periodicite, groupeParent,
                                                               rubriquesFiltrees, action, TypeCahierTechnique == TypeCahierTechniqueEnum.DADSU);
       }
       
       /// <summary>
       /// A hook for derived groups. It does nothing by default.
       /// </summary>
       internal virtual void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
       {
       }

       /// <summary>
       /// Tests by prefix, so any number under these groups matches. For example, "S40.G28.10.001"
       /// gives true and "S40.G28.05" gives false.
       /// </summary>
       public static bool TestGroupePeriodique(string numero)
       {
           return numero.StartsWith("S40.G28.10") || numero.StartsWith("S21.G00.52") || numero.StartsWith("S21.G00.54");
       }
       public bool EstGroupePeriodique
       {
           get { return TestGroupePeriodique(Numero);}
       }

       /// <summary>
       /// Answers whether this group has a nature (enumerated) rubrique: either RubriqueNature is
       /// set, or a nature record exists for the group number. The answer is cached on first call
       /// and reused whatever dadsu is passed later.
       /// </summary>
       public bool EstGroupeAvecEnumere(DADSUBase dadsu)
       {
           // RubriqueNature is checked first, so the nature lists are consulted only when it is
           // empty.
           if (!_estGroupeAvecEnumere.HasValue)
           {
               if (!string.IsNullOrEmpty(RubriqueNature))
                   _estGroupeAvecEnumere = true;
               else
               {
                   if (dadsu.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(Numero) != null)
                       _estGroupeAvecEnumere = true;
                   else
                       _estGroupeAvecEnumere = false;
               }
           }
           return _estGroupeAvecEnumere.Value;
       }
    }
}
