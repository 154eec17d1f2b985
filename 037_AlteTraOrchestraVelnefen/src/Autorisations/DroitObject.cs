/*
 * Represents one access right with its code, label, kind and two free parameters, stored through
 * the base-class property accessors, and navigates to the roles holding it through role-right link
 * records. AddRoles creates such a link from this side, and GetFromAssociationsRoleDroit finds an
 * existing one by role id. The nested Factory is both the model and the only creator of instances.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Autorisations {

  [Serializable]
  public sealed class DroitObject : PaieOrchestraObject, IDroit {
    #region Constructeur / Destructeur

    private DroitObject(DroitModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Autorisations.IDroit

    public string Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public string Libelle {
      get { return StringPropertyValue(Model.LibelleProperty); }
      set { SetStringPropertyValue(Model.LibelleProperty, value); }
    }

    /// <summary>
    /// Cast back from the stored enum value; ListeDroits sets it to Menu, Table or Colonne.
    /// </summary>
    public DroitEnum TypeDroit {
      get { return (DroitEnum)EnumPropertyValue(Model.TypeDroitProperty); }
      set { SetEnumPropertyValue(Model.TypeDroitProperty, value); }
    }

    /// <summary>
    /// For rights filled by ListeDroits, Param1 holds the menu or interface name and Param2 the
    /// property name of a Colonne right; Menu and Table rights have no Param2.
    /// </summary>
    public string Param1 {
      get {return StringPropertyValue(Model.Param1Property);}
      set {SetStringPropertyValue(Model.Param1Property, value); }
    }

    public string Param2 {
      get { return StringPropertyValue(Model.Param2Property); }
      set { SetStringPropertyValue(Model.Param2Property, value); }
    }

    /// <summary>
    /// Reads the same link property as RoleObject.Droits, but passes the flag true where that one
    /// passes false.
    /// </summary>
    public UbiList<IRole> Roles {
      get { return (UbiList<IRole>)GetIndirectCollection(Model.AssociationsRoleDroitProperty, true, null, null, null); }
    }

    /// <summary>
    /// The new link gets only its two ids; its permission flags are left as created. A null role
    /// throws at role.InstanceId after the link has already been created.
    /// </summary>
    public IAssociationRoleDroit AddRoles(IRole role) {
      IAssociationRoleDroit result = MainManager.AutorisationsManager.CreateAssociationRoleDroit();
      result.IdDroit = InstanceId;
      result.IdRole = role.InstanceId;
      return result;
    }

    public UbiList<IAssociationRoleDroit> AssociationsRoleDroit {
      get { return (UbiList<IAssociationRoleDroit>)CollectionPropertyValue(Model.AssociationsRoleDroitProperty); }
    }

    /// <summary>
    /// Searches ByDroitIndex with this right's id first and the role id second, and returns the
    /// first match; RoleObject uses the link model's SecondaryKey for the mirror lookup.
    /// </summary>
    public IAssociationRoleDroit GetFromAssociationsRoleDroit(Guid idRole) {
      UbiIndex secondaryKey = World.AutorisationsModel.AssociationRoleDroitModel.ByDroitIndex;
      return (IAssociationRoleDroit)secondaryKey.GetFirstThat(MainManagerObject, InstanceId, idRole);
    }

    private DroitModel Model {
      get { return (DroitModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : DroitModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(DroitObject), "IDroit") {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new DroitObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(DroitModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new DroitModel Model {
          get { return (DroitModel)base.Model; }
        }

        private void FactoryContextConstructorUserCode() {
        }
      }
    }
    #endregion

    #region Implémentation des méthodes de construction

    private void ConstructorUserCode() {
    }

    #endregion
  }
}
