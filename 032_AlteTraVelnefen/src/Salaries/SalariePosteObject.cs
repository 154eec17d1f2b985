/*
 * The employee position (salarie poste): the contract-level record that owns an employee's
 * payslips, events, history, organisme and analytic links, social contracts and many stored dates
 * and amounts. Plain values go through the inherited property store of the model that GetFactory
 * returns. Counters, sums and payslip editing are forwarded unchanged to a lazily created
 * SalariePosteHelperObject. Some logic runs here. Links are made by creating association objects
 * and setting their ids. Date-dependent values are read from the history. Time spent in an
 * establishment is split into sub-periods. Event days and half-days are counted, and rubric lines
 * are pulled from payslips in a period.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class SalariePosteObject : AlteTra.Velnefen.Main.PaieObject, ISalariePoste
	{
		/// <summary>
		/// Indirect collection: the section objects reached through this position's association
		/// rows, not the rows themselves.
		/// </summary>
		public UbiList<ISectionAnalytique> SectionAnalytiques
		{
			get { return (UbiList<ISectionAnalytique>)GetIndirectCollection(Model.AssociationSalariePosteSectionAnalytiquesProperty); }
		}


		/// <summary>
		/// Creates the link row through the accounting manager and writes both ids. The returned
		/// association is the only record made. A NullReferenceException is raised if
		/// sectionAnalytique is null.
		/// </summary>
		public IAssociationSalariePosteSectionAnalytique AddSectionAnalytiques(ISectionAnalytique sectionAnalytique)
		{
			IAssociationSalariePosteSectionAnalytique association = MainManager.ComptabiliteManager.CreateAssociationSalariePosteSectionAnalytique();
			association.IdSalariePoste = InstanceId;
			association.IdSectionAnalytique = sectionAnalytique.InstanceId;
			return association;
		}


		/// <summary>
		/// The arguments go to the payslip secondary key in this exact order: position id, end
		/// date, start date, validity date, number. Swapping the two dates would search a different
		/// key.
		/// </summary>
		public IBulletin GetFromBulletins(UbiDate dateFin, UbiDate dateDebut, UbiDate dS_DateValidite, int numero)
		{
			UbiIndex index = World.BulletinsModel.BulletinModel.SecondaryKey;
			return (IBulletin)index.GetFirstThat(MainManagerObject, InstanceId, dateFin, dateDebut, dS_DateValidite, numero);
		}


		/// <summary>
		/// The counter methods below do no work here. Each passes its arguments to Helper as they
		/// are, and Helper is built on first use.
		/// </summary>
		public decimal CompteurAcquisEnCours(IBulletin bulletin, String code, Int32 periode)
		{
			return this.Helper.CompteurAcquisEnCours(bulletin, code, periode);
		}

		public decimal CompteurAcquisTotal(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode)
		{
			return this.Helper.CompteurAcquisTotal(bulletin, code, uniquementValide, periode);
		}

		/// <summary>
		/// Returns one ISalarieCompteurPeriodesDto per counter, computed by Helper. Nothing here
		/// caches the result into CompteurPeriodes.
		/// </summary>
		public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriode(ICompteur compteur, IBulletin bulletinDemandeur, Boolean enReprise, int nbPeriodesDemandees, UbiDate dateRegularisation, bool avecBrut)
		{
			return this.Helper.CompteurPeriode(compteur, bulletinDemandeur, enReprise, nbPeriodesDemandees, dateRegularisation, avecBrut);
		}

		public decimal CompteurPrisEnCours(IBulletin bulletin, String code, Int32 periode)
		{
			return this.Helper.CompteurPrisEnCours(bulletin, code, periode);
		}

		public decimal CompteurPrisTotal(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode)
		{
			return this.Helper.CompteurPrisTotal(bulletin, code, uniquementValide, periode);
		}

		public decimal CompteurResteAPrendre(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode)
		{
			return this.Helper.CompteurResteAPrendre(bulletin, code, uniquementValide, periode);
		}

		public decimal CompteurResteAPrendreDisponible(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode)
		{
			return this.Helper.CompteurResteAPrendreDisponible(bulletin, code, uniquementValide, periode);
		}

		public int? DureeDePriseReelle(ICompteur compteur)
		{
			return this.Helper.DureeDePriseReelle(compteur);
		}

		/// <summary>
		/// Payslip editing is also done by the helper. Nothing here sets EditionBulletinEnCours.
		/// </summary>
		public IEditionBulletin EditeBulletin(IBulletin bulletin)
		{
			return this.Helper.EditeBulletin(bulletin);
		}

		/// <summary>
		/// Gives a list of HistoriqueVariableDto, each a dated variant value of the variable named
		/// by aliasUnique.
		/// </summary>
		public UbiList<IHistoriqueVariableDto> HistoriquesVariableByAliasUnique(String aliasUnique)
		{
			return this.Helper.HistoriquesVariableByAliasUnique(aliasUnique);
		}

		/// <summary>
		/// Payslip counts by month or by date range are computed in Helper. typeDate picks which
		/// payslip date the search uses.
		/// </summary>
		public Int32 NbBulletinsMensuel(RechercheDate typeDate, IBulletin bulletin, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.NbBulletinsMensuel(typeDate, bulletin, uniquementValide, numeroMois, numeroAnnee);
		}

		public Int32 NbBulletinsPeriode(RechercheDate typeDate, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin)
		{
			return this.Helper.NbBulletinsPeriode(typeDate, uniquementValide, dateDebut, dateFin);
		}

		/// <summary>
		/// Forwarded to Helper. The year decides which reprise entry is shown.
		/// </summary>
		public String PeriodeOuDateCPReprise(int annee)
		{
			return this.Helper.PeriodeOuDateCPReprise(annee);
		}

		/// <summary>
		/// Changes data through Helper and returns nothing. Callers must reload any payslip dates
		/// they cached before the call.
		/// </summary>
		public void ReajusteDatesBulletinsReprise()
		{
			this.Helper.ReajusteDatesBulletinsReprise();
		}

		/// <summary>
		/// The annual, monthly and quarterly sums all forward to Helper with their arguments
		/// unchanged. The bulletin argument gives the reference payslip and numeroAnnee, numeroMois
		/// or numeroTrimestre picks the calendar slice.
		/// </summary>
		public decimal SommeAnnuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroAnnee)
		{
			return this.Helper.SommeAnnuelleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroAnnee);
		}

		public decimal SommeAnnuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroAnnee)
		{
			return this.Helper.SommeAnnuelleCumulVariable(typeDate, bulletin, codeCumulVariable, uniquementValide, numeroAnnee);
		}

		public decimal SommeAnnuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroAnnee)
		{
			return this.Helper.SommeAnnuelleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroAnnee);
		}

		public decimal SommeAnnuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroAnnee)
		{
			return this.Helper.SommeAnnuelleTranche(typeDate, bulletin, element, codeRubrique, uniquementValide, numeroAnnee);
		}

		public decimal SommeAnnuelleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroAnnee)
		{
			return this.Helper.SommeAnnuelleVariable(typeDate, bulletin, aliasUnique, uniquementValide, numeroAnnee);
		}

		public decimal SommeMensuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.SommeMensuelleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroMois, numeroAnnee);
		}

		public decimal SommeMensuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.SommeMensuelleCumulVariable(typeDate, bulletin, codeCumulVariable, uniquementValide, numeroMois, numeroAnnee);
		}

		public decimal SommeMensuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.SommeMensuelleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
		}

		public decimal SommeMensuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.SommeMensuelleTranche(typeDate, bulletin, element, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
		}

		public decimal SommeMensuelleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee)
		{
			return this.Helper.SommeMensuelleVariable(typeDate, bulletin, aliasUnique, uniquementValide, numeroMois, numeroAnnee);
		}

		/// <summary>
		/// The period sums take explicit start and end dates instead of a reference payslip. The
		/// moyenne argument tells Helper how to average the sum over the period.
		/// </summary>
		public decimal SommePeriodeCumul(RechercheDate typeDate, Boolean selonSens, String codeCumul, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeCumul(typeDate, selonSens, codeCumul, uniquementValide, dateDebut, dateFin, moyenne);
		}

		public decimal SommePeriodeCumulVariable(RechercheDate typeDate, String codeCumulVariable, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, moyenne);
		}

		public decimal SommePeriodeEvenement(TypeValeurEvenementEnum valeur, String codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeEvenement(valeur, codeNature, dateDebut, dateFin, moyenne);
		}

		public decimal SommePeriodePlafond(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin)
		{
			return this.Helper.SommePeriodePlafond(typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
		}

		/// <summary>
		/// Same as the overload above, plus presenceRubrique, which Helper receives as an extra
		/// filter on the payslips it counts.
		/// </summary>
		public decimal SommePeriodePlafond(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, IRubrique presenceRubrique)
		{
			return this.Helper.SommePeriodePlafond(typeDate, codeTranche, uniquementValide, dateDebut, dateFin, presenceRubrique);
		}

		public decimal SommePeriodePlancher(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin)
		{
			return this.Helper.SommePeriodePlancher(typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
		}

		public decimal SommePeriodePlancher(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, IRubrique presenceRubrique)
		{
			return this.Helper.SommePeriodePlancher(typeDate, codeTranche, uniquementValide, dateDebut, dateFin, presenceRubrique);
		}

		public decimal SommePeriodeRubrique(RechercheDate typeDate, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeRubrique(typeDate, element, avecSigne, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
		}

		public decimal SommePeriodeTranche(RechercheDate typeDate, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeTranche(typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
		}

		public decimal SommePeriodeVariable(RechercheDate typeDate, String aliasUnique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
		{
			return this.Helper.SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, moyenne);
		}

		/// <summary>
		/// Overload with presenceRubrique. The version without it calls the Helper method that has
		/// no such argument.
		/// </summary>
		public decimal SommePeriodeVariable(RechercheDate typeDate, String aliasUnique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, IRubrique presenceRubrique)
		{
			return this.Helper.SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, moyenne, presenceRubrique);
		}

		public decimal SommeTrimestrielleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee)
		{
			return this.Helper.SommeTrimestrielleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroTrimestre, numeroAnnee);
		}

		public decimal SommeTrimestrielleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee)
		{
			return this.Helper.SommeTrimestrielleCumulVariable(typeDate, bulletin, codeCumulVariable, uniquementValide, numeroTrimestre, numeroAnnee);
		}

		public decimal SommeTrimestrielleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee)
		{
			return this.Helper.SommeTrimestrielleRubrique(typeDate, bulletin, element, avecSigne, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
		}

		public decimal SommeTrimestrielleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee)
		{
			return this.Helper.SommeTrimestrielleTranche(typeDate, bulletin, element, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
		}

		public decimal SommeTrimestrielleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee)
		{
			return this.Helper.SommeTrimestrielleVariable(typeDate, bulletin, aliasUnique, uniquementValide, numeroTrimestre, numeroAnnee);
		}


		/// <summary>
		/// The generated work certificate PDF and final settlement PDF are stored as byte arrays in
		/// the property store. Nothing here builds them.
		/// </summary>
		public byte[] CertificatDeTravailPdf
		{
			get { return this.BytesPropertyValue(this.Model.CertificatDeTravailPdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.CertificatDeTravailPdfProperty, value); }
		}

		public byte[] SoldeDeToutComptePdf
		{
			get { return this.BytesPropertyValue(this.Model.SoldeDeToutComptePdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.SoldeDeToutComptePdfProperty, value); }
		}

		/// <summary>
		/// Not serialized, so after deserialization the field is null and a new helper is built on
		/// next access. Helper state such as FlagCalculEnCours does not survive serialization.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Salaries.SalariePosteHelperObject _helper;
		public AlteTra.Model.Salaries.SalariePosteHelperObject Helper
		{
			// Built on first access with this position as its owner and reused afterwards. The
			// lazy creation has no locking.
			get { return _helper ?? (_helper = new AlteTra.Model.Salaries.SalariePosteHelperObject(this)); }
		}

		[Serializable()]
		public new sealed partial class Factory : SalariePosteModel
		{
			/// <summary>
			/// Registers the type and interface name, then gives the model its own FactoryContext.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalariePosteObject), "ISalariePoste")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalariePosteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalariePosteModel model) : base(model)
				{
				}
			}
		}

		private SalariePosteObject(SalariePosteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Comes from the linked establishment. It is null when no establishment is linked.
		/// </summary>
		public String CodeEtablissement
		{
			get { return Etablissement?.Code; }
		}

		public TypeSalaireEnum TypeSalaire
		{
			get { return (TypeSalaireEnum) this.EnumPropertyValue(this.Model.TypeSalaireProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeSalaireProperty, value); }
		}

		public UbiDate DateEntree
		{
			get { return this.DatePropertyValue(this.Model.DateEntreeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEntreeProperty, value); }
		}

		public UbiDate DateSortie
		{
			get { return this.DatePropertyValue(this.Model.DateSortieProperty); }
			set { this.SetDatePropertyValue(this.Model.DateSortieProperty, value); }
		}

		/// <summary>
		/// Read-only codes such as CodeContrat, CodeStatutConventionnel and CodeCategorie are model
		/// properties with no setter here. They change through the linked object or its id.
		/// </summary>
		public String CodeContrat
		{
			get { return this.StringPropertyValue(this.Model.CodeContratProperty); }
		}

		public UbiDate DateAnciennete
		{
			get { return this.DatePropertyValue(this.Model.DateAncienneteProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAncienneteProperty, value); }
		}

		/// <summary>
		/// Collection property of the model, separate from the list that CompteurPeriode returns.
		/// </summary>
		public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriodes
		{
			get { return (UbiList<ISalarieCompteurPeriodesDto>) this.CollectionPropertyValue(this.Model.CompteurPeriodesProperty); }
		}

		public UbiDate DateFinContrat
		{
			get { return this.DatePropertyValue(this.Model.DateFinContratProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinContratProperty, value); }
		}

		public UbiDate DateDebutPeriodeProfessionnalisation
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeProfessionnalisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeProfessionnalisationProperty, value); }
		}

		public UbiDate DateFinPeriodeProfessionnalisation
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeProfessionnalisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeProfessionnalisationProperty, value); }
		}

		public UbiDate DateFinPeriodeEssai
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeEssaiProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeEssaiProperty, value); }
		}

		public Guid IdEtablissementTauxAT
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementTauxATProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementTauxATProperty, value); }
		}

		public String CodeContratParticulier
		{
			get { return this.StringPropertyValue(this.Model.CodeContratParticulierProperty); }
		}

		public String CodeMotifRuptureContrat
		{
			get { return this.StringPropertyValue(this.Model.CodeMotifRuptureContratProperty); }
		}

		public String CodeStatutConventionnel
		{
			get { return this.StringPropertyValue(this.Model.CodeStatutConventionnelProperty); }
		}

		public IEditionBulletin EditionBulletinEnCours
		{
			get { return (IEditionBulletin) this.GetPropertyValue(this.Model.EditionBulletinEnCoursProperty); }
		}

		public Boolean BulletinParMail
		{
			get { return this.BooleanPropertyValue(this.Model.BulletinParMailProperty); }
			set { this.SetBooleanPropertyValue(this.Model.BulletinParMailProperty, value); }
		}

		public decimal SalaireMensuel
		{
			get { return this.DecimalPropertyValue(this.Model.SalaireMensuelProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalaireMensuelProperty, value); }
		}

		public decimal TauxHoraire
		{
			get { return this.DecimalPropertyValue(this.Model.TauxHoraireProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxHoraireProperty, value); }
		}

		public TypeForfaitAnnuelEnum TypeForfaitAnnuel
		{
			get { return (TypeForfaitAnnuelEnum) this.EnumPropertyValue(this.Model.TypeForfaitAnnuelProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeForfaitAnnuelProperty, value); }
		}

		public Int32 ValeurForfaitAnnuel
		{
			get { return this.IntPropertyValue(this.Model.ValeurForfaitAnnuelProperty); }
			set { this.SetIntPropertyValue(this.Model.ValeurForfaitAnnuelProperty, value); }
		}

		/// <summary>
		/// Nullable ids read null when unset. The non-nullable ones (IdEtablissement,
		/// IdStatutConventionnel, IdSalarie, IdCategorie) always give a Guid.
		/// </summary>
		public Guid? IdBulletinEnCours
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdBulletinEnCoursProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinEnCoursProperty, value); }
		}

		public Guid? IdContrat
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdContratProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratProperty, value); }
		}

		/// <summary>
		/// The current establishment id. GetPeriodesDansEtablissement falls back to it when the
		/// history gives no value for a date.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public Guid? IdMotifRuptureContrat
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdMotifRuptureContratProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMotifRuptureContratProperty, value); }
		}

		public Guid IdStatutConventionnel
		{
			get { return this.GuidPropertyValue(this.Model.IdStatutConventionnelProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdStatutConventionnelProperty, value); }
		}

		public Guid? IdContratParticulier
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdContratParticulierProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratParticulierProperty, value); }
		}

		public Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public Guid? IdLieuTravail
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdLieuTravailProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdLieuTravailProperty, value); }
		}

		/// <summary>
		/// Comes from the linked employee. It is null when there is none.
		/// </summary>
		public String CodeSalarie
		{
			get { return Salarie?.Code; }
		}

		public String CodeConventionCollective
		{
			get { return this.StringPropertyValue(this.Model.CodeConventionCollectiveProperty); }
		}

		/// <summary>
		/// Reprise figures for paid leave, kept as six separate decimals for year N and N-1:
		/// acquired, gross and taken.
		/// </summary>
		public decimal RepriseCPAcquisNMoinsUn
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPAcquisNMoinsUnProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPAcquisNMoinsUnProperty, value); }
		}

		public decimal RepriseCPBrutNMoinsUn
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPBrutNMoinsUnProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPBrutNMoinsUnProperty, value); }
		}

		public decimal RepriseCPPrisNMoinsUn
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPPrisNMoinsUnProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPPrisNMoinsUnProperty, value); }
		}

		public decimal RepriseCPAcquisN
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPAcquisNProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPAcquisNProperty, value); }
		}

		public decimal RepriseCPBrutN
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPBrutNProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPBrutNProperty, value); }
		}

		public decimal RepriseCPPrisN
		{
			get { return this.DecimalPropertyValue(this.Model.RepriseCPPrisNProperty); }
			set { this.SetDecimalPropertyValue(this.Model.RepriseCPPrisNProperty, value); }
		}

		public String Emploi
		{
			get { return this.StringPropertyValue(this.Model.EmploiProperty); }
			set { this.SetStringPropertyValue(this.Model.EmploiProperty, value); }
		}

		public String Qualification
		{
			get { return this.StringPropertyValue(this.Model.QualificationProperty); }
			set { this.SetStringPropertyValue(this.Model.QualificationProperty, value); }
		}

		/// <summary>
		/// The stored flag. EnSommeilMotif and the DSN sleep dates are separate properties, and
		/// nothing here keeps them in line with it.
		/// </summary>
		public Boolean EnSommeil
		{
			get { return this.BooleanPropertyValue(this.Model.EnSommeilProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EnSommeilProperty, value); }
		}

		/// <summary>
		/// DureePeriodeEssai, DureeTravailMensuelle and DatePremiereEntree are read-only here and
		/// come from the model.
		/// </summary>
		public decimal DureePeriodeEssai
		{
			get { return this.DecimalPropertyValue(this.Model.DureePeriodeEssaiProperty); }
		}

		public decimal DureeTravailMensuelle
		{
			get { return this.DecimalPropertyValue(this.Model.DureeTravailMensuelleProperty); }
		}

		public UbiDate DatePremiereEntree
		{
			get { return this.DatePropertyValue(this.Model.DatePremiereEntreeProperty); }
		}

		public String CodeCompteAuxiliaire
		{
			get { return this.StringPropertyValue(this.Model.CodeCompteAuxiliaireProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCompteAuxiliaireProperty, value); }
		}

		public String CodeCompteAnalytique
		{
			get { return this.StringPropertyValue(this.Model.CodeCompteAnalytiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCompteAnalytiqueProperty, value); }
		}

		public Guid? IdPremierBulletin
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdPremierBulletinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPremierBulletinProperty, value); }
		}

		public Boolean IndemniteCPMensuelle
		{
			get { return this.BooleanPropertyValue(this.Model.IndemniteCPMensuelleProperty); }
			set { this.SetBooleanPropertyValue(this.Model.IndemniteCPMensuelleProperty, value); }
		}

		public String CodeMotifRupture
		{
			get { return this.StringPropertyValue(this.Model.CodeMotifRuptureProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeMotifRuptureProperty, value); }
		}

		public UbiDate VisiteMedicaleDerniereDate
		{
			get { return this.DatePropertyValue(this.Model.VisiteMedicaleDerniereDateProperty); }
			set { this.SetDatePropertyValue(this.Model.VisiteMedicaleDerniereDateProperty, value); }
		}

		public UbiDate VisiteMedicaleProchaineDate
		{
			get { return this.DatePropertyValue(this.Model.VisiteMedicaleProchaineDateProperty); }
			set { this.SetDatePropertyValue(this.Model.VisiteMedicaleProchaineDateProperty, value); }
		}

		public TypeAptitudeEnum Aptitude
		{
			get { return (TypeAptitudeEnum) this.EnumPropertyValue(this.Model.AptitudeProperty); }
			set { this.SetEnumPropertyValue(this.Model.AptitudeProperty, value); }
		}

		public UbiDate EntretienProfessionnelDate
		{
			get { return this.DatePropertyValue(this.Model.EntretienProfessionnelDateProperty); }
			set { this.SetDatePropertyValue(this.Model.EntretienProfessionnelDateProperty, value); }
		}

		public String EntretienProfessionnelCommentaire
		{
			get { return this.StringPropertyValue(this.Model.EntretienProfessionnelCommentaireProperty); }
			set { this.SetStringPropertyValue(this.Model.EntretienProfessionnelCommentaireProperty, value); }
		}

		public Guid? IdDepartement
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdDepartementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDepartementProperty, value); }
		}

		public Guid? IdService
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdServiceProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdServiceProperty, value); }
		}

		public String CodeDepartement
		{
			get { return this.StringPropertyValue(this.Model.CodeDepartementProperty); }
		}

		public String CodeService
		{
			get { return this.StringPropertyValue(this.Model.CodeServiceProperty); }
		}

		public Boolean ReportRepartitionAnalytique
		{
			get { return this.BooleanPropertyValue(this.Model.ReportRepartitionAnalytiqueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ReportRepartitionAnalytiqueProperty, value); }
		}

		public String EnSommeilMotif
		{
			get { return this.StringPropertyValue(this.Model.EnSommeilMotifProperty); }
			set { this.SetStringPropertyValue(this.Model.EnSommeilMotifProperty, value); }
		}

		public UbiDate DSNDateDebutSommeil
		{
			get { return this.DatePropertyValue(this.Model.DSNDateDebutSommeilProperty); }
			set { this.SetDatePropertyValue(this.Model.DSNDateDebutSommeilProperty, value); }
		}

		public UbiDate DSNDateFinSommeil
		{
			get { return this.DatePropertyValue(this.Model.DSNDateFinSommeilProperty); }
			set { this.SetDatePropertyValue(this.Model.DSNDateFinSommeilProperty, value); }
		}

		public Guid IdCategorie
		{
			get { return this.GuidPropertyValue(this.Model.IdCategorieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCategorieProperty, value); }
		}

		public String CodeCategorie
		{
			get { return this.StringPropertyValue(this.Model.CodeCategorieProperty); }
		}

		public String NumeroContrat
		{
			get { return this.StringPropertyValue(this.Model.NumeroContratProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroContratProperty, value); }
		}

		public Boolean RenumereEnGrille
		{
			get { return this.BooleanPropertyValue(this.Model.RenumereEnGrilleProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RenumereEnGrilleProperty, value); }
		}

		public Boolean ApplicationCircuitDerogatoire
		{
			get { return this.BooleanPropertyValue(this.Model.ApplicationCircuitDerogatoireProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ApplicationCircuitDerogatoireProperty, value); }
		}

		public decimal TauxPrelevement
		{
			get { return this.DecimalPropertyValue(this.Model.TauxPrelevementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TauxPrelevementProperty, value); }
		}

		public String IdentifiantTaux
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantTauxProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantTauxProperty, value); }
		}

		public UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		public UbiDate DateLectureCRM
		{
			get { return this.DatePropertyValue(this.Model.DateLectureCRMProperty); }
			set { this.SetDatePropertyValue(this.Model.DateLectureCRMProperty, value); }
		}

		public Boolean RemunereAuSMIC
		{
			get { return this.BooleanPropertyValue(this.Model.RemunereAuSMICProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RemunereAuSMICProperty, value); }
		}

		public Boolean EstExcluPAS
		{
			get { return this.BooleanPropertyValue(this.Model.EstExcluPASProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstExcluPASProperty, value); }
		}

		public Boolean EstExcluDADSU
		{
			get { return this.BooleanPropertyValue(this.Model.EstExcluDADSUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstExcluDADSUProperty, value); }
		}

		public UbiList<IBulletin> Bulletins
		{
			get { return (UbiList<IBulletin>) this.CollectionPropertyValue(this.Model.BulletinsProperty); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		public IBulletin BulletinEnCours
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.BulletinEnCoursProperty, value); }
		}

		public ISalariePosteProfil SalariePosteProfil
		{
			get { return (ISalariePosteProfil) this.GetPropertyValue(this.Model.SalariePosteProfilProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProfilProperty, value); }
		}

		public IContrat Contrat
		{
			get { return (IContrat) this.GetPropertyValue(this.Model.ContratProperty); }
			set { this.SetPropertyValue(this.Model.ContratProperty, value); }
		}

		public IContratParticulier ContratParticulier
		{
			get { return (IContratParticulier) this.GetPropertyValue(this.Model.ContratParticulierProperty); }
			set { this.SetPropertyValue(this.Model.ContratParticulierProperty, value); }
		}

		public IMotifRuptureContrat MotifRuptureContrat
		{
			get { return (IMotifRuptureContrat) this.GetPropertyValue(this.Model.MotifRuptureContratProperty); }
			set { this.SetPropertyValue(this.Model.MotifRuptureContratProperty, value); }
		}

		public IStatutConventionnel StatutConventionnel
		{
			get { return (IStatutConventionnel) this.GetPropertyValue(this.Model.StatutConventionnelProperty); }
			set { this.SetPropertyValue(this.Model.StatutConventionnelProperty, value); }
		}

		public UbiList<IEvenement> Evenements
		{
			get { return (UbiList<IEvenement>) this.CollectionPropertyValue(this.Model.EvenementsProperty); }
		}

		/// <summary>
		/// Looks up one event of this position through the event model's IdxSalarieIndex, with this
		/// position's id followed by the event id.
		/// </summary>
		public IEvenement GetFromEvenements(Guid instanceId)
		{
			return (IEvenement)World.PlanningsModel.EvenementModel.IdxSalarieIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public ILieuTravail LieuTravail
		{
			get { return (ILieuTravail) this.GetPropertyValue(this.Model.LieuTravailProperty); }
			set { this.SetPropertyValue(this.Model.LieuTravailProperty, value); }
		}

		public IEtablissementTauxAT EtablissementTauxAT
		{
			get { return (IEtablissementTauxAT) this.GetPropertyValue(this.Model.EtablissementTauxATProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementTauxATProperty, value); }
		}

		public ISalariePosteParametres SalariePosteParametres
		{
			get { return (ISalariePosteParametres) this.GetPropertyValue(this.Model.SalariePosteParametresProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteParametresProperty, value); }
		}

		public UbiList<ISalariePosteHistorique> SalariePosteHistoriques
		{
			get { return (UbiList<ISalariePosteHistorique>) this.CollectionPropertyValue(this.Model.SalariePosteHistoriquesProperty); }
		}

		public IBulletin PremierBulletin
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.PremierBulletinProperty); }
			set { this.SetPropertyValue(this.Model.PremierBulletinProperty, value); }
		}

		/// <summary>
		/// Creates the association through the employee manager and writes both ids. The
		/// association is what links the two; Organismes then reaches the organisme through it.
		/// </summary>
		public IAssociationSalariePosteOrganisme AddOrganismes(IOrganisme organisme)
		{
			IAssociationSalariePosteOrganisme association = this.MainManager.SalariesManager.CreateAssociationSalariePosteOrganisme();
			association.IdSalariePoste = this.InstanceId;
			association.IdOrganisme = organisme.InstanceId;
			return association;
		}

		/// <summary>
		/// Indirect collection: the organismes reached through AssociationsSalariePosteOrganisme,
		/// not the association rows.
		/// </summary>
		public UbiList<IOrganisme> Organismes
		{
			get { return (UbiList<IOrganisme>) this.GetIndirectCollection(this.Model.AssociationsSalariePosteOrganismeProperty); }
		}

		public UbiList<IAssociationSalariePosteOrganisme> AssociationsSalariePosteOrganisme
		{
			get { return (UbiList<IAssociationSalariePosteOrganisme>) this.CollectionPropertyValue(this.Model.AssociationsSalariePosteOrganismeProperty); }
		}

		/// <summary>
		/// Secondary key order is position id, then organisme id. The result is null when the index
		/// finds nothing.
		/// </summary>
		public IAssociationSalariePosteOrganisme GetFromAssociationsSalariePosteOrganisme(Guid idOrganisme)
		{
			return (IAssociationSalariePosteOrganisme)World.SalariesModel.AssociationSalariePosteOrganismeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idOrganisme);
		}

		public IDepartement Departement
		{
			get { return (IDepartement) this.GetPropertyValue(this.Model.DepartementProperty); }
			set { this.SetPropertyValue(this.Model.DepartementProperty, value); }
		}

		public IService Service
		{
			get { return (IService) this.GetPropertyValue(this.Model.ServiceProperty); }
			set { this.SetPropertyValue(this.Model.ServiceProperty, value); }
		}

		public UbiList<ISalariePosteContratSocial> SalariePosteContratsSociaux
		{
			get { return (UbiList<ISalariePosteContratSocial>) this.CollectionPropertyValue(this.Model.SalariePosteContratsSociauxProperty); }
		}

		/// <summary>
		/// Searches the social contract secondary key with this position's id followed by the given
		/// id.
		/// </summary>
		public ISalariePosteContratSocial GetFromSalariePosteContratsSociaux(Guid instanceId)
		{
			return (ISalariePosteContratSocial)World.SalariesModel.SalariePosteContratSocialModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public ISalariePosteCICE SalariePosteCICE
		{
			get { return (ISalariePosteCICE) this.GetPropertyValue(this.Model.SalariePosteCICEProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteCICEProperty, value); }
		}

		/// <summary>
		/// History entries for the establishment. This is the default source for
		/// GetEtablissementAtDate and GetPeriodesDansEtablissement.
		/// </summary>
		public UbiList<ISalariePosteHistorique> SalariePosteHistoriqueEtablissement
		{
			get { return (UbiList<ISalariePosteHistorique>) this.CollectionPropertyValue(this.Model.SalariePosteHistoriqueEtablissementProperty); }
		}

		public ICategorie Categorie
		{
			get { return (ICategorie) this.GetPropertyValue(this.Model.CategorieProperty); }
			set { this.SetPropertyValue(this.Model.CategorieProperty, value); }
		}

		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		public UbiList<IAssociationSalariePosteSectionAnalytique> AssociationSalariePosteSectionAnalytiques
		{
			get { return (UbiList<IAssociationSalariePosteSectionAnalytique>) this.CollectionPropertyValue(this.Model.AssociationSalariePosteSectionAnalytiquesProperty); }
		}

		/// <summary>
		/// Uses the accounting model's BySalariePosteIndex with this position's id followed by the
		/// section id.
		/// </summary>
		public IAssociationSalariePosteSectionAnalytique GetFromAssociationSalariePosteSectionAnalytiques(Guid idSectionAnalytique)
		{
			return (IAssociationSalariePosteSectionAnalytique)World.ComptabiliteModel.AssociationSalariePosteSectionAnalytiqueModel.BySalariePosteIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idSectionAnalytique);
		}

		/// <summary>
		/// Not a stored property. The value lives on Helper, so it is lost when the helper is
		/// rebuilt after deserialization.
		/// </summary>
		public Boolean FlagCalculEnCours
		{
			get { return this.Helper.FlagCalculEnCours; }
			set { this.Helper.FlagCalculEnCours = value; }
		}

		public void CalculePeriodeTravailleeProchainBulletin(IBulletin bulletin, Boolean surMoisPaie)
		{
			this.Helper.CalculePeriodeTravailleeProchainBulletin(bulletin, surMoisPaie);
		}

		public int? DelaiDePriseReelle(ICompteur compteur)
		{
			return this.Helper.DelaiDePriseReelle(compteur);
		}

		public MoisEnum? MoisInitialisationReelle(ICompteur compteur)
		{
			return this.Helper.MoisInitialisationReelle(compteur);
		}

		public decimal SommeParNombreDeMoisRubrique(ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, UbiDate dateReference, int nbMois)
		{
			return this.Helper.SommeParNombreDeMoisRubrique(element, avecSigne, codeRubrique, uniquementValide, dateReference, nbMois);
		}

		public decimal SommeParNombreDeMoisCumul(Boolean selonSens, string codeCumul, Boolean uniquementValide, UbiDate dateReference, int nbMois)
		{
			return this.Helper.SommeParNombreDeMoisCumul(selonSens, codeCumul, uniquementValide, dateReference, nbMois);
		}

		public decimal SommeParNombreDeMoisVariable(string aliasUnique, Boolean uniquementValide, UbiDate dateReference, int nbMois)
		{
			return this.Helper.SommeParNombreDeMoisVariable(aliasUnique, uniquementValide, dateReference, nbMois);
		}

		// Les montants cumulés lus sur les bulletins sont les montants stockés.
		public decimal SommeAnnuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroAnnee, Boolean uniquementStocke)
		{
			return this.Helper.SommeAnnuelleCumul(typeDate, bulletin, selonSens, codeCumul, uniquementValide, numeroAnnee);
		}

		public decimal SommePeriodeCumul(RechercheDate typeDate, Boolean selonSens, String codeCumul, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, Boolean uniquementStocke)
		{
			return this.Helper.SommePeriodeCumul(typeDate, selonSens, codeCumul, uniquementValide, dateDebut, dateFin, moyenne);
		}

		public decimal SommeAnnuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroAnnee, Boolean uniquementStocke)
		{
			return this.Helper.SommeAnnuelleCumulVariable(typeDate, bulletin, codeCumulVariable, uniquementValide, numeroAnnee);
		}

		public decimal SommePeriodeCumulVariable(RechercheDate typeDate, String codeCumulVariable, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, Boolean uniquementStocke)
		{
			return this.Helper.SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, moyenne);
		}

		/// <summary>
		/// The key parts go in order as an object array: this position's id, the property name,
		/// then the end-of-validity date.
		/// </summary>
		public ISalariePosteHistorique GetFromSalariePosteHistoriques(String nomPropriete, UbiDate dateFinValidite)
		{
			UbiIndex index = World.SalariesModel.SalariePosteHistoriqueModel.SecondaryKey;
			return (ISalariePosteHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite });
		}

		/// <summary>
		/// Uses the same index as GetFromSalariePosteHistoriques. Only the property name the caller
		/// passes narrows the lookup to establishment entries.
		/// </summary>
		public ISalariePosteHistorique GetFromSalariePosteHistoriqueEtablissement(String nomPropriete, UbiDate dateFinValidite)
		{
			return GetFromSalariePosteHistoriques(nomPropriete, dateFinValidite);
		}

		/// <summary>
		/// Reads the IdEtablissement value valid at the date from the establishment history. When
		/// the result is not a Guid, including null, it returns the current Etablissement instead.
		/// </summary>
		public IEtablissement GetEtablissementAtDate(UbiDate dateDemandee)
		{
			Guid? valeur = GetValeurAtDate(CstSalariePoste.IdEtablissement, dateDemandee, SalariePosteHistoriqueEtablissement) as Guid?;
			return valeur.HasValue ? MainManager.DossierManager.GetEtablissementByPK(valeur.Value) : Etablissement;
		}

		/// <summary>
		/// Same pattern, but it uses the overload without an explicit history collection. It falls
		/// back to the current LieuTravail.
		/// </summary>
		public ILieuTravail GetLieuTravailAtDate(UbiDate dateDemandee)
		{
			Guid? valeur = GetValeurAtDate(CstSalariePoste.IdLieuTravail, dateDemandee) as Guid?;
			return valeur.HasValue ? MainManager.DossierManager.GetLieuTravailByPK(valeur.Value) : LieuTravail;
		}

		/// <summary>
		/// Overload used when there is no salary recall, so the entry and exit dates bound the
		/// period.
		/// </summary>
		public List<Periode> GetPeriodesDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques)
		{
			return GetPeriodesDansEtablissement(etablissement, dateDebutPeriode, dateFinPeriode, historiques, false);
		}

		/// <summary>
		/// Sous-périodes de [dateDebutPeriode, dateFinPeriode] passées dans l'établissement : la période est
		/// bornée par l'entrée et la sortie du poste (sauf rappel de salaire), puis coupée aux fins de
		/// validité de l'historique de l'établissement ; chaque morceau prend l'établissement valide à sa fin.
		/// </summary>
		public List<Periode> GetPeriodesDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques, Boolean addRappelSalaire)
		{
			List<Periode> periodes = new List<Periode>();
			// Clamps the start to the entry date and the end to the exit date unless
			// addRappelSalaire is true. Example: a period from 1 Jan to 31 Mar with entry on 15
			// Jan starts on 15 Jan.
			UbiDate debut = (!addRappelSalaire && DateEntree != null && DateEntree > dateDebutPeriode) ? DateEntree : dateDebutPeriode;
			UbiDate fin = (!addRappelSalaire && DateSortie != null && DateSortie < dateFinPeriode) ? DateSortie : dateFinPeriode;
			// An empty list comes back when the establishment is null or the clamped range is
			// empty. Example: an exit on 10 Jan for a period starting 15 Jan.
			if (etablissement == null || debut > fin)
				return periodes;
			List<UbiDate> coupures = new List<UbiDate>();
			// A null historiques means the position's own establishment history.
			foreach (ISalariePosteHistorique historique in historiques ?? SalariePosteHistoriqueEtablissement)
			{
				// Only IdEtablissement entries whose validity end lies in [debut, fin) become cut
				// points, and duplicate dates are skipped. A date equal to fin is left out because
				// fin is added afterwards.
				if (historique.NomPropriete == CstSalariePoste.IdEtablissement && historique.DateFinValidite != null
					&& historique.DateFinValidite >= debut && historique.DateFinValidite < fin && !coupures.Contains(historique.DateFinValidite))
					coupures.Add(historique.DateFinValidite);
			}
			// Cut dates must be in ascending order, since each piece starts the day after the
			// previous cut.
			coupures.Sort((a, b) => PaieOutils.CompareNullableProperty(a, b));
			// fin is always the last cut, so the last piece ends at the clamped end.
			coupures.Add(fin);
			UbiDate debutMorceau = debut;
			bool morceauPrecedentDansEtablissement = false;
			foreach (UbiDate finMorceau in coupures)
			{
				Guid? valeur = GetValeurAtDate(CstSalariePoste.IdEtablissement, finMorceau, historiques ?? SalariePosteHistoriqueEtablissement) as Guid?;
				// The establishment at each piece's end decides the whole piece. A missing history
				// value falls back to the current IdEtablissement.
				bool dansEtablissement = (valeur ?? IdEtablissement) == etablissement.InstanceId;
				if (dansEtablissement)
				{
					// Adjacent pieces in the same establishment are merged. Example: cuts 10 Feb
					// and 31 Mar from start 15 Jan. If the history gives A for both, the result is
					// one period 15 Jan to 31 Mar. If it gives B for 31 Mar, the result is 15 Jan
					// to 10 Feb only.
					if (morceauPrecedentDansEtablissement)
						periodes[periodes.Count - 1].FinPeriode = finMorceau;
					else
						periodes.Add(new Periode(debutMorceau, finMorceau));
				}
				morceauPrecedentDansEtablissement = dansEtablissement;
				// The next piece starts the day after this cut. The check skips the step after the
				// final cut.
				if (finMorceau < fin)
					debutMorceau = finMorceau.AddDays(1);
			}
			return periodes;
		}

		/// <summary>
		/// Uses the position's own history and the entry and exit bounds. It is true as soon as one
		/// sub-period exists.
		/// </summary>
		public Boolean ExisteAuMoinsUnePeriodeDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
		{
			return GetPeriodesDansEtablissement(etablissement, dateDebutPeriode, dateFinPeriode, null).Count > 0;
		}

		/// <summary>Prochain numéro de la séquence des numéros de contrat (CT000000 à CT999999).</summary>
		public String GenereNumeroContrat()
		{
			// Each call allocates and consumes the next value of the named sequence, even if the
			// caller does not keep the number.
			return Convert.ToString(MainManagerObject.Cache.SequenceManager.GetSequenceByName(MainManagerObject.GetNameSequenceNumeroContrat()).AllocateValue());
		}

		/// <summary>Jours ouvrés (ouvres) ou calendaires des évènements de la nature sur la période.</summary>
		public decimal SommePeriodeEvenementJourOuvresOuCalendaires(String codeNature, UbiDate dateDebut, UbiDate dateFin, Boolean ouvres)
		{
			decimal resultat = 0;
			// An unknown nature code gives 0 without reading any event.
			INatureEvenement natureEvenement = MainManager.PlanningsManager.GetNatureEvenementBySK(codeNature);
			if (natureEvenement != null)
			{
				// Adds each matching event's working or calendar days. Example: events of 3 and 2
				// working days give 5 when ouvres is true.
				foreach (IEvenement e in Evenements.SuchThat(CstEvenement.ScriptDansPeriodeDateValidite(natureEvenement.InstanceId, dateDebut, dateFin)))
					resultat += ouvres ? e.NbJoursOuvres : e.NbJoursCalendaires;
			}
			return resultat;
		}

		/// <summary>Nombre d'évènements de la nature sur la période posés le matin (ou l'après-midi).</summary>
		public Int32 NombreDemiJourneesMatinOuApresMidi(String codeNature, UbiDate dateDebut, UbiDate dateFin, Boolean nombreDemiJourneesMatin)
		{
			int resultat = 0;
			INatureEvenement natureEvenement = MainManager.PlanningsManager.GetNatureEvenementBySK(codeNature);
			if (natureEvenement != null)
			{
				// Counts events, not days. An event adds 1 when its Matin flag (or ApresMidi flag)
				// is set, whatever its length.
				foreach (IEvenement e in Evenements.SuchThat(CstEvenement.ScriptDansPeriodeDateValidite(natureEvenement.InstanceId, dateDebut, dateFin)))
					if (nombreDemiJourneesMatin ? e.Matin : e.ApresMidi)
						resultat++;
			}
			return resultat;
		}

		/// <summary>Lignes de régularisation (rattachées à une autre période) de la rubrique sur les bulletins de la période.</summary>
		public UbiList<IBulletinRubrique> RubriquesRegulees(RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie)
		{
			// Keeps only lines with a DateDebutRattachement, which are attached to another period.
			// An empty list comes back when LignesRubrique finds nothing.
			UbiList<IBulletinRubrique> resultat = new UbiList<IBulletinRubrique>();
			foreach (IBulletinRubrique bulletinRubrique in LignesRubrique(typeDate, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie))
				if (bulletinRubrique.DateDebutRattachement != null)
					resultat.Add(bulletinRubrique);
			return resultat;
		}

		/// <summary>Vrai si la rubrique a, sur les bulletins de la période, au moins une ligne qui n'est pas une régularisation.</summary>
		public bool EstRubriqueSansRegularisation(RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie)
		{
			// Returns true at the first line without DateDebutRattachement. No lines at all give
			// false.
			foreach (IBulletinRubrique bulletinRubrique in LignesRubrique(typeDate, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie))
				if (bulletinRubrique.DateDebutRattachement == null)
					return true;
			return false;
		}

		/// <summary>
		/// Gives an empty list when the rubric code is unknown or idSalarie is not this position's
		/// IdSalarie.
		/// </summary>
		private List<IBulletinRubrique> LignesRubrique(RechercheDate typeDate, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie)
		{
			List<IBulletinRubrique> lignes = new List<IBulletinRubrique>();
			IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
			if (rubrique != null && IdSalarie == idSalarie)
			{
				// Payslips are first filtered by the period script for typeDate. When
				// uniquementValide is set, those that are not valid are skipped, and the rest add
				// all their lines for the rubric.
				foreach (IBulletin b in Bulletins.SuchThat(CstBulletin.ScriptDansPeriode(typeDate, dateDebut, dateFin)))
					if (!uniquementValide || b.EstValide())
						lignes.AddRange(b.GetBulletinRubriquesByRubrique(rubrique.InstanceId));
			}
			return lignes;
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new SalariePosteModel Model
		{
			get { return (SalariePosteModel) this.GetFactory(); }
		}
	}
}
