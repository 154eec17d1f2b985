/*
 * Ties one history entry to the CICE employee-position it belongs to, on top of the generic
 * history object it extends. The nested Factory, a subclass of the entry's model, is the only
 * creator of instances and hands each one its main manager. The single property reads and writes
 * the parent link through the model's descriptor.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class SalariePosteCICEHistoriqueObject : AlteTra.Velnefen.Outils.HistoriqueObject, ISalariePosteCICEHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteCICEHistoriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteCICEHistoriqueObject), "ISalariePosteCICEHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteCICEHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.HistoriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteCICEHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteCICEHistoriqueObject(SalariePosteCICEHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ISalariePosteCICE SalariePosteCICE
		{
			// This is the parent position.
			// SalariePosteCICEObject.GetFromSalariePosteCICEHistoriques finds these entries
			// through the history model's secondary key, starting from that position's InstanceId.
			get { return (ISalariePosteCICE) this.GetPropertyValue(this.Model.SalariePosteCICEProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteCICEProperty, value); }
		}

		private new SalariePosteCICEHistoriqueModel Model
		{
			get { return (SalariePosteCICEHistoriqueModel) this.GetFactory(); }
		}
	}
}
