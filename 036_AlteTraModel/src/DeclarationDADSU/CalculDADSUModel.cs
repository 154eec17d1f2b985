/*
 * Describes the CalculDADSU entity to the Valdera model: the constructor sets its external name
 * and table name, and the overrides supply typed UbiList<ICalculDADSU> collections, the
 * registration key and the shared DADSU resource manager. Concrete models derive from this
 * abstract class and get all of this through its protected constructor.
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
  public abstract class CalculDADSUModel : AlteTra.Model.Declarations.CalculDonneeModel
  {
    #region UbiClass members
    #region Properties
    #endregion //Properties
    #region Indexes
    #endregion //Indexes
    #region Sub-UbiClasses
    #endregion
    #endregion // UbiClass members
    // Constructor

    protected CalculDADSUModel(UbiBaseWorld world, System.Type type, string name) : 
            base(world, type, name, "CalculDADSU")
    {
      // Same string as the external name passed to the base constructor, so the entity name and
      // the table name stay identical.
      TableName = "CalculDADSU";
      
      CanHaveFactoryPatcher = true;
      // Runs last, after the table name and the patcher flag are already set.
      ConstructorUserCode();
    }
    
    #region NewCollection methods
    public Valdera.Kernel.Collections.UbiList<ICalculDADSU> NewCollection()
    {
      // The cast expects the untyped call to end in the override below; any other collection type
      // would throw InvalidCastException.
      return (Valdera.Kernel.Collections.UbiList<ICalculDADSU>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<ICalculDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion // NewCollection methods
        
    #region Registration Method
    protected override string GetDefaultRegistrationKey()
    {
      // Matches the full name of the ICalculDADSU interface in this namespace.
      return "AlteTra.Model.DeclarationDADSU.ICalculDADSU";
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
