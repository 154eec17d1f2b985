using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Le binding object pour l'edition d'une ligne de bulletin edition.
    /// </summary>
    [UbiDataBindingFactoryName("IEditionBulletinLigne")]    
    public class EditionBulletinLigneBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditionBulletinLigneBindingDto"/> class.
        /// </summary>
        /// <param name="iEditionBulletinLigne">the i edition bulletin ligne</param>
        public EditionBulletinLigneBindingDto(IEditionBulletinLigne iEditionBulletinLigne) : base((PaieSerializableObject)iEditionBulletinLigne)
        {
        }

        /// <summary>
        /// Gets the edition bulletin ligne instance.
        /// </summary>
        /// <value>
        /// The edition bulletin ligne instance.
        /// </value>
        private IEditionBulletinLigne EditionBulletinLigneInstance => (IEditionBulletinLigne)ModelDto;

        /// <summary>Gets or sets the Code property</summary>
        public string Code
        {
            // Getters fall back to an empty string when the wrapped model is null, so a report
            // cell renders blank instead of failing; the setter has no such guard and needs a
            // model to be present.
            get => EditionBulletinLigneInstance?.Code ?? "";
            set => EditionBulletinLigneInstance.Code = value;
        }
        /// <summary>Gets or sets the Libelle property</summary>
        public string Libelle
        {
            // Same asymmetry as Code: reading with no model gives an empty label, writing with no
            // model throws a null reference.
            get => EditionBulletinLigneInstance?.Libelle ?? "";
            set => EditionBulletinLigneInstance.Libelle = value;
        }
        /// <summary>Gets or sets the Base property</summary>
        public decimal Base
        {
            // With no model the amount reads as zero, so a report cannot tell a missing line from
            // a line whose base is really zero.
            get => EditionBulletinLigneInstance?.Base ?? decimal.Zero;
            set => EditionBulletinLigneInstance.Base = value;
        }
        /// <summary>Gets or sets the TauxSalarial property</summary>
        public decimal TauxSalarial
        {
            // Zero fallback applies to rates as well; a missing model and a zero rate look
            // identical to the layout.
            get => EditionBulletinLigneInstance?.TauxSalarial ?? decimal.Zero;
            set => EditionBulletinLigneInstance.TauxSalarial = value;
        }
        /// <summary>Gets or sets the GainSalarial property</summary>
        public decimal GainSalarial
        {
            // Gain and retention are separate columns on the line; each falls back to zero on its
            // own when no model is wrapped.
            get => EditionBulletinLigneInstance?.GainSalarial ?? decimal.Zero;
            set => EditionBulletinLigneInstance.GainSalarial = value;
        }
        /// <summary>Gets or sets the RetenueSalarial property</summary>
        public decimal RetenueSalarial
        {
            get => EditionBulletinLigneInstance?.RetenueSalarial ?? decimal.Zero;
            set => EditionBulletinLigneInstance.RetenueSalarial = value;
        }
        /// <summary>Gets or sets the TauxPatronal property</summary>
        public decimal TauxPatronal
        {
            // Employer rate mirrors the employee rate: zero when the model is absent, and the
            // setter writes straight through.
            get => EditionBulletinLigneInstance?.TauxPatronal ?? decimal.Zero;
            set => EditionBulletinLigneInstance.TauxPatronal = value;
        }
        /// <summary>Gets or sets the PartPatronale property</summary>
        public decimal PartPatronale
        {
            // Employer share reads as zero without a model; the formatted PartPatronaleString and
            // PartPatronaleDisplay are read from the model separately, not built from this value.
            get => EditionBulletinLigneInstance?.PartPatronale ?? decimal.Zero;
            set => EditionBulletinLigneInstance.PartPatronale = value;
        }
        /// <summary>Gets or sets the PartSalariale property</summary>
        public decimal PartSalariale
        {
            get => EditionBulletinLigneInstance?.PartSalariale ?? decimal.Zero;
            set => EditionBulletinLigneInstance.PartSalariale = value;
        }
        /// <summary>Gets or sets the IdBulletin property</summary>
        public Guid IdBulletin
        {
            // Guid.Empty stands for "no payslip" when the model is absent, so callers that join on
            // this key must not treat Guid.Empty as a real payslip.
            get => EditionBulletinLigneInstance?.IdBulletin ?? Guid.Empty;
            set => EditionBulletinLigneInstance.IdBulletin = value;
        }
        /// <summary>Gets the BaseString property</summary>
        public string BaseString => EditionBulletinLigneInstance?.BaseString ?? "";
        /// <summary>Gets the TauxSalarialString property</summary>
        public string TauxSalarialString => EditionBulletinLigneInstance?.TauxSalarialString ?? "";
        /// <summary>Gets the PartSalarialeString property</summary>
        public string PartSalarialeString => EditionBulletinLigneInstance?.PartSalarialeString ?? "";
        /// <summary>Gets the TauxPatronalString property</summary>
        public string TauxPatronalString => EditionBulletinLigneInstance?.TauxPatronalString ?? "";
        /// <summary>Gets the PartPatronaleString property</summary>
        public string PartPatronaleString => EditionBulletinLigneInstance?.PartPatronaleString ?? "";
        /// <summary>Gets the TypeLigne property</summary>
        public string TypeLigne => EditionBulletinLigneInstance?.TypeLigne ?? "";
        /// <summary>Gets or sets the TypeLigneEnum property</summary>
        public TypeLigneBulletinClarifieEnum TypeLigneEnum
        {
            // Without a model this returns the enum's default member, which then also drives
            // TypeLigneEnumLocalizedLabel, so a missing line still gets a label.
            get => EditionBulletinLigneInstance?.TypeLigneEnum ?? default(TypeLigneBulletinClarifieEnum);
            set => EditionBulletinLigneInstance.TypeLigneEnum = value;
        }
        /// <summary>Gets the TypeLigneEnumLocalizedLabel property</summary>
        public string TypeLigneEnumLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(TypeLigneEnum);
        /// <summary>Gets or sets the ForceAffichage property</summary>
        public bool ForceAffichage
        {
            // False when no model is wrapped; the flag is passed through unchanged, and any
            // display decision based on it is made by the report.
            get => EditionBulletinLigneInstance?.ForceAffichage ?? false;
            set => EditionBulletinLigneInstance.ForceAffichage = value;
        }
        /// <summary>Gets or sets the NumeroLigne property</summary>
        public long NumeroLigne
        {
            // Zero when the model is absent, so a missing line sorts with or before any line
            // numbered zero.
            get => EditionBulletinLigneInstance?.NumeroLigne ?? 0;
            set => EditionBulletinLigneInstance.NumeroLigne = value;
        }
        /// <summary>Gets the LibelleDisplay property</summary>
        public string LibelleDisplay => EditionBulletinLigneInstance?.LibelleDisplay ?? "";
        /// <summary>Gets the BaseDisplay property</summary>
        public string BaseDisplay => EditionBulletinLigneInstance?.BaseDisplay ?? "";
        /// <summary>Gets the TauxSalarialDisplay property</summary>
        public string TauxSalarialDisplay => EditionBulletinLigneInstance?.TauxSalarialDisplay ?? "";
        /// <summary>Gets the PartSalarialeDisplay property</summary>
        public string PartSalarialeDisplay => EditionBulletinLigneInstance?.PartSalarialeDisplay ?? "";
        /// <summary>Gets the TauxPatronalDisplay property</summary>
        public string TauxPatronalDisplay => EditionBulletinLigneInstance?.TauxPatronalDisplay ?? "";
        /// <summary>Gets the PartPatronaleDisplay property</summary>
        public string PartPatronaleDisplay => EditionBulletinLigneInstance?.PartPatronaleDisplay ?? "";
        /// <summary>Gets the BackgroundColor property</summary>
        public string BackgroundColor => EditionBulletinLigneInstance?.BackgroundColor ?? "";
        /// <summary>Gets the LibelleFontStyle property</summary>
        public string LibelleFontStyle => EditionBulletinLigneInstance?.LibelleFontStyle ?? "";
        /// <summary>Gets the LibelleFontWeight property</summary>
        public string LibelleFontWeight => EditionBulletinLigneInstance?.LibelleFontWeight ?? "";
        /// <summary>Gets the LibelleTopBorderStyle property</summary>
        public string LibelleTopBorderStyle => EditionBulletinLigneInstance?.LibelleTopBorderStyle ?? "";
        /// <summary>Gets the LibelleBottomBorderStyle property</summary>
        public string LibelleBottomBorderStyle => EditionBulletinLigneInstance?.LibelleBottomBorderStyle ?? "";
        /// <summary>Gets the LibelleLeftBorderStyle property</summary>
        public string LibelleLeftBorderStyle => EditionBulletinLigneInstance?.LibelleLeftBorderStyle ?? "";
        /// <summary>Gets the LibelleRightBorderStyle property</summary>
        public string LibelleRightBorderStyle => EditionBulletinLigneInstance?.LibelleRightBorderStyle ?? "";
        /// <summary>Gets the PartPatronaleRightBorderStyle property</summary>
        public string PartPatronaleRightBorderStyle => EditionBulletinLigneInstance?.PartPatronaleRightBorderStyle ?? "";
        /// <summary>Gets the PartPatronaleLeftBorderStyle property</summary>
        public string PartPatronaleLeftBorderStyle => EditionBulletinLigneInstance?.PartPatronaleLeftBorderStyle ?? "";
        /// <summary>Gets the PartPatronaleBottomBorderStyle property</summary>
        public string PartPatronaleBottomBorderStyle => EditionBulletinLigneInstance?.PartPatronaleBottomBorderStyle ?? "";
        /// <summary>Gets the PartPatronaleTopBorderStyle property</summary>
        public string PartPatronaleTopBorderStyle => EditionBulletinLigneInstance?.PartPatronaleTopBorderStyle ?? "";
        /// <summary>Gets the PartSalarialeTopBorderStyle property</summary>
        public string PartSalarialeTopBorderStyle => EditionBulletinLigneInstance?.PartSalarialeTopBorderStyle ?? "";
        /// <summary>Gets the PartSalarialeBottomBorderStyle property</summary>
        public string PartSalarialeBottomBorderStyle => EditionBulletinLigneInstance?.PartSalarialeBottomBorderStyle ?? "";
        /// <summary>Gets the PartSalarialeLeftBorderStyle property</summary>
        public string PartSalarialeLeftBorderStyle => EditionBulletinLigneInstance?.PartSalarialeLeftBorderStyle ?? "";
        /// <summary>Gets the PartSalarialeRightBorderStyle property</summary>
        public string PartSalarialeRightBorderStyle => EditionBulletinLigneInstance?.PartSalarialeRightBorderStyle ?? "";
        /// <summary>Gets the TauxPatronalRightBorderStyle property</summary>
        public string TauxPatronalRightBorderStyle => EditionBulletinLigneInstance?.TauxPatronalRightBorderStyle ?? "";
        /// <summary>Gets the TauxPatronalLeftBorderStyle property</summary>
        public string TauxPatronalLeftBorderStyle => EditionBulletinLigneInstance?.TauxPatronalLeftBorderStyle ?? "";
        /// <summary>Gets the TauxPatronalTopBorderStyle property</summary>
        public string TauxPatronalTopBorderStyle => EditionBulletinLigneInstance?.TauxPatronalTopBorderStyle ?? "";
        /// <summary>Gets the TauxPatronalBottomBorderStyle property</summary>
        public string TauxPatronalBottomBorderStyle => EditionBulletinLigneInstance?.TauxPatronalBottomBorderStyle ?? "";
        /// <summary>Gets the TauxSalarialBottomBorderStyle property</summary>
        public string TauxSalarialBottomBorderStyle => EditionBulletinLigneInstance?.TauxSalarialBottomBorderStyle ?? "";
        /// <summary>Gets the TauxSalarialTopBorderStyle property</summary>
        public string TauxSalarialTopBorderStyle => EditionBulletinLigneInstance?.TauxSalarialTopBorderStyle ?? "";
        /// <summary>Gets the TauxSalarialLeftBorderStyle property</summary>
        public string TauxSalarialLeftBorderStyle => EditionBulletinLigneInstance?.TauxSalarialLeftBorderStyle ?? "";
        /// <summary>Gets the TauxSalarialRightBorderStyle property</summary>
        public string TauxSalarialRightBorderStyle => EditionBulletinLigneInstance?.TauxSalarialRightBorderStyle ?? "";
        /// <summary>Gets the BaseBottomBorderStyle property</summary>
        public string BaseBottomBorderStyle => EditionBulletinLigneInstance?.BaseBottomBorderStyle ?? "";
        /// <summary>Gets the BaseTopBorderStyle property</summary>
        public string BaseTopBorderStyle => EditionBulletinLigneInstance?.BaseTopBorderStyle ?? "";
        /// <summary>Gets the BaseLeftBorderStyle property</summary>
        public string BaseLeftBorderStyle => EditionBulletinLigneInstance?.BaseLeftBorderStyle ?? "";
        /// <summary>Gets the BaseRightBorderStyle property</summary>
        public string BaseRightBorderStyle => EditionBulletinLigneInstance?.BaseRightBorderStyle ?? "";
        /// <summary>Gets the BaseFontStyle property</summary>
        public string BaseFontStyle => EditionBulletinLigneInstance?.BaseFontStyle ?? "";
        /// <summary>Gets the PartPatronaleFontStyle property</summary>
        public string PartPatronaleFontStyle => EditionBulletinLigneInstance?.PartPatronaleFontStyle ?? "";
        /// <summary>Gets the PartSalarialeFontStyle property</summary>
        public string PartSalarialeFontStyle => EditionBulletinLigneInstance?.PartSalarialeFontStyle ?? "";
        /// <summary>Gets the TauxPatronalFontStyle property</summary>
        public string TauxPatronalFontStyle => EditionBulletinLigneInstance?.TauxPatronalFontStyle ?? "";
        /// <summary>Gets the TauxSalarialFontStyle property</summary>
        public string TauxSalarialFontStyle => EditionBulletinLigneInstance?.TauxSalarialFontStyle ?? "";
        /// <summary>Gets the BaseFontWeight property</summary>
        public string BaseFontWeight => EditionBulletinLigneInstance?.BaseFontWeight ?? "";
        /// <summary>Gets the PartPatronaleFontWeight property</summary>
        public string PartPatronaleFontWeight => EditionBulletinLigneInstance?.PartPatronaleFontWeight ?? "";
        /// <summary>Gets the PartSalarialeFontWeight property</summary>
        public string PartSalarialeFontWeight => EditionBulletinLigneInstance?.PartSalarialeFontWeight ?? "";
        /// <summary>Gets the TauxSalarialFontWeight property</summary>
        public string TauxSalarialFontWeight => EditionBulletinLigneInstance?.TauxSalarialFontWeight ?? "";
        /// <summary>Gets the TauxPatronalFontWeight property</summary>
        public string TauxPatronalFontWeight => EditionBulletinLigneInstance?.TauxPatronalFontWeight ?? "";
        /// <summary>Gets the LibelleFontSize property</summary>
        public string LibelleFontSize => EditionBulletinLigneInstance?.LibelleFontSize ?? "";
        /// <summary>Gets the BaseFontSize property</summary>
        public string BaseFontSize => EditionBulletinLigneInstance?.BaseFontSize ?? "";
        /// <summary>Gets the PartPatronaleFontSize property</summary>
        public string PartPatronaleFontSize => EditionBulletinLigneInstance?.PartPatronaleFontSize ?? "";
        /// <summary>Gets the PartSalarialeFontSize property</summary>
        public string PartSalarialeFontSize => EditionBulletinLigneInstance?.PartSalarialeFontSize ?? "";
        /// <summary>Gets the TauxSalarialFontSize property</summary>
        public string TauxSalarialFontSize => EditionBulletinLigneInstance?.TauxSalarialFontSize ?? "";
        /// <summary>Gets the TauxPatronalFontSize property</summary>
        public string TauxPatronalFontSize => EditionBulletinLigneInstance?.TauxPatronalFontSize ?? "";
    }
}
