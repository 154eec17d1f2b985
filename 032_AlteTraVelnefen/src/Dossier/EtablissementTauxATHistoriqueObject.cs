/*
 * Adds to the shared history record a link to the AT rate setting it belongs to. That link is read
 * and written through the EtablissementTauxATHistoriqueModel descriptor fetched with GetFactory.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class EtablissementTauxATHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, IEtablissementTauxATHistorique
	{
		/// <summary>
		/// Parent link of the entry. EtablissementTauxATObject searches for entries with its own
		/// InstanceId as the first value of this model's secondary key.
		/// </summary>
		public IEtablissementTauxAT EtablissementTauxAT
		{
			get { return (IEtablissementTauxAT)this.GetPropertyValue(((EtablissementTauxATHistoriqueModel)this.GetFactory()).EtablissementTauxATProperty); }
			set { this.SetPropertyValue(((EtablissementTauxATHistoriqueModel)this.GetFactory()).EtablissementTauxATProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementTauxATHistoriqueModel
		{
			/// <summary>
			/// Passes the concrete type and interface name to the model, then builds the Context
			/// from the finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementTauxATHistoriqueObject), "IEtablissementTauxATHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementTauxATHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementTauxATHistoriqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance, which passes itself as the
		/// model.
		/// </summary>
		private EtablissementTauxATHistoriqueObject(EtablissementTauxATHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementTauxATHistoriqueModel Model
		{
			get { return (EtablissementTauxATHistoriqueModel) this.GetFactory(); }
		}
	}
}
