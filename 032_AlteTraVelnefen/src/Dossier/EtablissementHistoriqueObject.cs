/*
 * Records a history entry for an establishment on top of the common history record, exposing only
 * the Etablissement reference it belongs to. The value sits in the framework's property store and
 * is reached through the descriptor of the model returned by GetFactory. The object must therefore
 * come from its own Factory, which is the only code able to call the private constructor.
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
	public sealed partial class EtablissementHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, IEtablissementHistorique
	{
		public IEtablissement Etablissement
		{
			// The cast to EtablissementHistoriqueModel throws InvalidCastException if the object
			// was not created by this Factory.
			get { return (IEtablissement)this.GetPropertyValue(((EtablissementHistoriqueModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((EtablissementHistoriqueModel)this.GetFactory()).EtablissementProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementHistoriqueObject), "IEtablissementHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private EtablissementHistoriqueObject(EtablissementHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementHistoriqueModel Model
		{
			get { return (EtablissementHistoriqueModel) this.GetFactory(); }
		}
	}
}
