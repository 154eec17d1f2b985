/*
 * Builds a flat, column-ordered export of employee data. GetAllInfosSalaries takes the employees
 * of the active filter, or all employees when no filter is active. It drops anonymised employees
 * and those the caller may not see. For each remaining employee it fills a SalarieDto: the code,
 * civility and names go in fixed fields, and every other value is appended as a string in a fixed
 * order. That order runs through identity, address, bank, contract, pay variables, DADS-U rubrics
 * and social contracts. The same file declares the editions manager, whose factory plugs in the
 * list factories, and two serializable row classes that are created through their static FACTORY
 * instances.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Velnefen.Salaries.Editions
{
    /// <summary>
    /// Stateless entry point; all data comes from the manager passed in, so each call rebuilds the
    /// export from scratch.
    /// </summary>
    public static class ListeSalariesExport
    {
        /// <summary>
        /// Returns one SalarieDto per visible, non-anonymised employee, in the order the employee
        /// list enumerates them. Elements holds no keys, so a value is identified only by its
        /// position; inserting, removing or reordering any Add call shifts every later column for
        /// all rows.
        /// </summary>
        public static List<SalarieDto> GetAllInfosSalaries(AlteTra.Model.Main.IPaieMainManager mainManager, bool utilisateurAccesRestreint)
            {
                #region iniatitilasations
                // Result list; it stays empty, not null, when no employee passes the checks.
                List<SalarieDto> LstEleme = new List<SalarieDto>();
               
                // Starts at -1 and is incremented just before each Add, so it always equals the
                // index of the row just added. For example, the first kept employee gets i = 0 and
                // the third gets i = 2, even if employees were skipped between them.
                int i = -1;
                ISalarie mySalarie;
                #endregion
                #region recupération de la liste des salariés
                Valdera.Kernel.Collections.UbiList<ISalarie> listeSalaries = null;
                // The filter is used only when one exists and its Actif flag is set; an inactive
                // filter falls back to the full list.
                IFiltreSalaries FiltreSalarieActif =  mainManager.SalariesManager.GetFiltreSalariesActif();
                if (FiltreSalarieActif != null && FiltreSalarieActif.Actif)
                {
                    listeSalaries = FiltreSalarieActif.GetSalaries();                    
                }
                else
                {
                    listeSalaries = mainManager.SalariesManager.GetAllSalaries();                
                }
                #endregion

                #region utilisation de la liste des salariés pour ramplir la liste de lst salarie dto            
                List<String> ListValeurs = null;

                SalarieDto myListElements =null;
                foreach (AlteTra.Model.Salaries.ISalarie mySalarie_loopVariable in listeSalaries)
                {
                    mySalarie = mySalarie_loopVariable;
                    // Both checks must pass: anonymised employees are always left out, and
                    // AccesSalarieOk receives the restricted-access flag to decide per employee.
                    if (!mySalarie.EstAnonymise && PaieConfidentialiteHelper.AccesSalarieOk(mySalarie, utilisateurAccesRestreint))
                    {

                        i = i + 1;
                        #region code - civilité - nom - prenom
                        // The new DTO is added first and then filled through LstEleme[i], which
                        // refers to the same object as myListElements.
                        myListElements = new SalarieDto();
                        LstEleme.Add(myListElements);
                        LstEleme[i].Code = (mySalarie.Code);
                        // Civility is exported as the enum's numeric value, e.g. a member whose
                        // value is 2 becomes "2".
                        LstEleme[i].Civilite = ((int)mySalarie.Civilite).ToString();
                        LstEleme[i].Nom = (mySalarie.Nom);
                        LstEleme[i].Prenom = (mySalarie.Prenom);
                        #endregion

                        #region IDENTITE ET COORDONNEES
                        // A fresh list per employee, so rows never share their Elements.
                        ListValeurs = new List<string>();
                    ListValeurs.Add(mySalarie.NomNaissance);
                    // The null-conditional operator yields null when the date is absent, so the
                    // list can contain null entries rather than empty strings.
                    ListValeurs.Add(mySalarie.DateNaissance?.ToString());
                    ListValeurs.Add(mySalarie.NoSS);
                    // Booleans in this export are written as "1" or "0".
                    ListValeurs.Add(mySalarie.IsNia ? "1" : "0");
                    ListValeurs.Add(mySalarie.SituationFamiliale?.Code);
                    ListValeurs.Add(mySalarie.NbEnfantsACharge.ToString());
                    ListValeurs.Add(mySalarie.CommuneNaissance);
                    ListValeurs.Add(mySalarie.DepartementNaissance);
                    ListValeurs.Add(mySalarie.PaysNaissance?.Code);
                    // When Adresse is null, each of the nine address columns gets a null entry, so
                    // the column count stays the same.
                    ListValeurs.Add(mySalarie.Adresse?.NumeroVoie);
                    ListValeurs.Add(mySalarie.Adresse?.Complement);
                    ListValeurs.Add(mySalarie.Adresse?.CodePostal);
                    ListValeurs.Add(mySalarie.Adresse?.Ville);
                    ListValeurs.Add(mySalarie.Adresse?.Pays?.Code);
                    ListValeurs.Add(mySalarie.Adresse?.CodeDistributionEtranger);
                    ListValeurs.Add(mySalarie.Adresse?.Email);
                    ListValeurs.Add(mySalarie.Adresse?.Telephone1);
                    ListValeurs.Add(mySalarie.Adresse?.Telephone2);
                    #endregion
                    #region RIB
                    // Bank columns come from the principal bank only; when there is none, each of
                    // the eight columns is null.
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.CodePays);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.CodeBIC);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.Banque);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.Titulaire);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.CodeBanque);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.CodeGuichet);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.NoCompte);
                    ListValeurs.Add(mySalarie.SalarieBanquePrincipale?.CleRIB);
                    #endregion
                    #region  CONTRAT
                        // SalariePoste itself is dereferenced without a null-conditional, so these
                        // columns assume the employee has a position.
                        ListValeurs.Add(mySalarie.SalariePoste.Contrat?.Code);
                        ListValeurs.Add((mySalarie.SalariePoste.DateFinPeriodeEssai?.ToString()));
                        ListValeurs.Add(mySalarie.SalariePoste.EnSommeil ? "1" : "0");
                        ListValeurs.Add(mySalarie.SalariePoste.Qualification);
                        ListValeurs.Add(mySalarie.SalariePoste.Categorie?.Code);
                        ListValeurs.Add(mySalarie.SalariePoste.StatutConventionnel?.Code);
                        // TypeSalaire uses its ToString form, while TypeForfaitAnnuel further down
                        // is cast to int first and so gives a number.
                        ListValeurs.Add((mySalarie.SalariePoste.TypeSalaire.ToString()));
                        ListValeurs.Add(mySalarie.SalariePoste.IndemniteCPMensuelle ? "1" : "0");
                        ListValeurs.Add(mySalarie.SalariePoste.RenumereEnGrille ? "1" : "0");
                        ListValeurs.Add(mySalarie.SalariePoste.SalariePosteParametres?.ConventionCollectivePrincipale?.Code);
                        ListValeurs.Add(mySalarie.SalariePoste.Etablissement?.Code);
                        ListValeurs.Add(mySalarie.SalariePoste.Departement?.Code);
                        ListValeurs.Add(mySalarie.SalariePoste.Service?.Code);
                        ListValeurs.Add(mySalarie.SalariePoste.ContratParticulier?.Code);
                        ListValeurs.Add((mySalarie.SalariePoste.DateEntree?.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.DateSortie?.ToString()));
                        ListValeurs.Add(mySalarie.SalariePoste.Emploi);
                        ListValeurs.Add(mySalarie.SalariePoste.EtablissementTauxAT?.CodeRisque);
                        

                        // These five columns go through _getValeurVariable, which gives "" rather
                        // than null when there is no value.
                        ListValeurs.Add(_getValeurVariable(mainManager, mySalarie,AlteTra.Model.Main.CstDonnees.Instance.Variable.SalarieNiveau));
                        ListValeurs.Add(_getValeurVariable(mainManager, mySalarie,AlteTra.Model.Main.CstDonnees.Instance.Variable.SalarieCoefficient));
                        ListValeurs.Add(_getValeurVariable(mainManager, mySalarie,AlteTra.Model.Main.CstDonnees.Instance.Variable.SalarieIndice));
                        ListValeurs.Add(_getValeurVariable(mainManager, mySalarie,AlteTra.Model.Main.CstDonnees.Instance.Variable.HoraireSalarie));
                        ListValeurs.Add(_getValeurVariable(mainManager, mySalarie,AlteTra.Model.Main.CstDonnees.Instance.Variable.HeuresSupplementaires));
                        // The ?. covers the whole chain, so this column is null, not "0", when
                        // SalariePosteParametres is missing.
                        ListValeurs.Add(mySalarie.SalariePoste.SalariePosteParametres?.NbHeuresTravailleesJour.ToString());
                        ListValeurs.Add((mySalarie.SalariePoste.TauxHoraire.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.SalaireMensuel.ToString()));
                        // Exported as the enum's integer value, unlike TypeSalaire above.
                        ListValeurs.Add(((int)(mySalarie.SalariePoste.TypeForfaitAnnuel)).ToString());
                        ListValeurs.Add((mySalarie.SalariePoste.ValeurForfaitAnnuel.ToString()));
                        // The six RepriseCP columns come in the order NMoinsUn acquis, brut, pris,
                        // then N acquis, brut, pris.
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPAcquisNMoinsUn.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPBrutNMoinsUn.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPPrisNMoinsUn.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPAcquisN.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPBrutN.ToString()));
                        ListValeurs.Add((mySalarie.SalariePoste.RepriseCPPrisN.ToString()));
                        String value = null;
                        // The position's profile is read once and reused for every alias lookup
                        // below.
                        var prof = mySalarie.SalariePoste.SalariePosteProfil;
                        // Adds one column per alias, in array order; the 13 aliases give 13
                        // columns here.
                        foreach (string aliasf in AliasOfPayElementPropertiesForXls)
                        {
                            // The alias is resolved to a variable and then to its real value for
                            // this profile; an unknown alias makes var null through the ?. chain.
                            Valdera.Kernel.Core.UbiVariant var = mainManager.PlanPaieManager.GetVariableByAliasUnique(aliasf)
                                ?.GetValeurReelle(prof);

                            // Unlike the earlier columns, a missing value gives an empty string. A
                            // bool gives "1" or "0", a UbiDate gives its short date (or empty when
                            // AsDate has no value), and anything else gives AsRawValue.
                            value = (var == null || var.Value == null) ? string.Empty
                            : var.Value is bool ? (var.AsBoolean ? "1" : "0")
                            : var.Value is Valdera.Kernel.DateTime.UbiDate ? (var.AsDate.HasValue ? var.AsDate.Value.ToShortDateString() : string.Empty)
                            : var.AsRawValue;
                            ListValeurs.Add(value);
                        }
                        #endregion


                        #region on ajoute les DADS !!

                        //On renseigne les pénibiltés dans leurs rubriques
                        var penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_1");
                        // Ten rubrics, CODE_PENIBILITE_1 to CODE_PENIBILITE_10, each fill one
                        // column, and a missing rubric yields null. Every lookup uses the
                        // employee's SalarieDADSU instance id.
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_2");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_3");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_4");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_5");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_6");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_7");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_8");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_9");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        penibiliteDADS = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_PENIBILITE_10");
                        ListValeurs.Add(penibiliteDADS?.Valeur);
                        #region Multiemployeur
                        // The ?. makes this null when parameters are missing; otherwise it is the
                        // value's ToString form.
                        ListValeurs.Add(mySalarie.SalariePoste.SalariePosteParametres?.EcheanceExigibiliteDSN.ToString());
                        #endregion

                        #region DADSU
                        IObjetPaieDADSURubrique dadsRubrique;
                        // Four more rubrics, read by key in this order: CODE_POPULATION,
                        // CATEGORIE_SOCIOPRO, COMPLEMENT_SOCIOPRO and SECTION_PRUDHOMALE.
                        dadsRubrique = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CODE_POPULATION");
                        ListValeurs.Add(dadsRubrique?.Valeur);
                        dadsRubrique = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "CATEGORIE_SOCIOPRO");
                        ListValeurs.Add(dadsRubrique?.Valeur);
                        dadsRubrique = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "COMPLEMENT_SOCIOPRO");
                        ListValeurs.Add(dadsRubrique?.Valeur);
                        dadsRubrique = mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(mySalarie.SalarieDADSU.InstanceId, "SECTION_PRUDHOMALE");
                        ListValeurs.Add(dadsRubrique?.Valeur);
                        
                        // All social-contract references are packed into one column, each followed
                        // by ";". Two contracts with references A and B give "A;B;", and no
                        // contracts give "".
                        String ContratEtR = "";
                        foreach (ISalariePosteContratSocial contratSocial in mySalarie.SalariePoste.SalariePosteContratsSociaux)
                        {
                            // The DSN reference is preferred; Reference is used when ReferenceDSN
                            // is null or empty.
                            String refDSN = string.IsNullOrEmpty(contratSocial.ReferenceDSN) ? contratSocial.Reference : contratSocial.ReferenceDSN;
                            ContratEtR = ContratEtR + refDSN  + ";";
                        }
                        ListValeurs.Add(ContratEtR);
                        ListValeurs.Add(mySalarie.SalariePoste.NumeroContrat);
                        #endregion
                        #endregion
                        
                        // The filled list is attached only after every column has been added.
                        LstEleme[i].Elements = ListValeurs;
                    }
                }
                #endregion

                return LstEleme;
        }

        /// <summary>
        /// Resolves the variable by alias and queries the position profile for its real values at
        /// the date from RecupereDateEffet(true). It returns the AsEditFormat of the first result
        /// only and ignores any others. It returns "" when the alias is unknown or the query yields
        /// nothing.
        /// </summary>
        private static string _getValeurVariable(AlteTra.Model.Main.IPaieMainManager mainManager, ISalarie salarie, string alias)
        {
            AlteTra.Model.PlanPaie.IVariable variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(alias);
            if (variable != null)
            {
                var profil = salarie.SalariePoste.SalariePosteProfil;
                foreach (AlteTra.Model.PlanPaie.IVariableReelleDto variableReelle in profil.FrontChercheVariablesReelles(variable.InstanceId, null, null, true, false, profil.RecupereDateEffet(true), false))
                {
                    return variableReelle.Valeur.AsEditFormat;
                }
            }
            return "";
        }

        /// <summary>
        /// Aliases whose values become the trailing pay-variable columns; the order of this array
        /// is the order of those columns.
        /// </summary>
        public static string[] AliasOfPayElementPropertiesForXls = {
             "CPFACQUISINIT",
             "CPFABONDACQUISINIT",
             "COMPLEMENTAIRESANTESAL",
             "FILLONSALBENEF",
             "TAUXABATTEMENTPROFESSIONNEL",
             "TSSCOTISATIONS",
             "CITSSALBENEF",
             "MULTIEMPLOYEUR",
             "SOCIETEHRESSTRUCTURELLES",
             "DEFINITIONHRSPIEDBULL",
             "CAISSECP",
             "DATEENTREEPROFESSION",
             "OPTIONMUTUELLE"
        };
    }

    /// <summary>
    /// One export row: four identity values as named properties, then Elements, whose meaning
    /// depends only on each value's position.
    /// </summary>
    public class SalarieDto
    {
        public string Code { get; set; }

        public string Civilite { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }

        public List<String> Elements { get; set; }
    }
    #region MANAGER
    /// <summary>
    /// Editions manager; its constructor is private, so instances come only from the nested Factory
    /// through NewInstance.
    /// </summary>
    [Serializable()]
    public sealed class EditionsManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.Salaries.Editions.IEditionsManager, Valdera.Kernel.Meta.UbiManager
    {

        #region CONSTRUCTORS

        /// <summary>
        /// Passes the model and main manager to the base class, then runs the shared
        /// initialisation.
        /// </summary>
        private EditionsManagerObject(AlteTra.Model.Salaries.Editions.EditionsManagerModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
        {
            CommonInitializations(mainManager);
        }

        void
        CommonInitializations(Valdera.Kernel.Meta.UbiMainManager mainManager)
        {


            ConstructorUserCode();

        }

        #endregion

        #region METHODES

        public override void ReleaseMemory()
        {
            // release all referenced UbiList objects within this UbiManager Object
            base.ReleaseMemory();
        }

        #endregion

        #region PROPRIETES

        /// <summary>
        /// Reads the factory back through GetFactory and casts it to EditionsManagerModel; a
        /// factory of any other type would make the cast throw InvalidCastException.
        /// </summary>
        private AlteTra.Model.Salaries.Editions.EditionsManagerModel Model
        {
            get
            {
                return (AlteTra.Model.Salaries.Editions.EditionsManagerModel)GetFactory();
            }
        }

        #endregion

        private void ConstructorUserCode()
        {


        }

        /// <summary>
        /// Model for the manager: it registers EditionsManagerObject as the type to build, under
        /// the name "EditionsManager".
        /// </summary>
        [Serializable()]
        public sealed class Factory : AlteTra.Model.Salaries.Editions.EditionsManagerModel
        {
            public Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EditionsManagerObject), "EditionsManager", "EditionsManager")
            {

                ConstructorUserCode();
            }

            /// <summary>
            /// Wires in the static FACTORY singletons of the three list classes, so every manager
            /// model built here shares those same factory objects.
            /// </summary>
            protected override void InitSubFactories()
            {
                this.ListeSalariesModel = Salaries.Editions.ListeSalaries.FACTORY;
                this.ListeSalariesCPModel = Salaries.Editions.ListeSalariesCP.FACTORY;
                this.ListeSalariesValeursModel = Editions.ListeSalariesValeurs.FACTORY;
            }

            /// <summary>
            /// The only way shown to create EditionsManagerObject, since its constructor is
            /// private.
            /// </summary>
            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new EditionsManagerObject(this, mainManager);
            }

            private void ConstructorUserCode()
            {

            }
        }
    }
    #endregion
    #region CLASSE LISTESSALARIES
    /// <summary>
    /// Row with code, civility, names and last-bulletin date. Its properties store values without
    /// any domain conversion, unlike ListeSalariesCP.
    /// </summary>
    [Serializable()]
    public class ListeSalaries : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.Salaries.Editions.IListeSalaries
    {
        #region ATTRIBUTS

        private string _code;
        private AlteTra.Model.Outils.CiviliteEnum _civilite;
        private string _nom;
        private string _prenom;
        private Valdera.Kernel.DateTime.UbiDate _dateDernierBulletin;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Public constructors chain: (parent) becomes (parent, null), which calls the private
        /// constructor, which passes FACTORY to the base.
        /// </summary>
        public ListeSalaries(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }

        public ListeSalaries(object parent) : this(parent, null)
        {
        }

        /// <summary>
        /// The bool parameter only gives this constructor a signature distinct from the public one;
        /// its value is not used.
        /// </summary>
        private ListeSalaries(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Lets a derived class pass its own ListeSalariesModel in place of FACTORY.
        /// </summary>
        protected ListeSalaries(AlteTra.Model.Salaries.Editions.ListeSalariesModel factory, object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(factory, parent, mainManager)
        {


        }

        #endregion

        #region PROPRIETES

        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        public AlteTra.Model.Outils.CiviliteEnum Civilite
        {
            get
            {
                return this._civilite;
            }
            set
            {
                this._civilite = value;
            }
        }

        public string Nom
        {
            get
            {
                return this._nom;
            }
            set
            {
                this._nom = value;
            }
        }

        public string Prenom
        {
            get
            {
                return this._prenom;
            }
            set
            {
                this._prenom = value;
            }
        }

        public Valdera.Kernel.DateTime.UbiDate DateDernierBulletin
        {
            get
            {
                return this._dateDernierBulletin;
            }
            set
            {
                this._dateDernierBulletin = value;
            }
        }

        #endregion

        /// <summary>
        /// Shared factory used by the private constructor; the manager's InitSubFactories reads
        /// this same instance.
        /// </summary>
        public static readonly ListeSalaries.Factory FACTORY = new Factory();

        public sealed class Factory : AlteTra.Model.Salaries.Editions.ListeSalariesModel
        {
            public Factory() : this(true)
            {
            }

            private Factory(bool generatedConstructor) : base("IListeSalaries", typeof(ListeSalaries))
            {


            }

            /// <summary>
            /// The overload without a manager builds the row with a null main manager.
            /// </summary>
            public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
            {
                return new ListeSalaries(parent, null);
            }

            public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new ListeSalaries(parent, mainManager);
            }
        }
    }
    #endregion

    #region CLASSE LISTESSALARIESCP
    /// <summary>
    /// Row of decimal figures in N and N1 pairs, alongside code and names. Every decimal setter
    /// passes the value through its property's domain before storing it.
    /// </summary>
    [Serializable()]
    public class ListeSalariesCP : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.Salaries.Editions.IListeSalariesCP
    {

        #region ATTRIBUTS

        private string _code;
        private string _nom;
        private string _prenom;
        private decimal _prisN;
        private decimal _prisN1;
        private decimal _acquisN;
        private decimal _acquisN1;
        private decimal _brutN;
        private decimal _brutN1;
        private decimal _resteN;
        private decimal _resteN1;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Bound to FACTORY, like ListeSalaries; the public constructors below chain into it.
        /// </summary>
        private ListeSalariesCP(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Lets a derived class supply its own ListeSalariesCPModel in place of FACTORY.
        /// </summary>
        protected ListeSalariesCP(AlteTra.Model.Salaries.Editions.ListeSalariesCPModel factory, object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        public ListeSalariesCP(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }


        public ListeSalariesCP(object parent) : this(parent, null)
        {
        }


        #endregion

        #region PROPRIETES

        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        public string Nom
        {
            get
            {
                return this._nom;
            }
            set
            {
                this._nom = value;
            }
        }

        public string Prenom
        {
            get
            {
                return this._prenom;
            }
            set
            {
                this._prenom = value;
            }
        }

        public decimal PrisN
        {
            get
            {
                return this._prisN;
            }
            set
            {
                // The value goes through PrisNProperty.Domain.ConvertValue with this object's
                // MainManager, so the stored value can differ from the one assigned. The result is
                // unboxed to decimal, so a domain that returned another boxed type would throw
                // InvalidCastException. The other seven decimal setters follow the same pattern,
                // each with its own property.
                this._prisN = (decimal)FACTORY.PrisNProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal PrisN1
        {
            get
            {
                return this._prisN1;
            }
            set
            {
                // Uses PrisN1Property's domain; mixing up the property used for a field would
                // apply that other field's conversion.
                this._prisN1 = (decimal)FACTORY.PrisN1Property.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal AcquisN
        {
            get
            {
                return this._acquisN;
            }
            set
            {
                this._acquisN = (decimal)FACTORY.AcquisNProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal AcquisN1
        {
            get
            {
                return this._acquisN1;
            }
            set
            {
                this._acquisN1 = (decimal)FACTORY.AcquisN1Property.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal BrutN
        {
            get
            {
                return this._brutN;
            }
            set
            {
                this._brutN = (decimal)FACTORY.BrutNProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal BrutN1
        {
            get
            {
                return this._brutN1;
            }
            set
            {
                this._brutN1 = (decimal)FACTORY.BrutN1Property.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal ResteN
        {
            get
            {
                return this._resteN;
            }
            set
            {
                // Remaining amounts are stored as assigned after conversion; nothing here derives
                // them from the acquired or taken figures.
                this._resteN = (decimal)FACTORY.ResteNProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public decimal ResteN1
        {
            get
            {
                return this._resteN1;
            }
            set
            {
                this._resteN1 = (decimal)FACTORY.ResteN1Property.Domain.ConvertValue(MainManager, value);
            }
        }

        #endregion

        /// <summary>
        /// Static singleton passed to the base by the private constructor and used by every setter
        /// to reach the property domains.
        /// </summary>
        public static readonly ListeSalariesCP.Factory FACTORY = new Factory();

        /// <summary>
        /// Registers ListeSalariesCP under "IListeSalariesCP"; its public parameterless constructor
        /// chains to the private one.
        /// </summary>
        public sealed class Factory : AlteTra.Model.Salaries.Editions.ListeSalariesCPModel
        {
            private Factory(bool generatedConstructor) : base("IListeSalariesCP", typeof(ListeSalariesCP))
            {
            }

            /// <summary>
            /// Without a manager, MainManager is null, and that null is what the decimal setters
            /// pass to ConvertValue.
            /// </summary>
            public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
            {
                return new ListeSalariesCP(parent, null);
            }

            public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new ListeSalariesCP(parent, mainManager);
            }

            public Factory() : this(true)
            {
            }
        }
        #endregion
    }
}
