namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Fiche AED C-O-N-T-R-O-L-E préavis modèle, classe à usage interne du modèle
    /// </summary>
    public abstract class FicheAEDControlePreavisModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// type de préavis
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty TypePreavisProperty;
        /// <summary>
        /// période de paiement de début du préavis
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeDebutProperty;
        /// <summary>
        /// période de paiement de fin du préavis
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeFinProperty;
        /// <summary>
        /// Constructeur de l'usine de création d'objets modèle Fiche AED C-O-N-T-R-O-L-E préavis
        /// </summary>
        protected FicheAEDControlePreavisModel(string name, System.Type type) : 
                base(name, type)
        {
            // The notice type and both payment periods are declared as case-sensitive strings with
            // the same flags value.
            this.TypePreavisProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypePreavis", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            // This is marked as a result immediately after creation.
            this.TypePreavisProperty.SetIsResult();
            this.PeriodeDebutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeDebut", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeDebutProperty.SetIsResult();
            this.PeriodeFinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeFin", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeFinProperty.SetIsResult();
            // This runs last, once all three properties are set up.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Collection FicheAEDControlePreavis <see cref="AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControlePreavis" />, seuls les types déclarés seront instanciés
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IFicheAEDControlePreavis> NewCollection()
        {
            // This relies on the overload below, which always returns the typed list.
            return ((Valdera.Kernel.Collections.UbiList<IFicheAEDControlePreavis>)(base.NewCollection()));
        }
        
        /// <summary>
        /// All collection creation for notice sheets goes through here, typed to the notice
        /// interface.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IFicheAEDControlePreavis>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The full interface name is written as text. It must follow any rename or move.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControlePreavis";
        }

        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // This passes a null manager, so the call always throws.
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Neither overload creates an object. A concrete factory has to override both.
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
