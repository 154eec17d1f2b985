/*
 * Describes the metadata for ElementProfilCompteurVersion rows. The constructor creates one
 * UbiProperty per column or navigation, each bound to this model by name and domain. It then
 * declares a secondary key, links the three identifier columns to InstanceId on IPaieTransactable,
 * and sets the table name. The navigations MiseAJourPlanPaieDebut, MiseAJourPlanPaieFin and
 * ElementProfilCompteur are found through expression strings that call a primary-key index with
 * the matching Id column, so each one depends on that Id property. Collection creation and
 * registration are overridden so that lists and lookups are typed as
 * IElementProfilCompteurVersion.
 */
using System;
using System.Resources;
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
	#region ElementProfilCompteurVersionModel
	/// <summary>
	/// Abstract, so a concrete subclass supplies the world, runtime type and name; these go to
	/// PaieTransactableModel with the fixed string ElementProfilCompteurVersion.
	/// </summary>
	[Serializable]
	public abstract class ElementProfilCompteurVersionModel : PaieTransactableModel
	{
		#region Declaring Properties
		/// <summary>
		/// Every descriptor is readonly, so it can only be assigned in the constructor, and each
		/// one is set there before ConstructorUserCode runs.
		/// </summary>
		public readonly UbiProperty IdElementProfilCompteurProperty;

		public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;

		public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;

		public readonly UbiProperty DateDebutProperty;

		public readonly UbiProperty DateFinProperty;

		public readonly UbiProperty ValeurAcquiseProperty;

		public readonly UbiProperty ValeurAcquiseSupplementaireProperty;

		public readonly UbiProperty ValeurPriseProperty;

		public readonly UbiProperty ValeurPriseSupplementaireProperty;

		public readonly UbiProperty DureeDePriseProperty;

		public readonly UbiProperty DelaiDePriseProperty;

		public readonly UbiProperty MoisInitialisationProperty;

		public readonly UbiProperty MiseAJourPlanPaieDebutProperty;

		public readonly UbiProperty MiseAJourPlanPaieFinProperty;

		public readonly UbiProperty ElementProfilCompteurProperty;

		#endregion
		#region Constructor
		protected ElementProfilCompteurVersionModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "ElementProfilCompteurVersion")
		{
			#region mapping creation
			// IdElementProfilCompteur uses the default Guid domain, while the two plan-update Ids
			// below use the nullable one, so only those two may hold no value.
			IdElementProfilCompteurProperty = new UbiProperty(this, "IdElementProfilCompteur", UbiGuid.DefaultDomain, UbiProperty.Flags.Reference);
			IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
			IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
			// The four Valeur* columns are built with identical string domain arguments, so a
			// change to one domain should be copied to the other three to keep them alike.
			ValeurAcquiseProperty = new UbiProperty(this, "ValeurAcquise", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			ValeurAcquiseSupplementaireProperty = new UbiProperty(this, "ValeurAcquiseSupplementaire", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			ValeurPriseProperty = new UbiProperty(this, "ValeurPrise", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			ValeurPriseSupplementaireProperty = new UbiProperty(this, "ValeurPriseSupplementaire", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.uCI, UbiString.Domain.CharConstraintEnum.None, false, true));
			// DureeDePrise and DelaiDePrise use a nullable 32-bit integer domain, which keeps an
			// absent value apart from zero.
			DureeDePriseProperty = new UbiProperty(this, "DureeDePrise", UbiInteger.Int32Domain.MakeNullable());
			DelaiDePriseProperty = new UbiProperty(this, "DelaiDePrise", UbiInteger.Int32Domain.MakeNullable());
			MoisInitialisationProperty = new UbiProperty(this, "MoisInitialisation", UbiCSharpEnum.Domain.MakeDomain(typeof(MoisEnum), true));
			// The expression calls IdxPrimaryKey on IMiseAJourPlanPaie with
			// IdMiseAJourPlanPaieDebut, so this navigation follows that Id column. Renaming the Id
			// property also means editing this string, and the same holds for the Fin line below.
			MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.Key);
			MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.Key);
			// ElementProfilCompteur is found from IdElementProfilCompteur in the same way, through
			// the IElementProfilCompteur primary-key index named in the string.
			ElementProfilCompteurProperty = new UbiProperty(this, "ElementProfilCompteur", UbiBaseObject.DefaultDomain, "IElementProfilCompteur.IdxPrimaryKey(IdElementProfilCompteur)", UbiProperty.Flags.Reference);
			#endregion
			#region Factory Patcher creation
			#endregion
			#region PropertyChangedEvent forwarding
			#endregion
			#region Pk and Index creation
			// The secondary key combines the element, the start plan update and DateDebut, in that
			// order. All three fields are assigned in the mapping block above, so this call has to
			// stay after it.
			MakeSecondaryKey(new UbiProperty[] { IdElementProfilCompteurProperty, IdMiseAJourPlanPaieDebutProperty, DateDebutProperty }, true);
			#endregion
			#region Physical mapping
			#endregion
			#region Remote mapping
			#endregion
			#region Secondary mapping
					// Each Id column is linked to InstanceId on IPaieTransactable by a thunk that
					// names the interface and property as strings, built from WorldObject.
					IdElementProfilCompteurProperty.PropertyReferences =new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
					IdMiseAJourPlanPaieDebutProperty.PropertyReferences =new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
					IdMiseAJourPlanPaieFinProperty.PropertyReferences =new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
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
			// Both settings are assigned after all mapping. This model sets CanHaveFactoryPatcher
			// to false, whereas ModeleSaisieGrilleModel sets it to true.
			TableName = "ElementProfilCompteurVersion";
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();
		}
		#endregion

		#region NewCollection methods Overrides

		/// <summary>
		/// Hides the base parameterless method to return a typed list. The cast expects the
		/// UbiList&lt;IElementProfilCompteurVersion&gt; that the override below builds, and it
		/// throws InvalidCastException on any other collection type.
		/// </summary>
		public new UbiList<IElementProfilCompteurVersion> NewCollection() 
		{
			return (UbiList<IElementProfilCompteurVersion>)(base.NewCollection());
		}



		/// <summary>
		/// Builds the typed list with this model as its first argument and passes contents, sort
		/// expressions, sort bits, restricting values and the read-only flag through unchanged.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IElementProfilCompteurVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion
		#region GetDefaultRegistrationKey Overrides
		/// <summary>
		/// The key uses the same namespace-qualified interface string format as the UbiDomainThunk
		/// names in these models.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IElementProfilCompteurVersion";
		}
		#endregion
		#region GetResourceManager Overrides

		/// <summary>
		/// Localized strings come from the shared PlanPaieBaseStrings resources, the same manager
		/// that ModeleSaisieGrilleModel returns.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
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
		/// Runs as the constructor's last step, after every property, key and table setting, so
		/// code added here can rely on all of them.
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
