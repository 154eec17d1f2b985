using System;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie {

    /// <summary>
    /// Effective values of a pay item for a requesting profile, each with the profile it came
    /// from. The parent is the pay item.
    /// </summary>
    [System.Serializable]
    public class RubriqueReelleDto : PaieSerializableObject, IRubriqueReelleDto
    {
        public RubriqueReelleDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Fields
        private string _code;
        private Nullable<long> _ordre;
        #endregion // Fields

        #region Properties
        public IRubrique Rubrique
        {
            get { return ParentObject as IRubrique; }
        }

        /// <summary>
        /// The pay item's code unless another one was given.
        /// </summary>
        public string Code
        {
            get { return _code ?? (Rubrique == null ? null : Rubrique.Code); }
            set { _code = value; }
        }

        /// <summary>
        /// The pay item's order unless another one was given.
        /// </summary>
        public long Ordre
        {
            get { return _ordre ?? (Rubrique == null ? 0 : Rubrique.Ordre); }
            set { _ordre = value; }
        }

        public string Base { get; set; }
        public IProfil BaseOrigine { get; set; }
        public string TauxSalarial { get; set; }
        public IProfil TauxSalarialOrigine { get; set; }
        public string MontantSalarial { get; set; }
        public IProfil MontantSalarialOrigine { get; set; }
        public string TauxPatronal { get; set; }
        public IProfil TauxPatronalOrigine { get; set; }
        public string MontantPatronal { get; set; }
        public IProfil MontantPatronalOrigine { get; set; }
        public IProfil ProfilOrigine { get; set; }
        public UbiDate DateRegularisation { get; set; }
        public IProfil DateRegularisationOrigine { get; set; }
        public IProfil ProfilDemandeur { get; set; }
        public string Libelle { get; set; }
        public IProfil LibelleOrigine { get; set; }
        public bool FrontActivee { get; set; }
        public IProfil FrontActiveeOrigine { get; set; }
        public bool FrontFavori { get; set; }
        public IProfil FrontFavoriOrigine { get; set; }
        public IGroupeVariable GroupeOrigine { get; set; }
        public IThemeVariable ThemeOrigine { get; set; }
        public int OrdreGroupe { get; set; }
        public int PrioriteGroupeOrigine { get; set; }
        public RubriqueReelleDtoElementEnum ElementsTrouves { get; set; }

        /// <summary>
        /// The pay item is assigned by the requesting profile itself.
        /// </summary>
        public bool EstRubriqueDirecte
        {
            get { return ProfilOrigine != null && ProfilOrigine == ProfilDemandeur; }
        }

        /// <summary>
        /// One of the values was set on the requesting profile itself.
        /// </summary>
        public bool EstRubriqueModifiee
        {
            get
            {
                return ProfilDemandeur != null && (BaseOrigine == ProfilDemandeur || TauxSalarialOrigine == ProfilDemandeur || MontantSalarialOrigine == ProfilDemandeur
                    || TauxPatronalOrigine == ProfilDemandeur || MontantPatronalOrigine == ProfilDemandeur || DateRegularisationOrigine == ProfilDemandeur || LibelleOrigine == ProfilDemandeur);
            }
        }

        /// <summary>
        /// The pay item is assigned by the requesting profile or one of its linked profiles.
        /// </summary>
        public bool EstRubriqueAffectee
        {
            get { return ProfilOrigine != null; }
        }

        public string CodeProfilDemandeur
        {
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.GetCode(); }
        }

        public Guid IdRubrique
        {
            get { return Rubrique == null ? Guid.Empty : Rubrique.InstanceId; }
        }

        public Nullable<Guid> IdProfilDemandeur
        {
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.InstanceId; }
        }

        public string CodeGroupeOrigine
        {
            get { return GroupeOrigine == null ? null : GroupeOrigine.Code; }
        }
        #endregion // Properties

        /// <summary>
        /// A shallow copy: the profiles, group and theme are shared with this one.
        /// </summary>
        public IRubriqueReelleDto DupliqueRubriqueReelle()
        {
            return (IRubriqueReelleDto)Dup();
        }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : RubriqueReelleDtoModel
        {
            public Factory() :
                    base("IRubriqueReelleDto", typeof(RubriqueReelleDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new RubriqueReelleDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new RubriqueReelleDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
