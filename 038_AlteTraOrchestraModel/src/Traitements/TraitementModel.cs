/*
 * Metadata model for Traitement records stored in table "Traitement". It declares a required
 * 15-character Code used as secondary key, plus optional 100-character Libelle and Parametres
 * strings. ActionModel points at these records through its IdTraitement GUID and a thunk naming
 * ITraitement. Collections built for this model are always UbiList<ITraitement>, and display
 * strings come from TraitementsBaseStrings.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Orchestra.Model.Main;



namespace AlteTra.Orchestra.Model.Traitements
{
  [Serializable]
  public abstract class TraitementModel: PaieOrchestraTransactableModel
  {
    public readonly UbiProperty CodeProperty;
    public readonly UbiProperty LibelleProperty;
    public readonly UbiProperty ParametresProperty;

    protected TraitementModel(UbiBaseWorld world, Type type, string name)
     : base(world, type, name, "Traitement")
    {
      CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default      ), UbiProperty.Flags.Required  );
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true)  );
      // Free text of at most 100 characters, with the same domain settings as Libelle.
      ParametresProperty = new UbiProperty(this, "Parametres", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true));
      // Runs after CodeProperty exists; Code is the only column of the key.
      MakeSecondaryKey(new[]{CodeProperty}, true);
      
      TableName = "Traitement";
      ConstructorUserCode();
    }

    public UbiList<ITraitement>  NewCollection()
    {
      // The cast holds only when the base returns a UbiList<ITraitement>, as the override below
      // builds.
      return (UbiList<ITraitement> ) base.NewCollection();
    }

    public override UbiCollection NewCollection( object[] contents
                                               , UbiExpression[] sortExpressions
                                               , int sortBits
                                               , object[] restrictingValues
                                               , bool readOnly
                                               )
    {
      return new UbiList<ITraitement>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      // Matches the interface name ActionModel's Traitement thunk looks up, so the two strings
      // must change together.
      return "AlteTra.Orchestra.Model.Traitements.ITraitement";
    }

    public override System.Resources.ResourceManager GetResourceManager()
    {
      return TraitementsBaseStrings.ResourceManager;
    }
    
    private void ConstructorUserCode()
    {
    }
  }
}
