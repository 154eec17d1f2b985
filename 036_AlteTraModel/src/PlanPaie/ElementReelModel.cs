/*
 * Describes the property set of a real payroll element as a serializable object factory. Unlike
 * the table models in this namespace, its constructor only creates property descriptors and
 * declares no keys, table name or resource manager. Sixteen of the twenty properties are flagged
 * with SetIsResult right after they are created. The exceptions are the rubric and variable
 * references and the two storage properties behind Valeur. Valeur is a variant assembled from
 * ValeurStockee and ValeurDomaine, so those two must exist first. Collections are typed as
 * IElementReel, and the CreateObject overloads throw instead of returning an instance.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Security;
using AlteTra.Model.Main;
namespace AlteTra.Model.PlanPaie
{
	#region ElementReelModel
	/// <summary>
	/// The base constructor takes name then type, with no world argument, unlike the two
	/// transactable models.
	/// </summary>
	public abstract class ElementReelModel : PaieSerializableObject.Factory
	{
		#region Declaring Properties
		/// <summary>
		/// All twenty descriptors are readonly and assigned only in the constructor below.
		/// </summary>
		public readonly UbiProperty RubriqueReelleProperty;

		public readonly UbiProperty VariableReelleProperty;

		public readonly UbiProperty BaseProperty;

		public readonly UbiProperty MontantSalarialProperty;

		public readonly UbiProperty ValeurDomaineProperty;

		public readonly UbiProperty ValeurStockeeProperty;

		public readonly UbiProperty ValeurProperty;

		public readonly UbiProperty ValeurAsDateProperty;

		public readonly UbiProperty ValeurAsBooleanProperty;

		public readonly UbiProperty ValeurAsTextProperty;

		public readonly UbiProperty FrontActiveeProperty;

		public readonly UbiProperty LibelleProperty;

		public readonly UbiProperty IdElementProperty;

		public readonly UbiProperty GroupeOrigineProperty;

		public readonly UbiProperty ThemeOrigineProperty;

		public readonly UbiProperty PrioriteGroupeProperty;

		public readonly UbiProperty PrioriteElementProperty;

		public readonly UbiProperty GroupeOuvertProperty;

		public readonly UbiProperty FrontFavoriProperty;

		public readonly UbiProperty LibelleCourtProperty;

		#endregion
		#region Constructor
		protected ElementReelModel(string name, Type type)
			: base(name, type)
		{
			#region mapping creation
			// RubriqueReelle and VariableReelle refer to DTO interfaces by name. They are the only
			// thunk-domain properties here that are not flagged with SetIsResult.
			RubriqueReelleProperty = new UbiProperty(this, "RubriqueReelle", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubriqueReelleDto"), UbiProperty.Flags.Reference);
			VariableReelleProperty = new UbiProperty(this, "VariableReelle", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariableReelleDto"), UbiProperty.Flags.Reference);
			BaseProperty = new UbiProperty(this, "Base", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			// SetIsResult follows creation directly. The same pairing repeats for every later
			// property except ValeurDomaine and ValeurStockee.
			BaseProperty.SetIsResult();
			MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			MontantSalarialProperty.SetIsResult();
			// ValeurDomaine holds a domain descriptor and ValeurStockee the raw value, whose
			// domain is made with 8000. Together they back Valeur.
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain);
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Valeur is built from ValeurStockeeProperty and ValeurDomaineProperty. Moving this
			// line above them would pass null, because readonly fields stay null until they are
			// assigned.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.Detail);
			ValeurProperty.SetIsResult();
			// ValeurAsDate, ValeurAsBoolean and ValeurAsText are declared as separate properties
			// with their own domains, and nothing in this constructor links them to Valeur.
			ValeurAsDateProperty = new UbiProperty(this, "ValeurAsDate", UbiDate.DefaultDomain);
			ValeurAsDateProperty.SetIsResult();
			ValeurAsBooleanProperty = new UbiProperty(this, "ValeurAsBoolean", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			ValeurAsBooleanProperty.SetIsResult();
			ValeurAsTextProperty = new UbiProperty(this, "ValeurAsText", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			ValeurAsTextProperty.SetIsResult();
			FrontActiveeProperty = new UbiProperty(this, "FrontActivee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			FrontActiveeProperty.SetIsResult();
			// Libelle and LibelleCourt share the same 100-argument string domain and both carry
			// the Key flag.
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Key);
			LibelleProperty.SetIsResult();
			// IdElement is a nullable Guid with the Key flag, so it may hold no value.
			IdElementProperty = new UbiProperty(this, "IdElement", UbiGuid.NullableDomain, UbiProperty.Flags.Key);
			IdElementProperty.SetIsResult();
			// The origin group and theme are resolved by interface name and flagged both Reference
			// and Key, as are the two priorities and GroupeOuvert below.
			GroupeOrigineProperty = new UbiProperty(this, "GroupeOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), UbiProperty.Flags.Reference | UbiProperty.Flags.Key);
			GroupeOrigineProperty.SetIsResult();
			ThemeOrigineProperty = new UbiProperty(this, "ThemeOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IThemeVariable"), UbiProperty.Flags.Reference | UbiProperty.Flags.Key);
			ThemeOrigineProperty.SetIsResult();
			PrioriteGroupeProperty = new UbiProperty(this, "PrioriteGroupe", UbiInteger.Int32Domain, UbiProperty.Flags.Reference | UbiProperty.Flags.Key);
			PrioriteGroupeProperty.SetIsResult();
			PrioriteElementProperty = new UbiProperty(this, "PrioriteElement", UbiInteger.Int32Domain, UbiProperty.Flags.Reference | UbiProperty.Flags.Key);
			PrioriteElementProperty.SetIsResult();
			GroupeOuvertProperty = new UbiProperty(this, "GroupeOuvert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference | UbiProperty.Flags.Key);
			GroupeOuvertProperty.SetIsResult();
			FrontFavoriProperty = new UbiProperty(this, "FrontFavori", UbiBoolean.DefaultDomain, UbiProperty.Flags.Reference);
			FrontFavoriProperty.SetIsResult();
			LibelleCourtProperty = new UbiProperty(this, "LibelleCourt", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Key);
			LibelleCourtProperty.SetIsResult();
			#endregion
			#region Factory Patcher creation
			#endregion
			#region PropertyChangedEvent forwarding
			#endregion
			#region Pk and Index creation
			#endregion
			#region Physical mapping
			#endregion
			#region Remote mapping
			#endregion
			#region Secondary mapping
			#endregion
			#region Components
			#endregion
			#region TypeCode mapping
			#endregion
			#region ClientSide caching
			#endregion
			#region cloning
			#endregion
			#region ElementQualifier
			#endregion
			#region Validation
			#endregion
			#region Trigger
			#endregion
			#region Ui Associations
			#endregion
			#region MemberOf right reverse
			#endregion
			#region UI Server queries definitions
			#endregion
			#region Server queries definitions
			#endregion
			#region Standard data
			#endregion

			// Called last, so the user zone sees every descriptor already assigned.
			ConstructorUserCode();
		}
		#endregion

		#region NewCollection methods Overrides

		/// <summary>
		/// Hides the base method to return a typed list. The cast relies on the override below
		/// producing UbiList&lt;IElementReel&gt;.
		/// </summary>
		public new UbiList<IElementReel> NewCollection() 
		{
			return (UbiList<IElementReel>)(base.NewCollection());
		}



		/// <summary>
		/// Builds the typed list with this factory as its first argument and forwards the remaining
		/// arguments unchanged.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IElementReel>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region GetDefaultRegistrationKey Overrides
		protected override string GetDefaultRegistrationKey()
		{
			// Same namespace-qualified string format as the UbiDomainThunk names used for the
			// reference properties above.
			return "AlteTra.Model.PlanPaie.IElementReel";
		}
		#endregion
		#region CreateObject() Overrides

		/// <summary>
		/// Delegates with a null main manager, so it ends in the same exception as the overload
		/// below unless a subclass overrides that overload.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent)
		{
			return CreateObject(parent, null);
		}

		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Throws on every call, so any caller that reaches this class's implementation gets a
			// UbiException instead of an object.
			throw new UbiException("Invalid call on model layer");
		}
		#endregion
		#region default values and global default values


		#endregion
		#region integrity sets and cascade mapping


		#endregion
		#region order and where semantic


		#endregion
		#region user code constructor
		/// <summary>
		/// Runs after all twenty descriptors are set, so code placed in this zone can use any of
		/// them.
		/// </summary>
		private void ConstructorUserCode()
		{
			#region User Zone 1

			#endregion
		}
		#endregion
 
	}
	#endregion
}
