/*
 * Holds the settings that choose the establishment and the declaring third party used by a
 * declaration. GetDeclarationEtablissement tests three stored settings in priority order:
 * PrendreEtablissementPrincipal, then PrendreEtablissementSalarie, then IdEtablissementFixe.
 * FillDefaultValues sets the principal flag, so a new object resolves to the principal
 * establishment. The UI_ properties are derived from whether an establishment or id is present,
 * and writing false to them clears the underlying id. The class is abstract, and its Factory's
 * NewInstance throws, so objects exist only as derived types.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;


namespace AlteTra.Velnefen.Declarations {
	/// <summary>
	/// ParametrageDeclarationEtablissementObject
	/// </summary>
	[Serializable]
	public abstract class ParametrageDeclarationEtablissementObject : PaieObject, IParametrageDeclarationEtablissement {
		#region Propriétés

		#region PrendreEtablissementPrincipal
		/// <summary>
		/// Propriété PrendreEtablissementPrincipal
		/// </summary>
		/// <value>PrendreEtablissementPrincipal</value>
		public Boolean PrendreEtablissementPrincipal {
			get {
				// The two flags are independent booleans, and nothing here keeps them exclusive.
				// When both are true, GetDeclarationEtablissement uses the principal establishment
				// because it tests this flag first.
				return BooleanPropertyValue(Model.PrendreEtablissementPrincipalProperty);
			}
			set {
				SetBooleanPropertyValue(Model.PrendreEtablissementPrincipalProperty, value);
			}
		}
		#endregion

		#region PrendreEtablissementSalarie
		/// <summary>
		/// Propriété PrendreEtablissementSalarie
		/// </summary>
		/// <value>PrendreEtablissementSalarie</value>
		public Boolean PrendreEtablissementSalarie {
			get {
				return BooleanPropertyValue(Model.PrendreEtablissementSalarieProperty);
			}
			set {
				SetBooleanPropertyValue(Model.PrendreEtablissementSalarieProperty, value);
			}
		}
		#endregion

		#region IdEtablissementFixe
		/// <summary>
		/// Propriété IdEtablissementFixe
		/// </summary>
		/// <value>IdEtablissementFixe</value>
		public Guid? IdEtablissementFixe {
			get {
				// Null means no fixed establishment is configured, which is the case
				// GetDeclarationEtablissement falls through to null on.
				return NullableGuidPropertyValue(Model.IdEtablissementFixeProperty);
			}
			set {
				SetGuidPropertyValue(Model.IdEtablissementFixeProperty, value);
			}
		}
		#endregion

		#region UI_PrendreEtablissementFixe
		/// <summary>
		/// Propriété UI_PrendreEtablissementFixe
		/// </summary>
		/// <value>UI_PrendreEtablissementFixe</value>
		public Boolean UI_PrendreEtablissementFixe {
			get {
				// Not stored. The value is derived from EtablissementFixe; see the private
				// implementation.
				return UI_PrendreEtablissementFixeImplementation;
			}
			set {
				UI_PrendreEtablissementFixeImplementation = value;
			}
		}
		#endregion

		#region IdTiersDeclarant
		/// <summary>
		/// Propriété IdTiersDeclarant
		/// </summary>
		/// <value>IdTiersDeclarant</value>
		public Guid? IdTiersDeclarant {
			get {
				return NullableGuidPropertyValue(Model.IdTiersDeclarantProperty);
			}
			set {
				SetGuidPropertyValue(Model.IdTiersDeclarantProperty, value);
			}
		}
		#endregion

		#region UI_PrendreTiersDeclarant
		/// <summary>
		/// Propriété UI_PrendreTiersDeclarant
		/// </summary>
		/// <value>UI_PrendreTiersDeclarant</value>
		public Boolean UI_PrendreTiersDeclarant {
			get {
				return UI_PrendreTiersDeclarantImplementation;
			}
			set {
				UI_PrendreTiersDeclarantImplementation = value;
			}
		}
		#endregion

		#region EtablissementFixe
		/// <summary>
		/// Propriété EtablissementFixe
		/// </summary>
		public IEtablissement EtablissementFixe {
			get {
				// This is the related object behind its own model property.
				// UI_PrendreEtablissementFixe tests this object rather than IdEtablissementFixe.
				return (IEtablissement)GetPropertyValue(Model.EtablissementFixeProperty);
			}
			set {
			SetPropertyValue(Model.EtablissementFixeProperty, value);
			}
		}
		#endregion

		#endregion

		#region Méthodes
		public IEtablissement GetDeclarationEtablissement(IEtablissement etablissement) {
			return GetDeclarationEtablissementImplementation(etablissement);
		}
		public ITiersDeclarant GetTiersDeclarant() {
			return GetTiersDeclarantImplementation();
		}


		#endregion

		#region Private Properties
		private Model.Declarations.ParametrageDeclarationEtablissementModel Model {
			get {
				return (Model.Declarations.ParametrageDeclarationEtablissementModel)GetFactory();
			}
		}
		private new ParametrageDeclarationEtablissementObject.Factory.FactoryContext FactoryContext {
			get {
				return (ParametrageDeclarationEtablissementObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="model">Modèle de l'objet</param>
		/// <param name="mainManager">Gestionnaire d'instance</param>
		protected ParametrageDeclarationEtablissementObject(Model.Declarations.ParametrageDeclarationEtablissementModel model, UbiMainManager mainManager) : base(model, mainManager) {
			ConstructorUserCode();
		}
		#endregion

		private void ConstructorUserCode() {
		}

		#region Valeurs par défaut
		/// <summary>
		/// Remplit les valeurs par défaut de l'objet.
		/// </summary>
		public override void FillDefaultValues() {
			// Base defaults are applied first. Setting the principal flag to true afterwards makes
			// a fresh object resolve to EtablissementPrincipal whatever the other settings hold.
			base.FillDefaultValues();
			PrendreEtablissementPrincipal = true;
		}
		#endregion

		#region Factory

		/// <summary>
		/// Factory
		/// </summary>
		[Serializable]
		public class Factory : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel {
			#region Constructeurs
			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="model">Modèle de déclaration</param>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDeclarationEtablissementObject)) {
			}
			#endregion

			/// <summary>
			/// Crée une nouvelle instance de ParametrageDeclarationEtablissementObject
			/// </summary>
			/// <param name="mainManager">Gestionnaire d'instance</param>
			/// <returns>ParametrageDeclarationEtablissementObject</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
				// Any attempt to create this abstract type through the factory fails with
				// UbiException.
				throw new UbiException("Can't create an instance of abstract class 'ParametrageDeclarationEtablissementObject'");
			}


			#region FactoryContext
			/// <summary>
			/// FactoryContext
			/// </summary>
			public abstract class FactoryContext : PaieObject.Factory.FactoryContext {
				#region Constructeurs
				/// <summary>
				/// Constructeur
				/// </summary>
				/// <param name="model">Modèle de l'objet</param>
				protected FactoryContext(AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel model) : base(model) {
					FactoryContextConstructorUserCode();
				}

				/// <summary>
				/// Modèle d'objet
				/// </summary>
				public AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel Model {
					get {
						return (AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel)base.Model;
					}
				}
				#endregion

				private void FactoryContextConstructorUserCode() {
				}
			}
			#endregion
		}
		#endregion

		#region Implementations Private Methods

		private Boolean UI_PrendreEtablissementFixeImplementation {
			get {
				// True only when a fixed establishment object resolves; a null IdEtablissementFixe
				// therefore reads as false.
				return EtablissementFixe != null;
			}
			set {
				// Writing true leaves IdEtablissementFixe unchanged, so the id has to be set
				// separately. Only false clears it.
				if (!value) {
					IdEtablissementFixe = null;
				}
			}
		}

		private Boolean UI_PrendreTiersDeclarantImplementation {
			get {
				return IdTiersDeclarant != null;
			}
			set {
				if (!value) {
					IdTiersDeclarant = null;
				} else {
					// If the manager has no tiers declarant, the id becomes Guid.Empty, not null.
					// The getter then still reports true, because Guid.Empty is not null.
					ITiersDeclarant tiers = MainManager.DeclarationsManager.TiersDeclarant;
					IdTiersDeclarant = tiers == null ? Guid.Empty : tiers.InstanceId;
				}
			}
		}

		/// <summary>
		/// Examples: Principal=true and Salarie=true gives the principal establishment.
		/// Principal=false and Salarie=true returns the argument unchanged, even if it is null.
		/// Both flags false with an id set gives a primary-key lookup. Otherwise the result is
		/// null.
		/// </summary>
		private IEtablissement GetDeclarationEtablissementImplementation(IEtablissement etablissement) {
			if (PrendreEtablissementPrincipal) {
				return MainManager.DossierManager.EtablissementPrincipal;
			} else if (PrendreEtablissementSalarie) {
				return etablissement;
			} else if (IdEtablissementFixe != null) {
				return MainManager.DossierManager.GetEtablissementByPK(IdEtablissementFixe.Value);
			} else {
				return null;
			}
		}

		private ITiersDeclarant GetTiersDeclarantImplementation() {
			// Only whether IdTiersDeclarant is set matters. The result is the manager's current
			// TiersDeclarant, not an object looked up from the stored id.
			if (UI_PrendreTiersDeclarant) {
				return MainManager.DeclarationsManager.TiersDeclarant;
			} else {
				return null;
			}
		}

		#endregion

	}
}
