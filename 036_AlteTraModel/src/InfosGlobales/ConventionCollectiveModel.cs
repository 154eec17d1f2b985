/*
 * Defines the metadata of the ConventionCollective entity class on top of PaieTransactableModel.
 * The constructor first builds every property descriptor with its domain and flags. It then builds
 * the IdxGroupeConvention index, the entity and service switches, the secondary key on Code, the
 * IdGroupeConvention property reference and the table name. The order matters: the index,
 * secondary key and references use descriptors that must already exist, and ConstructorUserCode
 * runs last so AddPreferences receives built properties. The NewCollection overloads yield typed
 * UbiList<IConventionCollective> instances. The registration key and resource manager tie the
 * class to its interface name and the InfosGlobales string resources.
 */
namespace AlteTra.Model.InfosGlobales
{
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Types;

	using Valdera.Kernel.Domains;

	using System;
	using AlteTra.Model.Main;

	/// <summary>
	/// Auto-generated class.
	/// </summary>
	[Serializable]
	public abstract class ConventionCollectiveModel : PaieTransactableModel
	{
		/// <summary>
		/// Property descriptors, each assigned exactly once in the constructor; being readonly,
		/// they cannot be replaced afterwards.
		/// </summary>
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty CodeBrochureProperty;
		public readonly UbiProperty CodeIDCCProperty;
		public readonly UbiProperty UtiliseeProperty;
		public readonly UbiProperty DescriptionProperty;
		public readonly UbiProperty TypeProperty;
		public readonly UbiProperty IdGroupeConventionProperty;
		public readonly UbiProperty DesactiveeProperty;
		public readonly UbiProperty CodeCiBTPProperty;
		public readonly UbiProperty GrilleSalaireGereeProperty;
		public readonly UbiProperty ConventionCollectiveProfilProperty;
		public readonly UbiProperty AssociationsConventionStatutProperty;
		public readonly UbiProperty GroupeConventionProperty;
		/// <summary>
		/// Index over the pair (IdGroupeConvention, InstanceId), built after both properties exist.
		/// </summary>
		public readonly UbiIndex IdxGroupeConventionIndex;

		/// <summary>
		/// The fourth base argument, "ConventionCollective", is the same literal later assigned to
		/// TableName.
		/// </summary>
		protected ConventionCollectiveModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "ConventionCollective")
		{
			#region Create

			// Code is the only property here flagged Unique, and it alone forms the secondary key
			// declared below; Make receives 40, case-sensitive comparison and no character
			// constraint.
			CodeProperty = new UbiProperty(
		this, // UbiClass
		"Code", // name
		UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), // UbiDomain
		UbiProperty.Flags.Unique  // UbiProperty.Flags
		| UbiProperty.Flags.GenerateGetAccessorIfNecessary);

			// Unlike Code, this Make call passes two extra booleans, false then true, and no
			// flags, so no get-accessor flag is requested.
			LibelleProperty = new UbiProperty(
		this, // UbiClass
		"Libelle", // name
		UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			CodeBrochureProperty = new UbiProperty(
		this, // UbiClass
		"CodeBrochure", // name
		UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			CodeIDCCProperty = new UbiProperty(
		this, // UbiClass
		"CodeIDCC", // name
		UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			UtiliseeProperty = new UbiProperty(
		this, // UbiClass
		"Utilisee", // name
		UbiBoolean.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);
			// Utilisee and Desactivee are the only two properties marked with SetIsResult, and the
			// same pair is passed to AddPreferences in ConstructorUserCode.
			UtiliseeProperty.SetIsResult();

			DescriptionProperty = new UbiProperty(
		this, // UbiClass
		"Description", // name
		UbiMemo.Domain.Make(true) // UbiDomain
		);

			// The domain is built from the TypeConventionEnum C# enum type, with false as its
			// second argument.
			TypeProperty = new UbiProperty(
		this, // UbiClass
		"Type", // name
		UbiCSharpEnum.Domain.MakeDomain(typeof(TypeConventionEnum),false), // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			// Nullable Guid; it keys the GroupeConvention reference, the IdxGroupeConvention index
			// and the property reference set further down.
			IdGroupeConventionProperty = new UbiProperty(
		this, // UbiClass
		"IdGroupeConvention", // name
		UbiGuid.NullableDomain // UbiDomain
		);

			DesactiveeProperty = new UbiProperty(
		this, // UbiClass
		"Desactivee", // name
		UbiBoolean.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);
			DesactiveeProperty.SetIsResult();

			CodeCiBTPProperty = new UbiProperty(
		this, // UbiClass
		"CodeCiBTP", // name
		UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None, false, true) // UbiDomain
		);

			GrilleSalaireGereeProperty = new UbiProperty(
		this, // UbiClass
		"GrilleSalaireGeree", // name
		UbiBoolean.DefaultDomain, // UbiDomain
		UbiProperty.Flags.GenerateGetAccessorIfNecessary  // UbiProperty.Flags
		);

			// The domain is named by a string through UbiDomainThunk, not a type. The related
			// profile is found through IConventionCollectiveProfil.IdxConventionCollective using
			// this object's InstanceId. It is a composition that may be null.
			ConventionCollectiveProfilProperty = new UbiProperty(
		this, // UbiClass
		"ConventionCollectiveProfil", // name
		new UbiDomainThunk("AlteTra.Model.InfosGlobales.IConventionCollectiveProfil"), // UbiDomain
		"IConventionCollectiveProfil.IdxConventionCollective(InstanceId)", // reference
		UbiProperty.Flags.GenerateGetAccessorIfNecessary // UbiProperty.Flags
				| UbiProperty.Flags.Composition // UbiProperty.Flags
				| UbiProperty.Flags.CanBeNull // UbiProperty.Flags
		);

			// Composed collection whose reference matches
			// IAssociationConventionStatut.IdxSecondaryKey on this InstanceId, with "*" as the
			// second key part.
			AssociationsConventionStatutProperty = new UbiProperty(
		this, // UbiClass
		"AssociationsConventionStatut", // name
		UbiCollection.DefaultDomain, // UbiDomain
		"IAssociationConventionStatut.IdxSecondaryKey(InstanceId,*)", // reference
		UbiProperty.Flags.Composition // UbiProperty.Flags
		);

			// Plain reference, with no flags, resolved through the IGroupeConvention primary key
			// using the IdGroupeConvention value.
			GroupeConventionProperty = new UbiProperty(
		this, // UbiClass
		"GroupeConvention", // name
		UbiBaseObject.DefaultDomain, // UbiDomain
		"IGroupeConvention.IdxPrimaryKey(IdGroupeConvention)" // reference
		);


			#endregion Create

			#region Indexes

			// Arguments in order are unique, cached, an empty string and the backend-services
			// switch, all set as the inline labels show.
			IdxGroupeConventionIndex = new UbiIndex(
		this,
		"IdxGroupeConvention", // name
		new UbiProperty[] { IdGroupeConventionProperty, InstanceIdProperty }, // UbiProperty[]
		/* isUnique */ true,
		/* useCache */ true,
		"", /* start after table name */
		/* isBackendServices */ true);

			#endregion Indexes

			// Marks the class as an entity and switches on its create, delete and update services.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;

			#region SecondaryKey

			// The secondary key lists Code only; the second argument is true.
			MakeSecondaryKey(new UbiProperty[]{ CodeProperty},
				true);


			#endregion SecondaryKey

			#region PropertyReferences

			// Links IdGroupeConvention to the InstanceId property of IPaieTransactable, looked up
			// by name through WorldObject.
			IdGroupeConventionProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};

			#endregion PropertyReferences
			TableName = "ConventionCollective";
			// Set to true here, as in the InfosGlobales models in this package.
			CanHaveFactoryPatcher = true;
			#region ConstructorUserCode

			// Runs after all descriptors, keys and references are set, so the user hook can use
			// any of them.
			ConstructorUserCode();
			#endregion ConstructorUserCode

		}
		/// <summary>
		/// The explicit cast throws InvalidCastException if base.NewCollection returns anything
		/// other than a UbiList&lt;IConventionCollective&gt;.
		/// </summary>
		public UbiList<IConventionCollective> NewCollection()
		{
			return (UbiList<IConventionCollective>)base.NewCollection();
		}
		/// <summary>
		/// Passes every argument through unchanged, with this model as the owning class, so
		/// collections of this class are typed on IConventionCollective.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents,
					UbiExpression[] sortExpressions, int sortBits,
					object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IConventionCollective>(this,contents,sortExpressions,
			sortBits, restrictingValues, readOnly);
		}
		/// <summary>
		/// The key is the full name of the IConventionCollective interface.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.InfosGlobales.IConventionCollective";
		}
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return InfosGlobalesBaseStrings.ResourceManager;
		}

		#region UserCode
		/// <summary>
		/// Desactivee is passed before Utilisee; both are built and flagged with SetIsResult before
		/// this point.
		/// </summary>
		void ConstructorUserCode()
		{
			AddPreferences(DesactiveeProperty, UtiliseeProperty);
		}
		#endregion UserCode	
		}
		}
