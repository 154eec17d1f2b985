/*
 * Exposes an MSA declaration object: its status, type, send and creation times, period dates,
 * identifiers and three child collections. FlagueStatut is the one method with behaviour. It
 * always replaces Statut and, when asked, also stamps DateEnvoi and HeureEnvoi. Each GetFrom
 * method looks up a child through that child model's SecondaryKey, combining this object's
 * InstanceId with the requested id, while the matching list properties return the collections
 * themselves. LibelleEmetteur has no stored value.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class MSAObject : AlteTra.Velnefen.Main.PaieObject, IMSA
	{
		[Serializable()]
		public new sealed partial class Factory : MSAModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MSAObject), "IMSA")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MSAObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MSAModel model) : base(model)
				{
				}
			}
		}

		private MSAObject(MSAModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Valdera.Kernel.DateTime.UbiDate DateEnvoi
		{
			get { return this.DatePropertyValue(this.Model.DateEnvoiProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEnvoiProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiTime HeureEnvoi
		{
			get { return (Valdera.Kernel.DateTime.UbiTime) this.GetPropertyValue(this.Model.HeureEnvoiProperty); }
			set { this.SetPropertyValue(this.Model.HeureEnvoiProperty, value); }
		}

		public TypeDeclarationMSA TypeDeclaration
		{
			get { return (TypeDeclarationMSA) this.EnumPropertyValue(this.Model.TypeDeclarationProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeDeclarationProperty, value); }
		}

		public StatutMSA Statut
		{
			get { return (StatutMSA) this.EnumPropertyValue(this.Model.StatutProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutProperty, value); }
		}

		/// <summary>
		/// As the DSN's: the send date and time are set (from one clock read) only with the stream sent.
		/// </summary>
		public void FlagueStatut(StatutMSA nouveauStatut, bool avecEnvoiFlux)
		{
			// Statut is set before the optional stamp, whatever avecEnvoiFlux is. When the flag is
			// false, DateEnvoi and HeureEnvoi keep the values they already held.
			Statut = nouveauStatut;
			if (avecEnvoiFlux)
			{
				// Two separate clock reads could straddle midnight. A date read at 23:59:59.999 on
				// day D followed by a time read at 00:00:00.001 would record D at 00:00, almost a
				// day early. DateTime.Now is local time, not UTC.
				System.DateTime dateNow = System.DateTime.Now;
				// The DateTime converts implicitly to a non-empty DateTime?, so
				// FromNullableDateTime always receives a value here.
				DateEnvoi = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(dateNow);
				HeureEnvoi = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(dateNow);
			}
		}

		public string Libelle
		{
			// Libelle has only a getter, so it cannot be assigned through this class.
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		public int VersionInterne
		{
			get { return this.IntPropertyValue(this.Model.VersionInterneProperty); }
			set { this.SetIntPropertyValue(this.Model.VersionInterneProperty, value); }
		}

		public bool Initialisee
		{
			get { return this.BooleanPropertyValue(this.Model.InitialiseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InitialiseeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiTime HeureCreation
		{
			get { return (Valdera.Kernel.DateTime.UbiTime) this.GetPropertyValue(this.Model.HeureCreationProperty); }
			set { this.SetPropertyValue(this.Model.HeureCreationProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiTime HeureModification
		{
			get { return (Valdera.Kernel.DateTime.UbiTime) this.GetPropertyValue(this.Model.HeureModificationProperty); }
			set { this.SetPropertyValue(this.Model.HeureModificationProperty, value); }
		}

		public bool LUCEA
		{
			get { return this.BooleanPropertyValue(this.Model.LUCEAProperty); }
			set { this.SetBooleanPropertyValue(this.Model.LUCEAProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public string LibelleEmetteur
		{
			// Has no setter and goes through the private property below on every read, so two
			// reads make two helper calls.
			get { return _libelleEmetteurImplementation; }
		}

		public string IdentifiantEntreprise
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantEntrepriseProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantEntrepriseProperty, value); }
		}

		public int NumeroOrdre
		{
			get { return this.IntPropertyValue(this.Model.NumeroOrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroOrdreProperty, value); }
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public Valdera.Kernel.Collections.UbiList<ILigneMSAAncetre> LignesMSAAncetre
		{
			// Has no setter, so the collection object returned by CollectionPropertyValue cannot
			// be replaced through this property.
			get { return (Valdera.Kernel.Collections.UbiList<ILigneMSAAncetre>) this.CollectionPropertyValue(this.Model.LignesMSAAncetreProperty); }
		}

		public ILigneMSAAncetre GetFromLignesMSAAncetre(System.Guid instanceId)
		{
			// Passes the main manager, this object's InstanceId and the requested id to
			// LigneMSAAncetreModel.SecondaryKey, and gets a single object back. If GetFirstThat
			// returns null, the cast leaves it null for the caller.
			return (ILigneMSAAncetre)World.DeclarationMSAModel.LigneMSAAncetreModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public Valdera.Kernel.Collections.UbiList<IMSAEtablissement> MSAEtablissements
		{
			get { return (Valdera.Kernel.Collections.UbiList<IMSAEtablissement>) this.CollectionPropertyValue(this.Model.MSAEtablissementsProperty); }
		}

		public IMSAEtablissement GetFromMSAEtablissements(System.Guid instanceId)
		{
			// Does the same lookup as GetFromLignesMSAAncetre, against MSAEtablissementModel and
			// keyed on this InstanceId.
			return (IMSAEtablissement)World.DeclarationMSAModel.MSAEtablissementModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public Valdera.Kernel.Collections.UbiList<IMSASalarie> MSASalaries
		{
			get { return (Valdera.Kernel.Collections.UbiList<IMSASalarie>) this.CollectionPropertyValue(this.Model.MSASalariesProperty); }
		}

		public IMSASalarie GetFromMSASalaries(System.Guid instanceId)
		{
			// Follows the same pattern against MSASalarieModel.
			return (IMSASalarie)World.DeclarationMSAModel.MSASalarieModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Result, not stored: the emitter's name, the company name of the declaration's establishment
		/// (as the DTS-MSA's file names it, MSAPaieHelper.GetRaisonSocialeEmetteur); empty when none is found.
		/// </summary>
		private string _libelleEmetteurImplementation
		{
			// Passes this object and MainManager to the helper, and nothing is cached between
			// reads.
			get { return MSAPaieHelper.GetRaisonSocialeEmetteur(this, MainManager); }
		}

		private new MSAModel Model
		{
			get { return (MSAModel) this.GetFactory(); }
		}
	}
}
