/*
 * Defines the metadata of the SituationFamiliale entity class, which holds only a Unique Code and
 * a Libelle. The constructor builds both descriptors, enables the entity services, makes Code the
 * secondary key and sets the table name. No index or reference is declared. The NewCollection
 * overloads give UbiList<ISituationFamiliale> collections, and the InfosGlobales resources supply
 * its strings.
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
	public abstract class SituationFamilialeModel : PaieTransactableModel
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;

		protected SituationFamilialeModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "SituationFamiliale")
		{
			#region Create

			// Code is flagged Unique, uses 40 with case-sensitive comparison, and is reused as the
			// secondary key.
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


			#endregion Create

			#region Indexes

		
			#endregion Indexes

			// Marks the class as an entity and switches on its create, delete and update services.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;

			#region SecondaryKey

			// Code is the sole member of the secondary key.
			MakeSecondaryKey(new UbiProperty[]{ CodeProperty},
				true);


			#endregion SecondaryKey

			TableName = "SituationFamiliale";
			CanHaveFactoryPatcher = true;
			#region ConstructorUserCode

			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;ISituationFamiliale&gt;.
		/// </summary>
		public UbiList<ISituationFamiliale> NewCollection()
		{
			return (UbiList<ISituationFamiliale>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISituationFamiliale>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.ISituationFamiliale";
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
