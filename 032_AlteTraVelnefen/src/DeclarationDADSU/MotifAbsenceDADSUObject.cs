/*
 * Represents a DADS-U absence reason as a plain code and label pair. Both strings read and write
 * through properties of the MotifAbsenceDADSUModel, returned by GetFactory. Instances can be
 * created only through the nested Factory, whose NewInstance calls the private constructor.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class MotifAbsenceDADSUObject : AlteTra.Velnefen.Main.PaieObject, IMotifAbsenceDADSU
	{
		[Serializable()]
		public new sealed partial class Factory : MotifAbsenceDADSUModel
		{
			/// <summary>
			/// Attaches a FactoryContext to the model, as the other DADS-U factories do.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MotifAbsenceDADSUObject), "IMotifAbsenceDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MotifAbsenceDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MotifAbsenceDADSUModel model) : base(model)
				{
				}
			}
		}

		private MotifAbsenceDADSUObject(MotifAbsenceDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored through the model's Code property. No format or uniqueness check happens here.
		/// </summary>
		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		private new MotifAbsenceDADSUModel Model
		{
			get { return (MotifAbsenceDADSUModel) this.GetFactory(); }
		}
	}
}
