/*
 * Imports one link between a calculation setting and a payroll variable named by CodeVariable, and
 * maps it to an association attached to the parent calculation. Each step resolves CodeVariable to
 * a variable Guid through ImportHelper.GetPKVariable. VerifiePrimaryKey accepts the row only when
 * that lookup succeeds. TrouvePaieObject searches the parent calculation's associations for that
 * Guid, and CreatePaieObject builds a new association tying the parent's InstanceId to it.
 * RemplitPaieObject then copies Sens onto the association.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Declarations;
using AlteTra.Velnefen.ImportPaie;



namespace AlteTra.Velnefen.ImportPaie
{
    [Serializable]
    public sealed class ParametrageCalculVariableImportObject : DonneeImportObject, IParametrageCalculVariableImport
    {
        private void _constructorUserCode()
        {
            //Début section - Ne pas supprimer ce commentaire
            //Fin section - Ne pas supprimer ce commentaire
        }

        /// <summary>
        /// The key is the resolved variable, not the code text: a CodeVariable that GetPKVariable
        /// cannot resolve makes the row fail this check.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            Guid? presultVariable = ImportHelper.GetPKVariable(CodeVariable, MainManager);
            return presultVariable != null;
        }

        /// <summary>
        /// The cast to Guid needs the code to resolve, which is the condition VerifiePrimaryKey
        /// tests. The parent supplies IdCalculDonnee, so the association belongs to the calculation
        /// passed in.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            Guid? presultVariable = ImportHelper.GetPKVariable(CodeVariable, MainManager);

            IAssociationCalculDonneeVariable retour = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariable();
            retour.IdCalculDonnee = parent.InstanceId;
            retour.IdVariable = (Guid)presultVariable;

            return retour;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Returns null when the parent is not an ICalculDonnee or the variable code does not
            // resolve; otherwise returns the parent's association for that variable Guid.
            ICalculDonnee calculDonnee = parent as ICalculDonnee;
            Guid? presultVariable = ImportHelper.GetPKVariable(CodeVariable, MainManager);
            if ((calculDonnee != null) && (presultVariable != null))
            {
                return calculDonnee.GetFromAssociationsCalculDonneeVariable((Guid)presultVariable, null, null);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IAssociationCalculDonneeVariable assoc = (IAssociationCalculDonneeVariable)Transactable;

            // Sens is converted to short and passed to SetEnum together with the association's
            // current value, and the short result is cast back to AjoutEnum.
            assoc.Sens = (AjoutEnum)SetEnum((short?)Sens, (short)assoc.Sens);
        }

        /// <summary>
        /// Private, so instances come only from Factory.NewInstance.
        /// </summary>
        private ParametrageCalculVariableImportObject(ParametrageCalculVariableImportModel model, UbiMainManager mainMng) : base(model, mainMng)
        {
            _constructorUserCode();
        }

        [Serializable]
        public sealed class Factory : ParametrageCalculVariableImportModel
        {
            internal Factory(PaieModel model) : base(model, typeof(ParametrageCalculVariableImportObject), "IParametrageCalculVariableImport")
            {
                this.Context = new FactoryContext(this);
            }

            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
            {
                private void _factoryContextConstructorUserCode()
                {
                    //Début section - Ne pas supprimer ce commentaire
                    //Fin section - Ne pas supprimer ce commentaire
                }

                internal FactoryContext(ParametrageCalculVariableImportModel model) : base(model)
                {
                    _factoryContextConstructorUserCode();
                }

                /// <summary>
                /// Typed view of the model. The cast holds because the constructor accepts only a
                /// ParametrageCalculVariableImportModel.
                /// </summary>
                public new ParametrageCalculVariableImportModel Model { get { return (ParametrageCalculVariableImportModel)base.Model; } }
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new ParametrageCalculVariableImportObject(this, mainMng);
            }
        }
        public string CodeParametrage
        {
            get { return StringPropertyValue(this._getModel().CodeParametrageProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodeParametrageProperty, value); }
        }

        public string CodeVariable
        {
            get { return StringPropertyValue(this._getModel().CodeVariableProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodeVariableProperty, value); }
        }

        public AjoutEnum Sens
        {
            get { return (AjoutEnum)EnumPropertyValue(this._getModel().SensProperty); }
            set { this.SetEnumPropertyValue(this._getModel().SensProperty, value); }
        }

        /// <summary>
        /// The property descriptors used by CodeVariable and Sens come from this cast of the
        /// factory, which derives from ParametrageCalculVariableImportModel.
        /// </summary>
        ParametrageCalculVariableImportModel _getModel()
        {
            return (ParametrageCalculVariableImportModel)this.GetFactory();
        }
        ParametrageCalculVariableImportObject.Factory.FactoryContext _getFactoryContext()
        {
            return (ParametrageCalculVariableImportObject.Factory.FactoryContext)this.GetFactory().Context;
        }
    }
}
