/*
 * Defines the metadata of the Pays entity class: Code, Libelle, Nationalite and CodeISO2 string
 * properties. Code is flagged Unique and forms the secondary key. CodeISO2 gets its own unique,
 * cached index, IdxPaysByCodeISO2, so a country can be found by either code. The constructor
 * creates properties before the index and key that use them, then enables the entity services and
 * sets the table name. The NewCollection overloads return UbiList<IPays> collections.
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
	public abstract class PaysModel : PaieTransactableModel
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty NationaliteProperty;
		public readonly UbiProperty CodeISO2Property;
		public readonly UbiIndex IdxPaysByCodeISO2Index;

		protected PaysModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "Pays")
		{
			#region Create

			// Code is built with 40, case-sensitive comparison and no character constraint, and is
			// flagged Unique.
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

			NationaliteProperty = new UbiProperty(
		this, // UbiClass
		"Nationalite", // name
		UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			// Make receives 2 here, against 40 or 100 for the other strings in this class, plus
			// the same two trailing booleans as Libelle.
			CodeISO2Property = new UbiProperty(
		this, // UbiClass
		"CodeISO2", // name
		UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);


			#endregion Create

			#region Indexes

			// Single-column index on CodeISO2, declared unique and cached; it must follow the
			// creation of CodeISO2Property.
			IdxPaysByCodeISO2Index = new UbiIndex(
		this,
		"IdxPaysByCodeISO2", // name
		new UbiProperty[] { CodeISO2Property }, // UbiProperty[]
		/* isUnique */ true,
		/* useCache */ true,
		"", /* start after table name */
		/* isBackendServices */ true);

			#endregion Indexes

			// Marks Pays as an entity with create, delete and update services enabled.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;

			#region SecondaryKey

			// Code, not CodeISO2, is the secondary key.
			MakeSecondaryKey(new UbiProperty[]{ CodeProperty},
				true);


			#endregion SecondaryKey

			TableName = "Pays";
			CanHaveFactoryPatcher = true;
			#region ConstructorUserCode

			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;IPays&gt;.
		/// </summary>
		public UbiList<IPays> NewCollection()
		{
			return (UbiList<IPays>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IPays>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IPays";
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
