/*
 * Models a pay-plan cumul that adds or subtracts linked variables and linked sub-cumuls, and can
 * compute that signed total for a bulletin. Scalar fields are read and written through the base
 * object's property accessors, keyed by descriptors from the model returned by Model. Links are
 * separate association records created through the managers, and the version-filtered getters keep
 * only those for the current payslip version. The nested Factory creates instances and registers a
 * validity action that regenerates the cumul script during interactive processing.
 * InitialiseEdition and CalculeCumulVariableNonStocke both walk the association lists and branch
 * on each record's Sens.
 */
using System;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using AlteTra.Model.Parametres;
using AlteTra.Model.Bulletins;
using AlteTra.Model;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.PlanPaie
{
  /// <summary>
  /// Instances can only be built through the nested Factory, because the constructor is private and
  /// Factory.NewInstance is the only caller shown.
  /// </summary>
  [Serializable]
  public sealed class CumulVariableObject : CalculObject, AlteTra.Model.PlanPaie.ICumulVariable
  {

    /// <summary>
    /// The model passed here is the Factory itself, so every property descriptor used by the
    /// accessors below comes from it.
    /// </summary>
    private CumulVariableObject(AlteTra.Model.PlanPaie.CumulVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
       : base(model, mainManager)
    {
      // ConstructorUserCode has an empty body, so construction adds nothing beyond the base
      // constructor.
      ConstructorUserCode();
    }


    #region 'cumulVariable'
    #region enums
    /// <summary>
    /// The base stores enum properties untyped, so the getter casts the stored value back to
    /// TypeScaleEnum and the setter passes the enum through as is.
    /// </summary>
    public AlteTra.Model.PlanPaie.TypeScaleEnum TypeCumul
    {
      get
      {
        return (AlteTra.Model.PlanPaie.TypeScaleEnum)EnumPropertyValue(Model.TypeCumulProperty);
      }
      set
      {
        SetEnumPropertyValue(Model.TypeCumulProperty, value);
      }
    }

    public bool RecalculAutorise
    {
      get
      {
        return BooleanPropertyValue(Model.RecalculAutoriseProperty);
      }
      set
      {
        SetBooleanPropertyValue(Model.RecalculAutoriseProperty, value);
      }
    }

    public AlteTra.Model.PlanPaie.NatureCumul NatureCumul
    {
      get
      {
        return (AlteTra.Model.PlanPaie.NatureCumul)EnumPropertyValue(Model.NatureCumulProperty);
      }
      set
      {
        SetEnumPropertyValue(Model.NatureCumulProperty, value);
      }
    }
    #endregion enums
    #region strings
    public string Description
    {
      get
      {
        return StringPropertyValue(Model.DescriptionProperty);
      }
      set
      {
        SetStringPropertyValue(Model.DescriptionProperty, value);
      }
    }
    #endregion strings
    #region booleans
    public bool NonStocke
    {
      get
      {
        return BooleanPropertyValue(Model.NonStockeProperty);
      }
      set
      {
        SetBooleanPropertyValue(Model.NonStockeProperty, value);
      }
    }

    public bool EstFiscal
    {
      get
      {
        return BooleanPropertyValue(Model.EstFiscalProperty);
      }
      set
      {
        SetBooleanPropertyValue(Model.EstFiscalProperty, value);
      }
    }
    #endregion booleans
    #region indirect lists
    /// <summary>
    /// This collection is reached through the AssociationsCumulVariable link records, so each
    /// variable here corresponds to an association, not to a field on this object.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable> VariablesAssociees
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable>)GetIndirectCollection(Model.AssociationsCumulVariableProperty, false, null, null, null);
      }
    }
    /// <summary>
    /// Creates the link record and sets both ids, but never inserts it into
    /// AssociationsCumulVariable itself, and unlike AddAssociationCumulVariableCheckId it runs no
    /// id check.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariable AddVariablesAssociees(AlteTra.Model.PlanPaie.IVariable variable)
    {
      var __result = MainManager.PlanPaieManager.CreateAssociationCumulVariable();
      __result.IdCumulVariable = InstanceId;
      __result.IdVariable = variable.InstanceId;
      return __result;
    }
    #endregion indirect lists
    #region lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> AssociationsCumulVariable
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable>)CollectionPropertyValue(Model.AssociationsCumulVariableProperty);
      }
    }
    /// <summary>
    /// Finds the link to one variable through the association model's SecondaryKey index, keyed on
    /// this cumul's InstanceId and the given variable id, returning the first match.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariable GetFromAssociationsCumulVariable(Guid idVariable)
    {
      var __index = World.PlanPaieModel.AssociationCumulVariableModel.SecondaryKey;
      return (AlteTra.Model.PlanPaie.IAssociationCumulVariable)__index.GetFirstThat(MainManagerObject, InstanceId, idVariable); ;
    }
    #endregion lists
    #region indirect lists
    /// <summary>
    /// Built on AssociationsSousCumulVariableCumulVariableProperty with false as the second
    /// argument, while CumulVariables uses the other association property with true.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> SousCumulVariablesAssocies
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable>)GetIndirectCollection(Model.AssociationsSousCumulVariableCumulVariableProperty, false, null, null, null);
      }
    }
    /// <summary>
    /// This cumul is written as IdSousCumulVariable and the argument as IdCumulVariable, so the
    /// call makes this object a sub-cumul of the argument, the reverse of AddCumulVariables.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable AddSousCumulVariablesAssocies(AlteTra.Model.PlanPaie.ICumulVariable cumulVariable)
    {
      var __result = MainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariable();
      __result.IdSousCumulVariable = InstanceId;
      __result.IdCumulVariable = cumulVariable.InstanceId;
      return __result;
    }
    #endregion indirect lists
    #region lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> AssociationsSousCumulVariableCumulVariable
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable>)CollectionPropertyValue(Model.AssociationsSousCumulVariableCumulVariableProperty);
      }
    }
    /// <summary>
    /// Looks up through ByCumulVariableIndex of the sub-cumul association model, keyed on this
    /// InstanceId and the given id.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable GetFromAssociationsSousCumulVariableCumulVariable(Guid idCumulVariable)
    {
      var __index = World.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.ByCumulVariableIndex;
      return (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable)__index.GetFirstThat(MainManagerObject, InstanceId, idCumulVariable); ;
    }
    #endregion lists
    #region indirect lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> CumulVariables
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable>)GetIndirectCollection(Model.AssociationsCumulVariableSousCumulVariableProperty, true, null, null, null);
      }
    }
    /// <summary>
    /// Here this cumul is the parent (IdCumulVariable) and the argument becomes its sub-cumul,
    /// mirroring AddSousCumulVariablesAssocies with the roles swapped.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable AddCumulVariables(AlteTra.Model.PlanPaie.ICumulVariable cumulVariable)
    {
      var __result = MainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariable();
      __result.IdCumulVariable = InstanceId;
      __result.IdSousCumulVariable = cumulVariable.InstanceId;
      return __result;
    }
    #endregion indirect lists
    #region lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> AssociationsCumulVariableSousCumulVariable
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable>)CollectionPropertyValue(Model.AssociationsCumulVariableSousCumulVariableProperty);
      }
    }
    /// <summary>
    /// Uses the SecondaryKey index of the same association model that
    /// GetFromAssociationsSousCumulVariableCumulVariable reaches through ByCumulVariableIndex.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable GetFromAssociationsCumulVariableSousCumulVariable(Guid idSousCumulVariable)
    {
      var __index = World.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.SecondaryKey;
      return (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable)__index.GetFirstThat(MainManagerObject, InstanceId, idSousCumulVariable); ;
    }
    #endregion lists
    #region indirect lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.ICalculDonnee> CalculsDonnees
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.ICalculDonnee>)GetIndirectCollection(Model.AssociationsCalculDonneeCumulVariableProperty, true, null, null, null);
      }
    }
    /// <summary>
    /// Calcul-donnée links belong to the Declarations area, so the record is created by
    /// DeclarationsManager rather than PlanPaieManager, with this cumul as IdCumulVariable.
    /// </summary>
    public AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable AddCalculsDonnees(AlteTra.Model.Declarations.ICalculDonnee calculDonnee)
    {
      var __result = MainManager.DeclarationsManager.CreateAssociationCalculDonneeCumulVariable();
      __result.IdCumulVariable = InstanceId;
      __result.IdCalculDonnee = calculDonnee.InstanceId;
      return __result;
    }
    #endregion indirect lists
    #region lists
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable> AssociationsCalculDonneeCumulVariable
    {
      get
      {
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable>)CollectionPropertyValue(Model.AssociationsCalculDonneeCumulVariableProperty);
      }
    }
    /// <summary>
    /// Returns the first calcul-donnée link found through ByCumulVariableIndex for this InstanceId
    /// and the given id.
    /// </summary>
    public AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable GetFromAssociationsCalculDonneeCumulVariable(Guid idCalculDonnee)
    {
      var __index = World.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.ByCumulVariableIndex;
      return (AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable)__index.GetFirstThat(MainManagerObject, InstanceId, idCalculDonnee); ;
    }
    #endregion lists
    #region methods
    /// <summary>
    /// Each public method in this region only forwards to a private …Implementation method defined
    /// further down.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariable GetAssociationCumulVariableByVariable(Guid idVariable)
    {
      return this.GetAssociationCumulVariableByVariableImplementation(idVariable);
    }
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySousCumulVariable(Guid idSousCumulVariable)
    {
      return this.GetAssociationCumulVariableSousCumulVariableBySousCumulVariableImplementation(idSousCumulVariable);
    }
    public void InitialiseEdition(AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables cumulVariableEntete)
    {
      this.InitialiseEditionImplementation(cumulVariableEntete);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> GetAssociationsCumulVariable(bool filtreVersion)
    {
      return this.GetAssociationsCumulVariableImplementation(filtreVersion);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> GetAssociationsCumulVariableSousCumulVariable(bool filtreVersion)
    {
      return this.GetAssociationsCumulVariableSousCumulVariableImplementation(filtreVersion);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> GetAssociationsSousCumulVariableCumulVariable(bool filtreVersion)
    {
      return this.GetAssociationsSousCumulVariableCumulVariableImplementation(filtreVersion);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> GetSousCumulVariablesAssocies(bool filtreVersion)
    {
      return this.GetSousCumulVariablesAssociesImplementation(filtreVersion);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable> GetVariablesAssociees(bool filtreVersion)
    {
      return this.GetVariablesAssocieesImplementation(filtreVersion);
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> GetCumulVariables(bool filtreVersion)
    {
      return this.GetCumulVariablesImplementation(filtreVersion);
    }
    #endregion methods
    #endregion 'cumulVariable'


    /// <summary>
    /// Casting GetFactory() gives access to the typed property descriptors, such as
    /// TypeCumulProperty, that every accessor in this class reads.
    /// </summary>
    private AlteTra.Model.PlanPaie.CumulVariableModel Model
    {
      get
      {
        return (AlteTra.Model.PlanPaie.CumulVariableModel)GetFactory();
      }
    }

    /// <summary>
    /// Resolves to the context that Factory creates in its constructor, cast to the nested
    /// FactoryContext type.
    /// </summary>
    private Factory.FactoryContext FactoryContext
    {
      get
      {
        return (Factory.FactoryContext)GetFactory().Context;
      }
    }

    private void ConstructorUserCode()
    {
    }

    #region Gestion de la cohérence

    /// <summary>
    /// The factory is itself the CumulVariableModel for this type and also serves as an
    /// IMasterDataFactory; the base constructor receives the concrete object type and the
    /// "ICumulVariable" name.
    /// </summary>
    [Serializable]
    public sealed new class Factory : AlteTra.Model.PlanPaie.CumulVariableModel, AlteTra.Model.Main.IMasterDataFactory
    {
      internal Factory(AlteTra.Model.Main.PaieModel model)
        : base(model, typeof(CumulVariableObject), "ICumulVariable")
      {
        // The context is created after the base constructor has run, so it can be handed this
        // fully built model.
        Context = new Factory.FactoryContext(this);
      }

      #region 'cumulVariable'
      /// <summary>
      /// This is the only place a CumulVariableObject is constructed, always with this factory as
      /// its model.
      /// </summary>
      public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
      {
        return new CumulVariableObject(this, mainManager);
      }
      #endregion 'cumulVariable'

      public new sealed class FactoryContext : CalculObject.Factory.FactoryContext
      {
        internal FactoryContext(AlteTra.Model.PlanPaie.CumulVariableModel model)
          : base(model)
        {
          FactoryContextConstructorUserCode();
        }

        public new AlteTra.Model.PlanPaie.CumulVariableModel Model
        {
          get
          {
            return (AlteTra.Model.PlanPaie.CumulVariableModel)base.Model;
          }
        }

        /// <summary>
        /// Registers ActionObjetValide under the ActionSiObjetValide rule, so it runs as an object
        /// rule of that kind for every cumul this context handles.
        /// </summary>
        private void FactoryContextConstructorUserCode()
        {
          AjouteRegleObjet(PaieObject.Factory.FactoryContext.ReglesObjet.ActionSiObjetValide, ActionObjetValide);
        }

        /// <summary>
        /// The rule receives the generic transactable, so it casts to CumulVariableObject; any
        /// other instance type would throw InvalidCastException here.
        /// </summary>
        private bool ActionObjetValide(AlteTra.Model.Main.IPaieTransactable paieInstance, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
          return ((CumulVariableObject)paieInstance).ActionObjetValide(errorContainer);
        }
      }
    }
    #endregion Gestion de la cohérence

    #region Gestion des tags de l'instance
    /// <summary>
    /// Unlike AddVariablesAssociees, this takes a raw variable id and then passes the new record to
    /// PlanPaieHelper.CheckInstanceIdFromPayslipModel, which needs the PaieObject cast.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariable AddAssociationCumulVariableCheckId(Guid variableId)
    {
      AlteTra.Model.PlanPaie.IAssociationCumulVariable association = MainManager.PlanPaieManager.CreateAssociationCumulVariable();

      association.IdCumulVariable = InstanceId;
      association.IdVariable = variableId;
      PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)association);
      return association;
    }
    /// <summary>
    /// Same pattern for sub-cumuls: this cumul is the parent (IdCumulVariable) and the given id
    /// becomes IdSousCumulVariable before the id check runs.
    /// </summary>
    public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable AddAssociationCumulVariableSousCumulVariableCheckId(Guid sousCumulVariableId)
    {
      AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association = MainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariable();

      association.IdCumulVariable = InstanceId;
      association.IdSousCumulVariable = sousCumulVariableId;
      PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)association);
      return association;
    }

    #endregion Gestion des tags de l'instance

    #region ActionObjet

    /// <summary>
    /// The script is regenerated only when processing is interactive and the container holds no
    /// errors yet. The method always returns true, so it never marks the object invalid itself.
    /// </summary>
    internal bool ActionObjetValide(UbiErrorContainer errorContainer)
    {
      if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Interactif && errorContainer.ErrorCount == 0)
      {
        MainManager.PlanPaieManager.GenerationScriptCumulsVariables(true);
      }
      return true;
    }
    #endregion ActionObjet

    #region Méthodes Surchargées
    /// <summary>
    /// The short label is read from PreferencesHelper under the property's name, and the base
    /// implementation's value is passed in as the fallback.
    /// </summary>
    protected override string LibelleCourtImplementation
    {
      get
      {
        return PreferencesHelper.GetStringValue(this, Model.LibelleCourtProperty.Name, base.LibelleCourtImplementation);
      }
      set
      {
        // The setter goes through PreferencesHelper and hands it a callback that writes the base
        // implementation.
        PreferencesHelper.SetStringValue(this, Model.LibelleCourtProperty.Name, value, val => base.LibelleCourtImplementation = value);
      }
    }

    private AlteTra.Model.PlanPaie.IAssociationCumulVariable GetAssociationCumulVariableByVariableImplementation(Guid idVariable)
    {
      return GetFromAssociationsCumulVariable(idVariable);
    }

    private AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySousCumulVariableImplementation(Guid idSousCumulVariable)
    {
      return GetFromAssociationsCumulVariableSousCumulVariable(idSousCumulVariable);
    }

    /// <summary>
    /// Fills an edition header with Code, Libelle and the label of the pay-plan update in progress,
    /// then adds one row per version-filtered link to a variable or sub-cumul.
    /// </summary>
    private void InitialiseEditionImplementation(AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables cumulVariableEntete)
    {
      cumulVariableEntete.Code = Code;
      cumulVariableEntete.Libelle = Libelle;

      // The result of GetMiseAJourPlanPaieEnCours is dereferenced without a null check, so this
      // method requires an update to be in progress for this MainManager.
      AlteTra.Model.PlanPaie.IMiseAJourPlanPaie model = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
      cumulVariableEntete.PlanPaie = model.Libelle;

      foreach (IAssociationCumulVariable association in this.GetAssociationsCumulVariable(true))
      {
        // Each row is a fresh edition object created by the editions model with this cumul passed
        // to CreateObject.
        AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables_Variables cumulVariable = (AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables_Variables)PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsVariables_VariablesModel.CreateObject(this);
        cumulVariable.Code = association.CodeVariable;
        cumulVariable.Libelle = association.Variable.Libelle;

        // Only AjoutEnum.Ajoute goes to the added list. Every other Sens value lands in the
        // subtracted list, so an association with Sens Ajoute for a variable shows under
        // ListeVariablesAdditionnees.
        if (association.Sens == AlteTra.Model.PlanPaie.AjoutEnum.Ajoute)
        {
          cumulVariableEntete.ListeVariablesAdditionnees.Add(cumulVariable);
        }
        else
        {
          cumulVariableEntete.ListeVariablesSoustraites.Add(cumulVariable);
        }
      }

      // Sub-cumul rows come from links where this cumul is the parent, as created by
      // AddAssociationCumulVariableSousCumulVariableCheckId.
      foreach (IAssociationCumulVariableSousCumulVariable association in this.GetAssociationsCumulVariableSousCumulVariable(true))
      {
        AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls cumulVariable = (AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls)PaieModel.Instance.PlanPaieEditionsModel.ListeCumuls_SousCumulsModel.CreateObject(this);
        cumulVariable.Code = association.CodeSousCumulVariable;
        cumulVariable.Libelle = association.SousCumulVariable.Libelle;

        if (association.Sens == AlteTra.Model.PlanPaie.AjoutEnum.Ajoute)
        {
          cumulVariableEntete.ListeSousCumulsAdditionnes.Add(cumulVariable);
        }
        else
        {
          cumulVariableEntete.ListeSousCumulsSoustraits.Add(cumulVariable);
        }
      }
    }

    /// <summary>
    /// With false, the property's collection is returned as is. With true, a new list receives only
    /// associations whose IsForCurrentPayslipVersion is true; for example, 3 associations with 2
    /// current give a list of 2.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> GetAssociationsCumulVariableImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return AssociationsCumulVariable;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> resultats = PaieUbiList.PlanPaie.NewAssociationCumulVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariable association in AssociationsCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association);
        }
        return resultats;
      }
    }

    /// <summary>
    /// Same filtering pattern, applied to links where this cumul is the parent.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> GetAssociationsCumulVariableSousCumulVariableImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return AssociationsCumulVariableSousCumulVariable;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> resultats = PaieUbiList.PlanPaie.NewAssociationCumulVariableSousCumulVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association in AssociationsCumulVariableSousCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association);
        }
        return resultats;
      }
    }

    /// <summary>
    /// Same filtering pattern, applied to links read from
    /// AssociationsSousCumulVariableCumulVariable.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> GetAssociationsSousCumulVariableCumulVariableImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return AssociationsSousCumulVariableCumulVariable;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> resultats = PaieUbiList.PlanPaie.NewAssociationCumulVariableSousCumulVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association in AssociationsSousCumulVariableCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association);
        }
        return resultats;
      }
    }

    /// <summary>
    /// The unfiltered branch returns SousCumulVariablesAssocies, while the filtered branch walks
    /// AssociationsCumulVariableSousCumulVariable and collects each kept link's SousCumulVariable
    /// end.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> GetSousCumulVariablesAssociesImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return SousCumulVariablesAssocies;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> resultats = PaieUbiList.PlanPaie.NewCumulVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association in AssociationsCumulVariableSousCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association.SousCumulVariable);
        }
        return resultats;
      }
    }

    /// <summary>
    /// Filtering is done on the association, not the variable, so a variable is included once for
    /// each current-version link that points to it.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable> GetVariablesAssocieesImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return VariablesAssociees;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IVariable> resultats = PaieUbiList.PlanPaie.NewVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariable association in AssociationsCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association.Variable);
        }
        return resultats;
      }
    }

    /// <summary>
    /// The filtered branch walks AssociationsSousCumulVariableCumulVariable and collects the
    /// CumulVariable end of each current-version link.
    /// </summary>
    private Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> GetCumulVariablesImplementation(bool filtreVersion)
    {
      if (!filtreVersion)
        return CumulVariables;

      else
      {
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.ICumulVariable> resultats = PaieUbiList.PlanPaie.NewCumulVariableCollection();
        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association in AssociationsSousCumulVariableCumulVariable)
        {
          if (association.IsForCurrentPayslipVersion)
            resultats.Add(association.CumulVariable);
        }
        return resultats;
      }
    }

    #endregion

    #region methode statique de calcul
    /// <summary>
    /// Computes the cumul's value for one bulletin as a signed sum over all associations,
    /// unfiltered by version. Variables and sub-cumuls with no entry on the bulletin contribute
    /// nothing. Example: variable A=100 Ajoute, variable B=30 with another Sens, sub-cumul S=20
    /// Ajoute gives 100−30+20=90.
    /// </summary>
    public static decimal CalculeCumulVariableNonStocke(AlteTra.Model.Bulletins.IBulletin bulletin, AlteTra.Model.PlanPaie.ICumulVariable cumulVariable)
    {
      // A default-constructed decimal is zero, so a cumul with no links, or with no matching
      // bulletin entries, returns 0.
      decimal valeur = new decimal();
      foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariable association in cumulVariable.GetAssociationsCumulVariable(false))
      {
        AlteTra.Model.Bulletins.IBulletinVariable _BulletinVariable = bulletin.GetBulletinVariableByVariable(association.IdVariable);
        if (_BulletinVariable != null)
        {
          // Bulletin variable values are converted with ValeurNumerique before being added or
          // subtracted.
          decimal Variable_Valeur = _BulletinVariable.Valeur.ValeurNumerique();
          if (association.Sens == AlteTra.Model.PlanPaie.AjoutEnum.Ajoute)
          {
            valeur += Variable_Valeur;
          }
          else
          {
            valeur -= Variable_Valeur;
          }
        }
      }
      foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable association in cumulVariable.GetAssociationsCumulVariableSousCumulVariable(false))
      {
        // Sub-cumuls are looked up by IdSousCumulVariable, and the bulletin entry's stored Valeur
        // is used as is rather than being recomputed by a recursive call.
        AlteTra.Model.Bulletins.IBulletinCumulVariable _BulletinCumulVariable = bulletin.GetBulletinCumulVariableByCumulVariable(association.IdSousCumulVariable);
        if (_BulletinCumulVariable != null)
        {
          if (association.Sens == AlteTra.Model.PlanPaie.AjoutEnum.Ajoute)
          {
            valeur += _BulletinCumulVariable.Valeur;
          }
          else
          {
            valeur -= _BulletinCumulVariable.Valeur;
          }
        }
      }
      return valeur;
    }

    #endregion methode statique de calcul
  }
}
