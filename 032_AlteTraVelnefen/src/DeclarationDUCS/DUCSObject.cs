/*
 * Holds one DUCS declaration slip. It covers a period from DateDebut to DateFin, a payment date,
 * an establishment, an optional organism or organism group, generation flags and the generated
 * file as bytes. Stored values go through descriptors of the model that the private Model accessor
 * casts from GetFactory. DucsDeclaration is a plain auto-property outside the model, and its
 * backing field is excluded from serialization. Only the nested Factory creates instances.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class DUCSObject : AlteTra.Velnefen.Main.PaieObject, IDUCS
	{
		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Raw content of the generated declaration file, kept in the model as a byte array.
		/// </summary>
		public byte[] FichierDeclaration
		{
			get { return this.BytesPropertyValue(this.Model.FichierDeclarationProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierDeclarationProperty, value); }
		}

		/// <summary>
		/// Nullable, as is IdGroupeOrganisme, so a slip need not name a single organism.
		/// </summary>
		public Guid? IdOrganisme
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeProperty, value); }
		}

		/// <summary>
		/// A plain Guid, so a slip always carries an establishment identifier.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// Stored flag with no logic here; readers of the slip decide what it changes.
		/// </summary>
		public bool AvecRegroupement
		{
			get { return this.BooleanPropertyValue(this.Model.AvecRegroupementProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AvecRegroupementProperty, value); }
		}

		public bool ModeTest
		{
			get { return this.BooleanPropertyValue(this.Model.ModeTestProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ModeTestProperty, value); }
		}

		public bool EstTR
		{
			get { return this.BooleanPropertyValue(this.Model.EstTRProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstTRProperty, value); }
		}

		public bool SalDeclEDI
		{
			get { return this.BooleanPropertyValue(this.Model.SalDeclEDIProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SalDeclEDIProperty, value); }
		}

		/// <summary>
		/// Stored apart from the DateDebut–DateFin period; no rule here ties the two together.
		/// </summary>
		public UbiDate DatePaiement
		{
			get { return this.DatePropertyValue(this.Model.DatePaiementProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaiementProperty, value); }
		}

		public Guid? IdGroupeOrganisme
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdGroupeOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeOrganismeProperty, value); }
		}

		/// <summary>
		/// Unlike the association object, the links here have setters as well as their identifiers.
		/// </summary>
		public IOrganisme Organisme
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeProperty); }
			set { this.SetPropertyValue(this.Model.OrganismeProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		/// <summary>
		/// Link counterpart of IdGroupeOrganisme, read and written through its own descriptor.
		/// </summary>
		public IGroupeOrganismesDUCS GroupeOrganismesDUCS
		{
			get { return (IGroupeOrganismesDUCS) this.GetPropertyValue(this.Model.GroupeOrganismesDUCSProperty); }
			set { this.SetPropertyValue(this.Model.GroupeOrganismesDUCSProperty, value); }
		}

		/// <summary>
		/// As the DUE's, the DADS-U's and the DSN's, the declaration object sends nothing itself:
		/// what is sent is FichierDeclaration.
		/// </summary>
		public void EnvoiEDI(ref UbiErrorContainer errorContainer)
		{
		}

		/// <summary>
		/// Not stored: the manager sets it, when GenerateDucsDeclarationObject is on, to the
		/// declaration it built for this slip.
		/// </summary>
		[field: NonSerialized]
		public DucsDeclaration DucsDeclaration { get; set; }

		[Serializable()]
		public new sealed partial class Factory : DUCSModel
		{
			/// <summary>
			/// Registers the type under "IDUCS" and builds the FactoryContext from the finished
			/// factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DUCSObject), "IDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only path to a new slip, since the constructor below is private.
				return new DUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DUCSModel model) : base(model)
				{
				}
			}
		}

		private DUCSObject(DUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The cast holds because NewInstance passes this Factory, a DUCSModel, to every slip.
		/// </summary>
		private new DUCSModel Model
		{
			get { return (DUCSModel) this.GetFactory(); }
		}
	}
}
