/*
 * Exposes one ISalariePoste business object, taken from the inherited Transactable, as a flat set
 * of bindable properties for paie reports and their editors. Scalar getters read through
 * SalariePosteInstance and return a fixed default (empty string, zero, Guid.Empty, null or a set
 * enum member) when no ISalariePoste is bound, while setters write straight through and so need
 * one bound. Link properties build a new UbiDataBindingLinkProperty on every read and wrap each
 * related model object in its own binding object through SetBusinessObject. Most are given a
 * factory that creates a blank related object, and some factories stamp this poste's InstanceId on
 * it. SelectObject, IsPrimaryKeyInValues and CreateObject handle lookup, key matching and creation
 * through PaieMainManager.SalariesManager, keyed on "InstanceId".
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;

namespace AlteTra.Report.BindingObjects
{
   
	/// <summary>
	/// The attributes tie this class to SalariePosteBindingManager and register it under the
	/// factory name "ISalariePoste", the same interface name the wrapped object is cast to below.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalariePosteBindingManager))]
	[UbiDataBindingFactoryName("ISalariePoste")]
	public sealed class SalariePosteBindingObject : PaieDataBindingObject
	{
		
		/// <summary>
		/// Comparison for List-style sorting that negates DateFin.Value.CompareTo, so later end
		/// dates sort first: if x ends on 31 March and y on 31 January, CompareTo is positive, the
		/// result is negative and x comes before y. It reads DateFin.Value on both arguments, so
		/// every bulletin being sorted needs a DateFin value.
		/// </summary>
		private static int _compareDateFinBulletin(BulletinBindingObject x, BulletinBindingObject y)
		{
			return -1*(x.DateFin.Value.CompareTo(y.DateFin.Value));
		}
		/// <summary>
		/// Same bulletins as Bulletins, but in descending DateFin order, so the most recent
		/// bulletin is the first entry.
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinsByDateFin
		{
			get {
				// Bulletins builds a new link list on each read, so sorting this copy changes
				// neither the model's own list nor what a later read of Bulletins returns.
				UbiDataBindingLinkProperty<BulletinBindingObject> list = Bulletins;
                // An empty list is returned as is, so the comparer never runs when there is
                // nothing to order.
                if (list != null && list.Count > 0)
                {
                    list.Sort(_compareDateFinBulletin);
                }
				return list;
			}
		}
		
		/// <summary>
		/// Label of the linked statut conventionnel, read through the StatutConventionnel link
		/// list.
		/// </summary>
		public string LibelleProfil
		{
			get
			{
				// StatutConventionnel adds at most one entry, the wrapped IStatutConventionnel
				// when one is set, so SingleItem is read from a list of zero or one items and
				// gives the Libelle of that entry.
				return StatutConventionnel.SingleItem.Libelle;
			}
		}
	
		/// <summary>
		/// Typed view of the bound object; the as cast gives null when Transactable is null or is
		/// not an ISalariePoste. Every getter in this class checks this for null before reading the
		/// model.
		/// </summary>
		public ISalariePoste SalariePosteInstance
		{
			get
			{
				// Re-evaluated on each access rather than cached, so it always follows whatever
				// object Transactable currently holds.
				return Transactable as ISalariePoste;
			}
		}
		
		/// <summary>
		/// Read-only code of the establishment; gives an empty string rather than null when no
		/// poste is bound, so report fields can concatenate it without a null check.
		/// </summary>
		public string CodeEtablissement
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeEtablissement;
			}
		}
		
		/// <summary>
		/// Salary type of the poste, defaulting to Mensuel when unbound; the setter writes to
		/// SalariePosteInstance without a null check, so it requires a bound ISalariePoste.
		/// </summary>
		public TypeSalaireEnum TypeSalaire
		{
			get
			{
				return SalariePosteInstance == null ? TypeSalaireEnum.Mensuel : SalariePosteInstance.TypeSalaire;
			}
			set
			{
				SalariePosteInstance.TypeSalaire = value;
			}
		}
		/// <summary>
		/// Computed on each read from TypeSalaire through the enum domain, so an unbound object
		/// yields the label of Mensuel, not an empty string.
		/// </summary>
		public string TypeSalaireLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeSalaire);
			}
		}
		

		/// <summary>
		/// Entry date, converted from the model's UbiDate to DateTime? on read and back with
		/// UbiDate.FromNullableDateTime on write; unbound reads give null.
		/// </summary>
		public DateTime? DateEntree
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateEntree);
			}
			set
			{
				SalariePosteInstance.DateEntree = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Exit date, with the same UbiDate conversion and null fallback as DateEntree; the setter
		/// requires a bound poste.
		/// </summary>
		public DateTime? DateSortie
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateSortie);
			}
			set
			{
				SalariePosteInstance.DateSortie = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Read-only contract code; empty string when unbound.
		/// </summary>
		public string CodeContrat
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeContrat;
			}
		}
		
		/// <summary>
		/// Seniority date, converted between UbiDate and DateTime? in both directions like the
		/// other date properties.
		/// </summary>
		public DateTime? DateAnciennete
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateAnciennete);
			}
			set
			{
				SalariePosteInstance.DateAnciennete = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Returns the model's counter list itself rather than a wrapping link list, and null
		/// rather than an empty list when unbound, so callers must check for null here unlike with
		/// the link properties below.
		/// </summary>
		public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriodes
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.CompteurPeriodes;
			}
		}
		
		/// <summary>
		/// Contract end date; read gives null when unbound, write needs a bound poste.
		/// </summary>
		public DateTime? DateFinContrat
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateFinContrat);
			}
			set
			{
				SalariePosteInstance.DateFinContrat = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Start of the professionalisation period, using the same UbiDate to DateTime? conversion.
		/// </summary>
		public DateTime? DateDebutPeriodeProfessionnalisation
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateDebutPeriodeProfessionnalisation);
			}
			set
			{
				SalariePosteInstance.DateDebutPeriodeProfessionnalisation = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// End of the professionalisation period; paired with the start date above, each converted
		/// on its own with no check that start precedes end.
		/// </summary>
		public DateTime? DateFinPeriodeProfessionnalisation
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateFinPeriodeProfessionnalisation);
			}
			set
			{
				SalariePosteInstance.DateFinPeriodeProfessionnalisation = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// End of the trial period, converted like the other dates; DureePeriodeEssai below is a
		/// separate read-only value and is not derived from it here.
		/// </summary>
		public DateTime? DateFinPeriodeEssai
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateFinPeriodeEssai);
			}
			set
			{
				SalariePosteInstance.DateFinPeriodeEssai = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Identifier of the linked AT rate establishment; non-nullable, so an unbound read returns
		/// Guid.Empty instead of null. The EtablissementTauxAT link below reads the related object
		/// itself.
		/// </summary>
		public Guid IdEtablissementTauxAT
		{
			get
			{
				return SalariePosteInstance == null ? Guid.Empty : SalariePosteInstance.IdEtablissementTauxAT;
			}
			set
			{
				SalariePosteInstance.IdEtablissementTauxAT = value;
			}
		}
		
		/// <summary>
		/// Read-only code of the particular contract; empty string when unbound.
		/// </summary>
		public string CodeContratParticulier
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeContratParticulier;
			}
		}
		
		/// <summary>
		/// Read-only code of the contract break reason; the writable CodeMotifRupture further down
		/// is a separate property of the model.
		/// </summary>
		public string CodeMotifRuptureContrat
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeMotifRuptureContrat;
			}
		}
		
		/// <summary>
		/// Read-only code of the statut conventionnel, empty when unbound; LibelleProfil reads the
		/// label through the link list instead.
		/// </summary>
		public string CodeStatutConventionnel
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeStatutConventionnel;
			}
		}
		
		/// <summary>
		/// Wraps the current bulletin edition in a DTO link list of zero or one entry; unlike the
		/// link properties below, no factory delegate is given, so the list is built with the
		/// parameterless constructor.
		/// </summary>
		public UbiDataBindingLinkDTO<EditionBulletinBindingDto> EditionBulletinEnCours
		{
			get
			{
				UbiDataBindingLinkDTO<EditionBulletinBindingDto> linkList = new UbiDataBindingLinkDTO<EditionBulletinBindingDto>();
				// Null both when no poste is bound and when the poste has no edition in progress;
				// either way the list stays empty.
				IEditionBulletin item = SalariePosteInstance == null ? null : SalariePosteInstance.EditionBulletinEnCours;
				if (item != null) {
					// Each read builds a new EditionBulletinBindingDto, so two reads never share
					// the same DTO instance.
					linkList.Add(new EditionBulletinBindingDto(item));
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Whether bulletins are sent by mail; false when unbound, and the setter requires a bound
		/// poste.
		/// </summary>
		public bool BulletinParMail
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.BulletinParMail;
			}
			set
			{
				SalariePosteInstance.BulletinParMail = value;
			}
		}
		
		/// <summary>
		/// Monthly salary, 0 when unbound; the setter writes the value through with no range check
		/// here.
		/// </summary>
		public decimal SalaireMensuel
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.SalaireMensuel;
			}
			set
			{
				SalariePosteInstance.SalaireMensuel = value;
			}
		}
		
		/// <summary>
		/// Hourly rate, 0 when unbound; set independently of SalaireMensuel, with no link between
		/// the two in this class.
		/// </summary>
		public decimal TauxHoraire
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.TauxHoraire;
			}
			set
			{
				SalariePosteInstance.TauxHoraire = value;
			}
		}
		
		/// <summary>
		/// Annual flat-rate type, defaulting to Aucun when unbound.
		/// </summary>
		public TypeForfaitAnnuelEnum TypeForfaitAnnuel
		{
			get
			{
				return SalariePosteInstance == null ? TypeForfaitAnnuelEnum.Aucun : SalariePosteInstance.TypeForfaitAnnuel;
			}
			set
			{
				SalariePosteInstance.TypeForfaitAnnuel = value;
			}
		}
		/// <summary>
		/// Label computed from TypeForfaitAnnuel on each read, so an unbound object yields the
		/// label for Aucun.
		/// </summary>
		public string TypeForfaitAnnuelLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeForfaitAnnuel);
			}
		}
		
		/// <summary>
		/// Annual flat-rate value as an int, 0 when unbound; stored independently of
		/// TypeForfaitAnnuel.
		/// </summary>
		public int ValeurForfaitAnnuel
		{
			get
			{
				return SalariePosteInstance == null ? 0 : SalariePosteInstance.ValeurForfaitAnnuel;
			}
			set
			{
				SalariePosteInstance.ValeurForfaitAnnuel = value;
			}
		}
		
		/// <summary>
		/// Nullable id of the current bulletin; unbound reads give null. The BulletinEnCours link
		/// below reads the bulletin object itself.
		/// </summary>
		public Guid? IdBulletinEnCours
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdBulletinEnCours;
			}
			set
			{
				SalariePosteInstance.IdBulletinEnCours = value;
			}
		}
		
		/// <summary>
		/// Nullable contract id; null both when unbound and when the model holds no contract id.
		/// </summary>
		public Guid? IdContrat
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdContrat;
			}
			set
			{
				SalariePosteInstance.IdContrat = value;
			}
		}
		
		/// <summary>
		/// Non-nullable establishment id, so Guid.Empty stands for the unbound case.
		/// </summary>
		public Guid IdEtablissement
		{
			get
			{
				return SalariePosteInstance == null ? Guid.Empty : SalariePosteInstance.IdEtablissement;
			}
			set
			{
				SalariePosteInstance.IdEtablissement = value;
			}
		}
		
		/// <summary>
		/// Nullable id of the contract break reason, mirrored by the MotifRuptureContrat link
		/// property.
		/// </summary>
		public Guid? IdMotifRuptureContrat
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdMotifRuptureContrat;
			}
			set
			{
				SalariePosteInstance.IdMotifRuptureContrat = value;
			}
		}
		
		/// <summary>
		/// Non-nullable statut conventionnel id; Guid.Empty when unbound.
		/// </summary>
		public Guid IdStatutConventionnel
		{
			get
			{
				return SalariePosteInstance == null ? Guid.Empty : SalariePosteInstance.IdStatutConventionnel;
			}
			set
			{
				SalariePosteInstance.IdStatutConventionnel = value;
			}
		}
		
		/// <summary>
		/// Nullable id of the particular contract, mirrored by the ContratParticulier link
		/// property.
		/// </summary>
		public Guid? IdContratParticulier
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdContratParticulier;
			}
			set
			{
				SalariePosteInstance.IdContratParticulier = value;
			}
		}
		
		/// <summary>
		/// Id of the owning salarie; Guid.Empty when unbound. The Salarie link property reads the
		/// related object itself.
		/// </summary>
		public Guid IdSalarie
		{
			get
			{
				return SalariePosteInstance == null ? Guid.Empty : SalariePosteInstance.IdSalarie;
			}
			set
			{
				SalariePosteInstance.IdSalarie = value;
			}
		}
		
		/// <summary>
		/// Nullable work location id, mirrored by the LieuTravail link property.
		/// </summary>
		public Guid? IdLieuTravail
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdLieuTravail;
			}
			set
			{
				SalariePosteInstance.IdLieuTravail = value;
			}
		}
		
		/// <summary>
		/// Read-only employee code; empty string when unbound.
		/// </summary>
		public string CodeSalarie
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeSalarie;
			}
		}
		
		/// <summary>
		/// Read-only collective agreement code; empty string when unbound.
		/// </summary>
		public string CodeConventionCollective
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeConventionCollective;
			}
		}
		
		/// <summary>
		/// The six RepriseCP properties come in pairs for N and N-1, each holding acquis, brut or
		/// pris; each reads 0 when unbound and writes straight through with a bound poste required.
		/// </summary>
		public decimal RepriseCPAcquisNMoinsUn
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPAcquisNMoinsUn;
			}
			set
			{
				SalariePosteInstance.RepriseCPAcquisNMoinsUn = value;
			}
		}
		
		public decimal RepriseCPBrutNMoinsUn
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPBrutNMoinsUn;
			}
			set
			{
				SalariePosteInstance.RepriseCPBrutNMoinsUn = value;
			}
		}
		
		public decimal RepriseCPPrisNMoinsUn
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPPrisNMoinsUn;
			}
			set
			{
				SalariePosteInstance.RepriseCPPrisNMoinsUn = value;
			}
		}
		
		/// <summary>
		/// Current-year counterpart of RepriseCPAcquisNMoinsUn; the two values are stored
		/// separately, with no carry-over between them here.
		/// </summary>
		public decimal RepriseCPAcquisN
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPAcquisN;
			}
			set
			{
				SalariePosteInstance.RepriseCPAcquisN = value;
			}
		}
		
		public decimal RepriseCPBrutN
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPBrutN;
			}
			set
			{
				SalariePosteInstance.RepriseCPBrutN = value;
			}
		}
		
		public decimal RepriseCPPrisN
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.RepriseCPPrisN;
			}
			set
			{
				SalariePosteInstance.RepriseCPPrisN = value;
			}
		}
		
		/// <summary>
		/// Job title text; empty string when unbound, and the setter passes any value, null
		/// included, to the model as is.
		/// </summary>
		public string Emploi
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.Emploi;
			}
			set
			{
				SalariePosteInstance.Emploi = value;
			}
		}
		
		/// <summary>
		/// Qualification text, handled like Emploi.
		/// </summary>
		public string Qualification
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.Qualification;
			}
			set
			{
				SalariePosteInstance.Qualification = value;
			}
		}
		
		/// <summary>
		/// Raw PDF bytes of the work certificate, returned as the model holds them; null when
		/// unbound.
		/// </summary>
		public byte[] CertificatDeTravailPdf
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.CertificatDeTravailPdf;
			}
			set
			{
				SalariePosteInstance.CertificatDeTravailPdf = value;
			}
		}
		
		/// <summary>
		/// Raw PDF bytes of the final settlement document, handled like CertificatDeTravailPdf.
		/// </summary>
		public byte[] SoldeDeToutComptePdf
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.SoldeDeToutComptePdf;
			}
			set
			{
				SalariePosteInstance.SoldeDeToutComptePdf = value;
			}
		}
		
		/// <summary>
		/// Dormant flag, false when unbound; EnSommeilMotif and the DSN sleep dates below are
		/// separate properties and are not updated when this flag changes.
		/// </summary>
		public bool EnSommeil
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.EnSommeil;
			}
			set
			{
				SalariePosteInstance.EnSommeil = value;
			}
		}
		
		/// <summary>
		/// Read-only trial period duration as a decimal; 0 when unbound.
		/// </summary>
		public decimal DureePeriodeEssai
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.DureePeriodeEssai;
			}
		}
		
		/// <summary>
		/// Read-only monthly working time; 0 when unbound.
		/// </summary>
		public decimal DureeTravailMensuelle
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.DureeTravailMensuelle;
			}
		}
		
		/// <summary>
		/// Read-only first entry date, converted from UbiDate; null when unbound.
		/// </summary>
		public DateTime? DatePremiereEntree
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DatePremiereEntree);
			}
		}
		
		/// <summary>
		/// Auxiliary accounting account code; empty string when unbound.
		/// </summary>
		public string CodeCompteAuxiliaire
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeCompteAuxiliaire;
			}
			set
			{
				SalariePosteInstance.CodeCompteAuxiliaire = value;
			}
		}
		
		/// <summary>
		/// Analytic account code; empty string when unbound.
		/// </summary>
		public string CodeCompteAnalytique
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeCompteAnalytique;
			}
			set
			{
				SalariePosteInstance.CodeCompteAnalytique = value;
			}
		}
		
		/// <summary>
		/// Nullable id of the first bulletin, mirrored by the PremierBulletin link property.
		/// </summary>
		public Guid? IdPremierBulletin
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdPremierBulletin;
			}
			set
			{
				SalariePosteInstance.IdPremierBulletin = value;
			}
		}
		
		/// <summary>
		/// Whether paid leave indemnity is monthly; false when unbound.
		/// </summary>
		public bool IndemniteCPMensuelle
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.IndemniteCPMensuelle;
			}
			set
			{
				SalariePosteInstance.IndemniteCPMensuelle = value;
			}
		}
		
		/// <summary>
		/// Writable break reason code, separate from the read-only CodeMotifRuptureContrat above.
		/// </summary>
		public string CodeMotifRupture
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeMotifRupture;
			}
			set
			{
				SalariePosteInstance.CodeMotifRupture = value;
			}
		}

		/// <summary>
		/// Date of the last medical visit, converted between UbiDate and DateTime?.
		/// </summary>
		public DateTime? VisiteMedicaleDerniereDate
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.VisiteMedicaleDerniereDate);
			}
			set
			{
				SalariePosteInstance.VisiteMedicaleDerniereDate = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Date of the next medical visit; stored independently of the last visit date, with no
		/// computation between them here.
		/// </summary>
		public DateTime? VisiteMedicaleProchaineDate
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.VisiteMedicaleProchaineDate);
			}
			set
			{
				SalariePosteInstance.VisiteMedicaleProchaineDate = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Fitness status; when unbound it returns default(TypeAptitudeEnum), the enum member whose
		/// underlying value is zero.
		/// </summary>
		public TypeAptitudeEnum Aptitude
		{
			get
			{
				return SalariePosteInstance == null ? default(TypeAptitudeEnum) : SalariePosteInstance.Aptitude;
			}
			set
			{
				SalariePosteInstance.Aptitude = value;
			}
		}
		/// <summary>
		/// Label computed from Aptitude on each read, so an unbound object yields the label of that
		/// zero-valued member.
		/// </summary>
		public string AptitudeLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(Aptitude);
			}
		}
		
		/// <summary>
		/// Date of the professional interview, converted like the other dates.
		/// </summary>
		public DateTime? EntretienProfessionnelDate
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.EntretienProfessionnelDate);
			}
			set
			{
				SalariePosteInstance.EntretienProfessionnelDate = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Free text comment of the professional interview; empty string when unbound.
		/// </summary>
		public string EntretienProfessionnelCommentaire
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.EntretienProfessionnelCommentaire;
			}
			set
			{
				SalariePosteInstance.EntretienProfessionnelCommentaire = value;
			}
		}

		/// <summary>
		/// Nullable department id, mirrored by the Departement link property; CodeDepartement below
		/// is read-only.
		/// </summary>
		public Guid? IdDepartement
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdDepartement;
			}
			set
			{
				SalariePosteInstance.IdDepartement = value;
			}
		}
		
		/// <summary>
		/// Nullable service id, mirrored by the Service link property.
		/// </summary>
		public Guid? IdService
		{
			get
			{
				return SalariePosteInstance == null ? null : SalariePosteInstance.IdService;
			}
			set
			{
				SalariePosteInstance.IdService = value;
			}
		}
		
		/// <summary>
		/// Read-only department code; empty string when unbound.
		/// </summary>
		public string CodeDepartement
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeDepartement;
			}
		}
		
		public string CodeService
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeService;
			}
		}
		
		/// <summary>
		/// Flag for carrying over the analytic split; false when unbound.
		/// </summary>
		public bool ReportRepartitionAnalytique
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.ReportRepartitionAnalytique;
			}
			set
			{
				SalariePosteInstance.ReportRepartitionAnalytique = value;
			}
		}
		
		/// <summary>
		/// Reason for the dormant state; empty string when unbound.
		/// </summary>
		public string EnSommeilMotif
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.EnSommeilMotif;
			}
			set
			{
				SalariePosteInstance.EnSommeilMotif = value;
			}
		}
		
		/// <summary>
		/// Start of the DSN sleep period, converted between UbiDate and DateTime?.
		/// </summary>
		public DateTime? DSNDateDebutSommeil
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DSNDateDebutSommeil);
			}
			set
			{
				SalariePosteInstance.DSNDateDebutSommeil = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// End of the DSN sleep period, converted like its start.
		/// </summary>
		public DateTime? DSNDateFinSommeil
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DSNDateFinSommeil);
			}
			set
			{
				SalariePosteInstance.DSNDateFinSommeil = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Non-nullable category id, mirrored by the Categorie link property; Guid.Empty when
		/// unbound.
		/// </summary>
		public Guid IdCategorie
		{
			get
			{
				return SalariePosteInstance == null ? Guid.Empty : SalariePosteInstance.IdCategorie;
			}
			set
			{
				SalariePosteInstance.IdCategorie = value;
			}
		}
		
		public string CodeCategorie
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.CodeCategorie;
			}
		}
		
		/// <summary>
		/// Contract number text, writable, unlike the read-only CodeContrat.
		/// </summary>
		public string NumeroContrat
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.NumeroContrat;
			}
			set
			{
				SalariePosteInstance.NumeroContrat = value;
			}
		}
		
		/// <summary>
		/// Flag read and written through the model property of the same name; false when unbound.
		/// </summary>
		public bool RenumereEnGrille
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.RenumereEnGrille;
			}
			set
			{
				SalariePosteInstance.RenumereEnGrille = value;
			}
		}
		
		public bool ApplicationCircuitDerogatoire
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.ApplicationCircuitDerogatoire;
			}
			set
			{
				SalariePosteInstance.ApplicationCircuitDerogatoire = value;
			}
		}
		
		/// <summary>
		/// Withholding rate as a decimal, 0 when unbound; IdentifiantTaux, DateValidite and
		/// DateLectureCRM below are stored next to it, each in its own model property.
		/// </summary>
		public decimal TauxPrelevement
		{
			get
			{
				return SalariePosteInstance == null ? 0m : SalariePosteInstance.TauxPrelevement;
			}
			set
			{
				SalariePosteInstance.TauxPrelevement = value;
			}
		}
		
		public string IdentifiantTaux
		{
			get
			{
				return SalariePosteInstance == null ? "" : SalariePosteInstance.IdentifiantTaux;
			}
			set
			{
				SalariePosteInstance.IdentifiantTaux = value;
			}
		}
		
		/// <summary>
		/// Validity date of the rate, converted between UbiDate and DateTime?.
		/// </summary>
		public DateTime? DateValidite
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateValidite);
			}
			set
			{
				SalariePosteInstance.DateValidite = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Date read through the model's DateLectureCRM, converted like the other dates.
		/// </summary>
		public DateTime? DateLectureCRM
		{
			get
			{
				return SalariePosteInstance == null ? null : UbiDate.ToNullableDateTime(SalariePosteInstance.DateLectureCRM);
			}
			set
			{
				SalariePosteInstance.DateLectureCRM = UbiDate.FromNullableDateTime(value);
			}
		}
		
		/// <summary>
		/// Minimum-wage flag; false when unbound.
		/// </summary>
		public bool RemunereAuSMIC
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.RemunereAuSMIC;
			}
			set
			{
				SalariePosteInstance.RemunereAuSMIC = value;
			}
		}
		
		/// <summary>
		/// Exclusion flag for PAS; false when unbound and, like the other setters, needs a bound
		/// poste.
		/// </summary>
		public bool EstExcluPAS
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.EstExcluPAS;
			}
			set
			{
				SalariePosteInstance.EstExcluPAS = value;
			}
		}
		
		public bool EstExcluDADSU
		{
			get
			{
				return SalariePosteInstance == null ? false : SalariePosteInstance.EstExcluDADSU;
			}
			set
			{
				SalariePosteInstance.EstExcluDADSU = value;
			}
		}
		
	
		/// <summary>
		/// Factory for new entries in Bulletins: creates a blank bulletin through the bulletin
		/// binding object's own CreateObject, binds it, then sets IdSalariePoste to this poste's
		/// InstanceId so the new bulletin points back here.
		/// </summary>
		public BulletinBindingObject NewBulletins()
		{
			BulletinBindingObject bindingObject = new BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// Wraps each IBulletin of the model in its own BulletinBindingObject, keeping the model's
		/// order; an unbound poste or a null model list gives an empty list, never null.
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> Bulletins
		{
			get
			{
				// NewBulletins is handed to the list so it has a way to create new items already
				// linked to this poste.
				UbiDataBindingLinkProperty<BulletinBindingObject> linkList = new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletins);
				UbiList<IBulletin> list = SalariePosteInstance == null ? null : SalariePosteInstance.Bulletins;
				if (list != null) {
					foreach (IBulletin item in list) {
						BulletinBindingObject bindingObject = new BulletinBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Creates and binds a blank establishment but sets no key on it; pointing this poste at it
		/// goes through IdEtablissement.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()
		{
			EtablissementBindingObject bindingObject = new EtablissementBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one link list: holds the wrapped establishment when the model has one, and is
		/// empty otherwise.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get
			{
				UbiDataBindingLinkProperty<EtablissementBindingObject> linkList = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
				IEtablissement item = SalariePosteInstance == null ? null : SalariePosteInstance.Etablissement;
				if (item != null) {
					EtablissementBindingObject bindingObject = new EtablissementBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Factory for the current-bulletin link; unlike NewBulletins it does not set
		/// IdSalariePoste on the new bulletin.
		/// </summary>
		private BulletinBindingObject NewBulletinEnCours()
		{
			BulletinBindingObject bindingObject = new BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Link list of zero or one entry wrapping the model's current bulletin; each read makes a
		/// new wrapper, so changes go through the wrapped IBulletin and not through the list
		/// object.
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> BulletinEnCours
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinBindingObject> linkList = new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletinEnCours);
				IBulletin item = SalariePosteInstance == null ? null : SalariePosteInstance.BulletinEnCours;
				if (item != null) {
					BulletinBindingObject bindingObject = new BulletinBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Creates a blank profile and sets its IdSalariePoste to this poste, the same way
		/// NewBulletins does for bulletins.
		/// </summary>
		private SalariePosteProfilBindingObject NewSalariePosteProfil()
		{
			SalariePosteProfilBindingObject bindingObject = new SalariePosteProfilBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's SalariePosteProfil.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteProfilBindingObject> SalariePosteProfil
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteProfilBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteProfilBindingObject>(NewSalariePosteProfil);
				ISalariePosteProfil item = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteProfil;
				if (item != null) {
					SalariePosteProfilBindingObject bindingObject = new SalariePosteProfilBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank contract factory; no key is set here, so the link goes through IdContrat.
		/// </summary>
		private ContratBindingObject NewContrat()
		{
			ContratBindingObject bindingObject = new ContratBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's contract.
		/// </summary>
		public UbiDataBindingLinkProperty<ContratBindingObject> Contrat
		{
			get
			{
				UbiDataBindingLinkProperty<ContratBindingObject> linkList = new UbiDataBindingLinkProperty<ContratBindingObject>(NewContrat);
				IContrat item = SalariePosteInstance == null ? null : SalariePosteInstance.Contrat;
				if (item != null) {
					ContratBindingObject bindingObject = new ContratBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank particular-contract factory; linked through IdContratParticulier, not through a
		/// key set here.
		/// </summary>
		private ContratParticulierBindingObject NewContratParticulier()
		{
			ContratParticulierBindingObject bindingObject = new ContratParticulierBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's ContratParticulier.
		/// </summary>
		public UbiDataBindingLinkProperty<ContratParticulierBindingObject> ContratParticulier
		{
			get
			{
				UbiDataBindingLinkProperty<ContratParticulierBindingObject> linkList = new UbiDataBindingLinkProperty<ContratParticulierBindingObject>(NewContratParticulier);
				IContratParticulier item = SalariePosteInstance == null ? null : SalariePosteInstance.ContratParticulier;
				if (item != null) {
					ContratParticulierBindingObject bindingObject = new ContratParticulierBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank break-reason factory; linked through IdMotifRuptureContrat.
		/// </summary>
		private MotifRuptureContratBindingObject NewMotifRuptureContrat()
		{
			MotifRuptureContratBindingObject bindingObject = new MotifRuptureContratBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's MotifRuptureContrat.
		/// </summary>
		public UbiDataBindingLinkProperty<MotifRuptureContratBindingObject> MotifRuptureContrat
		{
			get
			{
				UbiDataBindingLinkProperty<MotifRuptureContratBindingObject> linkList = new UbiDataBindingLinkProperty<MotifRuptureContratBindingObject>(NewMotifRuptureContrat);
				IMotifRuptureContrat item = SalariePosteInstance == null ? null : SalariePosteInstance.MotifRuptureContrat;
				if (item != null) {
					MotifRuptureContratBindingObject bindingObject = new MotifRuptureContratBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank statut factory; linked through IdStatutConventionnel.
		/// </summary>
		private StatutConventionnelBindingObject NewStatutConventionnel()
		{
			StatutConventionnelBindingObject bindingObject = new StatutConventionnelBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list read by LibelleProfil; it holds an entry only when the model returns a
		/// statut.
		/// </summary>
		public UbiDataBindingLinkProperty<StatutConventionnelBindingObject> StatutConventionnel
		{
			get
			{
                UbiDataBindingLinkProperty<StatutConventionnelBindingObject> linkList = new UbiDataBindingLinkProperty<StatutConventionnelBindingObject>(NewStatutConventionnel);
				IStatutConventionnel item = SalariePosteInstance == null ? null : SalariePosteInstance.StatutConventionnel;
				if (item != null) {
                    StatutConventionnelBindingObject bindingObject = new StatutConventionnelBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Public factory for events: the new event gets IdSalariePoste set to this poste's
		/// InstanceId.
		/// </summary>
		public EvenementBindingObject NewEvenements()
		{
			EvenementBindingObject bindingObject = new EvenementBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// One wrapper per IEvenement, in the model's order; empty when unbound or when the model
		/// list is null.
		/// </summary>
		public UbiDataBindingLinkProperty<EvenementBindingObject> Evenements
		{
			get
			{
				UbiDataBindingLinkProperty<EvenementBindingObject> linkList = new UbiDataBindingLinkProperty<EvenementBindingObject>(NewEvenements);
				UbiList<IEvenement> list = SalariePosteInstance == null ? null : SalariePosteInstance.Evenements;
				if (list != null) {
					foreach (IEvenement item in list) {
						EvenementBindingObject bindingObject = new EvenementBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank work-location factory; linked through IdLieuTravail.
		/// </summary>
		private LieuTravailBindingObject NewLieuTravail()
		{
			LieuTravailBindingObject bindingObject = new LieuTravailBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's LieuTravail.
		/// </summary>
		public UbiDataBindingLinkProperty<LieuTravailBindingObject> LieuTravail
		{
			get
			{
				UbiDataBindingLinkProperty<LieuTravailBindingObject> linkList = new UbiDataBindingLinkProperty<LieuTravailBindingObject>(NewLieuTravail);
				ILieuTravail item = SalariePosteInstance == null ? null : SalariePosteInstance.LieuTravail;
				if (item != null) {
					LieuTravailBindingObject bindingObject = new LieuTravailBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank AT rate establishment factory; linked through IdEtablissementTauxAT.
		/// </summary>
		private EtablissementTauxATBindingObject NewEtablissementTauxAT()
		{
			EtablissementTauxATBindingObject bindingObject = new EtablissementTauxATBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's EtablissementTauxAT.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> EtablissementTauxAT
		{
			get
			{
				UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> linkList = new UbiDataBindingLinkProperty<EtablissementTauxATBindingObject>(NewEtablissementTauxAT);
				IEtablissementTauxAT item = SalariePosteInstance == null ? null : SalariePosteInstance.EtablissementTauxAT;
				if (item != null) {
					EtablissementTauxATBindingObject bindingObject = new EtablissementTauxATBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Parameters factory that sets IdSalariePoste, as the profile factory does.
		/// </summary>
		private SalariePosteParametresBindingObject NewSalariePosteParametres()
		{
			SalariePosteParametresBindingObject bindingObject = new SalariePosteParametresBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's SalariePosteParametres.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> SalariePosteParametres
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteParametresBindingObject>(NewSalariePosteParametres);
				ISalariePosteParametres item = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteParametres;
				if (item != null) {
					SalariePosteParametresBindingObject bindingObject = new SalariePosteParametresBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// History factory: sets IdObjetPaie, not IdSalariePoste, to this poste's InstanceId, and
		/// leaves NomPropriete unset, unlike NewSalariePosteHistoriqueEtablissement.
		/// </summary>
		public SalariePosteHistoriqueBindingObject NewSalariePosteHistoriques()
		{
			SalariePosteHistoriqueBindingObject bindingObject = new SalariePosteHistoriqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdObjetPaie = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// Wraps every history entry the model returns, one binding object each, in the model's
		/// order.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject> SalariePosteHistoriques
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject>(NewSalariePosteHistoriques);
				UbiList<ISalariePosteHistorique> list = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteHistoriques;
				if (list != null) {
					foreach (ISalariePosteHistorique item in list) {
						SalariePosteHistoriqueBindingObject bindingObject = new SalariePosteHistoriqueBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank bulletin factory for the first-bulletin link; sets no key, so the link goes
		/// through IdPremierBulletin.
		/// </summary>
		private BulletinBindingObject NewPremierBulletin()
		{
			BulletinBindingObject bindingObject = new BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's PremierBulletin.
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> PremierBulletin
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinBindingObject> linkList = new UbiDataBindingLinkProperty<BulletinBindingObject>(NewPremierBulletin);
				IBulletin item = SalariePosteInstance == null ? null : SalariePosteInstance.PremierBulletin;
				if (item != null) {
					BulletinBindingObject bindingObject = new BulletinBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Built with the parameterless constructor, so no factory is given for new organismes;
		/// entries are added only from the model's list, and associations go through
		/// AssociationsSalariePosteOrganisme below.
		/// </summary>
		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organismes
		{
			get
			{
				UbiDataBindingLinkProperty<OrganismeBindingObject> linkList = new UbiDataBindingLinkProperty<OrganismeBindingObject>();
				UbiList<IOrganisme> list = SalariePosteInstance == null ? null : SalariePosteInstance.Organismes;
				if (list != null) {
					foreach (IOrganisme item in list) {
						OrganismeBindingObject bindingObject = new OrganismeBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Association factory stamping IdSalariePoste with this poste's InstanceId.
		/// </summary>
		public AssociationSalariePosteOrganismeBindingObject NewAssociationsSalariePosteOrganisme()
		{
			AssociationSalariePosteOrganismeBindingObject bindingObject = new AssociationSalariePosteOrganismeBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// One wrapper per association in the model's list; empty when unbound.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject> AssociationsSalariePosteOrganisme
		{
			get
			{
				UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject> linkList = new UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject>(NewAssociationsSalariePosteOrganisme);
				UbiList<IAssociationSalariePosteOrganisme> list = SalariePosteInstance == null ? null : SalariePosteInstance.AssociationsSalariePosteOrganisme;
				if (list != null) {
					foreach (IAssociationSalariePosteOrganisme item in list) {
						AssociationSalariePosteOrganismeBindingObject bindingObject = new AssociationSalariePosteOrganismeBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank department factory; linked through IdDepartement.
		/// </summary>
		private DepartementBindingObject NewDepartement()
		{
			DepartementBindingObject bindingObject = new DepartementBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's Departement.
		/// </summary>
		public UbiDataBindingLinkProperty<DepartementBindingObject> Departement
		{
			get
			{
				UbiDataBindingLinkProperty<DepartementBindingObject> linkList = new UbiDataBindingLinkProperty<DepartementBindingObject>(NewDepartement);
				IDepartement item = SalariePosteInstance == null ? null : SalariePosteInstance.Departement;
				if (item != null) {
					DepartementBindingObject bindingObject = new DepartementBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank service factory; linked through IdService.
		/// </summary>
		private ServiceBindingObject NewService()
		{
			ServiceBindingObject bindingObject = new ServiceBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's Service.
		/// </summary>
		public UbiDataBindingLinkProperty<ServiceBindingObject> Service
		{
			get
			{
				UbiDataBindingLinkProperty<ServiceBindingObject> linkList = new UbiDataBindingLinkProperty<ServiceBindingObject>(NewService);
				IService item = SalariePosteInstance == null ? null : SalariePosteInstance.Service;
				if (item != null) {
					ServiceBindingObject bindingObject = new ServiceBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Social contract factory stamping IdSalariePoste with this poste's InstanceId.
		/// </summary>
		public SalariePosteContratSocialBindingObject NewSalariePosteContratsSociaux()
		{
			SalariePosteContratSocialBindingObject bindingObject = new SalariePosteContratSocialBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// One wrapper per social contract in the model's list.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> SalariePosteContratsSociaux
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject>(NewSalariePosteContratsSociaux);
				UbiList<ISalariePosteContratSocial> list = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteContratsSociaux;
				if (list != null) {
					foreach (ISalariePosteContratSocial item in list) {
						SalariePosteContratSocialBindingObject bindingObject = new SalariePosteContratSocialBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// CICE factory stamping IdSalariePoste, although the link it serves holds at most one
		/// entry.
		/// </summary>
		private SalariePosteCICEBindingObject NewSalariePosteCICE()
		{
			SalariePosteCICEBindingObject bindingObject = new SalariePosteCICEBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's SalariePosteCICE.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteCICEBindingObject> SalariePosteCICE
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteCICEBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteCICEBindingObject>(NewSalariePosteCICE);
				ISalariePosteCICE item = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteCICE;
				if (item != null) {
					SalariePosteCICEBindingObject bindingObject = new SalariePosteCICEBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// History factory for the establishment-filtered list: like NewSalariePosteHistoriques it
		/// sets IdObjetPaie, and it also sets NomPropriete to the name of the IdEtablissement
		/// property.
		/// </summary>
		public SalariePosteHistoriqueBindingObject NewSalariePosteHistoriqueEtablissement()
		{
			SalariePosteHistoriqueBindingObject bindingObject = new SalariePosteHistoriqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdObjetPaie = InstanceId;
			// The quoted text is passed to EvaluateExpression as a literal and its result cast to
			// string, so NomPropriete gets the property name rather than the establishment id
			// value.
			bindingObject.NomPropriete = (string) EvaluateExpression("'IdEtablissement'");
			return bindingObject;
		}

		/// <summary>
		/// Wraps the model's SalariePosteHistoriqueEtablissement entries; new entries come from the
		/// factory above, already tagged with the IdEtablissement property name.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject> SalariePosteHistoriqueEtablissement
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject> linkList = new UbiDataBindingLinkProperty<SalariePosteHistoriqueBindingObject>(NewSalariePosteHistoriqueEtablissement);
				UbiList<ISalariePosteHistorique> list = SalariePosteInstance == null ? null : SalariePosteInstance.SalariePosteHistoriqueEtablissement;
				if (list != null) {
					foreach (ISalariePosteHistorique item in list) {
						SalariePosteHistoriqueBindingObject bindingObject = new SalariePosteHistoriqueBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank category factory; linked through IdCategorie.
		/// </summary>
		private CategorieBindingObject NewCategorie()
		{
			CategorieBindingObject bindingObject = new CategorieBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's Categorie.
		/// </summary>
		public UbiDataBindingLinkProperty<CategorieBindingObject> Categorie
		{
			get
			{
				UbiDataBindingLinkProperty<CategorieBindingObject> linkList = new UbiDataBindingLinkProperty<CategorieBindingObject>(NewCategorie);
				ICategorie item = SalariePosteInstance == null ? null : SalariePosteInstance.Categorie;
				if (item != null) {
					CategorieBindingObject bindingObject = new CategorieBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Blank salarie factory; linked through IdSalarie.
		/// </summary>
		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject bindingObject = new SalarieBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}

		/// <summary>
		/// Zero-or-one list around the model's Salarie.
		/// </summary>
		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				UbiDataBindingLinkProperty<SalarieBindingObject> linkList = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
				ISalarie item = SalariePosteInstance == null ? null : SalariePosteInstance.Salarie;
				if (item != null) {
					SalarieBindingObject bindingObject = new SalarieBindingObject();
					bindingObject.SetBusinessObject(item);
					linkList.Add(bindingObject);
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Like Organismes, built without a factory; it only reflects the model's sections, and
		/// associations go through AssociationSalariePosteSectionAnalytiques.
		/// </summary>
		public UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject> SectionAnalytiques
		{
			get
			{
				UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject> linkList = new UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject>();
				UbiList<ISectionAnalytique> list = SalariePosteInstance == null ? null : SalariePosteInstance.SectionAnalytiques;
				if (list != null) {
					foreach (ISectionAnalytique item in list) {
						SectionAnalytiqueBindingObject bindingObject = new SectionAnalytiqueBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Section association factory stamping IdSalariePoste with this poste's InstanceId.
		/// </summary>
		public AssociationSalariePosteSectionAnalytiqueBindingObject NewAssociationSalariePosteSectionAnalytiques()
		{
			AssociationSalariePosteSectionAnalytiqueBindingObject bindingObject = new AssociationSalariePosteSectionAnalytiqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			bindingObject.IdSalariePoste = InstanceId;
			return bindingObject;
		}

		/// <summary>
		/// One wrapper per section association in the model's list; empty when unbound.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject> AssociationSalariePosteSectionAnalytiques
		{
			get
			{
				UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject> linkList = new UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject>(NewAssociationSalariePosteSectionAnalytiques);
				UbiList<IAssociationSalariePosteSectionAnalytique> list = SalariePosteInstance == null ? null : SalariePosteInstance.AssociationSalariePosteSectionAnalytiques;
				if (list != null) {
					foreach (IAssociationSalariePosteSectionAnalytique item in list) {
						AssociationSalariePosteSectionAnalytiqueBindingObject bindingObject = new AssociationSalariePosteSectionAnalytiqueBindingObject();
						bindingObject.SetBusinessObject(item);
						linkList.Add(bindingObject);
					}
				}
				return linkList;
			}
		}
		
		/// <summary>
		/// Looks a poste up by primary key; a dictionary without "InstanceId" gives null instead of
		/// a lookup.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
            // Unboxing cast: the value must be a boxed Guid, or the cast throws an
            // InvalidCastException, or a NullReferenceException for null.
            Guid primaryKey = (Guid) keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePosteByPK(primaryKey);
		}
		
		/// <summary>
		/// True only when the values carry "InstanceId" and it equals this object's InstanceId; the
		/// &amp;&amp; stops the Guid cast from running when the key is missing.
		/// </summary>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId;
		}
		
		/// <summary>
		/// Asks the salaries manager for a new poste; the factories in this class use the same
		/// pattern on other binding types, calling their CreateObject and then SetBusinessObject.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePoste();
		}
	}
}
