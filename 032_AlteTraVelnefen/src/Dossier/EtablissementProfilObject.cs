/*
 * Gives a profile attached to one establishment its own fields on top of the shared profile base:
 * the establishment id, the linked establishment object and a helper of the matching subtype. The
 * object holds no fields of its own. Every accessor fetches its model through GetFactory, casts it
 * to EtablissementProfilModel and reads or writes through one of that model's property
 * descriptors. Instances come only from the nested Factory, whose NewInstance passes the factory
 * itself to the private constructor as the model.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class EtablissementProfilObject : AlteTra.Velnefen.PlanPaie.ProfilObject, IEtablissementProfil
	{
		/// <summary>
		/// Raw id of the linked establishment, kept beside the Etablissement reference below
		/// through a separate descriptor.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((EtablissementProfilModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((EtablissementProfilModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((EtablissementProfilModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((EtablissementProfilModel)this.GetFactory()).EtablissementProperty, value); }
		}

		/// <summary>
		/// Hides the base Helper with the narrower type. The cast holds because NewHelper below
		/// builds the helper for this class as an EtablissementProfilHelperObject.
		/// </summary>
		public new AlteTra.Model.Dossier.EtablissementProfilHelperObject Helper
		{
			get { return (AlteTra.Model.Dossier.EtablissementProfilHelperObject)base.Helper; }
		}

		/// <summary>
		/// Overridden so that the base class builds a helper of the establishment subtype and not
		/// the plain profile helper.
		/// </summary>
		protected override AlteTra.Model.PlanPaie.ProfilHelperObject NewHelper()
		{
			return new AlteTra.Model.Dossier.EtablissementProfilHelperObject(this);
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementProfilModel
		{
			/// <summary>
			/// Registers the object type and its interface name with the model. Context is set
			/// after the base constructor because FactoryContext needs this factory already built.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementProfilObject), "IEtablissementProfil")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementProfilObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.PlanPaie.ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementProfilModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance, which passes itself as the
		/// model.
		/// </summary>
		private EtablissementProfilObject(EtablissementProfilModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementProfilModel Model
		{
			get { return (EtablissementProfilModel) this.GetFactory(); }
		}
	}
}
