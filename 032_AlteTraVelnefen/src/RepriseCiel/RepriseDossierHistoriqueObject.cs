/*
 * Stores one history entry: a file kept as bytes with its MIME type, a state type, and a period
 * given by its kind, year and number. Each accessor reads or writes a slot in the base object
 * through a descriptor from the RepriseDossierHistoriqueModel returned by GetFactory. Instances
 * come only from the nested Factory, because the constructor is private.
 */
using AlteTra.Model.Main;
using AlteTra.Model.RepriseCiel;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.RepriseCiel
{
	[Serializable()]
	public sealed partial class RepriseDossierHistoriqueObject : AlteTra.Velnefen.Main.PaieObject, IRepriseDossierHistorique
	{
		/// <summary>
		/// Raw file content passed to and from the base helpers; TypeMime below records its format.
		/// </summary>
		public byte[] Fichier
		{
			get { return this.BytesPropertyValue(this.Model.FichierProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : RepriseDossierHistoriqueModel
		{
			/// <summary>
			/// Registers the type under IRepriseDossierHistorique and binds a context to this
			/// factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RepriseDossierHistoriqueObject), "IRepriseDossierHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RepriseDossierHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RepriseDossierHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private RepriseDossierHistoriqueObject(RepriseDossierHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public TypeRepriseEtatEnum TypeEtat
		{
			get { return (TypeRepriseEtatEnum) this.EnumPropertyValue(this.Model.TypeEtatProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeEtatProperty, value); }
		}

		public TypeReprisePeriodeEnum Periode
		{
			get { return (TypeReprisePeriodeEnum) this.EnumPropertyValue(this.Model.PeriodeProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodeProperty, value); }
		}

		/// <summary>
		/// AnneePeriode and NumeroPeriode, together with Periode, identify the period, and neither
		/// is range-checked here.
		/// </summary>
		public int AnneePeriode
		{
			get { return this.IntPropertyValue(this.Model.AnneePeriodeProperty); }
			set { this.SetIntPropertyValue(this.Model.AnneePeriodeProperty, value); }
		}

		public int NumeroPeriode
		{
			get { return this.IntPropertyValue(this.Model.NumeroPeriodeProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroPeriodeProperty, value); }
		}

		public string TypeMime
		{
			get { return this.StringPropertyValue(this.Model.TypeMimeProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeMimeProperty, value); }
		}

		private new RepriseDossierHistoriqueModel Model
		{
			get { return (RepriseDossierHistoriqueModel) this.GetFactory(); }
		}
	}
}
