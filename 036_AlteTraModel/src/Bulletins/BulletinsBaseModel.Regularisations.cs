using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
namespace AlteTra.Model.Bulletins
{
  //
  // _class BulletinRegularisation (BulletinRegularisation) 
  //   _extend PaieTransactable
  //     _property-reference InstanceId IPaieTransactable.InstanceId
  //   _property IdBulletinCorrectif (Guid BulletinRegularisation/IdBulletinCorrectif)
  //     _domain Default
  //     _not-null
  //     _attribute Identity
  //     _property-reference IPaieTransactable.InstanceId
  //   _property IdBulletinRubriqueEnErreur (Guid BulletinRegularisation/IdBulletinRubriqueEnErreur)
  //     _domain @Default
  //     _property-reference IPaieTransactable.InstanceId
  //   _property Base (Decimal BulletinRegularisation/Base)
  //     _meta _domain (Decimal.Domain.Make(20,5,false,"DecimalBase"))
  //     _not-null
  //     _attribute Identity
  //   _property TauxSalarial (Decimal BulletinRegularisation/TauxSalarial)
  //     _meta _domain (Decimal.Domain.Make(10,5,false,"DecimalTaux"))
  //     _not-null
  //     _attribute Identity
  //   _property TauxPatronal (Decimal BulletinRegularisation/TauxPatronal)
  //     _meta _domain (Decimal.Domain.Make(10,5,false,"DecimalTaux"))
  //     _not-null
  //     _attribute Identity
  //   _property IdRegularisation (Guid BulletinRegularisation/IdRegularisation)
  //     _domain Default
  //     _not-null
  //     _attribute Identity
  //     _property-reference IPaieTransactable.InstanceId
  //   _property IdBulletinEnErreur (Guid BulletinRegularisation/IdBulletinEnErreur)
  //     _domain Default
  //     _not-null
  //     _attribute Identity
  //     _property-reference IPaieTransactable.InstanceId
  //   _property ValeurSalariale (Decimal BulletinRegularisation/ValeurSalariale) 
  //     _meta _domain (Decimal.Domain.Make(20,5,false,"DecimalMontant"))
  //     _not-null
  //   _property ValeurPatronale (Decimal BulletinRegularisation/ValeurPatronale)
  //     _meta _domain (Decimal.Domain.Make(20,5,false,"DecimalMontant"))
  //     _not-null
  //   _property Rnf (Decimal BulletinRegularisation/Rnf) (Rnf)
  //     _meta _domain (Decimal.Domain.Make(20,5,false,"DecimalBase"))
  //     _not-null
  //   _property RnfIjss (Decimal BulletinRegularisation/RnfIjss) (RnfIjss)
  //     _meta _domain (Decimal.Domain.Make(20,5,false,"DecimalBase"))
  //     _not-null
  //   _property TauxPas (Decimal BulletinRegularisation/TauxPas) (TauxPas)
  //     _meta _domain (Decimal.Domain.Make(10,5,false,"DecimalTaux"))
  //     _not-null
  //   _property BulletinEnErreur (IBulletin{SIRHVUE}/BulletinRegularisation.BulletinEnErreur) BulletinRegularisation[IdBulletinEnErreur]
  //     _domain IBulletin.IdxPrimaryKey(IdBulletinEnErreur)
  //     _not-null
  //   _property BulletinCorrectif (IBulletin{SIRHBUL}/BulletinRegularisation.BulletinCorrectif) BulletinRegularisation[IdBulletinCorrectif]
  //     _domain IBulletin.IdxPrimaryKey(IdBulletinCorrectif)
  //   _property BulletinRubriqueEnErreur IBulletinRubrique.IdxPrimaryKey(IdBulletinRubriqueEnErreur) (IBulletinRubrique/BulletinRegularisation.BulletinRubriqueEnErreur) BulletinRegularisation[IdBulletinRubriqueEnErreur]
  //   _property Regularisation (IRegularisation/BulletinRegularisation.Regularisation) BulletinRegularisation[IdRegularisation]
  //     _domain IRegularisation.IdxPrimaryKey(IdRegularisation)
  //     _not-null
  //   _index IdxRegularisation(IdRegularisation)
  //   _index IdxBulletinCorrectif(IdBulletinCorrectif)
  //   _index IdxBulletinRubriqueEnErreur(IdBulletinRubriqueEnErreur)
  //   _index IdxBulletinEnErreur(IdBulletinEnErreur)
  // _factory
  // _has
  //   _property-reference InstanceId BulletinRegularisation.IPaieTransactable.InstanceId
  //   _property-reference IPaieTransactable.InstanceId
  //   _function NewCollection() : IBulletinRegularisation{altetra.model.bulletins.IBulletinRegularisation}[]
  //   _modifier abstract sealed-virtual
  //   _return list<of type=IBulletinRegularisation{altetra.model.bulletins.IBulletinRegularisation} copyonwrite=true immutable=false>
  //   _function NewCollection() : Collection[]
  //   _modifier public sealed-virtual
  //   _arg contents object[]
  //   _arg sortExpressions Expression[]
  //   _arg sortBits int
  //   _arg restrictingValues object[]
  //   _arg readOnly bool
  //   _return list<of type=IBulletinRegularisation{altetra.model.bulletins.IBulletinRegularisation} copyonwrite=true immutable=false>
  // end-type
  /// <summary>
  /// Représente le modèle BulletinRegularisation.
  /// </summary>
  [Serializable]
  public abstract class BulletinRegularisationModel : PaieTransactableModel
  {
    #region Metadata

    public readonly UbiProperty IdBulletinCorrectifProperty;

    public readonly UbiProperty IdBulletinRubriqueEnErreurProperty;

    public readonly UbiProperty BaseProperty;

    public readonly UbiProperty TauxSalarialProperty;

    public readonly UbiProperty TauxPatronalProperty;

    public readonly UbiProperty IdRegularisationProperty;

    public readonly UbiProperty IdBulletinEnErreurProperty;

    public readonly UbiProperty ValeurSalarialeProperty;

    public readonly UbiProperty ValeurPatronaleProperty;

    public readonly UbiProperty RnfProperty;

    public readonly UbiProperty RnfIjssProperty;

    public readonly UbiProperty TauxPasProperty;

    public readonly UbiProperty BulletinEnErreurProperty;

    public readonly UbiProperty BulletinCorrectifProperty;

    public readonly UbiProperty BulletinRubriqueEnErreurProperty;

    public readonly UbiProperty RegularisationProperty;

    public readonly UbiIndex IdxRegularisationIndex;

    public readonly UbiIndex IdxBulletinCorrectifIndex;

    public readonly UbiIndex IdxBulletinRubriqueEnErreurIndex;

    public readonly UbiIndex IdxBulletinEnErreurIndex;

    #endregion

    #region Constructor & Meta-Initializer

    /// <summary>
    /// Metadata for one correction line: it links the payslip in error, the correcting payslip, the
    /// optional faulty payslip line and the parent correction, and carries the base, the rates and
    /// the amounts. Each field is built once here and is read-only afterwards.
    /// </summary>
    protected
    BulletinRegularisationModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "BulletinRegularisation")
    {

      // Initialize metadata:
      this.IdBulletinCorrectifProperty = new UbiProperty(this, "IdBulletinCorrectif", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      // This is the only id without a flag argument, and it gets the nullable Guid domain. A
      // correction line may therefore point at no faulty payslip line, and the matching navigation
      // property is also built without flags.
      this.IdBulletinRubriqueEnErreurProperty = new UbiProperty(this, "IdBulletinRubriqueEnErreur", UbiGuid.NullableDomain);
      // Base, salaried rate and employer rate share the named domains DecimalBase and DecimalTaux
      // with the Rnf, RnfIjss and TauxPas fields below. Changing a Make argument here changes only
      // this property, not the other users of the same domain name.
      this.BaseProperty = new UbiProperty(this, "Base", UbiDecimal.Domain.Make(20,5,false,"DecimalBase"), UbiProperty.Flags.Mandatory);
      this.TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiDecimal.Domain.Make(10,5,false,"DecimalTaux"), UbiProperty.Flags.Mandatory);
      this.TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiDecimal.Domain.Make(10,5,false,"DecimalTaux"), UbiProperty.Flags.Mandatory);
      this.IdRegularisationProperty = new UbiProperty(this, "IdRegularisation", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.IdBulletinEnErreurProperty = new UbiProperty(this, "IdBulletinEnErreur", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      // The two amounts use the DecimalMontant domain, not DecimalBase. Keep them apart from the
      // base so that amount and base can be stored with different settings.
      this.ValeurSalarialeProperty = new UbiProperty(this, "ValeurSalariale", UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"), UbiProperty.Flags.Mandatory);
      this.ValeurPatronaleProperty = new UbiProperty(this, "ValeurPatronale", UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"), UbiProperty.Flags.Mandatory);
      // From here on the overload also takes a second name ("Rnf", "RnfIjss", "TauxPas"), as the
      // header's bracketed names show. Keep that string equal to the property name unless the
      // mapping is meant to change.
      this.RnfProperty = new UbiProperty(this, "Rnf", "Rnf", UbiDecimal.Domain.Make(20,5,false,"DecimalBase"), UbiProperty.Flags.Mandatory);
      this.RnfIjssProperty = new UbiProperty(this, "RnfIjss", "RnfIjss", UbiDecimal.Domain.Make(20,5,false,"DecimalBase"), UbiProperty.Flags.Mandatory);
      this.TauxPasProperty = new UbiProperty(this, "TauxPas", "TauxPas", UbiDecimal.Domain.Make(10,5,false,"DecimalTaux"), UbiProperty.Flags.Mandatory);
      // Navigation properties are resolved through the primary-key index of the target type, keyed
      // by the id property defined above. Renaming an id property means updating the expression
      // string here too, because the string is not checked at compile time.
      this.BulletinEnErreurProperty = new UbiProperty(this, "BulletinEnErreur", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletinEnErreur)", UbiProperty.Flags.Mandatory);
      this.BulletinCorrectifProperty = new UbiProperty(this, "BulletinCorrectif", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletinCorrectif)", UbiProperty.Flags.Mandatory);
      this.BulletinRubriqueEnErreurProperty = new UbiProperty(this, "BulletinRubriqueEnErreur", UbiBaseObject.DefaultDomain, "IBulletinRubrique.IdxPrimaryKey(IdBulletinRubriqueEnErreur)");
      this.RegularisationProperty = new UbiProperty(this, "Regularisation", UbiBaseObject.DefaultDomain, "IRegularisation.IdxPrimaryKey(IdRegularisation)", UbiProperty.Flags.Mandatory);
      // One non-unique lookup index per foreign id, all built with the same argument pattern.
      // IdxRegularisation is the index the parent correction's BulletinRegularisations collection
      // resolves through ("IBulletinRegularisation.IdxRegularisation(InstanceId)"). Renaming or
      // removing it breaks that collection.
      this.IdxRegularisationIndex = new UbiIndex(this, "IdxRegularisation", new UbiProperty[1]{this.IdRegularisationProperty}, false, true, "", true);
      this.IdxBulletinCorrectifIndex = new UbiIndex(this, "IdxBulletinCorrectif", new UbiProperty[1]{this.IdBulletinCorrectifProperty}, false, true, "", true);
      this.IdxBulletinRubriqueEnErreurIndex = new UbiIndex(this, "IdxBulletinRubriqueEnErreur", new UbiProperty[1]{this.IdBulletinRubriqueEnErreurProperty}, false, true, "", true);
      this.IdxBulletinEnErreurIndex = new UbiIndex(this, "IdxBulletinEnErreur", new UbiProperty[1]{this.IdBulletinEnErreurProperty}, false, true, "", true);

      // Initialize property references:
      this.IdBulletinCorrectifProperty.PropertyReferences = new UbiPropertyThunk[] {
          new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
      this.IdBulletinRubriqueEnErreurProperty.PropertyReferences = new UbiPropertyThunk[] {
          new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
      this.IdRegularisationProperty.PropertyReferences = new UbiPropertyThunk[] {
          new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
      this.IdBulletinEnErreurProperty.PropertyReferences = new UbiPropertyThunk[] {
          new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};

      // The table name is set after the metadata, then user code runs last, so anything
      // ConstructorUserCode does can rely on every property and index being built.
      TableName = "BulletinRegularisation";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    #endregion // Constructor & Meta-Initializer

    #region InstanceIndex

    #endregion // InstanceIndex

    #region NewCollection

    /// <summary>
    /// The typed overload casts what the base returns. The base goes through the override below,
    /// which always builds a UbiList of IBulletinRegularisation, so the cast holds as long as that
    /// override stays.
    /// </summary>
    public UbiList<IBulletinRegularisation> NewCollection()
    {
      return ((UbiList<IBulletinRegularisation>)base.NewCollection());
    }
    /// <summary>
    /// The arguments are passed through unchanged. Returning any other collection type here would
    /// make the cast in the parameterless overload throw InvalidCastException.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IBulletinRegularisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    #endregion // NewCollection

    #region Query

    #endregion // Query

    #region Meta-Register

    /// <summary>
    /// The key is the full interface name. It must stay equal to the IBulletinRegularisation type
    /// name, because registration is looked up by this string.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Bulletins.IBulletinRegularisation";
    }

    /// <summary>
    /// Labels for this model come from the same resource set as the other models in this file.
    /// </summary>
    public override ResourceManager GetResourceManager()
    {
      return BulletinsBaseStrings.ResourceManager;
    }

    #endregion // Meta-Register

    #region BaseModelUserCode

    /// <summary>
    /// This is an empty hook, called as the last step of the constructor.
    /// </summary>
    void ConstructorUserCode()
    {
    }

    #endregion // BaseModelUserCode
  }

  //
  // _class Regularisation (Regularisation) 
  //   _extend PaieTransactable
  //     _property-reference InstanceId IPaieTransactable.InstanceId
  //   _property DebutPeriodeRegularisation (UbiDate Regularisation/DebutPeriodeRegularisation) (DebutPeriodeRegularisation)
  //     _domain Default
  //     _not-null
  //     _not-persistent
  //   _property FinPeriodeRegularisation (UbiDate Regularisation/FinPeriodeRegularisation) (FinPeriodeRegularisation)
  //     _domain Default
  //     _not-null
  //     _not-persistent
  //   _property MoisPaie (MoisEnum Regularisation/MoisPaie) (MoisPaie)
  //     _domain CSharpEnumDomain(AlteTra.Model.PlanPaie.MoisEnum)
  //     _not-null
  //   _property AnneePaie (Int16 Regularisation/AnneePaie) (AnneePaie)
  //     _domain Int16Domain
  //     _not-null
  //   _property IdRubrique (Guid Regularisation/IdRubrique)
  //     _domain Default
  //     _attribute Identity
  //     _property-reference IPaieTransactable.InstanceId
  //     _not-persistent
  //   _property EstRegularisationPas (Boolean Regularisation/EstRegularisationPas) estRegularisationPas
  //     _domain Default
  //     _not-null
  //   _property Rubrique (IRubrique/Regularisation.Rubrique) Regularisation[IdRubrique]
  //     _domain IRubrique.IdxPrimaryKey(IdRubrique)
  //     _attribute Identity Aggregate
  //     _set Cascade
  //     _not-persistent
  //   _property BulletinRegularisations (BulletinRegularisationCollection Regularisation/BulletinRegularisations) (BulletinRegularisations)
  //     _domain Collection
  //     _property-reference IBulletinRegularisation.IdxRegularisation(InstanceId) (InstanceId)
  //     _attribute Aggregate
  //     _not-persistent
  //   _index IdxRubrique(IdRubrique)
  // _factory
  // _has
  //   _property-reference InstanceId Regularisation.IPaieTransactable.InstanceId
  //   _property-reference IPaieTransactable.InstanceId
  //   _function NewCollection() : IRegularisation{AlteTra.Model.Bulletins.IRegularisation}[]
  //   _modifier abstract sealed-virtual
  //   _return list<of type=IRegularisation{AlteTra.Model.Bulletins.IRegularisation} copyonwrite=true immutable=false>
  //   _function NewCollection() : Collection[]
  //   _modifier public sealed-virtual
  //   _arg contents object[]
  //   _arg sortExpressions Expression[]
  //   _arg sortBits int
  //   _arg restrictingValues object[]
  //   _arg readOnly bool
  //   _return list<of type=IRegularisation{AlteTra.Model.Bulletins.IRegularisation} copyonwrite=true immutable=false>
  // end-type
  /// <summary>
  /// Représente le modèle Regularisation.
  /// </summary>
  [Serializable]
  public abstract class RegularisationModel : PaieTransactableModel
  {
    #region Metadata

    public readonly UbiProperty DebutPeriodeRegularisationProperty;

    public readonly UbiProperty FinPeriodeRegularisationProperty;

    public readonly UbiProperty MoisPaieProperty;

    public readonly UbiProperty AnneePaieProperty;

    public readonly UbiProperty IdRubriqueProperty;

    public readonly UbiProperty EstRegularisationPasProperty;

    public readonly UbiProperty RubriqueProperty;

    public readonly UbiProperty BulletinRegularisationsProperty;

    public readonly UbiIndex IdxRubriqueIndex;

    #endregion

    #region Constructor & Meta-Initializer

    /// <summary>
    /// Metadata for a correction: the pay month and year it is applied in, whether it is a PAS
    /// correction, the pay item it concerns, and its correction lines. The period bounds,
    /// IdRubrique, Rubrique and the lines collection are marked _not-persistent in the header, so
    /// they are not stored in the Regularisation table.
    /// </summary>
    protected
    RegularisationModel(UbiBaseWorld world, Type type, string name)
      : base(world, type, name, "Regularisation")
    {

      // Initialize metadata:
      this.DebutPeriodeRegularisationProperty = new UbiProperty(this, "DebutPeriodeRegularisation", UbiDate.DefaultDomain, (UbiProperty.Flags)0x81);
      this.FinPeriodeRegularisationProperty = new UbiProperty(this, "FinPeriodeRegularisation", UbiDate.DefaultDomain, (UbiProperty.Flags)0x81);
      // The pay month uses MoisEnum from the pay-plan namespace, and the year is held on 16 bits.
      // A year outside the Int16 range cannot be stored.
      this.MoisPaieProperty = new UbiProperty(this, "MoisPaie", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum),false), UbiProperty.Flags.Mandatory);
      this.AnneePaieProperty = new UbiProperty(this, "AnneePaie", UbiInteger.Int16Domain, UbiProperty.Flags.Mandatory);
      this.IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, (UbiProperty.Flags)0x81);
      // The second name starts with a lower-case letter ("estRegularisationPas"), unlike the
      // property name. That is the spelling the header gives, so keep it as it stands.
      this.EstRegularisationPasProperty = new UbiProperty(this, "EstRegularisationPas", "estRegularisationPas", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      // The domain is given as a thunk naming IRubrique by string, so this model does not need the
      // pay-plan type loaded when it is built. The header gives this link the Identity and
      // Aggregate attributes and the Cascade setting.
      this.RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", (UbiProperty.Flags)0x101);
      // The lines are not held by this table. They are found by looking up the correction's own
      // InstanceId in BulletinRegularisation's IdxRegularisation index, so the index name and the
      // id property must stay in step with that model.
      this.BulletinRegularisationsProperty = new UbiProperty(this, "BulletinRegularisations", UbiCollection.DefaultDomain, "IBulletinRegularisation.IdxRegularisation(InstanceId)", UbiProperty.Flags.Vital);
      this.IdxRubriqueIndex = new UbiIndex(this, "IdxRubrique", new UbiProperty[1]{this.IdRubriqueProperty}, false, true, "", true);

      // Initialize property references:
      this.IdRubriqueProperty.PropertyReferences = new UbiPropertyThunk[] {
          new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};

      TableName = "Regularisation";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    #endregion // Constructor & Meta-Initializer

    #region InstanceIndex

    #endregion // InstanceIndex

    #region NewCollection

    /// <summary>
    /// The cast is valid only because the override below always returns a UbiList of
    /// IRegularisation.
    /// </summary>
    public UbiList<IRegularisation> NewCollection()
    {
      return ((UbiList<IRegularisation>)base.NewCollection());
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IRegularisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    #endregion // NewCollection

    #region Query

    #endregion // Query

    #region Meta-Register

    /// <summary>
    /// This must match the IRegularisation interface name used for registration.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Bulletins.IRegularisation";
    }

    public override ResourceManager GetResourceManager()
    {
      return BulletinsBaseStrings.ResourceManager;
    }

    #endregion // Meta-Register

    #region BaseModelUserCode

    void ConstructorUserCode()
    {
    }

    #endregion // BaseModelUserCode

  }

}
