/*
 * Imports one calculation setting row and turns it into a DADSU or DSIJ calculation object, chosen
 * by TypeDeclaration and keyed by Code. It overrides the DonneeImportObject steps.
 * VerifiePrimaryKey checks the key, TrouvePaieObject looks up an existing calculation, and
 * CreatePaieObject makes a new one. RemplitPaieObject sets the calculation type and label.
 * TransfertSousObjets uses the same Code to fetch the rubric and variable settings grouped under
 * it in ImportHelper. Both RemplitPaieObject and TransfertSousObjets work on Transactable, which
 * RemplitPaieObject treats as an ICalculDonnee.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Velnefen;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.ImportPaie
{
    [Serializable]
    public sealed class ParametrageCalculImportObject : DonneeImportObject, IParametrageCalculImport
    {
        /// <summary>
        /// Private, so instances come only from Factory.NewInstance. The hand-written constructor
        /// section runs after the base constructor.
        /// </summary>
        private ParametrageCalculImportObject(ParametrageCalculImportModel model, UbiMainManager mainMng)
            : base(model, mainMng)
        {
            _constructorUserCode();
        }

        [Serializable]
        public sealed class Factory : ParametrageCalculImportModel
        {
            internal Factory(PaieModel model) : base(model, typeof(ParametrageCalculImportObject), "IParametrageCalculImport")
            {
                this.Context = new FactoryContext(this);
            }

            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
            {
                internal FactoryContext(ParametrageCalculImportModel model)
                    : base(model)
                {
                    _factoryContextConstructorUserCode();
                }

                /// <summary>
                /// Typed view of the model. The cast holds because the constructor accepts only a
                /// ParametrageCalculImportModel.
                /// </summary>
                public new ParametrageCalculImportModel Model { get { return (ParametrageCalculImportModel)base.Model; } }

                private void _factoryContextConstructorUserCode()
                {
                    //Début section - Ne pas supprimer ce commentaire
                    //Fin section - Ne pas supprimer ce commentaire
                }
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new ParametrageCalculImportObject(this, mainMng);
            }
        }

        /// <summary>
        /// Retourne ou définit la valeur de la propriété Code de l'objet.
        /// </summary>
        public string Code
        {
            get { return StringPropertyValue(this._getModel().CodeProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodeProperty, value); }
        }
        /// <summary>
        /// Retourne ou définit la valeur de la propriété TypeDeclaration de l'objet.
        /// </summary>
        public TypeDeclarationEnum TypeDeclaration
        {
            get { return (TypeDeclarationEnum)EnumPropertyValue(this._getModel().TypeDeclarationProperty); }
            set { this.SetEnumPropertyValue(this._getModel().TypeDeclarationProperty, value); }
        }

        /// <summary>
        /// Retourne ou définit la valeur de la propriété Libelle de l'objet.
        /// </summary>
        public string Libelle
        {
            get { return StringPropertyValue(this._getModel().LibelleProperty); }
            set { this.SetStringPropertyValue(this._getModel().LibelleProperty, value); }
        }

        ParametrageCalculImportModel _getModel()
        {
            return (ParametrageCalculImportModel)this.GetFactory();
        }
        ParametrageCalculImportObject.Factory.FactoryContext _getFactoryContext()
        {
            return (ParametrageCalculImportObject.Factory.FactoryContext)this.GetFactory().Context;
        }

        private void _constructorUserCode()
        {
            //Début section - Ne pas supprimer ce commentaire
            //Fin section - Ne pas supprimer ce commentaire
        }

        /// <summary>
        /// Only Code is checked. Null or "" fails, while a blank string such as " " passes, since
        /// IsNullOrEmpty does not trim.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return (!string.IsNullOrEmpty(Code));
        }

        /// <summary>
        /// Picks the manager from TypeDeclaration and stamps the new calculation with this row's
        /// Code, the same key TrouvePaieObject searches by. For example, for a DSIJ row with Code
        /// "C1", CreateCalculDSIJ is called and the result's Code is set to "C1".
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee retour = null;
            if (TypeDeclaration == TypeDeclarationEnum.DADSU)
            {
                retour = MainManager.DeclarationDADSUManager.CreateCalculDADSU();
            }
            else if (TypeDeclaration == TypeDeclarationEnum.DSIJ)
            {
                retour = MainManager.DeclarationDSIJManager.CreateCalculDSIJ();
            }

            retour.Code = this.Code;

            return retour;
        }

        /// <summary>
        /// Looks up the calculation by Code through the manager that matches TypeDeclaration. Any
        /// type other than DADSU or DSIJ returns null.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {

            if (TypeDeclaration == TypeDeclarationEnum.DADSU)
            {
                return MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(Code);
            }
            else if (TypeDeclaration == TypeDeclarationEnum.DSIJ)
            {
                return MainManager.DeclarationDSIJManager.GetCalculDSIJBySK(Code);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            ICalculDonnee calculDonnee = (ICalculDonnee)Transactable;

            // Every imported calculation is marked as external data, replacing whatever
            // calculation type it had before.
            calculDonnee.TypeCalcul = TypeCalculDonnee.DonneeExterne;
            // SetString receives both the imported label and the current one, so its result
            // decides which label the calculation keeps.
            calculDonnee.Libelle = SetString(Libelle, calculDonnee.Libelle);
        }

        /// <summary>
        /// Rubric settings are transferred before variable settings, both taken from ImportHelper
        /// lists keyed by this row's Code. Each entry receives Transactable, the ICalculDonnee that
        /// ParametrageCalculVariableImportObject.TrouvePaieObject expects as its parent.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            List<ParametrageCalculRubriqueImportObject> paramRubs;
            ImportHelper.ParametragesRubriquesImport.TryGetValue(Code, out paramRubs);
            // When no list is found for the Code, paramRubs stays null and nothing is transferred.
            if (paramRubs != null)
            {
                foreach (ParametrageCalculRubriqueImportObject rub in paramRubs)
                {
                    rub.TransfertPaie(Transactable);
                }
            }

            List<ParametrageCalculVariableImportObject> paramVars;
            ImportHelper.ParametragesVariablesImport.TryGetValue(Code, out paramVars);
            if (paramVars != null)
            {
                foreach (ParametrageCalculVariableImportObject rub in paramVars)
                {
                    rub.TransfertPaie(Transactable);
                }
            }
        }
    }
}
