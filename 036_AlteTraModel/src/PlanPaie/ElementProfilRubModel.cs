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
  * Declaration of the base model class for the \cb{ElementProfilRub} class.
  */
  [System.Serializable]
  public abstract class ElementProfilRubModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
  {
    //----------------------------------------------------------------- CodeProfil

    /**
    * Meta property \cb{CodeProfil} descriptor.
    */
    public readonly UbiProperty CodeProfilProperty;

    //------------------------------------------------------------------ TypeProfil

    /**
    * Meta property \cb{TypeProfil} descriptor.
    */
    public readonly UbiProperty TypeProfilProperty;

    //------------------------------------------------------------- CodeRubrique

    /**
    * Meta property \cb{CodeRubrique} descriptor.
    */
    public readonly UbiProperty CodeRubriqueProperty;

    //------------------------------------------------------------------ Base

    /**
    * Meta property \cb{Base} descriptor.
    */
    public readonly UbiProperty BaseProperty;

    //----------------------------------------------------------- TauxSalarial

    /**
    * Meta property \cb{TauxSalarial} descriptor.
    */
    public readonly UbiProperty TauxSalarialProperty;

    //------------------------------------------------------- MontantPatronal

    /**
    * Meta property \cb{MontantPatronal} descriptor.
    */
    public readonly UbiProperty MontantPatronalProperty;

    //------------------------------------------------------ MontantSalarial

    /**
    * Meta property \cb{MontantSalarial} descriptor.
    */
    public readonly UbiProperty MontantSalarialProperty;

    //-------------------------------------------------------- TauxPatronal

    /**
    * Meta property \cb{TauxPatronal} descriptor.
    */
    public readonly UbiProperty TauxPatronalProperty;

    //-------------------------------------------------- DateRegularisation

    /**
    * Meta property \cb{DateRegularisation} descriptor.
    */
    public readonly UbiProperty DateRegularisationProperty;

    //------------------------------------------------------------------ Assiette

    /**
    * Meta property \cb{Assiette} descriptor.
    */
    public readonly UbiProperty AssietteProperty;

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

    //---------------------------------------------------------- VersionEnCours

    /**
    * Meta property \cb{VersionEnCours} descriptor.
    */
    public readonly UbiProperty VersionEnCoursProperty;

    //------------------------------------------------------------------ Libelle

    /**
    * Meta property \cb{Libelle} descriptor.
    */
    public readonly UbiProperty LibelleProperty;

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
    * @param type \cb{ElementProfilRub} class type dans the meta universe.
    * @param name Meta class \cb{ElementProfilRub} name.
    */
    protected ElementProfilRubModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "ElementProfilRub")
    {
      // Meta properties creation.
      CodeProfilProperty = new UbiProperty(this, "CodeProfil", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      // Unlike AssociationProfilRub, TypeProfil here carries CanBeNull, so an element may have no
      // profile type.
      CodeProfilProperty.SetIsResult();
      TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.CanBeNull | UbiProperty.Flags.AutoRead);
      CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum), UbiProperty.Flags.Indirection | UbiProperty.Flags.Transient | UbiProperty.Flags.AutoRead);
      CodeRubriqueProperty.SetIsResult();
      // Base, the four rates and amounts, Assiette and Libelle all use the same domain:
      // 1024-character, case-insensitive strings rather than numbers, so these figures are held as
      // text. Each is flagged as a result.
      BaseProperty = new UbiProperty(this, "Base", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      BaseProperty.SetIsResult();
      TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      TauxSalarialProperty.SetIsResult();
      MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      MontantPatronalProperty.SetIsResult();
      MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      MontantSalarialProperty.SetIsResult();
      TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      TauxPatronalProperty.SetIsResult();
      // This is the only date among the result properties.
      DateRegularisationProperty = new UbiProperty(this, "DateRegularisation", UbiDate.DefaultDomain);
      DateRegularisationProperty.SetIsResult();
      AssietteProperty = new UbiProperty(this, "Assiette", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      AssietteProperty.SetIsResult();
      IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.AutoRead);
      VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IElementProfilRubVersion"), UbiProperty.Flags.Transient);
      VersionEnCoursProperty.SetIsResult();
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CmpCI, UbiString.Domain.CharConstraintEnum.CharAlphaNum, false, true));
      LibelleProperty.SetIsResult();
      // Neither Rubrique nor Profil carries AutoRead here, whereas AssociationProfilRub reads
      // Rubrique automatically.
      RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.Indirection);
      ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.Indirection);
      // Same three-part secondary-key pattern as for AssociationProfilRub, with the first part
      // bound to InstanceId.
      VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IElementProfilRubVersion.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
      // Meta index creation.
      ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] { IdRubriqueProperty, IdProfilProperty }, true, true, "", true);
      // Other initializations.
      MakeSecondaryKey(new UbiProperty[] { IdProfilProperty, IdRubriqueProperty }, true);
      TableName = "ElementProfilRub";
      CanHaveFactoryPatcher = true;
      // Must remain the final step of construction.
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
      // Forward goes to the pay item and reverse to the profile, matching the key properties
      // returned below.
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
      // A new array is returned on each call.
      return !reverse ? new UbiProperty[] { IdRubriqueProperty } : new UbiProperty[] { IdProfilProperty };
    }

    #endregion
    
    /**
    * Returns a list of all objects of class \cb{IElementProfilRub} or any subclass.
    *
    * @return a list of all objects of class \cb{IElementProfilRub} or any subclass.
    */
    public UbiList<IElementProfilRub> NewCollection()
    {
      // Relies on the overload below returning UbiList<IElementProfilRub>.
      return (UbiList<IElementProfilRub>)base.NewCollection();
    }

    /**
    * Returns a list of collection of class \cb{IElementProfilRub} or any subclass.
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
    * @return a list of collection of class \cb{IElementProfilRub} or any subclass.
    */
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IElementProfilRub>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /**
    * Gets the name of the default registration key.
    *
    * @return the name of the default registration key.
    */
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.PlanPaie.IElementProfilRub";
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
