/*
 * Holds the settings attached to one employee position. It is a ParametresObject linked to its
 * position both by IdSalariePoste and by the SalariePoste reference, and it owns a collection of
 * dated history entries. Every value is read and written through property descriptors found on the
 * factory, so each accessor is a thin wrapper. The nested Factory creates instances for the
 * salaries manager, and GetFromSalariePosteParametresHistoriques finds a single history entry
 * through the history model's secondary key.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePosteParametresObject : AlteTra.Velnefen.Outils.ParametresObject, ISalariePosteParametres
	{
		/// <summary>
		/// Excluded from serialization, so after deserialization the helper is rebuilt the first
		/// time it is read.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Salaries.SalariePosteParametresHelperObject _helper;
		public AlteTra.Model.Salaries.SalariePosteParametresHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Salaries.SalariePosteParametresHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : SalariePosteParametresModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteParametresObject), "ISalariePosteParametres")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteParametresObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.ParametresObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteParametresModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteParametresObject(SalariePosteParametresModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		public UbiList<ISalariePosteParametresHistorique> SalariePosteParametresHistoriques
		{
			get { return (UbiList<ISalariePosteParametresHistorique>) this.CollectionPropertyValue(this.Model.SalariePosteParametresHistoriquesProperty); }
		}

		public ISalariePosteParametresHistorique GetFromSalariePosteParametresHistoriques(string nomPropriete, UbiDate dateFinValidite)
		{
			// The history secondary key is the tuple (owner id, property name, end-of-validity
			// date). Putting this object's InstanceId in the first slot means only this object's
			// entries can match, and GetFirstThat returns the first one that does.
			UbiIndex index = World.SalariesModel.SalariePosteParametresHistoriqueModel.SecondaryKey;
			return (ISalariePosteParametresHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite });
		}

		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		private new SalariePosteParametresModel Model
		{
			get { return (SalariePosteParametresModel) this.GetFactory(); }
		}
	}
}
