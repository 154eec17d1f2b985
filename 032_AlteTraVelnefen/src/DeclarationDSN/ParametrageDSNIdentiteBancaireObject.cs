/*
 * Holds an establishment bank-identity setting, inherited from
 * ParametrageDeclarationEtablissementObject, plus a UI flag and an optional Guid for another bank.
 * GetAutreBanque turns that Guid into an object by asking the main manager's DeclarationDSNManager
 * for its AutreBanqueIndemniteMaladie. Values are PaieObject properties keyed by
 * ParametrageDSNIdentiteBancaireModel descriptors. The nested Factory is that model, wires its
 * context and creates objects through NewInstance.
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
	public sealed partial class ParametrageDSNIdentiteBancaireObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDSNIdentiteBancaire
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSNIdentiteBancaireModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSNIdentiteBancaireObject), "IParametrageDSNIdentiteBancaire")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSNIdentiteBancaireObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSNIdentiteBancaireModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSNIdentiteBancaireObject(ParametrageDSNIdentiteBancaireModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// Null and Guid.Empty both mean no other bank (as the specific settings' upgrade reads it); the other bank is the file's single record.
		public IAutreBanqueIndemniteMaladie GetAutreBanque()
		{
			// The id works only as a switch. Any non-empty Guid returns the manager's record, and
			// the id's value is never used as a lookup key. For example, a stored Guid.Empty gives
			// null exactly as null does.
			return IdAutreBanqueIndemniteMaladie == null || IdAutreBanqueIndemniteMaladie == Guid.Empty ? null : MainManager.DeclarationDSNManager.AutreBanqueIndemniteMaladie;
		}

		/// <summary>
		/// Stored apart from IdAutreBanqueIndemniteMaladie. Setting it false does not clear the id,
		/// so GetAutreBanque ignores this flag.
		/// </summary>
		public bool UI_PrendreAutreBanque
		{
			get { return this.BooleanPropertyValue(this.Model.UI_PrendreAutreBanqueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UI_PrendreAutreBanqueProperty, value); }
		}

		/// <summary>
		/// The setter forwards null unchanged. Guid.Empty can also be stored and is read as no bank
		/// by GetAutreBanque.
		/// </summary>
		public Guid? IdAutreBanqueIndemniteMaladie
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAutreBanqueIndemniteMaladieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAutreBanqueIndemniteMaladieProperty, value); }
		}

		private new ParametrageDSNIdentiteBancaireModel Model
		{
			get { return (ParametrageDSNIdentiteBancaireModel) this.GetFactory(); }
		}
	}
}
