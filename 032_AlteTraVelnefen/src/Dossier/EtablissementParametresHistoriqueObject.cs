/*
 * Records history entries for an establishment's parameter set, extending the common history
 * record with a single EtablissementParametres reference. The reference is read and written
 * through the descriptor of the model returned by GetFactory, which assumes the object was
 * produced by this file's Factory. The private constructor makes Factory.NewInstance the only
 * creation path. The Factory attaches a FactoryContext derived from the history base context.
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
	public sealed partial class EtablissementParametresHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, IEtablissementParametresHistorique
	{
		public IEtablissementParametres EtablissementParametres
		{
			// The cast to EtablissementParametresHistoriqueModel throws InvalidCastException if
			// another factory created the object.
			get { return (IEtablissementParametres)this.GetPropertyValue(((EtablissementParametresHistoriqueModel)this.GetFactory()).EtablissementParametresProperty); }
			set { this.SetPropertyValue(((EtablissementParametresHistoriqueModel)this.GetFactory()).EtablissementParametresProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementParametresHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementParametresHistoriqueObject), "IEtablissementParametresHistorique")
			{
				// The context is created after the base constructor has run, so it receives this
				// model as its argument.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementParametresHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementParametresHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private EtablissementParametresHistoriqueObject(EtablissementParametresHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Typed view of the factory, declared new to hide the inherited Model; the accessor above
		/// casts GetFactory directly instead.
		/// </summary>
		private new EtablissementParametresHistoriqueModel Model
		{
			get { return (EtablissementParametresHistoriqueModel) this.GetFactory(); }
		}
	}
}
