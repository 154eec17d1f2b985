/*
 * Describes the EtablissementDADSURubrique entity, a rubrique model derived from
 * ObjetPaieDADSURubriqueModel and linked to one EtablissementDADSU. The constructor adds the id
 * and reference properties, builds a secondary key from the id plus the inherited Numero and
 * DateFinValidite, and binds the id to the InstanceId of IPaieTransactable. The overrides then
 * provide typed collections, the registration key and the shared DADSU resource manager.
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
  public abstract class EtablissementDADSURubriqueModel : ObjetPaieDADSURubriqueModel
  {
    #region UbiClass members
    #region Properties
    public readonly UbiProperty IdEtablissementDADSUProperty;
    public readonly UbiProperty EtablissementDADSUProperty;
    #endregion //Properties
    #region Indexes
    #endregion //Indexes
    #region Sub-UbiClasses
    #endregion
    #endregion // UbiClass members
    // Constructor

    protected EtablissementDADSURubriqueModel(UbiBaseWorld world, System.Type type, string name) : 
            base(world, type, name, "EtablissementDADSURubrique")
    {
      
      // Guid column flagged as part of the primary key; it must exist before the reference
      // property below and the secondary key use it.
      IdEtablissementDADSUProperty = new UbiProperty(this, "IdEtablissementDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.PK);
      
      // The object reference is resolved through IEtablissementDADSU's primary-key index, with
      // IdEtablissementDADSU as its argument, and it is flagged PK as well.
      EtablissementDADSUProperty = new UbiProperty(this, "EtablissementDADSU", UbiBaseObject.DefaultDomain, "IEtablissementDADSU.IdxPrimaryKey(IdEtablissementDADSU)", UbiProperty.Flags.PK);
      
      // The key combines the new id with Numero and DateFinValidite inherited from the base model;
      // the manager's etablissementDADSURubriques collection uses a three-wildcard index that
      // matches these three parts.
      MakeSecondaryKey(new UbiProperty[] {IdEtablissementDADSUProperty, NumeroProperty, DateFinValiditeProperty}, true);
      
      // Points the id at the InstanceId property of IPaieTransactable, looked up through
      // WorldObject.
      IdEtablissementDADSUProperty.PropertyReferences = new UbiPropertyThunk[] {
                        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
                };
      
      TableName = "EtablissementDADSURubrique";
      
      // False here, while CalculDADSUModel sets it to true.
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }
    
    #region NewCollection methods
    public Valdera.Kernel.Collections.UbiList<IEtablissementDADSURubrique> NewCollection()
    {
      return (Valdera.Kernel.Collections.UbiList<IEtablissementDADSURubrique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IEtablissementDADSURubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion // NewCollection methods
        
    #region Registration Method
    protected override string GetDefaultRegistrationKey()
    {
      // Matches the full name of the IEtablissementDADSURubrique interface.
      return "AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique";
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
