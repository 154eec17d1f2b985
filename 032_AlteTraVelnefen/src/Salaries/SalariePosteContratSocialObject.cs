/*
 * A social contract attached to one employee position. It builds on ContratSocialObject and adds
 * the position and the dossier contract it comes from, head counts for beneficiaries, and a
 * history of changed values. Values sit in the inherited property store behind the model that
 * GetFactory returns. The history can be browsed as a collection or looked up by property name and
 * validity end through the history model's secondary key.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePosteContratSocialObject : AlteTra.Velnefen.Dossier.ContratSocialObject, ISalariePosteContratSocial
	{
		[Serializable()]
		public new sealed partial class Factory : SalariePosteContratSocialModel
		{
			/// <summary>
			/// Registers the type and interface name and attaches a FactoryContext built from the
			/// ContratSocialObject one.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteContratSocialObject), "ISalariePosteContratSocial")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteContratSocialObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Dossier.ContratSocialObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteContratSocialModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteContratSocialObject(SalariePosteContratSocialModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// IdSalariePoste and SalariePoste are separate model properties. Setting one here does not
		/// write the other.
		/// </summary>
		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		public Guid IdDossierContratSocial
		{
			get { return this.GuidPropertyValue(this.Model.IdDossierContratSocialProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDossierContratSocialProperty, value); }
		}

		/// <summary>
		/// Reads null when no count is stored, so callers must tell "not set" from 0. The setter
		/// passes the nullable value through to SetIntPropertyValue unchanged.
		/// </summary>
		public Int32? NombreAdultes
		{
			get { return this.NullableIntPropertyValue(this.Model.NombreAdultesProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreAdultesProperty, value); }
		}

		public Int32? NombreAutres
		{
			get { return this.NullableIntPropertyValue(this.Model.NombreAutresProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreAutresProperty, value); }
		}

		public Int32? NombreEnfants
		{
			get { return this.NullableIntPropertyValue(this.Model.NombreEnfantsProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreEnfantsProperty, value); }
		}

		/// <summary>
		/// Same null rule as the other counts. This one is used for the contribution calculation,
		/// going by its name in the model.
		/// </summary>
		public Int32? NombreAyantsDroitCalculCotisation
		{
			get { return this.NullableIntPropertyValue(this.Model.NombreAyantsDroitCalculCotisationProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreAyantsDroitCalculCotisationProperty, value); }
		}

		public IDossierContratSocial DossierContratSocial
		{
			get { return (IDossierContratSocial) this.GetPropertyValue(this.Model.DossierContratSocialProperty); }
			set { this.SetPropertyValue(this.Model.DossierContratSocialProperty, value); }
		}

		/// <summary>
		/// Collection of history entries. The keyed lookup below does not need it loaded.
		/// </summary>
		public UbiList<ISalariePosteContratSocialHistorique> SalariePosteContratSocialHistoriques
		{
			get { return (UbiList<ISalariePosteContratSocialHistorique>) this.CollectionPropertyValue(this.Model.SalariePosteContratSocialHistoriquesProperty); }
		}

		/// <summary>
		/// Key parts go in order as one object array: this contract's id, the property name, then
		/// the end-of-validity date. The result is cast, so a null from the index gives null.
		/// </summary>
		public ISalariePosteContratSocialHistorique GetFromSalariePosteContratSocialHistoriques(String nomPropriete, UbiDate dateFinValidite)
		{
			UbiIndex index = World.SalariesModel.SalariePosteContratSocialHistoriqueModel.SecondaryKey;
			return (ISalariePosteContratSocialHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite });
		}

		/// <summary>
		/// The position that owns this contract. It is a separate property from IdSalariePoste.
		/// </summary>
		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new SalariePosteContratSocialModel Model
		{
			get { return (SalariePosteContratSocialModel) this.GetFactory(); }
		}
	}
}
