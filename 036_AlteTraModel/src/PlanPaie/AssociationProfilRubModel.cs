using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
  /**
  * Declaration of the base model class for the \cb{AssociationProfilRub} class.
  */
  [System.Serializable]
  public abstract class AssociationProfilRubModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
  {
    //----------------------------------------------------------------- CodeProfil

    /**
    * Meta property \cb{CodeProfil} descriptor.
    */
    public readonly UbiProperty CodeProfilProperty;

    //------------------------------------------------------------- CodeRubrique

    /**
    * Meta property \cb{CodeRubrique} descriptor.
    */
    public readonly UbiProperty CodeRubriqueProperty;

    //------------------------------------------------------------------ IdProfil

    /**
    * Meta property \cb{IdProfil} descriptor.
    */
    public readonly UbiProperty IdProfilProperty;

    //--------------------------------------------------------------- IdRubrique

    /**
    * Meta property \cb{IdRubrique} descriptor.
    */
    public readonly UbiProperty IdRubriqueProperty;

    //---------------------------------------------------------------- TypeProfil

    /**
    * Meta property \cb{TypeProfil} descriptor.
    */
    public readonly UbiProperty TypeProfilProperty;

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

    //------------------------------------------------------------------- Profil

    /**
    * Meta property \cb{Profil} descriptor.
    */
    public readonly UbiProperty ProfilProperty;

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
    * @param type \cb{AssociationProfilRub} class type dans the meta universe.
    * @param name Meta class \cb{AssociationProfilRub} name.
    */
    protected AssociationProfilRubModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "AssociationProfilRub")
    {
      // Meta properties creation.
      CodeProfilProperty = new UbiProperty(this, "CodeProfil", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      // Declared as a 40-character, case-insensitive alphanumeric string with the Indirection,
      // Transient and AutoRead flags, alongside CodeRubrique, so codes are compared without regard
      // to case. SetIsResult applies to the property created just above it and must stay right
      // after it.
      CodeProfilProperty.SetIsResult();
      CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      CodeRubriqueProperty.SetIsResult();
      // Together with IdRubrique, this Guid is the stored link to the profile. The Profil and
      // Rubrique indirections below resolve through these two values by primary key.
      IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.AutoRead);
      // The domain is a thunk naming IAssociationProfilRubVersion by string, so that class is
      // resolved later, not when this model is built. A renamed interface breaks this string
      // without breaking the build.
      VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationProfilRubVersion"), UbiProperty.Flags.Transient);
      VersionEnCoursProperty.SetIsResult();
      // The expression "IRubrique.IdxPrimaryKey(IdRubrique)" names IdRubrique by text, so renaming
      // that property means updating this string too. Only this side carries AutoRead; Profil does
      // not.
      RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.Indirection | UbiProperty.Flags.AutoRead);
      ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.Indirection);
      // Versions is a composition gathered through the version class's secondary key, with
      // InstanceId as its first part and the other two parts left as wildcards.
      VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IAssociationProfilRubVersion.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
      // Meta index creation.
      ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] { IdRubriqueProperty, IdProfilProperty }, true, true, "", true);
      // Other initializations.
      MakeSecondaryKey(new UbiProperty[] { IdProfilProperty, IdRubriqueProperty }, true);
      // Both the ByRubrique index (IdRubrique, IdProfil) and the secondary key (IdProfil,
      // IdRubrique) are built from the same pair, once in each order, so that lookups can start
      // from either side.
      TableName = "AssociationProfilRub";
      CanHaveFactoryPatcher = true;
      // Runs last, after every property, index and table setting has been made, so code placed in
      // its controlled zone sees a fully built model.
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
      // The forward direction goes to the pay item and the reverse direction to the profile. This
      // must stay paired with GetIndirectionPKProperties below.
      return !reverse ? RubriqueProperty : ProfilProperty;
    }

    /**
    * Gets the primary key properties in the target class for this indirection.
    *
    * @param reverse If \fa{true} then this factory is indirected to the entity we are seeking the primary key properties for.
    * @return the primary key properties.
    */
    public UbiProperty[] GetIndirectionPKProperties(bool reverse)
    {
      // Returns a fresh one-element array on each call, so callers may change it without affecting
      // this model.
      return !reverse ? new UbiProperty[] { IdRubriqueProperty } : new UbiProperty[] { IdProfilProperty };
    }

    #endregion
    
    /**
    * Returns a list of all objects of class \cb{IAssociationProfilRub} or any subclass.
    *
    * @return a list of all objects of class \cb{IAssociationProfilRub} or any subclass.
    */
    public UbiList<IAssociationProfilRub> NewCollection()
    {
      // The cast holds only while the overload below keeps creating
      // UbiList<IAssociationProfilRub>.
      return (UbiList<IAssociationProfilRub>)base.NewCollection();
    }

    /**
    * Returns a list of collection of class \cb{IAssociationProfilRub} or any subclass.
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
    * @return a list of collection of class \cb{IAssociationProfilRub} or any subclass.
    */
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IAssociationProfilRub>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /**
    * Gets the name of the default registration key.
    *
    * @return the name of the default registration key.
    */
    protected override string GetDefaultRegistrationKey()
    {
      // Must match the full name of the interface exactly.
      return "AlteTra.Model.PlanPaie.IAssociationProfilRub";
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
