/*
 * Describes, as model metadata, the abstract employee part shared by DMSA lines:
 * CodeActiviteProfessionnelle, DateNaissance, IdentifiantEtablissement, IdentifiantSalarie,
 * NomSalarie and PrenomSalarie, each with an "Initial" twin. The four-argument constructor builds
 * these twelve descriptors and sets the table name. It then registers every one of them for GDPR
 * with a level, after the ancestor's own entries. Derived line models such as the risk-factor line
 * call that constructor with their own names and overwrite the table name afterwards.
 * NewCollection, the registration key and the resource manager follow the same pattern, typed to
 * ILigneMSASalarie.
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
    public abstract class LigneMSASalarieModel : LigneMSAAncetreModel
	{
        
		#region Déclaration des propriétés
		/// <summary>Propriété UbiProperty pour CodeActiviteProfessionnelle.</summary>
		public readonly UbiProperty CodeActiviteProfessionnelleProperty;
		/// <summary>Propriété UbiProperty pour CodeActiviteProfessionnelleInitial.</summary>
		public readonly UbiProperty CodeActiviteProfessionnelleInitialProperty;
		/// <summary>Propriété UbiProperty pour DateNaissance.</summary>
		public readonly UbiProperty DateNaissanceProperty;
		/// <summary>Propriété UbiProperty pour DateNaissanceInitiale.</summary>
		public readonly UbiProperty DateNaissanceInitialeProperty;
		/// <summary>Propriété UbiProperty pour IdentifiantEtablissement.</summary>
		public readonly UbiProperty IdentifiantEtablissementProperty;
		/// <summary>Propriété UbiProperty pour IdentifiantEtablissementInitial.</summary>
		public readonly UbiProperty IdentifiantEtablissementInitialProperty;
		/// <summary>Propriété UbiProperty pour IdentifiantSalarie.</summary>
		public readonly UbiProperty IdentifiantSalarieProperty;
		/// <summary>Propriété UbiProperty pour IdentifiantSalarieInitial.</summary>
		public readonly UbiProperty IdentifiantSalarieInitialProperty;
		/// <summary>Propriété UbiProperty pour NomSalarie.</summary>
		public readonly UbiProperty NomSalarieProperty;
		/// <summary>Propriété UbiProperty pour NomSalarieInitial.</summary>
		public readonly UbiProperty NomSalarieInitialProperty;
		/// <summary>Propriété UbiProperty pour PrenomSalarie.</summary>
		public readonly UbiProperty PrenomSalarieProperty;
		/// <summary>Propriété UbiProperty pour PrenomSalarieInitial.</summary>
		public readonly UbiProperty PrenomSalarieInitialProperty;
		#endregion
		
		#region Constructor

        /// <summary>Constructeur de la classe <see cref="LigneMSASalarieModel"/>.</summary>
        /// <param name="world">Univers de la classe.</param>
        /// <param name="type">Type de la classe.</param>
        protected LigneMSASalarieModel(UbiBaseWorld world, Type type) : 
                this(world, type,  "ILigneMSASalarie", "LigneMSASalarie")
        {
            // This is set after the chained constructor has finished, so it applies only when the
            // model is built through this two-argument constructor. A derived model calling the
            // four-argument constructor does not get IsAbstract set here.
            this.IsAbstract = true;
        }
		
		/// <summary>Constructeur de la classe <see cref="LigneMSASalarieModel"/>.</summary>
		/// <param name="world">Univers de la classe.</param>
		/// <param name="type">Type de la classe.</param>
		/// <param name="name">Nom de la classe à construire.</param>
		/// <param name="externalName">Nom de l'entité externe.</param>
        protected LigneMSASalarieModel(UbiBaseWorld world, Type type, string name, string  externalName) : base(world, type, name, externalName)
		{
			// The ancestor constructor has already run, so ancestor properties exist before these.
			// Every property here gets this model as its owner.
			CodeActiviteProfessionnelleProperty = new UbiProperty(this, "CodeActiviteProfessionnelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeActiviteProfessionnelleInitialProperty = new UbiProperty(this, "CodeActiviteProfessionnelleInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			DateNaissanceProperty = new UbiProperty(this, "DateNaissance", UbiDate.DefaultDomain);
			DateNaissanceInitialeProperty = new UbiProperty(this, "DateNaissanceInitiale", UbiDate.DefaultDomain);
			// Only IdentifiantEtablissement and IdentifiantSalarie use the three-argument string
			// domain and the ExcludedFromPrimaryKey flag. Their Initial twins use the same
			// five-argument domain as the other strings, so each value and its twin differ here.
			IdentifiantEtablissementProperty = new UbiProperty(this, "IdentifiantEtablissement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ExcludedFromPrimaryKey);
			IdentifiantEtablissementInitialProperty = new UbiProperty(this, "IdentifiantEtablissementInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			IdentifiantSalarieProperty = new UbiProperty(this, "IdentifiantSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ExcludedFromPrimaryKey);
			IdentifiantSalarieInitialProperty = new UbiProperty(this, "IdentifiantSalarieInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			NomSalarieInitialProperty = new UbiProperty(this, "NomSalarieInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			PrenomSalarieInitialProperty = new UbiProperty(this, "PrenomSalarieInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// A derived model's constructor runs after this one and may overwrite this value, as
			// the risk-factor line does.
			TableName = "LigneMSASalarie";
			CanHaveFactoryPatcher = false;

			// This is called only after all twelve fields are assigned, because the entries it
			// adds reference them. Being virtual, an override in a derived model would run at this
			// point, before that model's constructor body assigns its own fields.
			AddGdprProperties();

			ConstructorUserCode();
		}
	#endregion
	
		#region Methods
		protected override void AddGdprProperties()
		{
			// The ancestor's registration runs first, so its entries come before these in
			// GdprProperties.
			base.AddGdprProperties();

			// IdentifiantSalarie and its twin get Level3, NomSalarie and PrenomSalarie pairs get
			// Level2, and the rest get Level1. Each Initial twin gets the same level as its value,
			// so a new pair needs two entries.
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(CodeActiviteProfessionnelleProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(CodeActiviteProfessionnelleInitialProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateNaissanceProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateNaissanceInitialeProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdentifiantEtablissementProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdentifiantEtablissementInitialProperty, AlteTra.Model.Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdentifiantSalarieProperty, AlteTra.Model.Main.GdprLevel.Level3));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdentifiantSalarieInitialProperty, AlteTra.Model.Main.GdprLevel.Level3));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(NomSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(NomSalarieInitialProperty, AlteTra.Model.Main.GdprLevel.Level2));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(PrenomSalarieProperty, AlteTra.Model.Main.GdprLevel.Level2));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(PrenomSalarieInitialProperty, AlteTra.Model.Main.GdprLevel.Level2));
		}

		#region NewCollection

        /// <summary>Crée une collection (de type <see cref="UbiList&lt;ILigneMSASalarie&gt;"/>) du type <see cref="ILigneMSASalarie"/>.</summary> 
        /// <returns>La collection créée.</returns> 
        public UbiList<ILigneMSASalarie> NewCollection()
		{
			// This follows the derived model's pattern: the UbiDomain cast avoids calling this
			// method recursively. The result is cast to UbiList<ILigneMSASalarie>, which throws
			// InvalidCastException if another collection type comes back.
			return (UbiList<ILigneMSASalarie>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		/// <summary>Surchage pour accepter l'utilisation du type de collection UbiList. </summary>
		/// <param name="contents">Contents de la collection (peut valoir null).</param>
		/// <param name="sortExpressions">Expressions de tri.</param>
		/// <param name="sortBits">Ordre de tri.</param>
		/// <param name="restrictingValues">Valeurs de résctriction pour le tri.</param>
		/// <param name="readOnly">Valeurs de residOnly.</param>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// All arguments pass to the UbiList constructor unchanged, with this model as the
			// list's domain.
			return new UbiList<ILigneMSASalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion 
		/// <summary>
		/// This hard-coded full name of the ILigneMSASalarie interface has to be edited by hand if
		/// that interface is renamed or moved.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationMSA.ILigneMSASalarie";
		}
        		/// <summary>
        		/// Shares the DeclarationMSABaseStrings resources with the derived line model.
        		/// </summary>
        		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}

		#endregion
		
		#region User Code
		/// <summary>
		/// Left empty. Code placed here would run at the end of the four-argument constructor,
		/// after GDPR registration.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	    #endregion
}

}
