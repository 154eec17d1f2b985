/*
 * Declares contracts shared by payroll plan entities. IElementReel describes one payslip element
 * backed by a real rubrique or a real variable. The two versioning interfaces give historized
 * entities a current version, a version list and operations to create and delete versions.
 * IEntitePeriodeVersions is inherited by the profile element interfaces for counters, rubriques
 * and variables, which redeclare VersionEnCours and Versions with their own version types.
 * IEntiteVersions is inherited by IGrille, whose versions are looked up by plan update.
 */
namespace AlteTra.Model.PlanPaie
{
  using System;

  using AlteTra.Model.Main;

  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.DateTime;
  using Valdera.Kernel.Meta;

  /// <summary>
  /// Interface d'un élément réel (rubrique ou variable) du bulletin.
  /// </summary>
  public interface IElementReel
  {
    /// <summary>
    /// Rubrique réelle associée.
    /// </summary>
    IRubriqueReelleDto RubriqueReelle { get; set; }

    /// <summary>
    /// Variable réelle associée.
    /// </summary>
    IVariableReelleDto VariableReelle { get; set; }

    string Base { get; set; }

    string MontantSalarial { get; set; }

    /// <summary>
    /// Together with the next properties, this gives the element's value in several forms: a domain
    /// value, a stored object, a variant, and date, boolean and text views.
    /// </summary>
    long? ValeurDomaine { get; set; }

    object ValeurStockee { get; set; }

    UbiVariant Valeur { get; set; }

    UbiDate ValeurAsDate { get; set; }

    bool ValeurAsBoolean { get; set; }

    string ValeurAsText { get; set; }

    bool FrontActivee { get; set; }

    string Libelle { get; }

    Guid? IdElement { get; }

    IGroupeVariable GroupeOrigine { get; }

    IThemeVariable ThemeOrigine { get; }

    int PrioriteGroupe { get; }

    int PrioriteElement { get; }

    bool GroupeOuvert { get; }

    bool FrontFavori { get; set; }

    string LibelleCourt { get; }
  }

  /// <summary>
  /// Interface des entités historisées par périodes de validité.
  /// </summary>
  public interface IEntitePeriodeVersions
  {
    bool IsForCurrentPayslipVersion { get; }

    IPeriodeVersion VersionEnCours { get; set; }

    UbiList<IPeriodeVersion> Versions { get; }

    UbiDate DateVersionFromMapper { get; set; }

    UbiDate DateVersionFinFromMapper { get; set; }

    IPeriodeVersion AddPeriodeVersion();

    IPeriodeVersion CreatePeriodeVersion();

    void DeletePeriodeVersion();

    bool UpdatePeriodeVersion();
  }

  /// <summary>
  /// Interface des entités historisées par versions.
  /// </summary>
  public interface IEntiteVersions
  {
    bool IsForCurrentPayslipVersion { get; }

    UbiDate DateVersionFromMapper { get; set; }

    bool EstFiscal { get; set; }

    IVersion VersionEnCours { get; set; }

    UbiList<IVersion> Versions { get; }

    IVersion CreateVersion(IVersion versionPrecedente);

    void CreateVersion();

    void DeleteVersion();

    bool? ForceSansDecalagePlanPaie { get; }
  }
}
