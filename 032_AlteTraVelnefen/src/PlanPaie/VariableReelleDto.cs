/*
 * Holds the resolved value of a variable for one requesting profile, together with the profile
 * each piece came from. The owner is the parent object, read back as the variable, and Code and
 * Niveau fall back to the variable's own values unless they are set. The value is kept as a domain
 * id plus a stored object, and the Valeur, ValeurDomaine and ValeurStockee accessors all read and
 * write that same pair through base-class helpers. A caller runs RemplitVariableReelleAvecElement
 * once per profile in search order. ElementsTrouves records which of the value and the two front
 * flags are already filled, so a later profile cannot overwrite them.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie {

    /// <summary>
    /// Effective value of a variable for a requesting profile, as found along the profile and its
    /// linked profiles. The parent is the variable.
    /// </summary>
    [System.Serializable]
    public class VariableReelleDto : PaieSerializableObject, IVariableReelleDto
    {
        /// <summary>
        /// mainManager may be null, because the factory's one-argument CreateObject passes null.
        /// </summary>
        public VariableReelleDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Fields
        /// <summary>
        /// A null _code or _niveau means fall back to the variable; any assigned value wins, even
        /// if it matches the variable's own.
        /// </summary>
        private string _code;
        private Nullable<TypeProfilEnum> _niveau;
        /// <summary>
        /// _valeurDomaine and _valeurStockee together make up the value, and every setter below
        /// updates them through base helpers that receive both fields.
        /// </summary>
        private Nullable<Int64> _valeurDomaine;
        private object _valeurStockee;
        #endregion // Fields

        #region Properties
        public IVariable Variable
        {
            // Null when the parent is not an IVariable; then Code, Niveau and IdVariable fall back
            // to null, TypeProfilEnum.Aucun and Guid.Empty.
            get { return ParentObject as IVariable; }
        }

        /// <summary>
        /// The variable's code unless another one was given.
        /// </summary>
        public string Code
        {
            // Null only when there is neither an override nor a variable.
            get { return _code ?? (Variable == null ? null : Variable.Code); }
            set { _code = value; }
        }

        public Nullable<Int64> ValeurDomaine
        {
            get { return _valeurDomaine; }
            // The stored value is passed by reference as well, so the helper can change it
            // together with the domain.
            set { SetVariantDomainPropertyValue(ref _valeurDomaine, value, ref _valeurStockee); }
        }

        public object ValeurStockee
        {
            get { return _valeurStockee; }
            // The current domain is passed by value: the stored value is set against the existing
            // domain, which this setter never changes.
            set { SetVariantValuePropertyValue(_valeurDomaine, ref _valeurStockee, value); }
        }

        public UbiVariant Valeur
        {
            // Rebuilt from the domain and the stored value on every read; nothing caches it.
            get { return VariantPropertyValue(_valeurDomaine, _valeurStockee); }
            set { SetVariantPropertyValue(ref _valeurDomaine, ref _valeurStockee, value); }
        }

        public IProfil ValeurOrigine { get; set; }

        public IProfil ProfilDemandeur { get; set; }

        public IThemeVariable ThemeOrigine { get; set; }

        public IGroupeVariable GroupeOrigine { get; set; }

        public string CodeProfilDemandeur
        {
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.GetCode(); }
        }

        /// <summary>
        /// The value was set on the requesting profile itself.
        /// </summary>
        public bool EstVariableModifiee
        {
            // Compares references, so a distinct instance of the same profile does not count, and
            // the result is false when no origin was found even if ProfilDemandeur is null too.
            get { return ValeurOrigine != null && ValeurOrigine == ProfilDemandeur; }
        }

        /// <summary>
        /// The variable's level unless another one was given.
        /// </summary>
        public TypeProfilEnum Niveau
        {
            get { return _niveau ?? (Variable == null ? TypeProfilEnum.Aucun : Variable.Niveau); }
            set { _niveau = value; }
        }

        public string CodeGroupeOrigine
        {
            get { return GroupeOrigine == null ? null : GroupeOrigine.Code; }
        }

        public string CodeThemeOrigine
        {
            get { return ThemeOrigine == null ? null : ThemeOrigine.Code; }
        }

        public bool FrontActivee { get; set; }

        public UbiDate ValeurAsDate
        {
            // Null when there is no value; otherwise AsDate, which may be null, goes through
            // FromNullableDateTime.
            get { return Valeur == null ? null : UbiDate.FromNullableDateTime(Valeur.AsDate); }
        }

        public bool ValeurAsBoolean
        {
            // AsBoolean is read only when both the value and its inner Value are non-null;
            // otherwise the result is false.
            get { return Valeur != null && Valeur.Value != null && Valeur.AsBoolean; }
        }

        public string ValeurAsText
        {
            get { return Valeur == null ? null : Valeur.AsString; }
        }

        public Guid IdVariable
        {
            get { return Variable == null ? Guid.Empty : Variable.InstanceId; }
        }

        public int PrioriteGroupeOrigine { get; set; }

        public int OrdreVariable { get; set; }

        public Nullable<Guid> IdProfilDemandeur
        {
            get { return ProfilDemandeur == null ? null : ProfilDemandeur.InstanceId; }
        }

        public bool FrontFavori { get; set; }

        public IProfil FrontActiveeOrigine { get; set; }

        public IProfil FrontFavoriOrigine { get; set; }

        /// <summary>
        /// Bit flags of VariableReelleDtoElementEnum; a set bit means that part was taken from a
        /// profile and will not be replaced.
        /// </summary>
        public VariableReelleDtoElementEnum ElementsTrouves { get; set; }
        #endregion // Properties

        /// <summary>
        /// Takes the value of the profile's element when no value was found yet, and the front
        /// flags of the profile's settings when they were not found yet; the first profile that
        /// supplies an element wins.
        /// </summary>
        internal void RemplitVariableReelleAvecElement(IProfil profil, IElementProfilVariable element)
        {
            // The flag decides whether a value was found, not a null check on Valeur, so a found
            // null value still stops later profiles from supplying one.
            if (element != null && (ElementsTrouves & VariableReelleDtoElementEnum.Valeur) == 0)
            {
                Valeur = element.Valeur;
                ValeurOrigine = profil;
                ElementsTrouves |= VariableReelleDtoElementEnum.Valeur;
            }
            // This runs even when the element was null or the value was already found, so the
            // flags can come from a profile that gives no value.
            IParametrageProfilVariable parametrage = Variable == null ? null : profil.GetFromParametragesProfilVariable(Variable.InstanceId);
            if (parametrage == null)
                return;
            // A null FrontActivee means the flag is not set at this profile, so the search goes
            // on; for example, if the first profile has null and the second has false, the result
            // is false with the second profile as origin.
            if ((ElementsTrouves & VariableReelleDtoElementEnum.FrontActivee) == 0 && parametrage.FrontActivee != null)
            {
                // The comparison with true turns the nullable flag into a plain bool.
                FrontActivee = parametrage.FrontActivee == true;
                FrontActiveeOrigine = profil;
                ElementsTrouves |= VariableReelleDtoElementEnum.FrontActivee;
            }
            if ((ElementsTrouves & VariableReelleDtoElementEnum.FrontFavori) == 0 && parametrage.FrontFavori != null)
            {
                FrontFavori = parametrage.FrontFavori == true;
                FrontFavoriOrigine = profil;
                ElementsTrouves |= VariableReelleDtoElementEnum.FrontFavori;
            }
        }

        #region Factory
        /// <summary>
        /// A single static instance, passed to the base constructor of every VariableReelleDto.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Registers the type under the name IVariableReelleDto and builds instances from a parent,
        /// with or without a main manager.
        /// </summary>
        public sealed class Factory : VariableReelleDtoModel
        {
            public Factory() :
                    base("IVariableReelleDto", typeof(VariableReelleDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new VariableReelleDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new VariableReelleDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
