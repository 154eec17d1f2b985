/*
 * Holds a specific bank-identity setting for an establishment: an optional other-bank id, a
 * payment type and a link to an IAutreBanqueDSN. GetAutreBanque reads the bank of either this
 * setting or another one fetched by id from DeclarationDSNManager. UI_PrendreAutreBanque is
 * derived from the link, not stored. Values are PaieObject properties keyed by
 * ParametrageDSNIdentiteBancaireSpecifiqueModel descriptors. The nested Factory is that model and
 * builds objects through NewInstance.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class ParametrageDSNIdentiteBancaireSpecifiqueObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDSNIdentiteBancaireSpecifique
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSNIdentiteBancaireSpecifiqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSNIdentiteBancaireSpecifiqueObject), "IParametrageDSNIdentiteBancaireSpecifique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSNIdentiteBancaireSpecifiqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSNIdentiteBancaireSpecifiqueModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSNIdentiteBancaireSpecifiqueObject(ParametrageDSNIdentiteBancaireSpecifiqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAutreBanqueDSN GetAutreBanque(Guid idParametrageDSNIdentiteBancaireSpecifique)
		{
			// When the id equals this object's InstanceId the manager is skipped and this object
			// is used. Any other id goes through DeclarationDSNManager.
			IParametrageDSNIdentiteBancaireSpecifique parametrage = idParametrageDSNIdentiteBancaireSpecifique == InstanceId ? this : MainManager.DeclarationDSNManager.GetParametrageDSNIdentiteBancaireSpecifique(idParametrageDSNIdentiteBancaireSpecifique);
			// A null setting, such as one for an id the manager does not resolve, gives null
			// instead of throwing.
			return parametrage == null ? null : parametrage.AutreBanqueDSN;
		}

		public Guid? IdAutreBanque
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAutreBanqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAutreBanqueProperty, value); }
		}

		/// <summary>
		/// A result, as UI_PrendreEtablissementFixe is: another bank is taken when one is set.
		/// </summary>
		public bool UI_PrendreAutreBanque
		{
			// True exactly when AutreBanqueDSN holds an object, whatever IdAutreBanque contains.
			get { return this.AutreBanqueDSN != null; }
			set
			{
				// Setting true does nothing. Setting false clears only IdAutreBanque and leaves
				// AutreBanqueDSN as it is here, so the getter can still return true afterwards.
				if (!value)
					this.IdAutreBanque = null;
			}
		}

		public TypePaiementDSN TypePaiement
		{
			get { return (TypePaiementDSN) this.EnumPropertyValue(this.Model.TypePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypePaiementProperty, value); }
		}

		/// <summary>
		/// Read through the untyped GetPropertyValue and cast to IAutreBanqueDSN. Both
		/// UI_PrendreAutreBanque and GetAutreBanque depend on it.
		/// </summary>
		public IAutreBanqueDSN AutreBanqueDSN
		{
			get { return (IAutreBanqueDSN) this.GetPropertyValue(this.Model.AutreBanqueDSNProperty); }
			set { this.SetPropertyValue(this.Model.AutreBanqueDSNProperty, value); }
		}

		private new ParametrageDSNIdentiteBancaireSpecifiqueModel Model
		{
			get { return (ParametrageDSNIdentiteBancaireSpecifiqueModel) this.GetFactory(); }
		}
	}
}
