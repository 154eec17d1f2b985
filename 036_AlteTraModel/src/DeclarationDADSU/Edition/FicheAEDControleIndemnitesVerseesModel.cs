namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Fiche AED C-O-N-T-R-O-L-E indemnités versées modèle, classe à usage interne du modèle
    /// </summary>
    public abstract class FicheAEDControleIndemnitesVerseesModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// type d'indemnité
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty TypeIndemniteProperty;
        /// <summary>
        /// montant de l'indemnité
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty MontantProperty;
        /// <summary>
        /// Constructeur de l'usine de création d'objets modèle Fiche AED C-O-N-T-R-O-L-E indemnités versées
        /// </summary>
        protected FicheAEDControleIndemnitesVerseesModel(string name, System.Type type) : 
                base(name, type)
        {
            // The indemnity amount is declared as case-sensitive text, not as a number, with the
            // same flags as the type field.
            this.TypeIndemniteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeIndemnite", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            // This is marked as a result immediately after creation.
            this.TypeIndemniteProperty.SetIsResult();
            this.MontantProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Montant", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.MontantProperty.SetIsResult();
            // This runs after both properties are assigned.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Collection FicheAEDControleIndemnitesVersees <see cref="AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleIndemnitesVersees" />, seuls les types déclarés seront instanciés
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IFicheAEDControleIndemnitesVersees> NewCollection()
        {
            // The cast holds because the overload below always returns a typed UbiList.
            return ((Valdera.Kernel.Collections.UbiList<IFicheAEDControleIndemnitesVersees>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Every collection of this sheet built through the base class comes from here.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IFicheAEDControleIndemnitesVersees>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // This literal must equal the interface's full name, or registration lookup goes
            // wrong.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleIndemnitesVersees";
        }

        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // This forwards with a null manager to the overload that always throws.
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Both overloads always throw on this model layer.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
        {
            // Raises an exception regardless of the MainManager value
            throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
        }
        
        /// <summary>
        ///  constructeur du modèle
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
