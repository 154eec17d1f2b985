// auto-generated-code, do not hand edit!

using System;
using System.Resources;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Security;
using Valdera.Kernel.Sql;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Outils;
using AlteTra.Model.Main;

#pragma warning disable 1591               // ignore comment warnings

namespace AlteTra.Model.Salaries
{
  /// <summary>
  /// Strings from .resx file
  /// </summary>
  /// <remarks>
  /// This is required because we need to access the .resx string from model that has been genrated BEFORE the .resx file has been generated
  /// To avoid having a circular compilation dependency, we compile .resx is a satellite assembly (the AlteTra.Model.resources.dll) rather than in the library itself.
  /// </remarks>
  public sealed class SalariesStrings : SalariesBaseStrings
  {
    /// <summary>
    /// Empty constructor that only chains to the parameterless SalariesBaseStrings constructor. The
    /// models below do not create an instance; they read the static
    /// SalariesBaseStrings.ResourceManager instead.
    /// </summary>
    public SalariesStrings()
    {
    }
  }

  /// <summary>
  /// Abstract meta-model for SalariePosteParametres objects, mapped to the SalariePosteParametres
  /// table. It adds three properties to ParametresModel and a unique primary index on
  /// IdSalariePoste, so each post id has at most one parameters record. It also overrides the
  /// schema-patch hooks so that older databases get a data update. A concrete subclass is required
  /// to instantiate it.
  /// </summary>
  [Serializable]
  public abstract class SalariePosteParametresModel : ParametresModel
  {
    #region Properties
    public readonly UbiProperty IdSalariePosteProperty;
    /// <summary>
    /// Closed link list. It is resolved through the secondary key of
    /// ISalariePosteParametresHistorique, with the first component bound to this object's
    /// InstanceId and the other two left as wildcards, so it gathers every history row whose first
    /// key equals that InstanceId.
    /// </summary>
    public readonly UbiProperty SalariePosteParametresHistoriquesProperty;
    /// <summary>
    /// Navigation to the owning post, found by looking up ISalariePoste.IdxPrimaryKey with this
    /// object's IdSalariePoste. The domain is given as a thunk built from the interface name string
    /// rather than as a direct model reference. The property carries the Result flag in addition to
    /// ResetOnCopy.
    /// </summary>
    public readonly UbiProperty SalariePosteProperty;

    public readonly UbiIndex IdxSalariePosteIndex;

    #endregion Properties
    #region Creation
    protected SalariePosteParametresModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "SalariePosteParametres")
    {
      // ResetOnCopy is the only flag here; the inline comment records its numeric value.
      IdSalariePosteProperty = new UbiProperty(this,
        "IdSalariePoste",
        UbiGuid.DefaultDomain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      SalariePosteParametresHistoriquesProperty = new UbiProperty(this,
        "SalariePosteParametresHistoriques",
        UbiCollection.DefaultDomain,
        "ISalariePosteParametresHistorique.IdxSecondaryKey(InstanceId,*,*)",
        UbiProperty.Flags.ClosedLinkList /* 4L */
      );
      SalariePosteProperty = new UbiProperty(this,
        "SalariePoste",
        new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"),
        "ISalariePoste.IdxPrimaryKey(IdSalariePoste)",
        UbiProperty.Flags.ResetOnCopy | UbiProperty.Flags.Result /* 256L, 1L */
      );

      IdxSalariePosteIndex = new UbiIndex(this,
        "IdxSalariePoste",                                                // name
        new UbiProperty[] { IdSalariePosteProperty },                     // indexed properties
        true,                                                             // unique
        true,                                                             // primary
        "",
        true
      );

      // Declares that IdSalariePoste refers to InstanceId on IPaieTransactable, resolved through
      // the base world object. It is assigned after the property exists because it writes to that
      // instance.
      IdSalariePosteProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };

      #region Model custom init code
      #endregion

      // Back-end table name for this model, the same text as the external name given to the base
      // constructor.
      TableName = "SalariePosteParametres";
      CanHaveFactoryPatcher = false;
      // Runs after every property, the index, TableName and CanHaveFactoryPatcher are set, so code
      // placed in its region sees a fully built model.
      ConstructorUserCode();
    }

    /// <summary>
    /// Typed convenience overload. The cast to UbiDomain is what makes the call reach the inherited
    /// parameterless NewCollection. Without it, the call would bind to this method and recurse
    /// forever. The outer cast throws InvalidCastException if the returned collection is not a
    /// UbiList&lt;ISalariePosteParametres&gt;.
    /// </summary>
    public UbiList<ISalariePosteParametres> NewCollection()
    {
      return (UbiList<ISalariePosteParametres>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    /// <summary>
    /// Builds the typed list with this model as its domain and passes every argument through
    /// unchanged.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalariePosteParametres>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Salaries.ISalariePosteParametres";
    }

    #endregion // Creation
    #region ResourceManager
    /// <summary>
    /// Returns the static resource manager shared by the Salaries models. Every model class here
    /// with a GetResourceManager override returns this same instance.
    /// </summary>
    public override ResourceManager GetResourceManager()
    {
      return SalariesBaseStrings.ResourceManager;
    }
    #endregion
    #region FactoryPatcher
    #endregion // FactoryPatcher

    #region Old Factory
    #endregion // Old Factory

    /// <summary>
    /// This function detects if UserDefinedSchemaPatch() must be executed
    /// </summary>
    /// <param name="fromInfo">Source meta-model information</param>
    /// <returns>Return true to force execution of UserDefinedSchemaPatch()</returns>
    protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
    {
      // Forces UserDefinedSchemaPatch whenever the stored meta-model version is older than the
      // current world's. For example, stored 15 with current 17 gives true, while stored 17 with
      // current 17 gives false.
      return (fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion);
    }

    /// <summary>
    /// This function must be defined for upgrading from a specific meta-model version. Note that this function is alway called regardless of the meta-model version from which we are patching. SqlCommands are
    /// totally free and you must generate whatever correct syntax of SQL that where you want to use it. Helpers must also be used as much as possible to improve the fault tollerence.
    /// </summary>
    /// <param name="fromInfo">Source meta-model information</param>
    /// <param name="cnx">Sql connection back-end</param>
    /// <param name="cache">Cache used for patching</param>
    /// <param name="tableName">Table name on back-end</param>
    /// <param name="sqlCommands">List of SQL commands to execute for patch</param>
    protected override void UserDefinedSchemaPatch(
      IUbiInformation fromInfo,
      UbiSqlConnection cnx,
      UbiCache cache,
      string tableName,
      IList<string> sqlCommands
    )
    {
      // The base patch runs first, so inherited SQL commands are added to sqlCommands before the
      // data update below.
      base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
      if (fromInfo.VelnefenMetaModelVersion < 16)
      {
        using (UbiTransactionScope transaction = new UbiTransactionScope(cache.MainManager))
        {
          // Casts the cache's main manager to IPaieMainManager, which throws InvalidCastException
          // for any other manager type. It then walks every SalariePosteParametres object returned
          // by the salaries manager. This step changes objects and adds nothing to sqlCommands.
          foreach (ISalariePosteParametres current in ((IPaieMainManager)cache.MainManager).SalariesManager.GetAllSalariePosteParametres())
          {
            // Sets EntiteValide to true on every record, whatever its previous value. With no
            // records, the loop does nothing and an empty transaction is committed.
            current.EntiteValide = true;
          }
          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// Private hook called last by the constructor. Its region is empty, so it currently has no
    /// effect.
    /// </summary>
    void ConstructorUserCode()
    {
      #region User constructor code
      #endregion
    }
  }

  /// <summary>
  /// Abstract history model with a single link to the employee, mapped to the SalarieHistorique
  /// table. Unlike SalariePosteParametresModel, it declares no index, no cross-reference and no
  /// schema patch.
  /// </summary>
  [Serializable]
  public abstract class SalarieHistoriqueModel : HistoriqueModel
  {
    #region Properties
    public readonly UbiProperty SalarieProperty;

    #endregion Properties
    #region Creation
    protected SalarieHistoriqueModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "SalarieHistorique")
    {
      // Resolved by looking up ISalarie.IdxPrimaryKey with this row's IdObjetPaie, so the history
      // row points at the employee whose key matches it.
      SalarieProperty = new UbiProperty(this,
        "Salarie",
        UbiBaseObject.DefaultDomain,
        "ISalarie.IdxPrimaryKey(IdObjetPaie)",
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );

      #region Model custom init code
      #endregion

      TableName = "SalarieHistorique";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <summary>
    /// Same cast pattern as the SalariePosteParametresModel overload: casting to UbiDomain prevents
    /// self-recursion, and the outer cast throws if the list type differs.
    /// </summary>
    public UbiList<ISalarieHistorique> NewCollection()
    {
      return (UbiList<ISalarieHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalarieHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey()
    {
      // Registration key for the history interface, in the same fully qualified form as the other
      // models.
      return "AlteTra.Model.Salaries.ISalarieHistorique";
    }

    #endregion // Creation
    #region ResourceManager
    public override ResourceManager GetResourceManager()
    {
      return SalariesBaseStrings.ResourceManager;
    }
    #endregion
    #region FactoryPatcher
    #endregion // FactoryPatcher

    #region Old Factory
    #endregion // Old Factory

    void ConstructorUserCode()
    {
      #region User constructor code
      #endregion
    }
  }

  /// <summary>
  /// Abstract history model linked to a post, mapped to the SalariePosteHistorique table, with the
  /// same structure as SalarieHistoriqueModel.
  /// </summary>
  [Serializable]
  public abstract class SalariePosteHistoriqueModel : HistoriqueModel
  {
    #region Properties
    public readonly UbiProperty SalariePosteProperty;

    #endregion Properties
    #region Creation
    protected SalariePosteHistoriqueModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "SalariePosteHistorique")
    {
      SalariePosteProperty = new UbiProperty(this,
        "SalariePoste",
        UbiBaseObject.DefaultDomain,
        "ISalariePoste.IdxPrimaryKey(IdObjetPaie)",
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );

      #region Model custom init code
      #endregion

      TableName = "SalariePosteHistorique";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    public UbiList<ISalariePosteHistorique> NewCollection()
    {
      // The UbiDomain cast keeps this call from binding to itself, and the result cast throws on a
      // list of another type.
      return (UbiList<ISalariePosteHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalariePosteHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Salaries.ISalariePosteHistorique";
    }

    #endregion // Creation
    #region ResourceManager
    public override ResourceManager GetResourceManager()
    {
      return SalariesBaseStrings.ResourceManager;
    }
    #endregion
    #region FactoryPatcher
    #endregion // FactoryPatcher

    #region Old Factory
    #endregion // Old Factory

    void ConstructorUserCode()
    {
      #region User constructor code
      #endregion
    }
  }

  /// <summary>
  /// Abstract history model for employee addresses, mapped to the SalarieAdresseHistorique table.
  /// Its only added property links to IPersonneAdresse rather than to ISalarie.
  /// </summary>
  [Serializable]
  public abstract class SalarieAdresseHistoriqueModel : HistoriqueModel
  {
    #region Properties
    public readonly UbiProperty PersonneAdresseProperty;

    #endregion Properties
    #region Creation
    protected SalarieAdresseHistoriqueModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "SalarieAdresseHistorique")
    {
      // Resolved through IPersonneAdresse.IdxPrimaryKey with this row's IdObjetPaie, set with the
      // ResetOnCopy flag.
      PersonneAdresseProperty = new UbiProperty(this,
        "PersonneAdresse",
        UbiBaseObject.DefaultDomain,
        "IPersonneAdresse.IdxPrimaryKey(IdObjetPaie)",
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );

      #region Model custom init code
      #endregion

      TableName = "SalarieAdresseHistorique";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    public UbiList<ISalarieAdresseHistorique> NewCollection()
    {
      // Same recursion-avoiding cast as the other typed NewCollection overloads.
      return (UbiList<ISalarieAdresseHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalarieAdresseHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Salaries.ISalarieAdresseHistorique";
    }

    #endregion // Creation
    #region ResourceManager
    public override ResourceManager GetResourceManager()
    {
      return SalariesBaseStrings.ResourceManager;
    }
    #endregion
    #region FactoryPatcher
    #endregion // FactoryPatcher

    #region Old Factory
    #endregion // Old Factory

    void ConstructorUserCode()
    {
      #region User constructor code
      #endregion
    }
  }

  /// <summary>
  /// Abstract manager model. It marks itself as a manager, declares fifteen collection properties
  /// that each open a whole index of a Salaries type, and exposes twenty sub-model slots. A
  /// subclass fills those slots through InitSubFactories. It declares no TableName, index or schema
  /// patch of its own.
  /// </summary>
  [Serializable]
  public abstract class SalariesManagerModel : PaieTransactableModel
  {
    #region Properties
    public readonly UbiProperty ColSalarieProperty;
    public readonly UbiProperty ColSalariePosteProperty;
    public readonly UbiProperty ColSalariePosteProfilProperty;
    public readonly UbiProperty ColSalarieEnfantProperty;
    public readonly UbiProperty ColSalarieBanqueProperty;
    public readonly UbiProperty ColSalariePieceJointeProperty;
    public readonly UbiProperty ColSalariePosteParametresProperty;
    public readonly UbiProperty ColSalarieHistoriqueProperty;
    public readonly UbiProperty ColSalariePosteHistoriqueProperty;
    public readonly UbiProperty ColSalarieAdresseHistoriqueProperty;
    public readonly UbiProperty ColSalariePosteParametresHistoriqueProperty;
    public readonly UbiProperty ColFiltreSalariesProperty;
    public readonly UbiProperty ColFiltreSalariesSelectionProperty;
    public readonly UbiProperty ColSalariePosteContratSocialProperty;
    public readonly UbiProperty ColSalariePosteContratSocialHistoriqueProperty;

    /// <summary>
    /// The setters are protected, so only this class or a subclass can assign these slots.
    /// AssociationSalariePosteOrganismeModel and the four Dto models have a slot here but no
    /// matching collection property above.
    /// </summary>
    public SalarieModel SalarieModel { get; protected set; }
    public SalariePosteModel SalariePosteModel { get; protected set; }
    public SalariePosteProfilModel SalariePosteProfilModel { get; protected set; }
    public SalarieEnfantModel SalarieEnfantModel { get; protected set; }
    public SalarieBanqueModel SalarieBanqueModel { get; protected set; }
    public SalariePieceJointeModel SalariePieceJointeModel { get; protected set; }
    public SalariePosteParametresModel SalariePosteParametresModel { get; protected set; }
    public SalarieHistoriqueModel SalarieHistoriqueModel { get; protected set; }
    public SalariePosteHistoriqueModel SalariePosteHistoriqueModel { get; protected set; }
    public SalarieAdresseHistoriqueModel SalarieAdresseHistoriqueModel { get; protected set; }
    public AssociationSalariePosteOrganismeModel AssociationSalariePosteOrganismeModel { get; protected set; }
    public SalariePosteParametresHistoriqueModel SalariePosteParametresHistoriqueModel { get; protected set; }
    public FiltreSalariesModel FiltreSalariesModel { get; protected set; }
    public FiltreSalariesSelectionModel FiltreSalariesSelectionModel { get; protected set; }
    public SalariePosteContratSocialModel SalariePosteContratSocialModel { get; protected set; }
    public SalariePosteContratSocialHistoriqueModel SalariePosteContratSocialHistoriqueModel { get; protected set; }
    public SalarieCompteurPeriodeDtoModel SalarieCompteurPeriodeDtoModel { get; protected set; }
    public SalarieCompteurPeriodesDtoModel SalarieCompteurPeriodesDtoModel { get; protected set; }
    public HistoriqueVariableDtoModel HistoriqueVariableDtoModel { get; protected set; }
    public SalarieValeurDtoModel SalarieValeurDtoModel { get; protected set; }

    #endregion Properties
    #region Creation
    protected SalariesManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
      : base(world, type, name, externalName)
    {
      // Runs before any collection property is created, so the object is already flagged as a
      // manager when they are added.
      SetIsManager();

      ColSalarieProperty = new UbiProperty(this,
        "salaries",
        UbiCollection.DefaultDomain,
        "ISalarie.IdxSecondaryKey(*)");
      ColSalariePosteProperty = new UbiProperty(this,
        "salariePostes",
        UbiCollection.DefaultDomain,
        "ISalariePoste.IdxSecondaryKey(*)");
      ColSalariePosteProfilProperty = new UbiProperty(this,
        "salariePosteProfils",
        UbiCollection.DefaultDomain,
        "ISalariePosteProfil.IdxPrimaryKey(*)");
      ColSalarieEnfantProperty = new UbiProperty(this,
        "salarieEnfants",
        UbiCollection.DefaultDomain,
        "ISalarieEnfant.IdxSecondaryKey(*,*)");
      ColSalarieBanqueProperty = new UbiProperty(this,
        "salarieBanques",
        UbiCollection.DefaultDomain,
        "ISalarieBanque.IdxPrimaryKey(*)");
      ColSalariePieceJointeProperty = new UbiProperty(this,
        "salariePieceJointes",
        UbiCollection.DefaultDomain,
        "ISalariePieceJointe.IdxSecondaryKey(*,*,*)");
      ColSalariePosteParametresProperty = new UbiProperty(this,
        "salariePosteParametress",
        UbiCollection.DefaultDomain,
        "ISalariePosteParametres.IdxPrimaryKey(*)");
      ColSalarieHistoriqueProperty = new UbiProperty(this,
        "salarieHistoriques",
        UbiCollection.DefaultDomain,
        "ISalarieHistorique.IdxSecondaryKey(*,*,*)");
      ColSalariePosteHistoriqueProperty = new UbiProperty(this,
        "salariePosteHistoriques",
        UbiCollection.DefaultDomain,
        "ISalariePosteHistorique.IdxSecondaryKey(*,*,*)");
      ColSalarieAdresseHistoriqueProperty = new UbiProperty(this,
        "salarieAdresseHistoriques",
        UbiCollection.DefaultDomain,
        "ISalarieAdresseHistorique.IdxSecondaryKey(*,*,*)");
      ColSalariePosteParametresHistoriqueProperty = new UbiProperty(this,
        "salariePosteParametresHistoriques",
        UbiCollection.DefaultDomain,
        "ISalariePosteParametresHistorique.IdxSecondaryKey(*,*,*)");
      ColFiltreSalariesProperty = new UbiProperty(this,
        "filtreSalariess",
        UbiCollection.DefaultDomain,
        "IFiltreSalaries.IdxSecondaryKey(*)");
      ColFiltreSalariesSelectionProperty = new UbiProperty(this,
        "filtreSalariesSelections",
        UbiCollection.DefaultDomain,
        "IFiltreSalariesSelection.IdxSecondaryKey(*,*,*)");
      ColSalariePosteContratSocialProperty = new UbiProperty(this,
        "salariePosteContratSocials",
        UbiCollection.DefaultDomain,
        "ISalariePosteContratSocial.IdxSecondaryKey(*,*)");
      ColSalariePosteContratSocialHistoriqueProperty = new UbiProperty(this,
        "salariePosteContratSocialHistoriques",
        UbiCollection.DefaultDomain,
        "ISalariePosteContratSocialHistorique.IdxSecondaryKey(*,*,*)");

      // Abstract call made from the base constructor. A subclass override runs before that
      // subclass's own constructor body, so it can rely on the collection properties above and on
      // field initializers, but not on fields set in the subclass constructor body.
      InitSubFactories();
    }

    protected abstract void InitSubFactories();

    #endregion // Creation
  }
  /// <summary>
  /// Abstract model for a non-persistent period-counter object built on
  /// PaieSerializableObject.Factory. It has fourteen properties, no table, no index and no
  /// resource-manager override. Both CreateObject overloads end in an exception, so objects cannot
  /// be created through this layer.
  /// </summary>
  public abstract class SalarieCompteurPeriodeDtoModel : PaieSerializableObject.Factory
  {
    #region Properties
    public readonly UbiProperty ValeurAcquiseProperty;
    public readonly UbiProperty ValeurAcquiseSupplementaireProperty;
    public readonly UbiProperty ValeurAcquiseTotaleProperty;
    public readonly UbiProperty ValeurPriseProperty;
    public readonly UbiProperty ValeurPriseSupplementaireProperty;
    public readonly UbiProperty ValeurPriseTotaleProperty;
    public readonly UbiProperty ResteAPrendreTotalProperty;
    public readonly UbiProperty DateDebutProperty;
    public readonly UbiProperty DateFinProperty;
    public readonly UbiProperty IndicePeriodeProperty;
    public readonly UbiProperty AcquisDisponibleProperty;
    public readonly UbiProperty DateLimitePriseProperty;
    public readonly UbiProperty ValeurMontantProperty;
    public readonly UbiProperty AcquisPerduProperty;

    #endregion Properties
    #region Creation
    protected SalarieCompteurPeriodeDtoModel(String name, Type type)
      : base(name, type)
    {
      // All seven amount properties here are created with the same decimal domain arguments, so
      // their stored format is identical.
      ValeurAcquiseProperty = new UbiProperty(this,
        "ValeurAcquise",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      ValeurAcquiseSupplementaireProperty = new UbiProperty(this,
        "ValeurAcquiseSupplementaire",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      ValeurAcquiseTotaleProperty = new UbiProperty(this,
        "ValeurAcquiseTotale",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy | UbiProperty.Flags.Result /* 256L, 1L */
      );
      // ValeurAcquiseTotale is marked as a result twice: once by the Result flag in its
      // constructor call and once by SetIsResult.
      ValeurAcquiseTotaleProperty.SetIsResult();
      ValeurPriseProperty = new UbiProperty(this,
        "ValeurPrise",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      ValeurPriseSupplementaireProperty = new UbiProperty(this,
        "ValeurPriseSupplementaire",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      ValeurPriseTotaleProperty = new UbiProperty(this,
        "ValeurPriseTotale",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy | UbiProperty.Flags.Result /* 256L, 1L */
      );
      // ValeurPriseTotale is also marked by both the Result flag and SetIsResult.
      // ResteAPrendreTotal, the next property, carries only ResetOnCopy and is not marked as a
      // result.
      ValeurPriseTotaleProperty.SetIsResult();
      ResteAPrendreTotalProperty = new UbiProperty(this,
        "ResteAPrendreTotal",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      // DateDebut is the only property in this model created without the ResetOnCopy flag, and the
      // only one given no flags at all.
      DateDebutProperty = new UbiProperty(this,
        "DateDebut",
        UbiDate.DefaultDomain
      );
      DateFinProperty = new UbiProperty(this,
        "DateFin",
        UbiDate.DefaultDomain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      // Thirty-two-bit integer domain; it is the only integer-typed property in the model.
      IndicePeriodeProperty = new UbiProperty(this,
        "IndicePeriode",
        UbiInteger.Int32Domain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      AcquisDisponibleProperty = new UbiProperty(this,
        "AcquisDisponible",
        UbiBoolean.DefaultDomain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      DateLimitePriseProperty = new UbiProperty(this,
        "DateLimitePrise",
        UbiDate.DefaultDomain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      ValeurMontantProperty = new UbiProperty(this,
        "ValeurMontant",
        UbiDecimal.Domain.Make(10, 2, false, null),
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );
      AcquisPerduProperty = new UbiProperty(this,
        "AcquisPerdu",
        UbiBoolean.DefaultDomain,
        UbiProperty.Flags.ResetOnCopy /* 1L */
      );

      #region Model custom init code
      #endregion

      // Called after all fourteen properties exist. Its region is empty, and no table name or
      // factory flag is set in this constructor.
      ConstructorUserCode();
    }

    public UbiList<ISalarieCompteurPeriodeDto> NewCollection()
    {
      // Uses base.NewCollection() instead of a cast to UbiDomain. Either form reaches the
      // inherited parameterless overload rather than this method, and the result cast throws if
      // the list type differs.
      return (UbiList<ISalarieCompteurPeriodeDto>)base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalarieCompteurPeriodeDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Salaries.ISalarieCompteurPeriodeDto";
    }

    public override UbiSerializableObject CreateObject(object parent)
    {
      // Forwards with a null main manager, so a call through this overload ends in the same
      // exception as the two-argument form.
      return CreateObject(parent, null);
    }

    public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
    {
      // Throws UbiException on every call, whatever the arguments. A subclass must override this
      // for CreateObject to return an object.
      throw new UbiException("Invalid call on model layer");
    }

    #endregion // Creation

    /// <summary>
    /// Private hook with an empty region, run at the end of the constructor.
    /// </summary>
    void ConstructorUserCode()
    {
      #region User constructor code
      #endregion
    }
  }
}
