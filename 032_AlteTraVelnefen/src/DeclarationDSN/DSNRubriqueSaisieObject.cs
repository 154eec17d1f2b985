using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNRubriqueSaisieObject : FaObject, IDSNRubriqueSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DSNRubriqueSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNRubriqueSaisieObject), "IDSNRubriqueSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNRubriqueSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNRubriqueSaisieModel model) : base(model)
				{
				}
			}
		}

		private DSNRubriqueSaisieObject(DSNRubriqueSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		public Nullable<System.Int64> ValeurDomaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.ValeurDomaineProperty); }
			set { this.SetPropertyValue(this.Model.ValeurDomaineProperty, value); }
		}

		public Object ValeurStockee
		{
			get { return (Object) this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		public Valdera.Kernel.Core.UbiVariant Valeur
		{
			get { return (Valdera.Kernel.Core.UbiVariant) this.GetPropertyValue(this.Model.ValeurProperty); }
			set { this.SetPropertyValue(this.Model.ValeurProperty, value); }
		}

		public string LibelleTable
		{
			get { return this.StringPropertyValue(this.Model.LibelleTableProperty); }
		}

		public DSNRubriqueDonneePaie RubriqueDSN
		{
			get { return (DSNRubriqueDonneePaie) this.GetPropertyValue(this.Model.RubriqueDSNProperty); }
		}

		private new DSNRubriqueSaisieModel Model
		{
			get { return (DSNRubriqueSaisieModel) this.GetFactory(); }
		}
	}
}
