/*
 * Defines the metadata of the JourFerie class: a Libelle string, a Jour date and a Fixe boolean.
 * Jour is flagged Unique and is the sole member of the secondary key, so the date identifies a
 * record. This constructor declares no index and does not set IsEntity or the create, delete and
 * update service flags. The NewCollection overloads produce UbiList<IJourFerie> collections, and
 * the strings come from the InfosGlobales resources.
 */
namespace AlteTra.Model.InfosGlobales
{
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Types;

	using Valdera.Kernel.DateTime;

	using System;
	using AlteTra.Model.Main;

	/// <summary>
	/// Auto-generated class.
	/// </summary>
	[Serializable]
	public abstract class JourFerieModel : PaieTransactableModel
	{
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty JourProperty;
		public readonly UbiProperty FixeProperty;

		protected JourFerieModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "JourFerie")
		{
			#region Create

			LibelleProperty = new UbiProperty(
		this, // UbiClass
		"Libelle", // name
		UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			// Uses the default date domain; the Unique flag and the secondary key below both rest
			// on this property.
			JourProperty = new UbiProperty(
		this, // UbiClass
		"Jour", // name
		UbiDate.DefaultDomain, // UbiDomain
		UbiProperty.Flags.Unique  // UbiProperty.Flags
		| UbiProperty.Flags.GenerateGetAccessorIfNecessary);

			FixeProperty = new UbiProperty(
		this, // UbiClass
		"Fixe", // name
		UbiBoolean.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			#endregion Create

			#region Indexes

		
			#endregion Indexes

			#region SecondaryKey

			// Secondary key made of Jour alone, with true as the second argument.
			MakeSecondaryKey(new UbiProperty[]{ JourProperty},
				true);


			#endregion SecondaryKey

			TableName = "JourFerie";
			CanHaveFactoryPatcher = true;
			#region ConstructorUserCode

			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;IJourFerie&gt;.
		/// </summary>
		public UbiList<IJourFerie> NewCollection()
		{
			return (UbiList<IJourFerie>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IJourFerie>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IJourFerie";
		}
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return InfosGlobalesBaseStrings.ResourceManager;
		}

		#region UserCode
		/// <summary>
		/// Empty hook, still called last from the constructor, where added setup would see every
		/// descriptor.
		/// </summary>
		void ConstructorUserCode()
		{
		}
		#endregion UserCode	
		}
		}
