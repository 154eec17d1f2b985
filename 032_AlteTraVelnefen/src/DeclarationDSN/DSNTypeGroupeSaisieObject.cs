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
	public sealed partial class DSNTypeGroupeSaisieObject : FaObject, IDSNTypeGroupeSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DSNTypeGroupeSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNTypeGroupeSaisieObject), "IDSNTypeGroupeSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNTypeGroupeSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNTypeGroupeSaisieModel model) : base(model)
				{
				}
			}
		}

		private DSNTypeGroupeSaisieObject(DSNTypeGroupeSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public AlteTra.Model.DeclarationDADSU.TypeAffichageGroupeDADSU TypeAffichageGroupe
		{
			get { return (AlteTra.Model.DeclarationDADSU.TypeAffichageGroupeDADSU) this.EnumPropertyValue(this.Model.TypeAffichageGroupeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeAffichageGroupeProperty, value); }
		}

		public Valdera.Kernel.Collections.UbiList<IDSNGroupeSaisie> Groupes
		{
			get { return (Valdera.Kernel.Collections.UbiList<IDSNGroupeSaisie>) this.CollectionPropertyValue(this.Model.GroupesProperty); }
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		private new DSNTypeGroupeSaisieModel Model
		{
			get { return (DSNTypeGroupeSaisieModel) this.GetFactory(); }
		}
	}
}
