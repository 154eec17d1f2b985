/*
 * Exposes a payroll counter result (ICompteurReelDto) to report data binding by wrapping it in
 * properties that the binding framework can read and, in part, write. Scalar properties read
 * through to the wrapped DTO with a fallback when the DTO or the value is null, and their setters
 * write straight to it. Link properties wrap each referenced model object (counter, origin
 * profiles, theme, group, requesting profile) in a binding object held in a zero-or-one-item
 * collection, built anew on every read. Display properties (Label, the tooltips, the effect date)
 * sit on top of those link properties and read their SingleItem, so each of their reads rebuilds
 * the wrappers underneath.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;

using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Table des Compteurs réels Dto.
    /// </summary>
    [UbiDataBindingFactoryName("ICompteurReelDto")]
    public class CompteurReelDtoBindingDto : PaieDataBindingDto
    {
        #region Variables

        /// <summary>
        /// Champ: Compteur idUbiquisDataBinding=100
        /// </summary>
        private readonly UbiDataBindingLinkProperty<CompteurBindingObject> _compteur = new UbiDataBindingLinkProperty<CompteurBindingObject>();

        #endregion

        #region Constructeurs

        /// <summary>
        /// The explicit cast to PaieSerializableObject throws InvalidCastException when the given
        /// implementation is not one; a null argument passes through the cast as null, which is why
        /// the getters below use null-conditional access.
        /// </summary>
        public CompteurReelDtoBindingDto(AlteTra.Model.PlanPaie.ICompteurReelDto iCompteurReelDto)
            : base((PaieSerializableObject)iCompteurReelDto)
        {
        }

        #endregion
        /// <summary>
        /// Label du compteur.
        /// </summary>
        public string Label
        {
            // Reading Compteur clears and refills the shared _compteur collection before Libelle
            // is taken from its single item, so two bindings read back to back share that one
            // collection.
            get { return Compteur.SingleItem.Libelle; }
        }

        /// <summary>
        /// Tootip sur la cellule ValeurAcquise.
        /// </summary>
        public string TooltipAcquis
        {
            // Yields null when no origin profile is recorded for the acquired value, otherwise a
            // fixed prefix plus the profile binding's Label, e.g. a profile labelled P gives " ->
            // Acquis modifié par P". ValeurAcquiseOrigine is read twice here, so two separate
            // wrapper collections are built per call.
            get { return ValeurAcquiseOrigine.SingleItem == null ? null : " -> Acquis modifié par " + ValeurAcquiseOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule ValeurAcquiseSupplementaire.
        /// </summary>
        public string TooltipAcquisSupplementaire
        {
            // Same null-or-prefix rule as TooltipAcquis, applied to the supplementary acquired
            // value's origin profile.
            get { return ValeurAcquiseSupplementaireOrigine.SingleItem == null ? null : " -> Acquis supplémentaire modifié par " + ValeurAcquiseSupplementaireOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule ValeurPrise.
        /// </summary>
        public string TooltipPris
        {
            // Same null-or-prefix rule, applied to the origin profile of the taken value.
            get { return ValeurPriseOrigine.SingleItem == null ? null : " -> Pris modifié par " + ValeurPriseOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule ValeurPriseSupplementaire.
        /// </summary>
        public string TooltipPrisSupplementaire
        {
            // Same null-or-prefix rule, applied to the origin profile of the supplementary taken
            // value.
            get { return ValeurPriseSupplementaireOrigine.SingleItem == null ? null : " -> Pris supplémentaire modifié par " + ValeurPriseSupplementaireOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule DureeDePrise.
        /// </summary>
        public string TooltipDureeDePrise
        {
            // Same null-or-prefix rule, applied to the origin profile of the take duration.
            get { return DureeDePriseOrigine.SingleItem == null ? null : " -> Durée de prise modifiée par " + DureeDePriseOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule DelaiDePrise.
        /// </summary>
        public string TooltipDelaiDePrise
        {
            // Same null-or-prefix rule, applied to the origin profile of the take delay.
            get { return DelaiDePriseOrigine.SingleItem == null ? null : " -> Délai de prise modifié par " + DelaiDePriseOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// Tootip sur la cellule MoisInitialisation.
        /// </summary>
        public string TooltipMoisInitialisation
        {
            // Same null-or-prefix rule, applied to the origin profile of the initialisation month.
            get { return MoisInitialisationOrigine.SingleItem == null ? null : " -> Mois initialisation modifiée par " + MoisInitialisationOrigine.SingleItem.Label; }
        }

        /// <summary>
        /// La date effet pour le salarié/bulletin.
        /// </summary>
        public string DateEffetPourProfilSalarieOuBulletin
        {
            get
            {
                // No requesting profile gives an empty string; every later test reads
                // ProfilDemandeur again, so each one builds a fresh wrapper around the same
                // profile.
                if (ProfilDemandeur.SingleItem == null)
                {
                    return "";
                }
                // For an employee profile, Transactable is cast to ISalariePosteProfil and the
                // result is the current payslip's start date, or "" when the position has no
                // current payslip; the cast throws InvalidCastException if Transactable does not
                // implement that interface.
                if (ProfilDemandeur.SingleItem.TypeProfil == TypeProfilEnum.Salarie)
                {
                    return ((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours == null ? "" : ((ISalariePosteProfil)ProfilDemandeur.SingleItem.Transactable).SalariePoste.BulletinEnCours.DateDebut.ToEditString();
                }
                // For a payslip profile, the date comes from that payslip's DateDebut, formatted
                // with ToEditString like the employee branch.
                if (ProfilDemandeur.SingleItem.TypeProfil == TypeProfilEnum.Bulletin)
                {
                    return ((IBulletinProfil)ProfilDemandeur.SingleItem.Transactable).Bulletin.DateDebut.ToEditString();
                }
                // Any profile type other than employee or payslip falls through to an empty
                // string.
                return "";
            }
        }

        #region Proprietes

        /// <summary>
        /// Accès à l'instance gérée par le binding.
        /// </summary>
        private ICompteurReelDto CompteurReelDtoInstance
        {
            // Casts ModelDto back to the counter DTO on every access; a null ModelDto stays null,
            // while an object of another type makes the cast throw InvalidCastException.
            get { return (ICompteurReelDto)ModelDto; }
        }

        /// <summary>
        /// Champ: Compteur idUbiquisDataBinding=100
        /// </summary>
        public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
        {
            get
            {
                // The collection in _compteur is reused rather than recreated, so it must be
                // emptied first; without Clear each read would append another wrapper, and any
                // holder of an earlier reference sees its content replaced.
                _compteur.Clear();
                if (CompteurReelDtoInstance?.Compteur != null)
                {
                    // Unlike the profile links, the counter wrapper is created with a plain
                    // constructor, then bound to the model counter with SetBusinessObject.
                    CompteurBindingObject dataBindingObject = new CompteurBindingObject();
                    dataBindingObject.SetBusinessObject(CompteurReelDtoInstance.Compteur);
                    _compteur.Add(dataBindingObject);
                }
                return _compteur;
            }
        }

        /// <summary>
        /// Champ: Code idUbiquisDataBinding=587
        /// </summary>
        public string Code
        {
            // Getter returns "" when either the DTO or its Code is null; the setter has no null
            // guard, so assigning while no DTO is wrapped throws NullReferenceException.
            get { return CompteurReelDtoInstance?.Code ?? ""; }
            set { CompteurReelDtoInstance.Code = value; }
        }

        /// <summary>
        /// Champ: ValeurAcquise idUbiquisDataBinding=690
        /// </summary>
        public string ValeurAcquise
        {
            // Same "" fallback for reads and unguarded write-through as Code.
            get { return CompteurReelDtoInstance?.ValeurAcquise ?? ""; }
            set { CompteurReelDtoInstance.ValeurAcquise = value; }
        }

        /// <summary>
        /// Champ: ValeurAcquiseOrigine idUbiquisDataBinding=697
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ValeurAcquiseOrigine
        {
            get
            {
                // A new collection is built on each read and never stored, so it holds zero or one
                // item and anything added to it by a caller is lost on the next read.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.ValeurAcquiseOrigine;
                if (item != null)
                {
                    // The binding object comes from the ProfilBindingObject factory, given the
                    // item, and the item is then attached with SetBusinessObject; the same two
                    // steps are repeated in every profile link below.
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: ValeurPrise idUbiquisDataBinding=708
        /// </summary>
        public string ValeurPrise
        {
            // Same "" fallback for reads and unguarded write-through as Code.
            get { return CompteurReelDtoInstance?.ValeurPrise ?? ""; }
            set { CompteurReelDtoInstance.ValeurPrise = value; }
        }

        /// <summary>
        /// Champ: ValeurPriseOrigine idUbiquisDataBinding=739
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ValeurPriseOrigine
        {
            get
            {
                // Same fresh zero-or-one-item collection as ValeurAcquiseOrigine, filled from the
                // origin profile of the taken value.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.ValeurPriseOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: ValeurAcquiseSupplementaire idUbiquisDataBinding=720
        /// </summary>
        public string ValeurAcquiseSupplementaire
        {
            // Same "" fallback for reads and unguarded write-through as Code.
            get { return CompteurReelDtoInstance?.ValeurAcquiseSupplementaire ?? ""; }
            set { CompteurReelDtoInstance.ValeurAcquiseSupplementaire = value; }
        }

        /// <summary>
        /// Champ: ValeurAcquiseSupplementaireOrigine idUbiquisDataBinding=722
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ValeurAcquiseSupplementaireOrigine
        {
            get
            {
                // Same fresh collection pattern, filled from the origin profile of the
                // supplementary acquired value.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.ValeurAcquiseSupplementaireOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: ValeurPriseSupplementaire idUbiquisDataBinding=741
        /// </summary>
        public string ValeurPriseSupplementaire
        {
            // Same "" fallback for reads and unguarded write-through as Code.
            get { return CompteurReelDtoInstance?.ValeurPriseSupplementaire ?? ""; }
            set { CompteurReelDtoInstance.ValeurPriseSupplementaire = value; }
        }

        /// <summary>
        /// Champ: ValeurPriseSupplementaireOrigine idUbiquisDataBinding=768
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ValeurPriseSupplementaireOrigine
        {
            get
            {
                // Same fresh collection pattern, filled from the origin profile of the
                // supplementary taken value.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.ValeurPriseSupplementaireOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: ThemeOrigine idUbiquisDataBinding=815
        /// </summary>
        public UbiDataBindingLinkProperty<ThemeVariableBindingObject> ThemeOrigine
        {
            get
            {
                // Same fresh zero-or-one-item collection, but the theme wrapper is made with a
                // plain constructor rather than a factory.
                UbiDataBindingLinkProperty<ThemeVariableBindingObject> result = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>();
                AlteTra.Model.PlanPaie.IThemeVariable item = CompteurReelDtoInstance?.ThemeOrigine;
                if (item != null)
                {
                    ThemeVariableBindingObject dataBindingObject = new ThemeVariableBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: GroupeOrigine idUbiquisDataBinding=822
        /// </summary>
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> GroupeOrigine
        {
            get
            {
                // Same pattern as ThemeOrigine, wrapping the origin group with a directly
                // constructed binding object.
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> result = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
                AlteTra.Model.PlanPaie.IGroupeVariable item = CompteurReelDtoInstance?.GroupeOrigine;
                if (item != null)
                {
                    GroupeVariableBindingObject dataBindingObject = new GroupeVariableBindingObject();
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: CodeThemeOrigine idUbiquisDataBinding=829
        /// </summary>
        public string CodeThemeOrigine
        {
            // Read-only; an empty string stands in both for a missing DTO and for a null code.
            get { return CompteurReelDtoInstance?.CodeThemeOrigine ?? ""; }
        }

        /// <summary>
        /// Champ: CodeGroupeOrigine idUbiquisDataBinding=836
        /// </summary>
        public string CodeGroupeOrigine
        {
            // Read-only, with the same "" fallback as CodeThemeOrigine.
            get { return CompteurReelDtoInstance?.CodeGroupeOrigine ?? ""; }
        }

        /// <summary>
        /// Champ: OrdreGroupe idUbiquisDataBinding=853
        /// </summary>
        public int OrdreGroupe
        {
            // Falls back to 0 when no DTO is wrapped, so a missing DTO reads the same as an order
            // of 0; the setter writes without a null guard.
            get { return CompteurReelDtoInstance?.OrdreGroupe ?? 0; }
            set { CompteurReelDtoInstance.OrdreGroupe = value; }
        }

        /// <summary>
        /// Champ: PrioriteGroupeOrigine idUbiquisDataBinding=857
        /// </summary>
        public int PrioriteGroupeOrigine
        {
            // Same 0 fallback and unguarded setter as OrdreGroupe.
            get { return CompteurReelDtoInstance?.PrioriteGroupeOrigine ?? 0; }
            set { CompteurReelDtoInstance.PrioriteGroupeOrigine = value; }
        }

        /// <summary>
        /// Champ: IdCompteur idUbiquisDataBinding=1284
        /// </summary>
        public System.Guid IdCompteur
        {
            // Guid.Empty is returned when no DTO is wrapped, so callers cannot tell that case from
            // a DTO whose id is empty.
            get { return CompteurReelDtoInstance?.IdCompteur ?? System.Guid.Empty; }
        }

        /// <summary>
        /// Champ: ProfilDemandeur idUbiquisDataBinding=1472
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilDemandeur
        {
            get
            {
                // This is an empty collection when no requesting profile is set.
                // DateEffetPourProfilSalarieOuBulletin then returns an empty string.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                // The requesting profile read here feeds DateEffetPourProfilSalarieOuBulletin,
                // which re-reads this property for each of its checks.
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.ProfilDemandeur;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: EstCompteurModifie idUbiquisDataBinding=1683
        /// </summary>
        public bool EstCompteurModifie
        {
            // Reads false when no DTO is wrapped.
            get { return CompteurReelDtoInstance?.EstCompteurModifie ?? false; }
        }

        /// <summary>
        /// Champ: CodeProfilDemandeur idUbiquisDataBinding=1783
        /// </summary>
        public string CodeProfilDemandeur
        {
            // Read-only, "" when either the DTO or its code is null.
            get { return CompteurReelDtoInstance?.CodeProfilDemandeur ?? ""; }
        }

        /// <summary>
        /// Champ: IdProfilDemandeur idUbiquisDataBinding=1790
        /// </summary>
        public System.Guid? IdProfilDemandeur
        {
            // Stays nullable with no fallback: null comes back both when no DTO is wrapped and
            // when the DTO holds no id.
            get { return CompteurReelDtoInstance?.IdProfilDemandeur ; }
        }

        /// <summary>
        /// Champ: DureeDePrise idUbiquisDataBinding=2050
        /// </summary>
        public int? DureeDePrise
        {
            // Unlike the string and int fields there is no default: a missing DTO or a missing
            // duration both read as null, and null can be written back.
            get { return CompteurReelDtoInstance?.DureeDePrise; }
            set { CompteurReelDtoInstance.DureeDePrise = value; }
        }

        /// <summary>
        /// Champ: DureeDePriseOrigine idUbiquisDataBinding=2053
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> DureeDePriseOrigine
        {
            get
            {
                // Same fresh collection pattern, filled from the origin profile of the take
                // duration.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.DureeDePriseOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: DelaiDePrise idUbiquisDataBinding=2056
        /// </summary>
        public int? DelaiDePrise
        {
            // Nullable pass-through like DureeDePrise, with the same unguarded setter.
            get { return CompteurReelDtoInstance?.DelaiDePrise; }
            set { CompteurReelDtoInstance.DelaiDePrise = value; }
        }

        /// <summary>
        /// Champ: MoisInitialisation idUbiquisDataBinding=2062
        /// </summary>
        public MoisEnum? MoisInitialisation
        {
            // Nullable pass-through of the month; null is kept rather than replaced by a default.
            get { return CompteurReelDtoInstance?.MoisInitialisation; }
            set { CompteurReelDtoInstance.MoisInitialisation = value; }
        }

        public string MoisInitialisationLocalizedLabel
        {
            // Recomputed on each read from MoisInitialisation; a null month is boxed to null
            // before it reaches the label lookup of the enum domain.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation); }
        }

        /// <summary>
        /// Champ: DelaiDePriseOrigine idUbiquisDataBinding=2065
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> DelaiDePriseOrigine
        {
            get
            {
                // Same fresh collection pattern, filled from the origin profile of the take delay.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.DelaiDePriseOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Champ: MoisInitialisationOrigine idUbiquisDataBinding=2068
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> MoisInitialisationOrigine
        {
            get
            {
                // Same fresh collection pattern, filled from the origin profile of the
                // initialisation month, which TooltipMoisInitialisation reads twice per call.
                UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                AlteTra.Model.PlanPaie.IProfil item = CompteurReelDtoInstance?.MoisInitialisationOrigine;
                if (item != null)
                {
                    ProfilBindingObject dataBindingObject = ProfilBindingObject.NewConcreteBindingObject(item);
                    dataBindingObject.SetBusinessObject(item);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }
        #endregion

    }
}
