namespace AlteTra.Model.DeclarationDADSU
{
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Util;
	using Valdera.Kernel.Collections;
	using AlteTra.Model.Outils;
	using AlteTra.Model.Main;

	/// <summary>
	/// Un bénéficiaire dans une declaration sociale nominative (DUCS,DADS-U,DSN)
	/// </summary>
	[Serializable]
	public abstract class BeneficiaireDADSUModel : TiersModel
	{
		public readonly UbiProperty IsPersonProperty;
		public readonly UbiProperty NomProperty;
		public readonly UbiProperty PrenomProperty;
		public readonly UbiProperty ActiviteProperty;
		public readonly UbiProperty CodeRetenueSourceProperty;
		public readonly UbiProperty DADSUHonorairesProperty;
		public readonly UbiProperty HonorairesDADSUProperty;


		/// <summary>
		/// The beneficiary derives from TiersModel and declares no secondary key or references of
		/// its own. Lookups go through what the base defines.
		/// </summary>
		protected BeneficiaireDADSUModel(UbiBaseWorld world, Type type, string name)
		 : base(world, type, name, "BeneficiaireDADSU")
		{
			//Declarations
			IsPersonProperty = new UbiProperty(this, "IsPerson", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsResult | UbiProperty.Flags.RequiredProperty);
			// Nom and Prenom are optional. Activity, the withholding code and the person flag are
			// always required.
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, true));
			PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, true));
			ActiviteProperty = new UbiProperty(this, "Activite", UbiString.Domain.Make(100), UbiProperty.Flags.RequiredProperty);
			// The withholding code is stored through the RetenueSource enum domain. Renaming or
			// renumbering enum members changes what stored values map to.
			CodeRetenueSourceProperty = new UbiProperty(this, "CodeRetenueSource", UbiCSharpEnum.Domain.MakeDomain(typeof(RetenueSource), false), UbiProperty.Flags.RequiredProperty);
			DADSUHonorairesProperty = new UbiProperty(this, "DADSUHonoraires", UbiCollection.DefaultDomain, "IDADSUHonoraire.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.ExcludeFromDataSet);
			// Fees are matched on an index of their beneficiary id with this InstanceId. This
			// collection is required and kept in the data set, while DADSUHonoraires is excluded.
			HonorairesDADSUProperty = new UbiProperty(this, "HonorairesDADSU", UbiCollection.DefaultDomain, "IHonoraireDADSU.IdxIdBeneficiaireDADSU(InstanceId)", UbiProperty.Flags.RequiredProperty);

			//Definitions
			TableName = "BeneficiaireDADSU";
			CanHaveFactoryPatcher = false;
			// This must run after all property fields are assigned.
			AddGdprProperties();
			ConstructorUserCode();
		}

		#region Methodes
		/// <summary>
		/// The person flag is Level3 and names are Level2. Activity and withholding code get no
		/// level.
		/// </summary>
		protected override void AddGdprProperties()
		{
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(this.IsPersonProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.NomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PrenomProperty, GdprLevel.Level2));
		}
		#endregion

		#region Collections
		/// <summary>
		/// Creates an empty collection constrained to the domain IBeneficiaireDADSU
		/// </summary>
		/// <returns>A new list.<seealso cref="IBeneficiaireDADSU" /></returns>
		public new UbiList<IBeneficiaireDADSU> NewCollection()
		{
			 // Valid only because the overload below returns a UbiList<IBeneficiaireDADSU>.
			 return (UbiList<IBeneficiaireDADSU>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		/// <summary>
		/// Creates a new collection.
		/// </summary>
		/// <param name="contents">contents.</param>
		/// <param name="sortExpressions">sortExpressions.</param>
		/// <param name="sortBits">sortBits.</param>
		/// <param name="restrictingValues">restrictingValues.</param>
		/// <param name="readOnly">readOnly.</param>
		/// <returns>A new list</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IBeneficiaireDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region structure interne meta
		/// <summary>
		/// Obtient la clé par défaut pour chercher le type dans l'assemblage au moment de la désérialisation.
		/// </summary>
		/// <returns>La clé par défaut.</returns>
		protected override string GetDefaultRegistrationKey()
		{
			// Deserialization finds the type by this key, which must stay the interface's full
			// name.
			return "AlteTra.Model.DeclarationDADSU.IBeneficiaireDADSU";
		}
		/// <summary>
		/// Obtient le gestionnaire de ressources, contenant les ressources des classes de ce package.
		/// </summary>
		/// <remarks>Pour toute interface sur ce modèle, doit retourner le resource manager de la classe concrète.</remarks>
		/// <returns>Le gestionnaire de ressources des classes de ce package.</returns>
		public override System.Resources.ResourceManager GetResourceManager()
		{
		  return  DeclarationDADSUBaseStrings.ResourceManager;
		}
		#endregion

		#region User Code
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
