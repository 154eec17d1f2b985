/*
 * Describes the SalarieDADSURubrique entity: a rubrique model derived from
 * ObjetPaieDADSURubriqueModel that belongs to one SalarieDADSU. Its constructor declares the Guid
 * id and the object reference, builds a secondary key of the id, Numero and DateFinValidite, and
 * ties the id to IPaieTransactable's InstanceId. The overrides return typed
 * UbiList<ISalarieDADSURubrique> collections, the registration key and the shared DADSU resource
 * manager.
 */
namespace AlteTra.Model.DeclarationDADSU
{
  using System;
  using System.Data.SqlClient;
  using System.Linq.Expressions;
  using System.Resources;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.Main;
  using Valdera.Kernel;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.Expressions;
  using Valdera.Kernel.Meta;
  using Valdera.Script;
  [Serializable]
  public abstract class SalarieDADSURubriqueModel : ObjetPaieDADSURubriqueModel
  {
    #region UbiClass members
    #region Properties
    public readonly UbiProperty IdSalarieDADSUProperty;
    public readonly UbiProperty SalarieDADSUProperty;
    #endregion //Properties
    #region Indexes
    #endregion //Indexes
    #region Sub-UbiClasses
    #endregion
    #endregion // UbiClass members
    // Constructor

    protected SalarieDADSURubriqueModel(UbiBaseWorld world, System.Type type, string name) : 
            base(world, type, name, "SalarieDADSURubrique")
    {
      
      // Declared first because both the reference property and the secondary key below read this
      // field.
      IdSalarieDADSUProperty = new UbiProperty(this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.PK);
      
      // The reference is looked up in ISalarieDADSU's primary-key index, with IdSalarieDADSU as
      // the key value.
      SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.PK);
      
      // Three parts, the new id plus the inherited Numero and DateFinValidite, in the same order
      // as the etablissement rubrique key; the manager indexes salarieDADSURubriques with three
      // wildcards to match.
      MakeSecondaryKey(new UbiProperty[] {IdSalarieDADSUProperty, NumeroProperty, DateFinValiditeProperty}, true);
      
      // Binds the id to InstanceId on IPaieTransactable, found through WorldObject.
      IdSalarieDADSUProperty.PropertyReferences = new UbiPropertyThunk[] {
                        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
                };
      
      TableName = "SalarieDADSURubrique";
      
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }
    
    #region NewCollection methods
    public Valdera.Kernel.Collections.UbiList<ISalarieDADSURubrique> NewCollection()
    {
      // The cast succeeds only if the untyped call returns the UbiList<ISalarieDADSURubrique>
      // built by the override below.
      return (Valdera.Kernel.Collections.UbiList<ISalarieDADSURubrique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ISalarieDADSURubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion // NewCollection methods
        
    #region Registration Method
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.DeclarationDADSU.ISalarieDADSURubrique";
    }
    #endregion // Registration Method
    
  #region Resources 
  public override System.Resources.ResourceManager GetResourceManager()
  {
    return DeclarationDADSUBaseStrings.ResourceManager;
  }
  #endregion
  private void ConstructorUserCode()
  {

  }
  }
}
