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
	public sealed partial class DADSUTypeGroupeSaisieObject : FaObject, IDADSUTypeGroupeSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUTypeGroupeSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUTypeGroupeSaisieObject), "IDADSUTypeGroupeSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUTypeGroupeSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUTypeGroupeSaisieModel model) : base(model)
				{
				}
			}
		}

		private DADSUTypeGroupeSaisieObject(DADSUTypeGroupeSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public TypeAffichageGroupeDADSU TypeAffichageGroupe
		{
			get { return (TypeAffichageGroupeDADSU) this.EnumPropertyValue(this.Model.TypeAffichageGroupeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeAffichageGroupeProperty, value); }
		}

		public UbiList<IDADSUGroupeSaisie> Groupes
		{
			get { return (UbiList<IDADSUGroupeSaisie>) this.CollectionPropertyValue(this.Model.GroupesProperty); }
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		private new DADSUTypeGroupeSaisieModel Model
		{
			get { return (DADSUTypeGroupeSaisieModel) this.GetFactory(); }
		}
	}
}
