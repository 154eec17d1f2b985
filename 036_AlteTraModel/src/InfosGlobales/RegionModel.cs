/*
 * Defines the metadata of the Region class: a Unique Code, a Libelle, and an optional composed
 * RegionProfil. The constructor creates the properties, declares Code as the secondary key, sets
 * the table name, then runs the empty user hook. No index is declared and the entity and service
 * flags are left unset here. Collections are typed as UbiList<IRegion>, and text resources come
 * from the InfosGlobales package.
 */
namespace AlteTra.Model.InfosGlobales
{
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Types;


	using System;
	using AlteTra.Model.Main;

	/// <summary>
	/// Auto-generated class.
	/// </summary>
	[Serializable]
	public abstract class RegionModel : PaieTransactableModel
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty RegionProfilProperty;

		protected RegionModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "Region")
		{
			#region Create

			// Code is flagged Unique and is also the only member of the secondary key.
			CodeProperty = new UbiProperty(
		this, // UbiClass
		"Code", // name
		UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), // UbiDomain
		UbiProperty.Flags.Unique  // UbiProperty.Flags
		| UbiProperty.Flags.GenerateGetAccessorIfNecessary);

			LibelleProperty = new UbiProperty(
		this, // UbiClass
		"Libelle", // name
		UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			// The profile type is named by string through UbiDomainThunk and is found via
			// IRegionProfil.IdxRegion on this object's InstanceId. It is a composition and may be
			// null.
			RegionProfilProperty = new UbiProperty(
		this, // UbiClass
		"RegionProfil", // name
		new UbiDomainThunk("AlteTra.Model.InfosGlobales.IRegionProfil"), // UbiDomain
		"IRegionProfil.IdxRegion(InstanceId)", // reference
		UbiProperty.Flags.GenerateGetAccessorIfNecessary // UbiProperty.Flags
				| UbiProperty.Flags.Composition // UbiProperty.Flags
				| UbiProperty.Flags.CanBeNull // UbiProperty.Flags
		);


			#endregion Create

			#region Indexes

		
			#endregion Indexes

			#region SecondaryKey

			// Secondary key on Code alone, with true as the second argument.
			MakeSecondaryKey(new UbiProperty[]{ CodeProperty},
				true);


			#endregion SecondaryKey

			TableName = "Region";
			CanHaveFactoryPatcher = true;
			#region ConstructorUserCode

			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;IRegion&gt;.
		/// </summary>
		public UbiList<IRegion> NewCollection()
		{
			return (UbiList<IRegion>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IRegion>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IRegion";
		}
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return InfosGlobalesBaseStrings.ResourceManager;
		}

		#region UserCode
		void ConstructorUserCode()
		{
		}
		#endregion UserCode	
		}
		}
