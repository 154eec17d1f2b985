/*
 * Declares a rubric line attached to one DADS-U employee record. Its rubric data comes from the
 * shared DADS-U payroll rubric base, and this class adds only the owner key and owner reference.
 * Both are stored through the descriptors of SalarieDADSURubriqueModel. The nested Factory is the
 * only way to create an instance.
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
	public sealed partial class SalarieDADSURubriqueObject : AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject, ISalarieDADSURubrique
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieDADSURubriqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieDADSURubriqueObject), "ISalarieDADSURubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieDADSURubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieDADSURubriqueModel model) : base(model)
				{
				}
			}
		}

		private SalarieDADSURubriqueObject(SalarieDADSURubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdSalarieDADSU
		{
			// The owner key is stored apart from the SalarieDADSU reference, and neither setter
			// updates the other.
			get { return this.GuidPropertyValue(this.Model.IdSalarieDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDADSUProperty, value); }
		}

		public ISalarieDADSU SalarieDADSU
		{
			// An explicit cast: null passes through, while a stored object of another type throws.
			get { return (ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
			set { this.SetPropertyValue(this.Model.SalarieDADSUProperty, value); }
		}

		private new SalarieDADSURubriqueModel Model
		{
			// Hides the base model with the concrete rubric model so the owner descriptors above
			// are reachable.
			get { return (SalarieDADSURubriqueModel) this.GetFactory(); }
		}
	}
}
