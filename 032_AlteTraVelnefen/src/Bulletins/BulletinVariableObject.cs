using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
    /// <summary>
    /// Variable paramétrée à la Main
    /// </summary>
    [Serializable]
    public sealed class BulletinVariableObject : PaieObject, IBulletinVariable
    {
        [NonSerialized]
        private AlteTra.Model.Bulletins.BulletinVariableHelperObject _helper;
        public AlteTra.Model.Bulletins.BulletinVariableHelperObject Helper
        {
            get { return _helper ?? (_helper = new AlteTra.Model.Bulletins.BulletinVariableHelperObject(this)); }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="model">Le modèle utilisé pour la création</param>
        /// <param name="mainManager">Le mainManager utilisé pour la création</param>
        private BulletinVariableObject(AlteTra.Model.Bulletins.BulletinVariableModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        #region ATTRIBUTES de type implementation et Data Access

        /// <summary>
        /// Code de la variable utilisée
        /// </summary>
        /// <returns>Code de la variable dont on veut avoir les infos</returns>
        public string CodeVariable { get { return CodeVariableImplementation; } }

        #region ATTRIBUTE ValeurDataAccess

        /// <summary>
        /// Data Access, direct access through storage without constraints or computations
        /// </summary>
        /// <remarks>
        /// Does not take into account subtypes
        /// </remarks>
        private UbiVariant ValeurDataAccess
        {
            get { return VariantPropertyValue(ValeurDomaine, ValeurStockee); }
            set { SetVariantPropertyValue(value, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty); }
        }

        #endregion ATTRIBUTE ValeurDataAccess

        #region ATTRIBUTE Valeur

        #region ATTRIBUTE Valeur Members

        public UbiVariant Valeur
        {
            get { return ValeurImplementation; }
            set { ValeurImplementation = value; }
        }

        #endregion ATTRIBUTE Valeur Members

        #endregion ATTRIBUTE Valeur

        #region ATTRIBUTE ValeurDomaine Members

        /// <summary>
        /// Data Access
        /// </summary>
        public long? ValeurDomaine
        {
            get { return VariantDomainPropertyValue(Model.ValeurDomaineProperty); }
            set { SetVariantDomainPropertyValue(Model.ValeurDomaineProperty, value, Model.ValeurStockeeProperty); }
        }

        #endregion ATTRIBUTE ValeurDomaine Members

        #region ATTRIBUTE ValeurStockee Members

        /// <summary>
        /// Data Access
        /// </summary>
        /// <remarks>
        /// In stored type
        /// </remarks>
        public object ValeurStockee
        {
            get { return VariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty); }
            set { SetVariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty, value); }
        }

        #endregion ATTRIBUTE ValeurStockee Members

        #region ATTRIBUTE IdBulletin Members

        public Guid IdBulletin
        {
            get { return GuidPropertyValue(Model.IdBulletinProperty); }
            set { SetGuidPropertyValue(Model.IdBulletinProperty, value); }
        }

        #endregion ATTRIBUTE IdBulletin Members

        #region ATTRIBUTE IdVariable Members

        public Guid IdVariable
        {
            get { return GuidPropertyValue(Model.IdVariableProperty); }
            set { SetGuidPropertyValue(Model.IdVariableProperty, value); }
        }

        #endregion ATTRIBUTE IdVariable Members

        #region ATTRIBUTE DateDebutRattachement Members

        public UbiDate DateDebutRattachement
        {
            get { return DatePropertyValue(Model.DateDebutRattachementProperty); }
            set { SetDatePropertyValue(Model.DateDebutRattachementProperty, value); }
        }

        #endregion ATTRIBUTE DateDebutRattachement Members

        #region ATTRIBUTE DateFinRattachement Members

        public UbiDate DateFinRattachement
        {
            get { return DatePropertyValue(Model.DateFinRattachementProperty); }
            set { SetDatePropertyValue(Model.DateFinRattachementProperty, value); }
        }

        #endregion ATTRIBUTE DateFinRattachement Members

        #region ATTRIBUTE Variable Members

        public IVariable Variable
        {
            get { return (IVariable) GetPropertyValue(Model.VariableProperty); }
            set { SetPropertyValue(Model.VariableProperty, value); }
        }

        #endregion ATTRIBUTE Variable Members

        #region ATTRIBUTE Bulletin Members

        public IBulletin Bulletin
        {
            get { return (IBulletin) GetPropertyValue(Model.BulletinProperty); }
            set { SetPropertyValue(Model.BulletinProperty, value); }
        }

        #endregion ATTRIBUTE Bulletin Members

        #endregion ATTRIBUTES de type implementation et Data Access

        #region STANDARD ACCESSORS

        /// <summary>
        /// Widening Method 
        /// Forces the compiler to choose the Model which is "more restrained" (a missing type should not be handled by bootstrap system)
        /// </summary>
        /// <returns>The instance appropriately typed</returns>
        private AlteTra.Model.Bulletins.BulletinVariableModel Model
        {
            get { return (AlteTra.Model.Bulletins.BulletinVariableModel) GetFactory(); }
        }

        /// <summary>
        /// Widening Method 
        /// Forces the compiler to choose the Model which is "more restrained" (a missing type should not be handled by bootstrap system)
        /// </summary>
        /// <returns>The instance appropriately typed</returns>
        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext) GetFactory().Context; }
        }

        /// <summary>
        /// Point d'entrée pour le code de l'utilisateur : constructeur de l'instance
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion STANDARD ACCESSORS

        #region STANDARD METHODS

        private bool _enCoursDeCalcul;
        private bool _dejaCalcule;
        private bool _dejaCalculeCotisation;
        private bool _evaluating;

        private void Calcule()
        {
            // A second entry while the script is still running means the variable's own script,
            // directly or through other variables, reads this value again; failing here stops
            // endless recursion.
            if (_evaluating) throw new Exception("récursion dans l'évaluation de " + _variableReelle.Code);
            // A disabled variable is never evaluated, even when its value is read during
            // calculation; the caller gets an exception instead of a stale or default value.
            if (_variableReelle.Variable.Desactivee) throw new UbiException("variable désactivée : " + _variableReelle.Code);
            _evaluating = true;
            try
            {
                // Assigning through Valeur goes through ValeurImplementation's setter, which only
                // stores the value and never triggers another calculation.
                Valeur = ScriptEngineHelper.EvalueScriptAsVariant(_variableReelle.Valeur, ScriptEngineHelper.TypeScriptEnum.VBScript, CodeVariable, Bulletin);
                _dejaCalcule = true;
                // This flag is set only while the first contribution of the payslip is in
                // progress, so a variable triggered before the first contribution is worked out
                // once at that point and not again afterwards.
                if (PaieVariablesThread.PremiereCotisationBulletin) _dejaCalculeCotisation = true;
            }
            finally
            {
                // Cleared even when the script throws, so a failed evaluation does not leave the
                // object looking recursive on the next read.
                _evaluating = false;
            }
        }

        private IVariableReelleDto _variableReelle;

        /// <summary>
        /// Must be called before any read that should trigger a calculation, because Calcule
        /// dereferences the stored variable definition and would fail if it were still null.
        /// Resetting both flags means every new payslip calculation starts with the variable not
        /// yet worked out.
        /// </summary>
        public void DebutDuCalcul(IVariableReelleDto variableReelle)
        {
            _variableReelle = variableReelle;
            _enCoursDeCalcul = true;
            _dejaCalcule = false;
            _dejaCalculeCotisation = false;
        }

        /// <summary>
        /// The value is always worked out one last time here, whatever the trigger mode, so the
        /// stored value reflects the end of the calculation. The flag is cleared only after Calcule
        /// succeeds; if it throws, reads still trigger calculation.
        /// </summary>
        public void FinDuCalcul()
        {
            Calcule();
            _enCoursDeCalcul = false;
        }


        #region CodeVariableImplementation

        /// <summary>
        /// Equivalent directement sur la variable de CodeVariable, si ce n'est pas le cas, crée une erreur à la compil de servercore
        /// </summary>
        /// <returns>Code de la variable associée</returns>
        private string CodeVariableImplementation
        {
            get
            {
                ICalcul calcul = Variable;
                // Null when the linked variable is not an ICalcul or is not set.
                return calcul?.Code;
            }
        }

        #endregion CodeVariableImplementation


        #region ValeurImplementation

        /// <summary>
        /// Outside a calculation this is a plain read of the stored value. During a calculation the
        /// trigger mode decides whether a read runs the script first: AvantToutes recalculates on
        /// every read, AvantCalculsCotisations only until the first successful evaluation, and
        /// AvantPremiereCotisation only until an evaluation has happened during the first
        /// contribution. Any other mode just returns the stored value.
        /// </summary>
        private UbiVariant GetValeur(PaieHelperObject.UbiVariantGetterDelegate getterDelegate)
        {
            if (_enCoursDeCalcul)
            {
                if (Variable.DeclenchementCalcul == DeclenchementCalculEnum.AvantToutes ||
                    (Variable.DeclenchementCalcul == DeclenchementCalculEnum.AvantCalculsCotisations && !_dejaCalcule) ||
                    (Variable.DeclenchementCalcul == DeclenchementCalculEnum.AvantPremiereCotisation && !_dejaCalculeCotisation))
                {
                    // Can throw for recursion or a disabled variable; the stored value is then
                    // returned unchanged only if no exception escapes.
                    Calcule();
                }
            }
            return getterDelegate.Invoke();
        }

        private void SetValeur(PaieHelperObject.UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            setterDelegate.Invoke(valueToSet);
        }

        private UbiVariant ValeurImplementation
        {
            get { return GetValeur(() => ValeurDataAccess); }
            // Writes domain and stored value together so the two never disagree.
            set { SetValeur((UbiVariant valueToSet) => SetVariantPropertyValue(valueToSet, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty), value); }
        }

        #endregion ValeurImplementation

        #endregion STANDARD METHODS

        /// <summary>
        /// Implantation de la factory des objets de la classe BulletinVariableModel
        /// </summary>
        [Serializable]
        public sealed class Factory : BulletinVariableModel
        {
            /// <summary>
            /// Each factory gets its own context, built after the base model so the context can
            /// reach it.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(BulletinVariableObject), "IBulletinVariable")
            {
                Context = new FactoryContext(this);
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new BulletinVariableObject(this, mainManager);
            }

            /// <summary>
            /// makes commit return false in detached mode
            /// </summary>
            public override bool FatWeigthCommit => false;

            #region FACTORY CONTEXT CLASS

            /// <summary>
            /// FactoryContext (portion)
            /// ._._.Velnefen.Base.domain.BulletinVariable.bcf
            /// Fichier BCF décrivant l'objet : BulletinVariable
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(BulletinVariableModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region FACTORY CONTEXT SUPPORT

                /// <summary>
                /// Accesseur : Model
                /// </summary>
                public new BulletinVariableModel Model
                {
                    get { return (BulletinVariableModel) base.Model; }
                }

                #endregion FACTORY CONTEXT SUPPORT

                /// <summary>
                /// CONSTRUCTEUR USER CODE : FactoryContext
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                }
            }

            #endregion FACTORY CONTEXT CLASS
        }
    }
}
