/*
 * Represents a DADS-U reason for a change of situation as a code and label, plus a nullable
 * default for whether the change comes with an interruption. All three values read and write
 * through the MotifChangementSituationDADSUModel. Instances come only from the nested Factory.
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
	public sealed partial class MotifChangementSituationDADSUObject : AlteTra.Velnefen.Main.PaieObject, IMotifChangementSituationDADSU
	{
		[Serializable()]
		public new sealed partial class Factory : MotifChangementSituationDADSUModel
		{
			/// <summary>
			/// Gives the factory its own FactoryContext, as the other DADS-U factories do.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MotifChangementSituationDADSUObject), "IMotifChangementSituationDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MotifChangementSituationDADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MotifChangementSituationDADSUModel model) : base(model)
				{
				}
			}
		}

		private MotifChangementSituationDADSUObject(MotifChangementSituationDADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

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

		/// <summary>
		/// Three-state value. The getter returns null when nothing is stored, so callers must
		/// handle null as well as true and false. Assigning null through the setter is passed
		/// straight to the model.
		/// </summary>
		public bool? AvecInterruptionDefaut
		{
			get { return this.NullableBooleanPropertyValue(this.Model.AvecInterruptionDefautProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AvecInterruptionDefautProperty, value); }
		}

		private new MotifChangementSituationDADSUModel Model
		{
			get { return (MotifChangementSituationDADSUModel) this.GetFactory(); }
		}
	}
}
