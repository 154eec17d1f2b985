/*
 * Describes, as model metadata, one kind of DMSA line that extends the employee line model with
 * UniteGestionMSA, four date pairs and FacteurRisque1 to FacteurRisque10, each held alongside an
 * "Initial" twin of the same domain. The constructor passes its name and the external name to the
 * base constructor, which builds the employee properties, sets its own table name and registers
 * GDPR entries. Only then does this constructor create its 30 property descriptors and replace the
 * table name. NewCollection produces typed UbiList collections of
 * ILigneMSAFacteurRisquePenibilite, and the registration key and resource manager tie the model to
 * that interface and to the shared DeclarationMSA strings.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Modèle de la ligne DMSA.
    /// </summary>
    [Serializable()]
    public abstract class LigneMSAFacteurRisquePenibiliteModel : LigneMSASalarieModel
	{
        
		#region Déclaration des propriétés
		/// <summary>Propriété UbiProperty pour UniteGestionMSA.</summary>
		public readonly UbiProperty UniteGestionMSAProperty;
		/// <summary>Propriété UbiProperty pour UniteGestionMSAInitiale.</summary>
		public readonly UbiProperty UniteGestionMSAInitialeProperty;
		/// <summary>Propriété UbiProperty pour DateDebutPeriode.</summary>
		public readonly UbiProperty DateDebutPeriodeProperty;
		/// <summary>Propriété UbiProperty pour DateDebutPeriodeInitiale.</summary>
		public readonly UbiProperty DateDebutPeriodeInitialeProperty;
		/// <summary>Propriété UbiProperty pour DateFinPeriode.</summary>
		public readonly UbiProperty DateFinPeriodeProperty;
		/// <summary>Propriété UbiProperty pour DateFinPeriodeInitiale.</summary>
		public readonly UbiProperty DateFinPeriodeInitialeProperty;
		/// <summary>Propriété UbiProperty pour DateDebutActivitePenibilite.</summary>
		public readonly UbiProperty DateDebutActivitePenibiliteProperty;
		/// <summary>Propriété UbiProperty pour DateDebutActivitePenibiliteInitiale.</summary>
		public readonly UbiProperty DateDebutActivitePenibiliteInitialeProperty;
		/// <summary>Propriété UbiProperty pour DateFinActivitePenibilite.</summary>
		public readonly UbiProperty DateFinActivitePenibiliteProperty;
		/// <summary>Propriété UbiProperty pour DateFinActivitePenibiliteInitiale.</summary>
		public readonly UbiProperty DateFinActivitePenibiliteInitialeProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque1.</summary>
		public readonly UbiProperty FacteurRisque1Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque1Initial.</summary>
		public readonly UbiProperty FacteurRisque1InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque2.</summary>
		public readonly UbiProperty FacteurRisque2Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque2Initial.</summary>
		public readonly UbiProperty FacteurRisque2InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque3.</summary>
		public readonly UbiProperty FacteurRisque3Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque3Initial.</summary>
		public readonly UbiProperty FacteurRisque3InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque4.</summary>
		public readonly UbiProperty FacteurRisque4Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque4Initial.</summary>
		public readonly UbiProperty FacteurRisque4InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque5.</summary>
		public readonly UbiProperty FacteurRisque5Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque5Initial.</summary>
		public readonly UbiProperty FacteurRisque5InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque6.</summary>
		public readonly UbiProperty FacteurRisque6Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque6Initial.</summary>
		public readonly UbiProperty FacteurRisque6InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque7.</summary>
		public readonly UbiProperty FacteurRisque7Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque7Initial.</summary>
		public readonly UbiProperty FacteurRisque7InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque8.</summary>
		public readonly UbiProperty FacteurRisque8Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque8Initial.</summary>
		public readonly UbiProperty FacteurRisque8InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque9.</summary>
		public readonly UbiProperty FacteurRisque9Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque9Initial.</summary>
		public readonly UbiProperty FacteurRisque9InitialProperty;
		/// <summary>Propriété UbiProperty pour FacteurRisque10.</summary>
		public readonly UbiProperty FacteurRisque10Property;
		/// <summary>Propriété UbiProperty pour FacteurRisque10Initial.</summary>
		public readonly UbiProperty FacteurRisque10InitialProperty;
		#endregion
		
		#region Constructor


		/// <summary>Constructeur de la classe <see cref="LigneMSAFacteurRisquePenibiliteModel"/>.</summary>
		/// <param name="world">Univers de la classe.</param>
		/// <param name="type">Type de la classe.</param>
		/// <param name="name">Nom de la classe à construire.</param>
		protected LigneMSAFacteurRisquePenibiliteModel(UbiBaseWorld world, Type type, string  name) : base(world, type, name, "LigneMSAFacteurRisquePenibilite")
		{
			// Each property is built with this model as its owner. Each value field and its
			// Initial twin are given identical domain arguments, so changing one call without the
			// other would give the pair different domains.
			UniteGestionMSAProperty = new UbiProperty(this, "UniteGestionMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			UniteGestionMSAInitialeProperty = new UbiProperty(this, "UniteGestionMSAInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// All eight date properties use UbiDate.DefaultDomain, in start/end pairs for
			// DateDebutPeriode/DateFinPeriode and
			// DateDebutActivitePenibilite/DateFinActivitePenibilite, each with its Initial twin.
			DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain);
			DateDebutPeriodeInitialeProperty = new UbiProperty(this, "DateDebutPeriodeInitiale", UbiDate.DefaultDomain);
			DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain);
			DateFinPeriodeInitialeProperty = new UbiProperty(this, "DateFinPeriodeInitiale", UbiDate.DefaultDomain);
			DateDebutActivitePenibiliteProperty = new UbiProperty(this, "DateDebutActivitePenibilite", UbiDate.DefaultDomain);
			DateDebutActivitePenibiliteInitialeProperty = new UbiProperty(this, "DateDebutActivitePenibiliteInitiale", UbiDate.DefaultDomain);
			DateFinActivitePenibiliteProperty = new UbiProperty(this, "DateFinActivitePenibilite", UbiDate.DefaultDomain);
			DateFinActivitePenibiliteInitialeProperty = new UbiProperty(this, "DateFinActivitePenibiliteInitiale", UbiDate.DefaultDomain);
			// FacteurRisque1 through FacteurRisque10 are ten numbered string slots, each paired
			// with an Initial twin, all built with the same string domain call as UniteGestionMSA.
			// Adding an eleventh needs a field declaration above and a matching assignment in this
			// block, since readonly fields can only be set in a constructor.
			FacteurRisque1Property = new UbiProperty(this, "FacteurRisque1", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque1InitialProperty = new UbiProperty(this, "FacteurRisque1Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque2Property = new UbiProperty(this, "FacteurRisque2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque2InitialProperty = new UbiProperty(this, "FacteurRisque2Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque3Property = new UbiProperty(this, "FacteurRisque3", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque3InitialProperty = new UbiProperty(this, "FacteurRisque3Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque4Property = new UbiProperty(this, "FacteurRisque4", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque4InitialProperty = new UbiProperty(this, "FacteurRisque4Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque5Property = new UbiProperty(this, "FacteurRisque5", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque5InitialProperty = new UbiProperty(this, "FacteurRisque5Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque6Property = new UbiProperty(this, "FacteurRisque6", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque6InitialProperty = new UbiProperty(this, "FacteurRisque6Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque7Property = new UbiProperty(this, "FacteurRisque7", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque7InitialProperty = new UbiProperty(this, "FacteurRisque7Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque8Property = new UbiProperty(this, "FacteurRisque8", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque8InitialProperty = new UbiProperty(this, "FacteurRisque8Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque9Property = new UbiProperty(this, "FacteurRisque9", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque9InitialProperty = new UbiProperty(this, "FacteurRisque9Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque10Property = new UbiProperty(this, "FacteurRisque10", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			FacteurRisque10InitialProperty = new UbiProperty(this, "FacteurRisque10Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The base constructor has already set TableName to "LigneMSASalarie", so this later
			// assignment is the value that holds for this model. The base constructor always runs
			// before this body, so the override depends on staying here.
			TableName = "LigneMSAFacteurRisquePenibilite";
			// The base constructor also sets this to false; repeating it here keeps the value even
			// if an ancestor step changed it in between.
			CanHaveFactoryPatcher = false;

			// This calls this class's own empty private hook, not the base class's hook of the
			// same name, which the base constructor already ran. Code placed in it would run after
			// every property of this class exists.
			ConstructorUserCode();
		}
	    #endregion
	
		#region Methods

		#region NewCollection

        /// <summary>Crée une collection (de type <see cref="UbiList&lt;ILigneMSAFacteurRisquePenibilite&gt;"/>) du type <see cref="ILigneMSAFacteurRisquePenibilite"/>.</summary> 
        /// <returns>La collection créée.</returns> 
        public UbiList<ILigneMSAFacteurRisquePenibilite> NewCollection()
		{
			// Casting to UbiDomain makes the call reach the kernel's parameterless NewCollection
			// instead of this method, which would otherwise call itself endlessly. The result is
			// then cast to UbiList<ILigneMSAFacteurRisquePenibilite>, so any other collection type
			// coming back would throw InvalidCastException.
			return (UbiList<ILigneMSAFacteurRisquePenibilite>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		/// <summary>Surchage pour accepter l'utilisation du type de collection UbiList. </summary>
		/// <param name="contents">Contents de la collection (peut valoir null).</param>
		/// <param name="sortExpressions">Expressions de tri.</param>
		/// <param name="sortBits">Ordre de tri.</param>
		/// <param name="restrictingValues">Valeurs de résctriction pour le tri.</param>
		/// <param name="readOnly">Valeurs de residOnly.</param>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Builds the typed list with this model as its domain and passes every argument
			// through unchanged, so null contents, sort expressions, sort bits, restricting values
			// and the read-only flag are left to UbiList.
			return new UbiList<ILigneMSAFacteurRisquePenibilite>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion 
		protected override string GetDefaultRegistrationKey()
		{
			// Returns the full name of the ILigneMSAFacteurRisquePenibilite interface as a fixed
			// string, so renaming or moving that interface leaves this key stale unless it is
			// edited by hand.
			return "AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite";
		}
        		/// <summary>
        		/// Uses the same DeclarationMSABaseStrings resource manager as the employee line
        		/// model, so resource lookups for both models go to one resource set.
        		/// </summary>
        		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}

		#endregion
		
		#region User Code
		/// <summary>
		/// Private, so it is distinct from the base class's hook of the same name. Both are empty,
		/// so construction adds nothing beyond the generated assignments.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	    #endregion
}

}
