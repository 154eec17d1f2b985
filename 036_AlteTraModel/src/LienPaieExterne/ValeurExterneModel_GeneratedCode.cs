/*
 * Defines the metadata models for external data records and for their bulletin-bound variant.
 * DonneeExterneModel declares a code and a value that is held as a raw stored payload plus a
 * domain descriptor, derives a calculated variant value from those two, and registers the value
 * properties for GDPR handling. BulletinDonneeExterneModel inherits all of that and adds the
 * bulletin Guid link. Each model binds its typed collection and registration key to its own
 * interface.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.LienPaieExterne
{
	[Serializable]	
	public abstract class DonneeExterneModel : PaieTransactableModel
	{

		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
 
		// Constructor for abstract classes
		protected DonneeExterneModel(UbiBaseWorld world, Type type) 
			: this(world, type, "IDonneeExterne", "DonneeExterne")
		{
			// Set after the chained constructor has finished, so IsAbstract is true only for
			// instances built through this two-argument form.
			IsAbstract = true;
		}

		// Constructor for standard (compiled) classes 
		protected DonneeExterneModel(UbiBaseWorld world, Type type, string name, string externalName)
			: base(world, type, name, externalName) 
		{

			// Code is limited to 30 characters, uses the CiAi comparison mode, and is the only
			// property declared here with the Persistent flag.
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.CiAi, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.Persistent);
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain);
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Must follow the two lines above: the calculated Valeur domain is built from
			// ValeurStockeeProperty and ValeurDomaineProperty, which would still be null if they
			// were declared later.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.Calculated);

			TableName="DonneeExterne";

			CanHaveFactoryPatcher =false;

			// Called from the base constructor body, so an override in a subclass would run before
			// that subclass's constructor assigns its own fields.
			AddGdprProperties();
			ConstructorUserCode();
		}

		protected override void AddGdprProperties()
		{
			// Keeps whatever entries the base adds, then tags the three value properties at
			// Level3; Code is not registered here.
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(ValeurDomaineProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(ValeurStockeeProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(ValeurProperty, GdprLevel.Level3));
		}


		public UbiList<IDonneeExterne> NewCollection()
		{
			return (UbiList<IDonneeExterne>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDonneeExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.LienPaieExterne.IDonneeExterne";
		}

		public override ResourceManager GetResourceManager()
		{
			return LienPaieExterneBaseStrings.ResourceManager;
		} 

		private void ConstructorUserCode()
		{
		}

	} 



	[Serializable]	
	public abstract class BulletinDonneeExterneModel : DonneeExterneModel
	{

		public readonly UbiProperty IdBulletinProperty;
 
		// Constructor for abstract classes
		protected BulletinDonneeExterneModel(UbiBaseWorld world, Type type) 
			: this(world, type, "IBulletinDonneeExterne", "BulletinDonneeExterne")
		{
			IsAbstract = true;
		}

		// Constructor for standard (compiled) classes 
		protected BulletinDonneeExterneModel(UbiBaseWorld world, Type type, string name, string externalName)
			: base(world, type, name, externalName) 
		{

			IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.DefaultDomain, UbiProperty.Flags.Persistent);

			// Replaces the DonneeExterne value set by the base constructor, which has already run,
			// so the table becomes BulletinDonneeExterne.
			TableName="BulletinDonneeExterne";

			CanHaveFactoryPatcher =false;
			ConstructorUserCode();
		}


		public UbiList<IBulletinDonneeExterne> NewCollection()
		{
			// Goes through UbiDomain instead of base, because base.NewCollection() would reach
			// DonneeExterneModel's typed version, whose cast to UbiList<IDonneeExterne> does not
			// match the UbiList<IBulletinDonneeExterne> created below.
			return (UbiList<IBulletinDonneeExterne>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IBulletinDonneeExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne";
		}

		public override ResourceManager GetResourceManager()
		{
			return LienPaieExterneBaseStrings.ResourceManager;
		} 

		private void ConstructorUserCode()
		{
		}

	} 

}
