/*
 * Gives a concrete DUCS suffix that points at a payslip line. It inherits the eight boolean suffix
 * flags from SuffixeDUCSObject and adds a Guid id and an IBulletinRubrique reference. Its
 * FactoryContext chains to the abstract context of SuffixeDUCSObject.Factory, and its Factory,
 * unlike that base factory, can actually create objects.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class SuffixeBulletinRubriqueDUCSObject : SuffixeDUCSObject, ISuffixeBulletinRubriqueDUCS
	{
		public Guid IdBulletinRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinRubriqueProperty, value); }
		}

		/// <summary>
		/// Stored under a descriptor separate from IdBulletinRubrique. The type is fully qualified
		/// because AlteTra.Model.Bulletins is not imported.
		/// </summary>
		public AlteTra.Model.Bulletins.IBulletinRubrique BulletinRubrique
		{
			get { return (AlteTra.Model.Bulletins.IBulletinRubrique) this.GetPropertyValue(this.Model.BulletinRubriqueProperty); }
			set { this.SetPropertyValue(this.Model.BulletinRubriqueProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : SuffixeBulletinRubriqueDUCSModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name up to
			/// SuffixeBulletinRubriqueDUCSModel, then sets Context, which the abstract base factory
			/// never does.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SuffixeBulletinRubriqueDUCSObject), "ISuffixeBulletinRubriqueDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SuffixeBulletinRubriqueDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : SuffixeDUCSObject.Factory.FactoryContext
			{
				internal FactoryContext(SuffixeBulletinRubriqueDUCSModel model) : base(model)
				{
				}
			}
		}

		private SuffixeBulletinRubriqueDUCSObject(SuffixeBulletinRubriqueDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new SuffixeBulletinRubriqueDUCSModel Model
		{
			get { return (SuffixeBulletinRubriqueDUCSModel) this.GetFactory(); }
		}
	}
}
