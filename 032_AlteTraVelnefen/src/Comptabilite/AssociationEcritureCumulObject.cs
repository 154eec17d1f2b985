/*
 * Links one accounting entry to one cumul as a typed object backed by model property descriptors.
 * It stores both ids, both references and an AjoutEnum value. The entry number is read-only. The
 * cumul code is not stored but read from the Cumul reference on each access. As in the other
 * PaieObject classes, the nested Factory acts as the model and is the only shown way to create an
 * instance.
 */
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Comptabilite
{
	[Serializable()]
	public sealed partial class AssociationEcritureCumulObject : AlteTra.Velnefen.Main.PaieObject, IAssociationEcritureCumul
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationEcritureCumulModel
		{
			/// <summary>
			/// Registers the factory under the interface name and attaches a context built around
			/// the factory itself.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationEcritureCumulObject), "IAssociationEcritureCumul")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationEcritureCumulObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationEcritureCumulModel model) : base(model)
				{
				}
			}
		}

		private AssociationEcritureCumulObject(AssociationEcritureCumulModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// No setter here: the entry number comes only from its model descriptor.
		/// </summary>
		public long NumeroEcriture
		{
			get { return this.LongPropertyValue(this.Model.NumeroEcritureProperty); }
		}

		/// <summary>
		/// Derived on every read from the Cumul reference rather than stored. When Cumul is null
		/// the null-conditional returns null instead of throwing.
		/// </summary>
		public string CodeCumul
		{
			get { return Cumul?.Code; }
		}

		public AjoutEnum Ajout
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.AjoutProperty); }
			set { this.SetEnumPropertyValue(this.Model.AjoutProperty, value); }
		}

		public System.Guid IdEcriture
		{
			get { return this.GuidPropertyValue(this.Model.IdEcritureProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEcritureProperty, value); }
		}

		public System.Guid IdCumul
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulProperty, value); }
		}

		public IEcriture Ecriture
		{
			get { return (IEcriture) this.GetPropertyValue(this.Model.EcritureProperty); }
			set { this.SetPropertyValue(this.Model.EcritureProperty, value); }
		}

		public ICumul Cumul
		{
			get { return (ICumul) this.GetPropertyValue(this.Model.CumulProperty); }
			set { this.SetPropertyValue(this.Model.CumulProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the concrete type. The cast relies on GetFactory returning the
		/// Factory passed at construction.
		/// </summary>
		private new AssociationEcritureCumulModel Model
		{
			get { return (AssociationEcritureCumulModel) this.GetFactory(); }
		}
	}
}
