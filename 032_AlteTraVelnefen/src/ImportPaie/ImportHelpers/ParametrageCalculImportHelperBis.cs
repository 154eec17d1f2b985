/*
 * Imports one calculation definition for a DADSU, CICE, DSN or MSA declaration, along with its
 * links to rubriques and variables. The base helper drives the steps: TrouvePaieObject or
 * CreatePaieObject produce the calculation, RemplitPaieObject fills it, EstSousObjet holds back
 * the Rubrique and Variable child elements, and TransfertSousObjets imports them. When an existing
 * calculation is found, its current links are indexed by rubrique or variable id, nature and unit.
 * Child helpers receive this helper, and with purging on, the links they do not end on are
 * deleted.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Service.ControlDsn;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class ParametrageCalculImportHelperBis : DonneeImportHelperBis
    {
        #region variables de classe
        /// <summary>
        /// Used only to fill an empty DADSU label from the entry whose number equals the
        /// calculation code.
        /// </summary>
        private readonly ListeSxxBases _listeRubriquesCahierTechnique;
        private readonly bool _purgeParametrage;
        /// <summary>
        /// Calculations already changed by the user in this session; lookups check them before the
        /// stored ones.
        /// </summary>
        private readonly List<ICalculDonnee> _calculsDonneesPaieExterneModifieesUtilisateur;
        /// <summary>
        /// Lists regularisation ids by calculation code; they are reattached only to calculations
        /// created while purging is on.
        /// </summary>
        private Dictionary<string, List<Guid>> _regularisationsCalculs;

        private string _marqueLogicielPaie;

        /// <summary>
        /// Rubrique and Variable child elements held back by EstSousObjet and imported later by
        /// TransfertSousObjets.
        /// </summary>
        private readonly List<ElementsImport> _elementsRubrique;
        private readonly List<ElementsImport> _elementsVariable;
        /// <summary>
        /// Links of the found calculation, keyed by id, nature and unit (see GetKeyAssoRubrique);
        /// these maps stay empty when the calculation is newly created.
        /// </summary>
        private readonly Dictionary<string, IAssociationCalculDonneeRubrique> _listeRubriques;
        private readonly Dictionary<string, IAssociationCalculDonneeVariable> _listeVariables;

        #endregion

        #region Propriétés purement biz

        /// <summary>
        /// Read from the import element on each access, not cached.
        /// </summary>
        private string _code
        { get { return FindValueAsString("Code"); } }
        private TypeDeclarationEnum _typeDeclaration
        { get { return (TypeDeclarationEnum)FindValueAsEnum("TypeDeclaration"); } }

        #endregion

        #region Constructeur
        
        public ParametrageCalculImportHelperBis(bool purgeParametrage, ListeSxxBases listeRubriquesCahierTechnique, List<ICalculDonnee> calculsDonneesPaieExterneModifieesUtilisateur, Dictionary<string, List<Guid>> regularisationsCalculs, ElementsImport elementsParent, IPaieMainManager mainManager, string marqueLogicielPaie)
            : base(elementsParent,mainManager)
        {
            _purgeParametrage = true;
            _elementsRubrique = new List<ElementsImport>();
            _elementsVariable = new List<ElementsImport>();
            _listeRubriques = new Dictionary<string, IAssociationCalculDonneeRubrique>();
            _listeVariables = new Dictionary<string, IAssociationCalculDonneeVariable>();
            
            _listeRubriquesCahierTechnique = listeRubriquesCahierTechnique;
            _purgeParametrage = purgeParametrage;
            _calculsDonneesPaieExterneModifieesUtilisateur = calculsDonneesPaieExterneModifieesUtilisateur;
            _regularisationsCalculs = regularisationsCalculs;
            _marqueLogicielPaie = marqueLogicielPaie;
        }
        #endregion

        #region Accesseur Nombres

        /// <summary>
        /// Counts only the Rubrique child elements already collected by EstSousObjet, so it reads 0
        /// before the child elements are processed.
        /// </summary>
        public int GetRubriquesCount()
        {
            return _elementsRubrique.Count;
        }

        public int GetVariablesCount()
        {
            return _elementsVariable.Count;
        }

        #endregion

        #region Implémentation abstraites

        /// <summary>
        /// A calculation with an empty or missing Code is not imported.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_code);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee calculDonnee = null;
            // The declaration type picks which manager creates the concrete calculation.
            if (this._typeDeclaration == TypeDeclarationEnum.DADSU)
                calculDonnee = MainManager.DeclarationDADSUManager.CreateCalculDADSU();
            else if (this._typeDeclaration == TypeDeclarationEnum.CICE)
                calculDonnee = MainManager.DeclarationCICEManager.CreateCalculCICE();
            else if (this._typeDeclaration == TypeDeclarationEnum.DSN)
                calculDonnee = MainManager.DeclarationDSNManager.CreateCalculDSN();
            else if (this._typeDeclaration == TypeDeclarationEnum.MSA) {
                calculDonnee = MainManager.DeclarationMSAManager.CreateCalculMSA();
            }
            calculDonnee.Code = _code;

            // Reattaches each stored regularisation for this code, looked up by primary key; an id
            // that no longer resolves is skipped.
            if (_purgeParametrage && _regularisationsCalculs != null && _regularisationsCalculs.ContainsKey(_code))
            {
                foreach (Guid id in _regularisationsCalculs[_code])
                {
                    ICalculDonneeRegularisation regul = MainManager.DeclarationsManager.GetCalculDonneeRegularisationByPK(id);
                    if (regul != null)
                        calculDonnee.CalculsDonneesRegularisation.Add(regul);
                }
            }
            return calculDonnee;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee calculDonnee = null;
            // For each type, a calculation in the user-modified list with the same code and the
            // matching interface takes precedence over the stored one found by code.
            if (this._typeDeclaration == TypeDeclarationEnum.DADSU)
            {
                if (_calculsDonneesPaieExterneModifieesUtilisateur != null)
                {
                    calculDonnee = _calculsDonneesPaieExterneModifieesUtilisateur.Find(c => c.Code == _code && c is ICalculDADSU);
                }
          
                if (calculDonnee == null)
                {
                    calculDonnee = MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(_code);
                }
            }
            if (this._typeDeclaration == TypeDeclarationEnum.CICE)
            {
                if (_calculsDonneesPaieExterneModifieesUtilisateur != null)
                {
                    calculDonnee = _calculsDonneesPaieExterneModifieesUtilisateur.Find(c => c.Code == _code && c is ICalculCICE);
                }

                if (calculDonnee == null)
                {
                    calculDonnee = MainManager.DeclarationCICEManager.GetCalculCICEBySK(_code);
                }
            }
            if (this._typeDeclaration == TypeDeclarationEnum.DSN)
            {
                if (_calculsDonneesPaieExterneModifieesUtilisateur != null)
                {
                    calculDonnee = _calculsDonneesPaieExterneModifieesUtilisateur.Find(c => c.Code == _code && c is ICalculDSN);
                }

                if (calculDonnee == null)
                {
                    calculDonnee = MainManager.DeclarationDSNManager.GetCalculDSNBySK(_code);
                }
            }
            if (this._typeDeclaration == TypeDeclarationEnum.MSA) {
                if (_calculsDonneesPaieExterneModifieesUtilisateur != null) {
                    calculDonnee = _calculsDonneesPaieExterneModifieesUtilisateur.Find(c => c.Code == _code && c is ICalculMSA);
                }

                if (calculDonnee == null) {
                    calculDonnee = MainManager.DeclarationMSAManager.GetCalculMSABySK(_code);
                }
            }

            // Indexes the existing links so that child helpers can match imported elements to them
            // and TransfertSousObjets can purge the rest; SetAssoRubrique and SetAssoVariable use
            // Dictionary.Add, so two links with the same id, nature and unit throw
            // ArgumentException.
            if (calculDonnee != null)
            {
                foreach (IAssociationCalculDonneeRubrique assoRub in calculDonnee.AssociationsCalculDonneeRubrique)
                {
                    SetAssoRubrique(assoRub);
                }

                foreach (IAssociationCalculDonneeVariable assoVar in calculDonnee.AssociationsCalculDonneeVariable)
                {
                    SetAssoVariable(assoVar);
                }
            }
            return calculDonnee;
        }

        protected override void RemplitPaieObject()
        {
            ICalculDonnee calculDonnee = (ICalculDonnee)Transactable;
            // Every imported calculation is set to the formula type, whatever it held before.
            calculDonnee.TypeCalcul = TypeCalculDonnee.Formule;
            // The current label is passed along with the field name, so the stored value is the
            // fallback when the element carries no label.
            calculDonnee.Libelle = SetString("Libelle", calculDonnee.Libelle);
            // For DADSU only, an empty label is taken from the name of the matching cahier
            // technique entry; if no entry matches, the label stays empty.
            if (_typeDeclaration == TypeDeclarationEnum.DADSU && string.IsNullOrEmpty(calculDonnee.Libelle))
            {
                SxxBase sxxBase = _listeRubriquesCahierTechnique.FindByNumero(calculDonnee.Code);
                if (sxxBase != null)
                {
                    calculDonnee.Libelle = sxxBase.Nom;
                }
            }
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            // Returns true for Rubrique and Variable so the base helper treats them as
            // sub-objects; any other element name returns false.
            if (elements.Name == "Rubrique")
            {
                _elementsRubrique.Add(elements);
            }
            else if (elements.Name == "Variable")
            {
                _elementsVariable.Add(elements);
            }
            else
            {
                return false;
            }
            return true;
        }

        #region Methode gestion des associations

        private string GetKeyAssoRubrique(Guid idRubrique, string nature, string unite)
        {
            // The key joins the id, nature and unit with '|'; for example nature "A" and unit "B"
            // give "<guid>|A|B", and a null nature gives "<guid>||B".
            string key = idRubrique.ToString() + "|" + nature + "|" + unite;
            return key;
        }

        internal IAssociationCalculDonneeRubrique GetAssoRubrique(Guid idRubrique, string nature, string unite)
        {
            IAssociationCalculDonneeRubrique assoRubrique;
            // Returns null when no link of the found calculation has this id, nature and unit.
            if (_listeRubriques.TryGetValue(GetKeyAssoRubrique(idRubrique, nature, unite), out assoRubrique))
            {
                return assoRubrique;
            }
            return null;
        }

        internal void SetAssoRubrique(IAssociationCalculDonneeRubrique assoRubrique)
        {
            _listeRubriques.Add(GetKeyAssoRubrique(assoRubrique.IdRubrique, assoRubrique.Nature, assoRubrique.Unite), assoRubrique);
        }


        private string GetKeyAssoVariable(Guid idVariable, string nature, string unite)
        {
            string key = idVariable.ToString() + "|" + nature + "|" + unite;
            return key;
        }

        internal IAssociationCalculDonneeVariable GetAssoVariable(Guid idVariable, string nature, string unite)
        {
            IAssociationCalculDonneeVariable assoVariable;
            if (_listeVariables.TryGetValue(GetKeyAssoVariable(idVariable, nature, unite), out assoVariable))
            {
                return assoVariable;
            }
            return null;
        }

        internal void SetAssoVariable(IAssociationCalculDonneeVariable assoVariable)
        {
            _listeVariables.Add(GetKeyAssoVariable(assoVariable.IdVariable, assoVariable.Nature, assoVariable.Unite), assoVariable);
        }
        
        #endregion


        /// <summary>
        /// With purge on, every pre-existing Velnefen-origin link not matched by an imported element
        /// is deleted; user-made links are never purged.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            // The purge list is a snapshot of Velnefen-origin links taken before any child element
            // is imported.
            List<IAssociationCalculDonneeRubrique> SXxRubriqueAPurger = new List<IAssociationCalculDonneeRubrique>();
            if (_purgeParametrage)
            {
                foreach (IAssociationCalculDonneeRubrique assoRub in _listeRubriques.Values)
                {
                    if (assoRub.Origine == OrigineObjet.Velnefen)
                    {
                        SXxRubriqueAPurger.Add(assoRub);
                    }
                }
            }

            foreach (ElementsImport elementsRubrique in _elementsRubrique)
            {
                // The child helper receives this helper so that it can reach the association maps.
                using (ParametrageCalculRubriqueImportHelperBis helper = new ParametrageCalculRubriqueImportHelperBis(elementsRubrique, MainManager, this))
                {
                    helper.TransfertPaie(Transactable);
                    if (_purgeParametrage)
                    {
                        // The link the child helper ended on is taken off the purge list; a link
                        // whose origin is not Velnefen was never added, so the Contains check
                        // leaves it alone.
                        IAssociationCalculDonneeRubrique assoRub = helper.Transactable as IAssociationCalculDonneeRubrique;
                        if (SXxRubriqueAPurger.Contains(assoRub))
                        {
                            SXxRubriqueAPurger.Remove(assoRub);
                        }
                    }

                }
            }


            //suprime les assos rubriques qu'on a pas importé des sages
            if (_purgeParametrage)
            {
                // Whatever is still listed was not matched by any imported Rubrique element and is
                // deleted.
                foreach (IAssociationCalculDonneeRubrique assoRub in SXxRubriqueAPurger)
                {
                    assoRub.Delete();
                }
            }

            // Variables follow the same snapshot, match and delete steps as rubriques, after all
            // rubrique processing has finished.
            List<IAssociationCalculDonneeVariable> SXxVariableAPurger = new List<IAssociationCalculDonneeVariable>();
            if (_purgeParametrage)
            {
                foreach (IAssociationCalculDonneeVariable assoVar in _listeVariables.Values)
                {
                    if (assoVar.Origine == OrigineObjet.Velnefen)
                    {
                        SXxVariableAPurger.Add(assoVar);
                    }
                }
            }

            foreach (ElementsImport elementsVariable in _elementsVariable)
            {
                using (ParametrageCalculVariableImportHelperBis helper = new ParametrageCalculVariableImportHelperBis(elementsVariable, MainManager, this))
                {
                    helper.TransfertPaie(Transactable);
                    if (_purgeParametrage)
                    {
                        // Uses `as`, so a transactable that is not a variable link becomes null
                        // and is not found in the list.
                        IAssociationCalculDonneeVariable assoVariable = helper.Transactable as IAssociationCalculDonneeVariable;
                        if (SXxVariableAPurger.Contains(assoVariable))
                        {
                            SXxVariableAPurger.Remove(assoVariable);
                        }
                    }

                }
            }

            if (_purgeParametrage)
            {
                foreach (IAssociationCalculDonneeVariable assoVariable in SXxVariableAPurger)
                {
                    assoVariable.Delete();
                }
            }
        }
        #endregion
    }
}
