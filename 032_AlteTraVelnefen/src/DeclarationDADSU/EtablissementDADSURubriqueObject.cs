/*
 * Holds one DADS-U rubrique value (number, end-of-validity date, value) attached to a single
 * establishment. It inherits the number, date and value from ObjetPaieDADSURubriqueObject and adds
 * the owning establishment as both a Guid and an object reference. Both are stored through
 * properties of the EtablissementDADSURubriqueModel. Instances come only from the nested Factory.
 * The establishment finds them by number and date through the model's secondary key.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class EtablissementDADSURubriqueObject : AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject, IEtablissementDADSURubrique
	{
		[Serializable()]
		public new sealed partial class Factory : EtablissementDADSURubriqueModel
		{
			/// <summary>
			/// Builds a context whose base is the rubrique-level FactoryContext, so the abstract
			/// parent's context chain is kept.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementDADSURubriqueObject), "IEtablissementDADSURubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementDADSURubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementDADSURubriqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private constructor, reached only through Factory.NewInstance.
		/// </summary>
		private EtablissementDADSURubriqueObject(EtablissementDADSURubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The id column and the EtablissementDADSU reference below are separate model properties,
		/// and each is set through its own descriptor.
		/// </summary>
		public Guid IdEtablissementDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDADSUProperty, value); }
		}

		public IEtablissementDADSU EtablissementDADSU
		{
			get { return (IEtablissementDADSU) this.GetPropertyValue(this.Model.EtablissementDADSUProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDADSUProperty, value); }
		}

		private new EtablissementDADSURubriqueModel Model
		{
			get { return (EtablissementDADSURubriqueModel) this.GetFactory(); }
		}
	}
}
