/*
 * Links one accounting entry to one rubric as a typed object backed by model property descriptors.
 * It stores both ids, both references and two enum settings, AjoutEnum and MontantRubriqueEnum.
 * The entry number is read-only. The rubric code is not stored but read from the Rubrique
 * reference on each access. The nested Factory acts as the model and is the only shown way to
 * create an instance.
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
	public sealed partial class AssociationEcritureRubObject : AlteTra.Velnefen.Main.PaieObject, IAssociationEcritureRub
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationEcritureRubModel
		{
			/// <summary>
			/// Registers the factory under the interface name and attaches a context built around
			/// the factory itself.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationEcritureRubObject), "IAssociationEcritureRub")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationEcritureRubObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationEcritureRubModel model) : base(model)
				{
				}
			}
		}

		private AssociationEcritureRubObject(AssociationEcritureRubModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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
		/// Derived on every read from the Rubrique reference, and null rather than an exception
		/// when no rubric is returned. This differs from BulletinRubriqueObject.CodeRubrique, which
		/// has its own descriptor.
		/// </summary>
		public string CodeRubrique
		{
			get { return Rubrique?.Code; }
		}

		public AjoutEnum Ajout
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.AjoutProperty); }
			set { this.SetEnumPropertyValue(this.Model.AjoutProperty, value); }
		}

		/// <summary>
		/// A second enum setting kept next to Ajout. Both are cast straight to and from their enum
		/// types through the model.
		/// </summary>
		public MontantRubriqueEnum MontantRubrique
		{
			get { return (MontantRubriqueEnum) this.EnumPropertyValue(this.Model.MontantRubriqueProperty); }
			set { this.SetEnumPropertyValue(this.Model.MontantRubriqueProperty, value); }
		}

		public System.Guid IdEcriture
		{
			get { return this.GuidPropertyValue(this.Model.IdEcritureProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEcritureProperty, value); }
		}

		public System.Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		public IEcriture Ecriture
		{
			get { return (IEcriture) this.GetPropertyValue(this.Model.EcritureProperty); }
			set { this.SetPropertyValue(this.Model.EcritureProperty, value); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
			set { this.SetPropertyValue(this.Model.RubriqueProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the concrete type. The cast relies on GetFactory returning the
		/// Factory passed at construction.
		/// </summary>
		private new AssociationEcritureRubModel Model
		{
			get { return (AssociationEcritureRubModel) this.GetFactory(); }
		}
	}
}
