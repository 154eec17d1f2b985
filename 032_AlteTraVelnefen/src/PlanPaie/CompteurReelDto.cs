/*
 * Holds the effective values of a counter as resolved for one requesting profile. Each value
 * (acquired, taken, the two supplementary ones, duration, delay, initialisation month) sits next
 * to the profile it came from, along with the theme, group and ordering it was found in. The
 * counter is the parent object given to the constructor, and Code and IdCompteur read through it.
 * EstCompteurModifie compares each origin profile to ProfilDemandeur to tell whether the requester
 * set a value itself. Instances are built through the static FACTORY, which every constructor call
 * also hands to the base class.
 */
using System;

using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie {

    /// <summary>
    /// Effective values of a counter for a requesting profile, each with the profile it came
    /// from. The parent is the counter.
    /// </summary>
    [System.Serializable]
    public class CompteurReelDto : PaieSerializableObject, ICompteurReelDto
    {
        /// <summary>
        /// The base receives the shared FACTORY. The parent should be the counter; any other parent
        /// leaves Compteur null, and Code and IdCompteur then fall back to null and Guid.Empty.
        /// </summary>
        public CompteurReelDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Fields
        /// <summary>
        /// An explicit code that overrides the counter's. Null means "use the counter's code".
        /// </summary>
        private string _code;
        #endregion // Fields

        #region Properties
        public ICompteur Compteur
        {
            // The `as` cast turns a parent that is not an ICompteur into null instead of throwing.
            get { return ParentObject as ICompteur; }
        }

        /// <summary>
        /// The counter's code unless another one was given.
        /// </summary>
        public string Code
        {
            // Assigning null brings back the counter's code. With no override and no counter, the
            // result is null.
            get { return _code ?? (Compteur == null ? null : Compteur.Code); }
            set { _code = value; }
        }

        public string ValeurAcquise { get; set; }
        public IProfil ValeurAcquiseOrigine { get; set; }
        public string ValeurPrise { get; set; }
        public IProfil ValeurPriseOrigine { get; set; }
        public string ValeurAcquiseSupplementaire { get; set; }
        public IProfil ValeurAcquiseSupplementaireOrigine { get; set; }
        public string ValeurPriseSupplementaire { get; set; }
        public IProfil ValeurPriseSupplementaireOrigine { get; set; }
        public IThemeVariable ThemeOrigine { get; set; }
        public IGroupeVariable GroupeOrigine { get; set; }
        public int OrdreGroupe { get; set; }
        public int PrioriteGroupeOrigine { get; set; }
        public IProfil ProfilDemandeur { get; set; }
        public Nullable<int> DureeDePrise { get; set; }
        public IProfil DureeDePriseOrigine { get; set; }
        public Nullable<int> DelaiDePrise { get; set; }
        public Nullable<MoisEnum> MoisInitialisation { get; set; }
        public IProfil DelaiDePriseOrigine { get; set; }
        public IProfil MoisInitialisationOrigine { get; set; }
        public CompteurReelDtoElementEnum ElementsTrouves { get; set; }

        public string CodeThemeOrigine
        {
            get { return ThemeOrigine == null ? null : ThemeOrigine.Code; }
        }

        public string CodeGroupeOrigine
        {
            get { return GroupeOrigine == null ? null : GroupeOrigine.Code; }
        }

        public Guid IdCompteur
        {
            // Guid.Empty stands for "no counter" because the return type is not nullable.
            get { return Compteur == null ? Guid.Empty : Compteur.InstanceId; }
        }

        /// <summary>
        /// One of the values was set on the requesting profile itself.
        /// </summary>
        public bool EstCompteurModifie
        {
            get
            {
                // Interfaces cannot overload ==, so each test is reference identity with the
                // requesting profile. The leading null check matters: without it, a null requester
                // would match every unset (null) origin. ThemeOrigine and GroupeOrigine play no
                // part. Example: only DelaiDePriseOrigine == ProfilDemandeur gives true.
                return ProfilDemandeur != null && (ValeurAcquiseOrigine == ProfilDemandeur || ValeurPriseOrigine == ProfilDemandeur || ValeurAcquiseSupplementaireOrigine == ProfilDemandeur
                    || ValeurPriseSupplementaireOrigine == ProfilDemandeur || DureeDePriseOrigine == ProfilDemandeur || DelaiDePriseOrigine == ProfilDemandeur || MoisInitialisationOrigine == ProfilDemandeur);
            }
        }

        public string CodeProfilDemandeur
        {
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.GetCode(); }
        }

        public Nullable<Guid> IdProfilDemandeur
        {
            // The nullable return lets "no requester" be null rather than Guid.Empty, unlike
            // IdCompteur.
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.InstanceId; }
        }
        #endregion // Properties

        #region Factory
        /// <summary>
        /// One factory is shared by all instances. Its two CreateObject overloads differ only in
        /// whether a main manager is passed on.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : CompteurReelDtoModel
        {
            public Factory() :
                    base("ICompteurReelDto", typeof(CompteurReelDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds an instance with no main manager.
                return new CompteurReelDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new CompteurReelDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
