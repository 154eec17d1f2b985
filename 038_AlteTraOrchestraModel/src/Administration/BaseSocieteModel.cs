/*
 * Describes the "BaseSociete" entity to the Valdera kernel as an abstract model built on
 * PaieOrchestraTransactableModel. The constructor is the core of the class: it creates every
 * UbiProperty with its domain and flags, then builds the two indexes, the secondary key on Code,
 * the cross-model references, the table name and the Code sequence, in that order. Later steps
 * take the property fields as arguments, so they must come after the properties exist. The
 * remaining overrides give the kernel a typed UbiList<IBaseSociete> collection, the registration
 * key and the resource manager for this entity.
 */
using System;
using System.Resources;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Administration;
using Sage.Common.Tools;
using Sage.Components.Tenant.Model.Application;

namespace AlteTra.Orchestra.Model.Administration
{
  /// <summary>
  /// Abstract, so only a derived model can be built, through the protected constructor; each
  /// readonly field is set exactly once there.
  /// </summary>
  [Serializable]
  public abstract class BaseSocieteModel
     : PaieOrchestraTransactableModel
  {
    #region Properties

    /// <summary>
    /// Field handles for the properties created in the constructor; later constructor steps and
    /// callers reach properties through these fields rather than by name.
    /// </summary>
    public readonly UbiProperty CodeProperty;
    public readonly UbiProperty TypeSGBDWithoutMulticacheProperty;
    public readonly UbiProperty NomServeurWithoutMulticacheProperty;
    public readonly UbiProperty NomBaseWithoutMulticacheProperty;
    public readonly UbiProperty CodeClientPaieProperty;
    public readonly UbiProperty PeriodeEnCoursProperty;
    public readonly UbiProperty NbSalariesProperty;
    public readonly UbiProperty RaisonSocialeProperty;
    public readonly UbiProperty PaieMainManagerProperty;
    public readonly UbiProperty ContactProperty;
    public readonly UbiProperty NoTelephoneContactProperty;
    public readonly UbiProperty UrlLogoExpertProperty;
    public readonly UbiProperty TitreLogoExpertProperty;
    public readonly UbiProperty ThemeExpertProperty;
    public readonly UbiProperty IdClientPaieProperty;
    public readonly UbiProperty NomServeurPourConnexionProperty;
    public readonly UbiProperty IsOffLineProperty;
    public readonly UbiProperty VersionProperty;
    public readonly UbiProperty CodeClientSIProperty;
    public readonly UbiProperty ValideProperty;
    public readonly UbiProperty TousSalariesValidesProperty;
    public readonly UbiProperty DateCreationDossierProperty;
    public readonly UbiProperty StatutAssistanceProperty;
    public readonly UbiProperty CodeConventionCollectiveProperty;
    public readonly UbiProperty AccesClientDesactiveProperty;
    public readonly UbiProperty FichierPourSQLCEProperty;
    public readonly UbiProperty NbConnexionsProperty;
    public readonly UbiProperty CheminPourSQLCEProperty;
    public readonly UbiProperty DesactiveParClientProperty;
    public readonly UbiProperty MarqueProperty;
    public readonly UbiProperty ForceAutorisationProperty;
    public readonly UbiProperty ForceEDIProperty;
    public readonly UbiProperty TypeContratProperty;
    public readonly UbiProperty MarquePourListeSocietesProperty;
    public readonly UbiProperty DbSchemaNameWithoutMulticacheProperty;
    public readonly UbiProperty IdSbfEntityProperty;
    public readonly UbiProperty IdProduitSIProperty;
    public readonly UbiProperty EtatActivationDSNProperty;
    public readonly UbiProperty TypeSGBDProperty;
    public readonly UbiProperty DbSchemaNameProperty;
    public readonly UbiProperty NomBaseProperty;
    public readonly UbiProperty NomServeurProperty;
    public readonly UbiProperty VelneFenVersionProperty;
    public readonly UbiProperty PayslipModelServiceProperty;
    public readonly UbiProperty IdentifiantLinkupProperty;
    public readonly UbiProperty EstSspProperty;
    public readonly UbiProperty SynchroLinkupGeActiveProperty;
    public readonly UbiProperty ModeleAJourProperty;
    public readonly UbiProperty IsDeletedProperty;
    public readonly UbiProperty DateIsDeletedProperty;
    public readonly UbiProperty CloudStorageProperty;
    public readonly UbiProperty EntityProperty;
    public readonly UbiProperty InfosSocieteProperty;
    public readonly UbiProperty ClientPaieProperty;
    #endregion

    #region Indexes
    /// <summary>
    /// Both indexes are created after the properties they cover, because their constructors take
    /// the property fields.
    /// </summary>
    public readonly UbiIndex IdxClientPaieIndex;
    public readonly UbiIndex IdxIdentifiantLinkUpIndex;
    #endregion

    #region Constructor

    /// <summary>
    /// world, type and name go to the base unchanged, along with the fixed entity name
    /// "BaseSociete".
    /// </summary>
    protected BaseSocieteModel(UbiBaseWorld world, Type type, string name) 
       : base(world, type, name, "BaseSociete")
    {
      // Code is the only property flagged NotPublic; it is also the property behind the secondary
      // key and the sequence set up at the end of this constructor.
      this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(50, false), UbiProperty.Flags.Persistent | UbiProperty.Flags.NotPublic);
      // The second string "TypeSGBD" is the same name TypeSGBDProperty is created with further
      // down; this variant carries only the Persistent flag and is not marked as a result.
      // NomServeur, NomBase and DbSchemaName follow the same pairing.
      this.TypeSGBDWithoutMulticacheProperty = new UbiProperty(this, "TypeSGBDWithoutMulticache", "TypeSGBD", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Administration.TypeSGBD), false), UbiProperty.Flags.Persistent);
      this.NomServeurWithoutMulticacheProperty = new UbiProperty(this, "NomServeurWithoutMulticache", "NomServeur", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseAccent, UbiString.Domain.CharConstraintEnum.None, false, true));
      this.NomBaseWithoutMulticacheProperty = new UbiProperty(this, "NomBaseWithoutMulticache", "NomBase", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseAccent, UbiString.Domain.CharConstraintEnum.None, false, true));
      // This string domain is made with three arguments, while most string properties here pass
      // two extra booleans (false, true).
      this.CodeClientPaieProperty = new UbiProperty(this, "CodeClientPaie", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      // Every property given the IsSpecial flag in this constructor is followed by SetIsResult,
      // and all of those also carry Transient; some, like this one, are Persistent as well.
      this.CodeClientPaieProperty.SetIsResult();
      this.PeriodeEnCoursProperty = new UbiProperty(this, "PeriodeEnCours", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.PeriodeEnCoursProperty.SetIsResult();
      this.NbSalariesProperty = new UbiProperty(this, "NbSalaries", UbiInteger.Int32Domain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NbSalariesProperty.SetIsResult();
      this.RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      // The domain comes from the IPaieMainManager interface type through ForType instead of a
      // string, number or enum domain.
      this.PaieMainManagerProperty = new UbiProperty(this, "PaieMainManager", UbiDomain.ForType(typeof(AlteTra.Model.Main.IPaieMainManager)), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.PaieMainManagerProperty.SetIsResult();
      this.ContactProperty = new UbiProperty(this, "Contact", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.ContactProperty.SetIsResult();
      this.NoTelephoneContactProperty = new UbiProperty(this, "NoTelephoneContact", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NoTelephoneContactProperty.SetIsResult();
      this.UrlLogoExpertProperty = new UbiProperty(this, "UrlLogoExpert", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      this.TitreLogoExpertProperty = new UbiProperty(this, "TitreLogoExpert", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      this.ThemeExpertProperty = new UbiProperty(this, "ThemeExpert", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      // IdClientPaie is a persistent Guid that three later steps depend on: the IdxClientPaie
      // index, the ClientPaie reference expression and the PropertyReferences link to InstanceId.
      this.IdClientPaieProperty = new UbiProperty(this, "IdClientPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Persistent);
      this.NomServeurPourConnexionProperty = new UbiProperty(this, "NomServeurPourConnexion", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseAccent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NomServeurPourConnexionProperty.SetIsResult();
      this.IsOffLineProperty = new UbiProperty(this, "IsOffLine", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      this.VersionProperty = new UbiProperty(this, "Version", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.VersionProperty.SetIsResult();
      this.CodeClientSIProperty = new UbiProperty(this, "CodeClientSI", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.CodeClientSIProperty.SetIsResult();
      this.ValideProperty = new UbiProperty(this, "Valide", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.ValideProperty.SetIsResult();
      this.TousSalariesValidesProperty = new UbiProperty(this, "TousSalariesValides", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.TousSalariesValidesProperty.SetIsResult();
      this.DateCreationDossierProperty = new UbiProperty(this, "DateCreationDossier", UbiDate.DefaultDomain, UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.DateCreationDossierProperty.SetIsResult();
      this.StatutAssistanceProperty = new UbiProperty(this, "StatutAssistance", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Dossier.StatutAssistanceEnum), false), UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.StatutAssistanceProperty.SetIsResult();
      this.CodeConventionCollectiveProperty = new UbiProperty(this, "CodeConventionCollective", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.CodeConventionCollectiveProperty.SetIsResult();
      this.AccesClientDesactiveProperty = new UbiProperty(this, "AccesClientDesactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.AccesClientDesactiveProperty.SetIsResult();
      this.FichierPourSQLCEProperty = new UbiProperty(this, "FichierPourSQLCE", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.FichierPourSQLCEProperty.SetIsResult();
      this.NbConnexionsProperty = new UbiProperty(this, "NbConnexions", UbiInteger.Int32Domain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NbConnexionsProperty.SetIsResult();
      this.CheminPourSQLCEProperty = new UbiProperty(this, "CheminPourSQLCE", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.CheminPourSQLCEProperty.SetIsResult();
      this.DesactiveParClientProperty = new UbiProperty(this, "DesactiveParClient", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.DesactiveParClientProperty.SetIsResult();
      this.MarqueProperty = new UbiProperty(this, "Marque", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Administration.TypeMarque), false), UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.MarqueProperty.SetIsResult();
      this.ForceAutorisationProperty = new UbiProperty(this, "ForceAutorisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.ForceAutorisationProperty.SetIsResult();
      this.ForceEDIProperty = new UbiProperty(this, "ForceEDI", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.ForceEDIProperty.SetIsResult();
      this.TypeContratProperty = new UbiProperty(this, "TypeContrat", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.IsisCiel.TypeContratEnum), false), UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.TypeContratProperty.SetIsResult();
      this.MarquePourListeSocietesProperty = new UbiProperty(this, "MarquePourListeSocietes", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Administration.TypeMarquePourListeSocietesEnum), false), UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.MarquePourListeSocietesProperty.SetIsResult();
      this.DbSchemaNameWithoutMulticacheProperty = new UbiProperty(this, "DbSchemaNameWithoutMulticache", "DbSchemaName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      // Nullable Guid with no flags argument; the Entity property resolves its target through this
      // value.
      this.IdSbfEntityProperty = new UbiProperty(this, "IdSbfEntity", UbiGuid.NullableDomain);
      // The Int64 domain is made nullable, unlike the Int32 counters NbSalaries and NbConnexions.
      this.IdProduitSIProperty = new UbiProperty(this, "IdProduitSI", UbiInteger.Int64Domain.MakeNullable(), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.IdProduitSIProperty.SetIsResult();
      // Persistent only and not marked as a result, unlike most enum properties in this model.
      this.EtatActivationDSNProperty = new UbiProperty(this, "EtatActivationDSN", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Administration.EtatActivationDSNEnum), false), UbiProperty.Flags.Persistent);
      // TypeSGBD, DbSchemaName, NomBase and NomServeur are special results; the WithoutMulticache
      // variants declared earlier reuse the same names (so these are not stored).
      this.TypeSGBDProperty = new UbiProperty(this, "TypeSGBD", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Orchestra.Model.Administration.TypeSGBD), false), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Persistent | UbiProperty.Flags.Transient);
      this.TypeSGBDProperty.SetIsResult();
      this.DbSchemaNameProperty = new UbiProperty(this, "DbSchemaName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.DbSchemaNameProperty.SetIsResult();
      this.NomBaseProperty = new UbiProperty(this, "NomBase", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseAccent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NomBaseProperty.SetIsResult();
      this.NomServeurProperty = new UbiProperty(this, "NomServeur", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseAccent, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.NomServeurProperty.SetIsResult();
      // Plain persistent Int32, with no IsSpecial or result marking.
      this.VelneFenVersionProperty = new UbiProperty(this, "VelneFenVersion", UbiInteger.Int32Domain, UbiProperty.Flags.Persistent);
      // The stored name passed is identical to the property name, so this four-argument form names
      // nothing different.
      this.PayslipModelServiceProperty = new UbiProperty(this, "PayslipModelService", "PayslipModelService", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      // IdentifiantLinkup is the only property in IdxIdentifiantLinkUp.
      this.IdentifiantLinkupProperty = new UbiProperty(this, "IdentifiantLinkup", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      this.EstSspProperty = new UbiProperty(this, "EstSsp", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.EstSspProperty.SetIsResult();
      this.SynchroLinkupGeActiveProperty = new UbiProperty(this, "SynchroLinkupGeActive", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      this.ModeleAJourProperty = new UbiProperty(this, "ModeleAJour", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent | UbiProperty.Flags.IsSpecial | UbiProperty.Flags.Transient);
      this.ModeleAJourProperty.SetIsResult();
      // IsDeleted is persistent; DateIsDeleted on the next line is created with no flags argument.
      this.IsDeletedProperty = new UbiProperty(this, "IsDeleted", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      this.DateIsDeletedProperty = new UbiProperty(this, "DateIsDeleted", UbiDate.DefaultDomain);
      this.CloudStorageProperty = new UbiProperty(this, "CloudStorage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Accent, UbiString.Domain.CharConstraintEnum.None, false, true));
      // The target interface is named by a string in a UbiDomainThunk, not a typeof, and the
      // expression finds the ISbfEntity whose primary key equals this object's IdSbfEntity.
      this.EntityProperty = new UbiProperty(this, "Entity", new UbiDomainThunk("Sage.Components.Tenant.Model.Application.ISbfEntity"), "ISbfEntity.IdxPrimaryKey(IdSbfEntity)", UbiProperty.Flags.Transient | UbiProperty.Flags.ReverseReference);
      // Reverse reference: the IInfosSociete side is looked up through its IdxBaseSociete index
      // using this object's InstanceId, so no key column for it is declared here.
      this.InfosSocieteProperty = new UbiProperty(this, "InfosSociete", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IInfosSociete"), "IInfosSociete.IdxBaseSociete(InstanceId)", UbiProperty.Flags.Transient | UbiProperty.Flags.ReverseReference);
      // Unlike Entity and InfosSociete, this reference is Persistent, uses the generic
      // UbiBaseObject domain, and resolves through IdClientPaie against IClientPaie's primary key.
      this.ClientPaieProperty = new UbiProperty(this, "ClientPaie", UbiBaseObject.DefaultDomain, "IClientPaie.IdxPrimaryKey(IdClientPaie)", UbiProperty.Flags.Persistent);
      // The index pairs IdClientPaie with InstanceIdProperty, which is inherited from the base
      // model and not declared in this class.
      this.IdxClientPaieIndex = new UbiIndex(this, "IdxClientPaie", new UbiProperty[]{this.IdClientPaieProperty, this.InstanceIdProperty}, true, true, "", true);
      // The argument list matches IdxClientPaie except for the first boolean, which is false here.
      this.IdxIdentifiantLinkUpIndex = new UbiIndex(this, "IdxIdentifiantLinkUp", new UbiProperty[]{this.IdentifiantLinkupProperty}, false, true, "", true);
      // The secondary key covers Code alone.
      this.MakeSecondaryKey(new UbiProperty[]{this.CodeProperty}, true);
      // The target type and property are given as strings to a UbiPropertyThunk on WorldObject,
      // declaring that IdClientPaie holds an InstanceId of an IPaieOrchestraTransactable.
      this.IdClientPaieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
      // Same pattern as the line above, tying IdSbfEntity to the InstanceId of
      // ISbfTenantTransactable.
      this.IdSbfEntityProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "ISbfTenantTransactable", "InstanceId")};
      // The table name matches the entity name passed to the base constructor.
      this.TableName = "BaseSociete"; 
      // The sequence is attached to CodeProperty, so Code must already exist; the context
      // arguments are passed as literals and stay as given.
      this.AddSequence(new UbiSequenceObject.SequenceContext("BaseSociete", "BD", null, "0000000000000", 0L, -1L, false), this.CodeProperty);
      // Runs last, so any code placed in the hook sees every property, index, key, reference and
      // sequence already set; the method is currently empty.
      ConstructorUserCode();
    }
    #endregion
    #region Methodes NewCollection

    /// <summary>
    /// Typed entry point for callers who want IBaseSociete items without casting the base
    /// collection themselves.
    /// </summary>
    public UbiList<IBaseSociete> NewCollection()
    {
      // Casting through object moves the type check to run time; it succeeds when the base call
      // returns a UbiList<IBaseSociete>, which is what the override below builds, and throws
      // InvalidCastException for any other collection type.
      return (UbiList<IBaseSociete>)(object)base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Every argument is forwarded unchanged, and this model is passed as the list's owner, so
      // lists built here are tied to BaseSociete metadata.
      return new UbiList<IBaseSociete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion
    /// <summary>
    /// The key is the full name of the IBaseSociete interface as a string, the same interface used
    /// as the element type of the collections above.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Orchestra.Model.Administration.IBaseSociete";
    }

    /// <summary>
    /// Localized strings for this model are read from AdministrationBaseStrings.
    /// </summary>
    public override ResourceManager GetResourceManager()
    {
      return AlteTra.Orchestra.Model.Administration.AdministrationBaseStrings.ResourceManager;
    }

    /// <summary>
    /// Empty hook invoked as the final step of the constructor.
    /// </summary>
    private void ConstructorUserCode()
    {
    }
  }
}
