/*
 * Represents a CICE employee-position: its exclusion state, its contract nature and label, the
 * linked employee position and its history entries. Values live behind the model's property
 * descriptors, reached by casting the creating Factory. History entries are reached two ways: as
 * the whole collection, or one at a time through the history model's secondary key, keyed first by
 * this position's id.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationCICE
{
	[Serializable()]
	public sealed partial class SalariePosteCICEObject : AlteTra.Velnefen.Main.PaieObject, ISalariePosteCICE
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteCICEModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteCICEObject), "ISalariePosteCICE")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteCICEObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteCICEModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteCICEObject(SalariePosteCICEModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ISalariePosteCICEHistorique GetFromSalariePosteCICEHistoriques(string nomPropriete, UbiDate dateFinValidite)
		{
			// Takes the secondary key of the history model, not an index on this object.
			UbiIndex index = World.DeclarationCICEModel.SalariePosteCICEHistoriqueModel.SecondaryKey;
			// Key parts go in this order: this main manager, this position's InstanceId, the
			// property name, then the end-of-validity date. The first match is returned, cast to
			// the history interface.
			return (ISalariePosteCICEHistorique)index.GetFirstThat(this.MainManagerObject, this.InstanceId, nomPropriete, dateFinValidite);
		}

		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		public ExcluCICE Exclu
		{
			// This Exclu is the ExcluCICE enum, cast from the raw enum value, unlike the bool
			// Exclu of a CICE employee period.
			get { return (ExcluCICE) this.EnumPropertyValue(this.Model.ExcluProperty); }
			set { this.SetEnumPropertyValue(this.Model.ExcluProperty, value); }
		}

		public string NatureContratTravail
		{
			get { return this.StringPropertyValue(this.Model.NatureContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureContratTravailProperty, value); }
		}

		public string IntituleContratTravail
		{
			get { return this.StringPropertyValue(this.Model.IntituleContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.IntituleContratTravailProperty, value); }
		}

		public UbiList<ISalariePosteCICEHistorique> SalariePosteCICEHistoriques
		{
			get { return (UbiList<ISalariePosteCICEHistorique>) this.CollectionPropertyValue(this.Model.SalariePosteCICEHistoriquesProperty); }
		}

		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		private new SalariePosteCICEModel Model
		{
			get { return (SalariePosteCICEModel) this.GetFactory(); }
		}
	}
}
