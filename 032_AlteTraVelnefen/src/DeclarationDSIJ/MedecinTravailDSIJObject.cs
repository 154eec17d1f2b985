/*
 * Describes the occupational physician attached to a DSIJ establishment: civility and names, plus
 * a postal address split into street, delivery mention, postal code, city and country. Every value
 * reads and writes through a property descriptor of MedecinTravailDSIJModel, using the base
 * object's typed string, guid and reference accessors. The owning establishment is held both as
 * IdEtablissementDSIJ and as the EtablissementDSIJ reference. As with the other persistent
 * objects, only the nested Factory creates instances.
 */
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	[Serializable()]
	public sealed partial class MedecinTravailDSIJObject : AlteTra.Velnefen.Main.PaieObject, IMedecinTravailDSIJ
	{
		[Serializable()]
		public new sealed partial class Factory : MedecinTravailDSIJModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MedecinTravailDSIJObject), "IMedecinTravailDSIJ")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Hands the factory in as the model, which Model casts back on each access.
				return new MedecinTravailDSIJObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MedecinTravailDSIJModel model) : base(model)
				{
				}
			}
		}

		private MedecinTravailDSIJObject(MedecinTravailDSIJModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdEtablissementDSIJ
		{
			// The establishment key is stored apart from the EtablissementDSIJ reference, and
			// setting one does not change the other.
			get { return this.GuidPropertyValue(this.Model.IdEtablissementDSIJProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementDSIJProperty, value); }
		}

		public String NomVoie
		{
			// The address properties are independent strings, each stored under its own
			// descriptor, and none is derived from another.
			get { return this.StringPropertyValue(this.Model.NomVoieProperty); }
			set { this.SetStringPropertyValue(this.Model.NomVoieProperty, value); }
		}

		public String MentionDistribution
		{
			get { return this.StringPropertyValue(this.Model.MentionDistributionProperty); }
			set { this.SetStringPropertyValue(this.Model.MentionDistributionProperty, value); }
		}

		public String NomPays
		{
			get { return this.StringPropertyValue(this.Model.NomPaysProperty); }
			set { this.SetStringPropertyValue(this.Model.NomPaysProperty, value); }
		}

		public String Civilite
		{
			// Civility is free text here, and this class imposes no set of allowed values.
			get { return this.StringPropertyValue(this.Model.CiviliteProperty); }
			set { this.SetStringPropertyValue(this.Model.CiviliteProperty, value); }
		}

		public String NomFamille
		{
			get { return this.StringPropertyValue(this.Model.NomFamilleProperty); }
			set { this.SetStringPropertyValue(this.Model.NomFamilleProperty, value); }
		}

		public String Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public String CodePostal
		{
			get { return this.StringPropertyValue(this.Model.CodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePostalProperty, value); }
		}

		public String Ville
		{
			get { return this.StringPropertyValue(this.Model.VilleProperty); }
			set { this.SetStringPropertyValue(this.Model.VilleProperty, value); }
		}

		public IEtablissementDSIJ EtablissementDSIJ
		{
			// The explicit cast returns null when nothing is linked, and throws if the stored
			// object is not an IEtablissementDSIJ.
			get { return (IEtablissementDSIJ) this.GetPropertyValue(this.Model.EtablissementDSIJProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDSIJProperty, value); }
		}

		private new MedecinTravailDSIJModel Model
		{
			// All properties depend on this cast of GetFactory to MedecinTravailDSIJModel.
			get { return (MedecinTravailDSIJModel) this.GetFactory(); }
		}
	}
}
