/*
 * Models one DADS-U declaration: its period and fraction numbering, version, status, message and
 * type, its send traces and per-employee fields, and its chains to the previous, next and first
 * fractions. Establishments, declared fees and employees are tied to it through association
 * objects. The AddX methods create an association carrying both ids, and the indirect collections
 * read the far ends through those associations. Groups and rubrics hang off the declaration, found
 * by secondary key or removed in bulk. Sending is split: FlagueStatut records the status and send
 * time, AjoutIdEnvoi stores a send identifier in its own transaction, and EnvoiEDI does nothing.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUObject : AlteTra.Velnefen.Main.PaieObject, IDADSU
	{
		public UbiList<IEtablissementDADSU> EtablissementsDADSU
		{
			// Built by GetIndirectCollection from the DADSUEtablissements relation, typed as the
			// establishments themselves rather than the IDADSUEtablissement links that
			// DADSUEtablissements returns.
			get { return (UbiList<IEtablissementDADSU>)GetIndirectCollection(Model.DADSUEtablissementsProperty); }
		}

		public UbiList<IHonoraireDADSU> HonoraireDADSUs
		{
			// Same pattern over the declared-fee relation: the relation holds
			// IDADSUHonoraireDeclare links, and this list holds the IHonoraireDADSU fees.
			get { return (UbiList<IHonoraireDADSU>)GetIndirectCollection(Model.DADSUHonorairesDeclaresProperty); }
		}

		public UbiList<ISalarieDADSU> SalariesDADSU
		{
			// Employees are reached through the IDADSUSalarie links of the DADSUSalaries relation.
			get { return (UbiList<ISalarieDADSU>)GetIndirectCollection(Model.DADSUSalariesProperty); }
		}


		/// <summary>
		/// As the DSN's: the send date and time are set (from one clock read) only with the stream sent.
		/// </summary>
		public void FlagueStatut(StatutDADSU nouveauStatut, bool avecEnvoiFlux)
		{
			// The status changes on every call. With avecEnvoiFlux false, DateEnvoi and HeureEnvoi
			// keep whatever they held before.
			Statut = nouveauStatut;
			if (avecEnvoiFlux)
			{
				// Uses local time. The date and the time of day come from the same instant, so the
				// pair can't straddle midnight.
				System.DateTime dateNow = System.DateTime.Now;
				DateEnvoi = UbiDate.FromNullableDateTime(dateNow);
				HeureEnvoi = UbiTime.FromNullableDateTime(dateNow);
			}
		}

		/// <summary>
		/// As the DSN's and the DUE's, the declaration object sends nothing itself.
		/// </summary>
		public void EnvoiEDI(string flux, ref UbiErrorContainer errorContainer, bool reel)
		{
		}

		/// <summary>
		/// As the DSN's: each call stores a new send identifier in its own transaction; a rejected commit is logged.
		/// </summary>
		public void AjoutIdEnvoi(string idEnvoi)
		{
			// The scope is opened on this declaration's main manager and disposed when the using
			// block ends, whether or not the commit was accepted.
			using (UbiTransactionScope transaction = new UbiTransactionScope(this.MainManager))
			{
				// Only Identifiant and a CreationStamp in local time are set before the commit.
				IIdentifiantEnvoiDADSU idEnv = this.MainManager.DeclarationDADSUManager.CreateIdentifiantEnvoiDADSU();
				idEnv.Identifiant = idEnvoi;
				idEnv.CreationStamp = new UbiTimestamp(System.DateTime.Now);
				UbiErrorContainer errors = new UbiErrorContainer();
				// Errors are collected into a fresh container rather than thrown, and the outcome
				// is checked through that container afterwards.
				transaction.Commit(errors, true);
				if (!errors.IsAccepted(true))
				{
					// Nothing is thrown or returned on refusal; the log entry is the only trace.
					UbiLog.Exception(errors.ToException());
				}
			}
		}

		public IDADSUEtablissement AddEtablissementsDADSU(IEtablissementDADSU etablissementDADSU)
		{
			// Creates the link through the declaration manager and sets only the two ids. For
			// declaration D and establishment E, the link gets IdDADSU = D.InstanceId and
			// IdEtablissementDADSU = E.InstanceId. Nothing is committed here, a second call for
			// the same pair creates a second link, and a null argument throws
			// NullReferenceException.
			IDADSUEtablissement association = MainManager.DeclarationDADSUManager.CreateDADSUEtablissement();
			association.IdDADSU = InstanceId;
			association.IdEtablissementDADSU = etablissementDADSU.InstanceId;
			return association;
		}

		public IDADSUHonoraireDeclare AddHonoraireDADSUs(IHonoraireDADSU honoraireDADSU)
		{
			// Same pattern for a declared fee: the fee's InstanceId goes into IdHonoraireDADSU.
			IDADSUHonoraireDeclare association = MainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
			association.IdDADSU = InstanceId;
			association.IdHonoraireDADSU = honoraireDADSU.InstanceId;
			return association;
		}

		public IDADSUSalarie AddSalariesDADSU(ISalarieDADSU salarieDADSU)
		{
			// Same pattern for an employee, whose InstanceId goes into IdSalarieDADSU.
			IDADSUSalarie association = MainManager.DeclarationDADSUManager.CreateDADSUSalarie();
			association.IdDADSU = InstanceId;
			association.IdSalarieDADSU = salarieDADSU.InstanceId;
			return association;
		}


		public IDADSUGroupe GetFromDADSUGroupes(string numero, string cle)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSUGroupeModel.SecondaryKey;
			// Group model's secondary key: this declaration's InstanceId, then numero, then cle.
			// Returns the first match.
			return (IDADSUGroupe)index.GetFirstThat(MainManagerObject, InstanceId, numero, cle);
		}

		public IDADSURubrique GetFromDADSURubriques(string position, Guid instanceId)
		{
			UbiIndex index = World.DeclarationDADSUModel.DADSURubriqueModel.SecondaryKey;
			// Uses the rubric model's secondary key, not the group index that DADSUGroupeObject
			// uses. The key parts are this declaration's InstanceId, then position, then the given
			// instanceId.
			return (IDADSURubrique)index.GetFirstThat(MainManagerObject, InstanceId, position, instanceId);
		}


		public void DeleteAllDADSUGroupes()
		{
			// Bulk delete over the group relation. Rubrics sit on their own relation, which
			// DeleteAllDADSURubriques targets.
			BulkDeleteRelatedInstances(this.Model.DADSUGroupesProperty);
		}

		public void DeleteAllDADSURubriques()
		{
			BulkDeleteRelatedInstances(this.Model.DADSURubriquesProperty);
		}

		[Serializable()]
		public new sealed partial class Factory : DADSUModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUObject), "IDADSU")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from Factory.NewInstance.
		/// </summary>
		private DADSUObject(DADSUModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DateDebut
		{
			// The dates, enums, ints and flags below each go through the typed accessor matching
			// their kind, keyed by a descriptor of Model.
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public VersionDADSU Version
		{
			get { return (VersionDADSU) this.EnumPropertyValue(this.Model.VersionProperty); }
			set { this.SetEnumPropertyValue(this.Model.VersionProperty, value); }
		}

		public StatutDADSU Statut
		{
			// Set directly or through FlagueStatut, which may also stamp the send date and time.
			get { return (StatutDADSU) this.EnumPropertyValue(this.Model.StatutProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutProperty, value); }
		}

		public string Libelle
		{
			// No setter: Libelle is read from its model descriptor and can't be written through
			// this object.
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
		}

		public MessageDADSU Message
		{
			get { return (MessageDADSU) this.EnumPropertyValue(this.Model.MessageProperty); }
			set { this.SetEnumPropertyValue(this.Model.MessageProperty, value); }
		}

		public TypeDeclarationDADSU TypeDeclaration
		{
			get { return (TypeDeclarationDADSU) this.EnumPropertyValue(this.Model.TypeDeclarationProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeDeclarationProperty, value); }
		}

		public Nullable<Guid> IdSalarie
		{
			// Stored through the generic accessor and cast to Nullable<Guid>, so a null stored
			// value reads as null. IdDADSUPrecedente, IdEtablissement and IdDADSUPremiereFraction
			// work the same way.
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public int NumeroFraction
		{
			// Used by Description together with NombreFractions, and shown there only when
			// NombreFractions is above 1.
			get { return this.IntPropertyValue(this.Model.NumeroFractionProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroFractionProperty, value); }
		}

		public PeriodiciteDADSU Periodicite
		{
			get { return (PeriodiciteDADSU) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public int NombreFractions
		{
			get { return this.IntPropertyValue(this.Model.NombreFractionsProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreFractionsProperty, value); }
		}

		public UbiDate DateDebutCorrective
		{
			get { return this.DatePropertyValue(this.Model.DateDebutCorrectiveProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutCorrectiveProperty, value); }
		}

		public UbiDate DateFinCorrective
		{
			get { return this.DatePropertyValue(this.Model.DateFinCorrectiveProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinCorrectiveProperty, value); }
		}

		public int NumeroOrdre
		{
			get { return this.IntPropertyValue(this.Model.NumeroOrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroOrdreProperty, value); }
		}

		public bool Initialisee
		{
			get { return this.BooleanPropertyValue(this.Model.InitialiseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InitialiseeProperty, value); }
		}

		public Nullable<Guid> IdDADSUPrecedente
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdDADSUPrecedenteProperty); }
			set { this.SetPropertyValue(this.Model.IdDADSUPrecedenteProperty, value); }
		}

		public bool UI_Nouvelle
		{
			get { return this.BooleanPropertyValue(this.Model.UI_NouvelleProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UI_NouvelleProperty, value); }
		}

		public bool UI_Terminee
		{
			get { return this.BooleanPropertyValue(this.Model.UI_TermineeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UI_TermineeProperty, value); }
		}

		public Nullable<Guid> IdEtablissement
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public Nullable<Guid> IdDADSUPremiereFraction
		{
			get { return (Nullable<Guid>) this.GetPropertyValue(this.Model.IdDADSUPremiereFractionProperty); }
			set { this.SetPropertyValue(this.Model.IdDADSUPremiereFractionProperty, value); }
		}

		public string Description
		{
			// Backed by the private _descriptionImplementation getter and recomputed on each read.
			get { return _descriptionImplementation; }
		}

		public bool AvecHonoraires
		{
			get { return this.BooleanPropertyValue(this.Model.AvecHonorairesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AvecHonorairesProperty, value); }
		}

		public int VersionInterne
		{
			get { return this.IntPropertyValue(this.Model.VersionInterneProperty); }
			set { this.SetIntPropertyValue(this.Model.VersionInterneProperty, value); }
		}

		public bool ImportV08R10
		{
			get { return this.BooleanPropertyValue(this.Model.ImportV08R10Property); }
			set { this.SetBooleanPropertyValue(this.Model.ImportV08R10Property, value); }
		}

		public bool EnvoiNonStocke
		{
			get { return this.BooleanPropertyValue(this.Model.EnvoiNonStockeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EnvoiNonStockeProperty, value); }
		}

		public UbiDate AEDDateFinContrat
		{
			get { return this.DatePropertyValue(this.Model.AEDDateFinContratProperty); }
			set { this.SetDatePropertyValue(this.Model.AEDDateFinContratProperty, value); }
		}

		public string MatriculeSalarie
		{
			get { return this.StringPropertyValue(this.Model.MatriculeSalarieProperty); }
		}

		public string NomSalarie
		{
			get { return this.StringPropertyValue(this.Model.NomSalarieProperty); }
		}

		public string PrenomSalarie
		{
			get { return this.StringPropertyValue(this.Model.PrenomSalarieProperty); }
		}

		public UbiTime HeureCreation
		{
			get { return this.TimePropertyValue(this.Model.HeureCreationProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureCreationProperty, value); }
		}

		public UbiTime HeureModification
		{
			get { return this.TimePropertyValue(this.Model.HeureModificationProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureModificationProperty, value); }
		}

		public UbiDate DateEnvoi
		{
			get { return this.DatePropertyValue(this.Model.DateEnvoiProperty); }
			// Written by FlagueStatut only when a stream is sent, and also settable directly.
			set { this.SetDatePropertyValue(this.Model.DateEnvoiProperty, value); }
		}

		public UbiTime HeureEnvoi
		{
			get { return this.TimePropertyValue(this.Model.HeureEnvoiProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureEnvoiProperty, value); }
		}

		public int NormeAnnee
		{
			// No setter. NormeAnnee comes from the model descriptor, while NormeLibelle is
			// computed from Version.
			get { return this.IntPropertyValue(this.Model.NormeAnneeProperty); }
		}

		public string NormeLibelle
		{
			get { return _normeLibelleImplementation; }
		}

		public string AEDMotifRupture
		{
			get { return this.StringPropertyValue(this.Model.AEDMotifRuptureProperty); }
			set { this.SetStringPropertyValue(this.Model.AEDMotifRuptureProperty, value); }
		}

		public UbiDate AEDDateNotificationRupture
		{
			get { return this.DatePropertyValue(this.Model.AEDDateNotificationRuptureProperty); }
			set { this.SetDatePropertyValue(this.Model.AEDDateNotificationRuptureProperty, value); }
		}

		public string AEDPreavis1_Type
		{
			get { return this.StringPropertyValue(this.Model.AEDPreavis1_TypeProperty); }
			set { this.SetStringPropertyValue(this.Model.AEDPreavis1_TypeProperty, value); }
		}

		public UbiDate AEDPreavis1_Debut
		{
			get { return this.DatePropertyValue(this.Model.AEDPreavis1_DebutProperty); }
			set { this.SetDatePropertyValue(this.Model.AEDPreavis1_DebutProperty, value); }
		}

		public UbiDate AEDPreavis1_Fin
		{
			get { return this.DatePropertyValue(this.Model.AEDPreavis1_FinProperty); }
			set { this.SetDatePropertyValue(this.Model.AEDPreavis1_FinProperty, value); }
		}

		public UbiDate AEDDateEngagementLicenciement
		{
			get { return this.DatePropertyValue(this.Model.AEDDateEngagementLicenciementProperty); }
			set { this.SetDatePropertyValue(this.Model.AEDDateEngagementLicenciementProperty, value); }
		}

		public Nullable<bool> AEDVersementIndemniteTransactionnelle
		{
			// Three-state: the cast to Nullable<bool> keeps null apart from false.
			get { return (Nullable<bool>) this.GetPropertyValue(this.Model.AEDVersementIndemniteTransactionnelleProperty); }
			set { this.SetPropertyValue(this.Model.AEDVersementIndemniteTransactionnelleProperty, value); }
		}

		public string MotifDepot
		{
			get { return this.StringPropertyValue(this.Model.MotifDepotProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifDepotProperty, value); }
		}

		public UbiList<IDADSURubrique> DADSURubriques
		{
			get { return (UbiList<IDADSURubrique>) this.CollectionPropertyValue(this.Model.DADSURubriquesProperty); }
		}

		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		public UbiList<IDADSUSalarie> DADSUSalaries
		{
			get { return (UbiList<IDADSUSalarie>) this.CollectionPropertyValue(this.Model.DADSUSalariesProperty); }
		}

		public IDADSUSalarie GetFromDADSUSalaries(Guid idSalarieDADSU)
		{
			// Employee-link secondary key: this declaration's InstanceId, then the employee id.
			// The first match is returned.
			return (IDADSUSalarie)World.DeclarationDADSUModel.DADSUSalarieModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idSalarieDADSU);
		}

		public UbiList<IDADSUEtablissement> DADSUEtablissements
		{
			get { return (UbiList<IDADSUEtablissement>) this.CollectionPropertyValue(this.Model.DADSUEtablissementsProperty); }
		}

		public IDADSUEtablissement GetFromDADSUEtablissements(Guid idEtablissementDADSU)
		{
			// Establishment-link secondary key: this declaration's InstanceId, then the
			// establishment id. The first match is returned.
			return (IDADSUEtablissement)World.DeclarationDADSUModel.DADSUEtablissementModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idEtablissementDADSU);
		}

		public IDADSU DADSUSuivante
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUSuivanteProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSuivanteProperty, value); }
		}

		public UbiList<IDADSU> DADSUAutresFractions
		{
			// The other fractions of a split declaration; GetFromDADSUAutresFractions looks one up
			// through the first-fraction index.
			get { return (UbiList<IDADSU>) this.CollectionPropertyValue(this.Model.DADSUAutresFractionsProperty); }
		}

		public IDADSU GetFromDADSUAutresFractions(Guid instanceId)
		{
			// Uses the first-fraction index with this declaration's InstanceId first and the given
			// id second, returning the first match as IDADSU.
			return (IDADSU)World.DeclarationDADSUModel.DADSUModel.IdxDADSUPremiereFractionIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<IDADSUGroupe> DADSUGroupes
		{
			get { return (UbiList<IDADSUGroupe>) this.CollectionPropertyValue(this.Model.DADSUGroupesProperty); }
		}

		public UbiList<IDADSUHonoraireDeclare> DADSUHonorairesDeclares
		{
			get { return (UbiList<IDADSUHonoraireDeclare>) this.CollectionPropertyValue(this.Model.DADSUHonorairesDeclaresProperty); }
		}

		public IDADSUHonoraireDeclare GetFromDADSUHonorairesDeclares(Guid idHonoraireDADSU)
		{
			// Declared-fee secondary key: this declaration's InstanceId, then the fee id.
			return (IDADSUHonoraireDeclare)World.DeclarationDADSUModel.DADSUHonoraireDeclareModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idHonoraireDADSU);
		}

		public IDADSU DADSUPrecedente
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUPrecedenteProperty); }
			set { this.SetPropertyValue(this.Model.DADSUPrecedenteProperty, value); }
		}

		public IDADSU DADSUPremiereFraction
		{
			get { return (IDADSU) this.GetPropertyValue(this.Model.DADSUPremiereFractionProperty); }
			set { this.SetPropertyValue(this.Model.DADSUPremiereFractionProperty, value); }
		}

		/// <summary>
		/// Result, not stored: the declaration's fraction, as its archive describes it (a declaration not split, with
		/// NombreFractions 0 or 1, is "Fraction 1/1"), e.g. "Fraction 2/3"; the employee selection orders the
		/// fractions on it.
		/// </summary>
		private string _descriptionImplementation
		{
			// NumeroFraction counts only when NombreFractions is above 1. NumeroFraction 2 with
			// NombreFractions 1 still gives "Fraction 1/1", while fraction 1 of 4 gives "Fraction
			// 1/4".
			get { return NombreFractions > 1 ? string.Format("Fraction {0}/{1}", NumeroFraction, NombreFractions) : "Fraction 1/1"; }
		}

		/// <summary>
		/// Result, not stored: the label of the declaration's norm version, as its archive names it.
		/// </summary>
		private string _normeLibelleImplementation
		{
			// Not cached, so the label follows Version on every read.
			get { return Version.GetLabelFromEnum(); }
		}

		private new DADSUModel Model
		{
			// The cast holds because the nested Factory, which builds every instance, derives from
			// DADSUModel. Every property above takes its descriptor from here.
			get { return (DADSUModel) this.GetFactory(); }
		}
	}
}
