/*
 * Holds one history entry tied to an establishment address. On top of the inherited history record
 * it adds only the EtablissementAdresse reference, read and written through the property
 * descriptor of the model returned by GetFactory. The private constructor makes
 * Factory.NewInstance the only way to create an instance. The Factory also sets up a
 * FactoryContext derived from the history base context when it is built.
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
	public sealed partial class EtablissementAdresseHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, IEtablissementAdresseHistorique
	{
		public IEtablissementAdresse EtablissementAdresse
		{
			// Casting the factory to EtablissementAdresseHistoriqueModel requires the object to
			// have been created by this Factory; any other factory makes the cast throw
			// InvalidCastException.
			get { return (IEtablissementAdresse)this.GetPropertyValue(((EtablissementAdresseHistoriqueModel)this.GetFactory()).EtablissementAdresseProperty); }
			set { this.SetPropertyValue(((EtablissementAdresseHistoriqueModel)this.GetFactory()).EtablissementAdresseProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementAdresseHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementAdresseHistoriqueObject), "IEtablissementAdresseHistorique")
			{
				// Built only after the base constructor has run, because the context needs this
				// model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementAdresseHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementAdresseHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private EtablissementAdresseHistoriqueObject(EtablissementAdresseHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementAdresseHistoriqueModel Model
		{
			get { return (EtablissementAdresseHistoriqueModel) this.GetFactory(); }
		}
	}
}
