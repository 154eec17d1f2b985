using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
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
	public sealed partial class DADSURubriqueSaisieObject : FaObject, IDADSURubriqueSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DADSURubriqueSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSURubriqueSaisieObject), "IDADSURubriqueSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSURubriqueSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSURubriqueSaisieModel model) : base(model)
				{
				}
			}
		}

		private DADSURubriqueSaisieObject(DADSURubriqueSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public long? ValeurDomaine
		{
			get { return this.NullableLongPropertyValue(this.Model.ValeurDomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.ValeurDomaineProperty, value); }
		}

		public object ValeurStockee
		{
			get { return (object) this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		public UbiVariant Valeur
		{
			get { return this.VariantPropertyValue(this.Model.ValeurProperty); }
			set { this.SetVariantPropertyValue(this.Model.ValeurProperty, value); }
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		public string LibelleTable
		{
			get { return this.StringPropertyValue(this.Model.LibelleTableProperty); }
		}

		public RubriqueDonneePaie RubriqueDADSU
		{
			get { return (RubriqueDonneePaie) this.GetPropertyValue(this.Model.RubriqueDADSUProperty); }
		}

		private new DADSURubriqueSaisieModel Model
		{
			get { return (DADSURubriqueSaisieModel) this.GetFactory(); }
		}
	}
}
