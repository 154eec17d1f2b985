using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
  /**
  * Declaration of the base model class for the \cb{AssociationCumulRub} class.
  */
  [System.Serializable]
  public abstract class AssociationCumulRubModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
  {
    //----------------------------------------------------------------- CodeCumul

    /**
    * Meta property \cb{CodeCumul} descriptor.
    */
    public readonly UbiProperty CodeCumulProperty;

    //------------------------------------------------------------- CodeRubrique

    /**
    * Meta property \cb{CodeRubrique} descriptor.
    */
    public readonly UbiProperty CodeRubriqueProperty;

    //------------------------------------------------------------------ Element

    /**
    * Meta property \cb{Element} descriptor.
    */
    public readonly UbiProperty ElementProperty;

    //------------------------------------------------------------------ Sens

    /**
    * Meta property \cb{Sens} descriptor.
    */
    public readonly UbiProperty SensProperty;

    //------------------------------------------------------------------ IdCumul

    /**
    * Meta property \cb{IdCumul} descriptor.
    */
    public readonly UbiProperty IdCumulProperty;

    //--------------------------------------------------------------- IdRubrique

    /**
    * Meta property \cb{IdRubrique} descriptor.
    */
    public readonly UbiProperty IdRubriqueProperty;

    //---------------------------------------------------------- VersionEnCours

    /**
    * Meta property \cb{VersionEnCours} descriptor.
    */
    public readonly UbiProperty VersionEnCoursProperty;

    //------------------------------------------------------------------ Rubrique

    /**
    * Meta property \cb{Rubrique} descriptor.
    */
    public readonly UbiProperty RubriqueProperty;

    //------------------------------------------------------------------ Cumul

    /**
    * Meta property \cb{Cumul} descriptor.
    */
    public readonly UbiProperty CumulProperty;

    //---------------------------------------------------------------- Versions

    /**
    * Meta property \cb{Versions} descriptor.
    */
    public readonly UbiProperty VersionsProperty;

    //------------------------------------------------------------ ByRubrique

    /**
    * Meta index \cb{ByRubrique} descriptor.
    */
    public readonly UbiIndex ByRubriqueIndex;

    /**
    * Class constructor.
    *
    * @param world Meta universe.
    * @param type \cb{AssociationCumulRub} class type dans the meta universe.
    * @param name Meta class \cb{AssociationCumulRub} name.
    */
    protected AssociationCumulRubModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "AssociationCumulRub")
    {
      // Meta properties creation.
      CodeCumulProperty = new UbiProperty(this, "CodeCumul", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      CodeCumulProperty.SetIsResult();
      CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      CodeRubriqueProperty.SetIsResult();
      // Element and Sens are enums with AutoRead set. Sens takes values from AjoutEnum and decides
      // whether the pay item adds to or subtracts from the running total.
      ElementProperty = new UbiProperty(this, "Element", UbiCSharpEnum.Domain.MakeDomain(typeof(ElementEnum), false), UbiProperty.Flags.AutoRead);
      ElementProperty.SetIsResult();
      SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.AutoRead);
      SensProperty.SetIsResult();
      IdCumulProperty = new UbiProperty(this, "IdCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationCumulRubVersion"), UbiProperty.Flags.Transient);
      VersionEnCoursProperty.SetIsResult();
      RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.Indirection | UbiProperty.Flags.AutoRead);
      CumulProperty = new UbiProperty(this, "Cumul", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", UbiProperty.Flags.Indirection);
      // Unlike the profile associations, the version key pattern here has two parts,
      // (InstanceId,*), so the version class's secondary key has one fewer part.
      VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IAssociationCumulRubVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
      // Meta index creation.
      ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] { IdRubriqueProperty, IdCumulProperty }, true, true, "", true);
      // Other initializations.
      MakeSecondaryKey(new UbiProperty[] { IdCumulProperty, IdRubriqueProperty }, true);
      TableName = "AssociationCumulRub";
      CanHaveFactoryPatcher = true;
      // Runs after all meta objects exist.
      ConstructorUserCode();
    }

    #region ICreateIndirectionFactory Members

      /**
      * Gets the property used for indirection in the class.
      *
      * @param reverse If \fa{true}, the property is searched in the 
      * class to which the factory owning this property is indirected.
      * @return The indirection property or \fa{null} if no property was found.
      */
    public UbiProperty GetIndirectionProperty(bool reverse)
    {
      // Forward goes to the pay item and reverse to the running total. This must stay paired with
      // the key properties below.
      return !reverse ? RubriqueProperty : CumulProperty;
    }

    /**
    * Gets the primary key properties in the target class for this indirection.
    *
    * @param reverse If \fa{true} then this factory is indirected to the entity we are seeking the primary key properties for.
    * @return the primary key properties.
    */
    public UbiProperty[] GetIndirectionPKProperties(bool reverse)
    {
      // A fresh one-element array is returned each time.
      return !reverse ? new UbiProperty[] { IdRubriqueProperty } : new UbiProperty[] { IdCumulProperty };
    }

    #endregion
    
    /**
    * Returns a list of all objects of class \cb{IAssociationCumulRub} or any subclass.
    *
    * @return a list of all objects of class \cb{IAssociationCumulRub} or any subclass.
    */
    public UbiList<IAssociationCumulRub> NewCollection()
    {
      // Valid only while the overload below keeps creating UbiList<IAssociationCumulRub>.
      return (UbiList<IAssociationCumulRub>)base.NewCollection();
    }

    /**
    * Returns a list of collection of class \cb{IAssociationCumulRub} or any subclass.
    *
    * @param contents the initial contents of the list.
    * @param sortExpressions the default sort order for elements of the collection.
    * if 'null' the elements are in an arbitrary order,
    * otherwise if \fa{sortBits} is \cb{0} the sorts are in increasing order of the sort expressions, else they are
    * in decreasing order.
    * @param sortBits the decreasing order indicator for the sort expressions.
    * @param restrictingValues for each corresponding sort expression a value which violates the constraints
    * placed by the restricting operators for the sort expression.
    * @param readOnly A flag indicating wether the newly created list is readonly.
    * @return a list of collection of class \cb{IAssociationCumulRub} or any subclass.
    */
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IAssociationCumulRub>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /**
    * Gets the name of the default registration key.
    *
    * @return the name of the default registration key.
    */
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.PlanPaie.IAssociationCumulRub";
    }

    /**
    * Returns the ResourceManager associated with the 
    * \cb{PlanPaieBaseStrings} resource file.
    *
    * @return a ResourceManager instance.
    */
    public override System.Resources.ResourceManager GetResourceManager()
    {
      return PlanPaieBaseStrings.ResourceManager;
    }

    private void ConstructorUserCode()
    {
      // Start Controlled Zone [ForModel Constructor]
      // End Controlled Zone
    }
  }
}
