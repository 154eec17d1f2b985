namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Fiche AED C-O-N-T-R-O-L-E caisse de retraite complémentaire modèle, classe à usage interne du modèle
    /// </summary>
    public abstract class FicheAEDControleCaisseRetraiteComplModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// Code
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty CodeProperty;
        /// <summary>
        /// Libellé
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
        /// <summary>
        /// Constructeur de l'usine de création d'objets modèle Fiche AED C-O-N-T-R-O-L-E caisse de retraite complémentaire
        /// </summary>
        protected FicheAEDControleCaisseRetraiteComplModel(string name, System.Type type) : 
                base(name, type)
        {
            // The code and the label share one domain: case-sensitive text with no character
            // constraint, and the same flags as the other sheets.
            this.CodeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            // This is marked as a result right after creation.
            this.CodeProperty.SetIsResult();
            this.LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.LibelleProperty.SetIsResult();
            // This runs only after both properties are set up.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Collection FicheAEDControleCaisseRetraiteCompl <see cref="AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleCaisseRetraiteCompl" />, seuls les types déclarés seront instanciés
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IFicheAEDControleCaisseRetraiteCompl> NewCollection()
        {
            // The cast is valid because the overload below always builds this typed list.
            return ((Valdera.Kernel.Collections.UbiList<IFicheAEDControleCaisseRetraiteCompl>)(base.NewCollection()));
        }
        
        /// <summary>
        /// This is the single place where collections of this sheet are built, always typed to its
        /// interface.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IFicheAEDControleCaisseRetraiteCompl>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key is the interface's full name written as text. Keep it in step
            // with any rename.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleCaisseRetraiteCompl";
        }

        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // This delegates with a null manager, so it throws as well.
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Both overloads always throw. Instances must come from a derived factory.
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
