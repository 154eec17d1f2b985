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
	public sealed partial class DADSUGroupeSaisieObject : FaObject, IDADSUGroupeSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUGroupeSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUGroupeSaisieObject), "IDADSUGroupeSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUGroupeSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUGroupeSaisieModel model) : base(model)
				{
				}
			}
		}

		private DADSUGroupeSaisieObject(DADSUGroupeSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiList<IDADSURubriqueSaisie> Rubriques
		{
			get { return (UbiList<IDADSURubriqueSaisie>) this.CollectionPropertyValue(this.Model.RubriquesProperty); }
		}

		public UbiList<IDADSUTypeGroupeSaisie> TypeGroupes
		{
			get { return (UbiList<IDADSUTypeGroupeSaisie>) this.CollectionPropertyValue(this.Model.TypeGroupesProperty); }
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		public string Nature
		{
			get { return this.StringPropertyValue(this.Model.NatureProperty); }
		}

		public string LibelleNature
		{
			get { return this.StringPropertyValue(this.Model.LibelleNatureProperty); }
		}

		public long? Montant1Domaine
		{
			get { return this.NullableLongPropertyValue(this.Model.Montant1DomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.Montant1DomaineProperty, value); }
		}

		public long? Montant2Domaine
		{
			get { return this.NullableLongPropertyValue(this.Model.Montant2DomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.Montant2DomaineProperty, value); }
		}

		public long? Montant3Domaine
		{
			get { return this.NullableLongPropertyValue(this.Model.Montant3DomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.Montant3DomaineProperty, value); }
		}

		public long? Montant4Domaine
		{
			get { return this.NullableLongPropertyValue(this.Model.Montant4DomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.Montant4DomaineProperty, value); }
		}

		public long? Montant5Domaine
		{
			get { return this.NullableLongPropertyValue(this.Model.Montant5DomaineProperty); }
			set { this.SetLongPropertyValue(this.Model.Montant5DomaineProperty, value); }
		}

		public object Montant1Stocke
		{
			get { return (object) this.GetPropertyValue(this.Model.Montant1StockeProperty); }
			set { this.SetPropertyValue(this.Model.Montant1StockeProperty, value); }
		}

		public object Montant2Stocke
		{
			get { return (object) this.GetPropertyValue(this.Model.Montant2StockeProperty); }
			set { this.SetPropertyValue(this.Model.Montant2StockeProperty, value); }
		}

		public object Montant3Stocke
		{
			get { return (object) this.GetPropertyValue(this.Model.Montant3StockeProperty); }
			set { this.SetPropertyValue(this.Model.Montant3StockeProperty, value); }
		}

		public object Montant4Stocke
		{
			get { return (object) this.GetPropertyValue(this.Model.Montant4StockeProperty); }
			set { this.SetPropertyValue(this.Model.Montant4StockeProperty, value); }
		}

		public object Montant5Stocke
		{
			get { return (object) this.GetPropertyValue(this.Model.Montant5StockeProperty); }
			set { this.SetPropertyValue(this.Model.Montant5StockeProperty, value); }
		}

		public UbiVariant Montant1
		{
			get { return this.VariantPropertyValue(this.Model.Montant1Property); }
			set { this.SetVariantPropertyValue(this.Model.Montant1Property, value); }
		}

		public UbiVariant Montant2
		{
			get { return this.VariantPropertyValue(this.Model.Montant2Property); }
			set { this.SetVariantPropertyValue(this.Model.Montant2Property, value); }
		}

		public UbiVariant Montant3
		{
			get { return this.VariantPropertyValue(this.Model.Montant3Property); }
			set { this.SetVariantPropertyValue(this.Model.Montant3Property, value); }
		}

		public UbiVariant Montant4
		{
			get { return this.VariantPropertyValue(this.Model.Montant4Property); }
			set { this.SetVariantPropertyValue(this.Model.Montant4Property, value); }
		}

		public UbiVariant Montant5
		{
			get { return this.VariantPropertyValue(this.Model.Montant5Property); }
			set { this.SetVariantPropertyValue(this.Model.Montant5Property, value); }
		}

		public string Label
		{
			get { return this.StringPropertyValue(this.Model.LabelProperty); }
		}

		public int NbMontants
		{
			get { return this.IntPropertyValue(this.Model.NbMontantsProperty); }
		}

		public string LibelleMontant1
		{
			get { return this.StringPropertyValue(this.Model.LibelleMontant1Property); }
		}

		public string LibelleMontant2
		{
			get { return this.StringPropertyValue(this.Model.LibelleMontant2Property); }
		}

		public string LibelleMontant3
		{
			get { return this.StringPropertyValue(this.Model.LibelleMontant3Property); }
		}

		public string LibelleMontant4
		{
			get { return this.StringPropertyValue(this.Model.LibelleMontant4Property); }
		}

		public string LibelleMontant5
		{
			get { return this.StringPropertyValue(this.Model.LibelleMontant5Property); }
		}

		public RubriqueGroupePaie GroupeDADSU
		{
			get { return (RubriqueGroupePaie) this.GetPropertyValue(this.Model.GroupeDADSUProperty); }
		}

		public RubriqueGroupeNaturePaie GroupeNatureDADSU
		{
			get { return (RubriqueGroupeNaturePaie) this.GetPropertyValue(this.Model.GroupeNatureDADSUProperty); }
		}

		public string ClesEtLibelle
		{
			get { return this.StringPropertyValue(this.Model.ClesEtLibelleProperty); }
		}

		private new DADSUGroupeSaisieModel Model
		{
			get { return (DADSUGroupeSaisieModel) this.GetFactory(); }
		}
	}
}
