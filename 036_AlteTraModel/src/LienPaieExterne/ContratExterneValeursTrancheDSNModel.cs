/*
 * Defines the metadata of ContratExterneValeursTrancheDSN: each row ties a Guid IdContratExterne
 * to a CodeEnumere string and a ZeroADeclarer boolean. The secondary key is the pair
 * (IdContratExterne, CodeEnumere), so one contract can hold many rows with different codes but not
 * two rows with the same code. ContratExterneValeurs resolves the owning record through the
 * IContratExterneValeurs secondary key, using IdContratExterne. Unlike the InfosGlobales models,
 * CanHaveFactoryPatcher is false, and the resources come from LienPaieExterne.
 */
namespace AlteTra.Model.LienPaieExterne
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
	public abstract class ContratExterneValeursTrancheDSNModel : PaieTransactableModel
	{
		public readonly UbiProperty IdContratExterneProperty;
		public readonly UbiProperty CodeEnumereProperty;
		public readonly UbiProperty ZeroADeclarerProperty;
		public readonly UbiProperty ContratExterneValeursProperty;

		protected ContratExterneValeursTrancheDSNModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "ContratExterneValeursTrancheDSN")
		{
			#region Create

			// Uses the plain Guid default domain, not a nullable one; it keys both the
			// ContratExterneValeurs reference and the composite secondary key.
			IdContratExterneProperty = new UbiProperty(
		this, // UbiClass
		"IdContratExterne", // name
		UbiGuid.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			// CodeEnumere is not flagged Unique on its own; it is unique only together with
			// IdContratExterne.
			CodeEnumereProperty = new UbiProperty(
		this, // UbiClass
		"CodeEnumere", // name
		UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			ZeroADeclarerProperty = new UbiProperty(
		this, // UbiClass
		"ZeroADeclarer", // name
		UbiBoolean.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			// Reference with no Composition flag, looked up through
			// IContratExterneValeurs.IdxSecondaryKey using this row's IdContratExterne.
			ContratExterneValeursProperty = new UbiProperty(
		this, // UbiClass
		"ContratExterneValeurs", // name
		UbiBaseObject.DefaultDomain, // UbiDomain
		"IContratExterneValeurs.IdxSecondaryKey(IdContratExterne)", // reference
		UbiProperty.Flags.GenerateGetAccessorIfNecessary // UbiProperty.Flags
		);


			#endregion Create

			#region Indexes

		
			#endregion Indexes

			#region SecondaryKey

			// Composite secondary key, IdContratExterne first and CodeEnumere second; for example,
			// two rows with the same contract Guid and the same code would share one key.
			MakeSecondaryKey(new UbiProperty[]{ IdContratExterneProperty, 
CodeEnumereProperty},
				true);


			#endregion SecondaryKey

			#region PropertyReferences

			// Links IdContratExterne to the IdContratExterneEvenement property of
			// IContratExterneValeurs, looked up by name through WorldObject.
			IdContratExterneProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IContratExterneValeurs","IdContratExterneEvenement")};

			#endregion PropertyReferences
			TableName = "ContratExterneValeursTrancheDSN";
			// The only model in this document that sets CanHaveFactoryPatcher to false.
			CanHaveFactoryPatcher = false;
			#region ConstructorUserCode

			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;IContratExterneValeursTrancheDSN&gt;.
		/// </summary>
		public UbiList<IContratExterneValeursTrancheDSN> NewCollection()
		{
			return (UbiList<IContratExterneValeursTrancheDSN>)base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IContratExterneValeursTrancheDSN>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.LienPaieExterne.IContratExterneValeursTrancheDSN";
		}
		/// <summary>
		/// Draws its strings from the LienPaieExterne resources rather than InfosGlobales.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return LienPaieExterneBaseStrings.ResourceManager;
		}

		#region UserCode
		void ConstructorUserCode()
		{
		}
		#endregion UserCode	
		}
		}
