/*
 * Describes the metadata of a bulletin-parameters entity for the Valdera kernel. It declares the
 * mandatory IdBulletin and EstExcluPAS properties, a Bulletin property resolved from IdBulletin,
 * and an index over IdBulletin, then maps the entity to the BulletinParametres table. Collections
 * of the entity are built as UbiList<IBulletinParametres>, and its localized strings come from
 * BulletinsStrings.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using AlteTra.Model.Outils;

namespace AlteTra.Model.Bulletins
{
  [Serializable]
	public abstract class BulletinParametresModel : ParametresModel
	{
		public readonly UbiProperty IdBulletinProperty;
		public readonly UbiProperty EstExcluPASProperty;
		public readonly UbiProperty BulletinProperty;
		public readonly UbiIndex IdxBulletinIndex;

		protected BulletinParametresModel (UbiBaseWorld world, Type type, System.String name) : base (world, type, name, "BulletinParametres")
		{
			IdBulletinProperty = new UbiProperty (this,/*parentClass*/"IdBulletin", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			EstExcluPASProperty = new UbiProperty (this,/*parentClass*/"EstExcluPAS", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			// The IBulletin domain is given by name through a thunk, and the lookup string passes
			// IdBulletin to the IBulletin primary-key index, so the bulletin is reached through
			// the identifier held in IdBulletinProperty.
			BulletinProperty = new UbiProperty (this,/*parentClass*/"Bulletin", new UbiDomainThunk ("AlteTra.Model.Bulletins.IBulletin"), "IBulletin.IdxPrimaryKey(IdBulletin)", (UbiProperty.Flags) 0x101L);
			IdxBulletinIndex = new UbiIndex (this, "IdxBulletin",new UbiProperty [] {IdBulletinProperty},true,true,"",true);
			this.IdBulletinProperty.PropertyReferences = new UbiPropertyThunk [] {
															new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId"),
															};
			TableName = "BulletinParametres";
			CanHaveFactoryPatcher = false;
			// Called last, so the hook runs with every property, the index and the table name
			// already set.
			ConstructorUserCode ();
		}

		public UbiList<IBulletinParametres> NewCollection ()
		{
			// Casting through object lets the compiler accept the conversion; if the base call
			// returns anything other than a UbiList<IBulletinParametres>, the cast throws
			// InvalidCastException at run time.
			return (UbiList<IBulletinParametres>) (object) base.NewCollection ();
		}

		public override UbiCollection NewCollection (System.Object[] contents, UbiExpression[] sortExpressions, System.Int32 sortBits, System.Object[] restrictingValues, System.Boolean readOnly)
		{
				return new UbiList<IBulletinParametres> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override System.String GetDefaultRegistrationKey ()
		{
			return "AlteTra.Model.Bulletins.IBulletinParametres";
		}

		#region IUbiResourceManagerCarrier Members

		public override System.Resources.ResourceManager GetResourceManager ()
		{
  		return BulletinsStrings.ResourceManager;
		}


		#endregion

		private void ConstructorUserCode ()
		{
		}
	}
}
