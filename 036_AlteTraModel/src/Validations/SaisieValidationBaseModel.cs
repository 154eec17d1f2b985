/*
 * Model-layer factory for validation entry objects, with typed lists of ISaisieValidation. The
 * constructor defines thirteen properties and then runs an empty user hook. Both CreateObject
 * overloads throw at this level, so actual creation has to come from a derived class that
 * overrides the two-argument one.
 */
using System;
using Sage.Common.Tools;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.Validations
{
  public abstract class
  SaisieValidationModel : PaieSerializableObject.Factory
  {
    #region Constructor
    protected
    SaisieValidationModel(string name, Type type)
        : base(name, type)
    {
      // TraitementValide and the Mode, Blocage, Notification and Statut pairs are mandatory.
      // Libelle, Identification and the two Etat strings are optional.
      this.TraitementValideProperty = new UbiProperty(this, "TraitementValide", UbiCSharpEnum.Domain.MakeDomain(typeof(Traitement)), UbiProperty.Flags.Mandatory);
      // All four string properties use the same UbiString domain settings: 100, with Unicode
      // comparison. Unlike in ValidationModel, Libelle is optional here.
      this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Unicode));
      this.IdentificationProperty = new UbiProperty(this, "Identification", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Unicode));
      // Each Expert/Sage pair shares one domain: the ModeValidation enum for the modes, and
      // boolean for Blocage, Notification and Statut.
      this.ModeExpertProperty = new UbiProperty(this, "ModeExpert", UbiCSharpEnum.Domain.MakeDomain(typeof(ModeValidation)), UbiProperty.Flags.Mandatory);
      this.ModeSageProperty = new UbiProperty(this, "ModeSage", UbiCSharpEnum.Domain.MakeDomain(typeof(ModeValidation)), UbiProperty.Flags.Mandatory);
      this.BlocageExpertProperty = new UbiProperty(this, "BlocageExpert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.BlocageSageProperty = new UbiProperty(this, "BlocageSage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.NotificationExpertProperty = new UbiProperty(this, "NotificationExpert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.NotificationSageProperty = new UbiProperty(this, "NotificationSage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.StatutExpertProperty = new UbiProperty(this, "StatutExpert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.StatutSageProperty = new UbiProperty(this, "StatutSage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.EtatSageProperty = new UbiProperty(this, "EtatSage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Unicode));
      this.EtatExpertProperty = new UbiProperty(this, "EtatExpert", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Unicode));
      // Runs last, after every property field is assigned; its body is empty.
      ConstructorUserCode();
    }
    #endregion

    #region NewCollection
    /// <summary>
    /// Hides the base NewCollection and casts its result to the typed list built by the override
    /// below. A collection of any other type would make the cast throw InvalidCastException.
    /// </summary>
    public new UbiList<ISaisieValidation> NewCollection()
    {
      return (UbiList<ISaisieValidation>)base.NewCollection();
    }
    /// <summary>
    /// Passes this model first, then the contents, sort expressions, sort bits, restricting values
    /// and read-only flag unchanged, into a new ISaisieValidation list.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISaisieValidation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion

    #region Properties

    public readonly UbiProperty TraitementValideProperty;

    public readonly UbiProperty LibelleProperty;

    public readonly UbiProperty IdentificationProperty;

    public readonly UbiProperty ModeExpertProperty;

    public readonly UbiProperty ModeSageProperty;

    public readonly UbiProperty BlocageExpertProperty;

    public readonly UbiProperty BlocageSageProperty;

    public readonly UbiProperty NotificationExpertProperty;

    public readonly UbiProperty NotificationSageProperty;    
    
    public readonly UbiProperty StatutExpertProperty;

    public readonly UbiProperty StatutSageProperty;

    public readonly UbiProperty EtatSageProperty;

    public readonly UbiProperty EtatExpertProperty;

    #endregion

    #region Registered Objects
    /// <summary>
    /// Objects of this model are registered under the full name of the ISaisieValidation interface,
    /// given as a literal string.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Validations.ISaisieValidation";
    }
    #endregion

    #region Create

    /// <summary>
    /// Forwards with a null main manager, so it ends in the same exception as the overload below.
    /// </summary>
    public override UbiSerializableObject CreateObject(object parent)
    {
      return CreateObject(parent, null);
    }

    /// <summary>
    /// Always throws UbiException here. Neither overload produces an object unless a derived class
    /// overrides this one.
    /// </summary>
    public override UbiSerializableObject 
    CreateObject(object parent, UbiMainManager mainManager)
    {
      throw new UbiException("Invalid call on model layer");
    }

    #endregion

    #region User Code

    private void
    ConstructorUserCode()
    {
    }

    #endregion
  }
}
