/*
 * Holds one establishment's AT rate setting: the establishment link, office and risk codes,
 * section and decimal rate, plus a list of history entries. Each value goes through an
 * EtablissementTauxATModel descriptor fetched with GetFactory, so the object carries no state
 * outside the model. History entries can be read as the whole collection or one at a time through
 * the history model's secondary key. Instances come only from the nested Factory.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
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
	public sealed partial class EtablissementTauxATObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementTauxAT
	{
		/// <summary>
		/// Object link to the establishment. IdEtablissement below holds its id through a separate
		/// descriptor.
		/// </summary>
		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((EtablissementTauxATModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((EtablissementTauxATModel)this.GetFactory()).EtablissementProperty, value); }
		}

		/// <summary>
		/// No setter: the list instance belongs to the model's collection property and is only cast
		/// here.
		/// </summary>
		public UbiList<IEtablissementTauxATHistorique> EtablissementTauxATHistoriques
		{
			get { return (UbiList<IEtablissementTauxATHistorique>)this.CollectionPropertyValue(((EtablissementTauxATModel)this.GetFactory()).EtablissementTauxATHistoriquesProperty); }
		}

		/// <summary>
		/// Searches the history model's secondary key with three values in this order: this
		/// setting's InstanceId, a property name and an end-of-validity date. The first match found
		/// is cast to the history interface. The order of the values must match the key's
		/// definition, or the search compares the wrong fields.
		/// </summary>
		public IEtablissementTauxATHistorique GetFromEtablissementTauxATHistoriques(string nomPropriete, UbiDate dateFinValidite) { UbiIndex index = World.DossierModel.EtablissementTauxATHistoriqueModel.SecondaryKey; return (IEtablissementTauxATHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite }); }

		public string CodeBureau
		{
			get { return this.StringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).CodeBureauProperty); }
			set { this.SetStringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).CodeBureauProperty, value); }
		}

		public string CodeRisque
		{
			get { return this.StringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).CodeRisqueProperty); }
			set { this.SetStringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).CodeRisqueProperty, value); }
		}

		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((EtablissementTauxATModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((EtablissementTauxATModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public string SectionAT
		{
			get { return this.StringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).SectionATProperty); }
			set { this.SetStringPropertyValue(((EtablissementTauxATModel)this.GetFactory()).SectionATProperty, value); }
		}

		/// <summary>
		/// Held as decimal, so the rate keeps its exact digits with no binary rounding.
		/// </summary>
		public decimal TauxAT
		{
			get { return this.DecimalPropertyValue(((EtablissementTauxATModel)this.GetFactory()).TauxATProperty); }
			set { this.SetDecimalPropertyValue(((EtablissementTauxATModel)this.GetFactory()).TauxATProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementTauxATModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then sets Context once the factory
			/// exists.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementTauxATObject), "IEtablissementTauxAT")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementTauxATObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementTauxATModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private EtablissementTauxATObject(EtablissementTauxATModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementTauxATModel Model
		{
			get { return (EtablissementTauxATModel) this.GetFactory(); }
		}
	}
}
