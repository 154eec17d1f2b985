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
	public sealed partial class DSNGroupeSaisieObject : FaObject, IDSNGroupeSaisie
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeSaisieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeSaisieObject), "IDSNGroupeSaisie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeSaisieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : FaObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeSaisieModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeSaisieObject(DSNGroupeSaisieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Valdera.Kernel.Collections.UbiList<IDSNRubriqueSaisie> Rubriques
		{
			get { return (Valdera.Kernel.Collections.UbiList<IDSNRubriqueSaisie>) this.CollectionPropertyValue(this.Model.RubriquesProperty); }
		}

		public Valdera.Kernel.Collections.UbiList<IDSNTypeGroupeSaisie> TypeGroupes
		{
			get { return (Valdera.Kernel.Collections.UbiList<IDSNTypeGroupeSaisie>) this.CollectionPropertyValue(this.Model.TypeGroupesProperty); }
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

		public Nullable<System.Int64> Montant1Domaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.Montant1DomaineProperty); }
			set { this.SetPropertyValue(this.Model.Montant1DomaineProperty, value); }
		}

		public Nullable<System.Int64> Montant2Domaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.Montant2DomaineProperty); }
			set { this.SetPropertyValue(this.Model.Montant2DomaineProperty, value); }
		}

		public Nullable<System.Int64> Montant3Domaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.Montant3DomaineProperty); }
			set { this.SetPropertyValue(this.Model.Montant3DomaineProperty, value); }
		}

		public Nullable<System.Int64> Montant4Domaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.Montant4DomaineProperty); }
			set { this.SetPropertyValue(this.Model.Montant4DomaineProperty, value); }
		}

		public Nullable<System.Int64> Montant5Domaine
		{
			get { return (Nullable<System.Int64>) this.GetPropertyValue(this.Model.Montant5DomaineProperty); }
			set { this.SetPropertyValue(this.Model.Montant5DomaineProperty, value); }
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

		public DSNRubriqueGroupePaie GroupeDSN
		{
			get { return (DSNRubriqueGroupePaie) this.GetPropertyValue(this.Model.GroupeDSNProperty); }
		}

		public DSNRubriqueGroupeNaturePaie GroupeNatureDADSU
		{
			get { return (DSNRubriqueGroupeNaturePaie) this.GetPropertyValue(this.Model.GroupeNatureDADSUProperty); }
		}

		public string ClesEtLibelle
		{
			get { return this.StringPropertyValue(this.Model.ClesEtLibelleProperty); }
		}

		private new DSNGroupeSaisieModel Model
		{
			get { return (DSNGroupeSaisieModel) this.GetFactory(); }
		}
	}
}
