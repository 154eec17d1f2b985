using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects {

	/// <summary>
	/// Wraps one item group belonging to a declaration, with its item lines.
	/// </summary>
	[System.Serializable()]
  [UbiDataBindingManagerType(typeof(DADSUGroupeBindingManager))]
  [UbiDataBindingFactoryName("IDADSUGroupe")]
  public sealed class DADSUGroupeBindingObject : PaieDataBindingObject {

    public DADSUGroupeBindingObject() : base() { }
    
    public IDADSUGroupe DADSUGroupeInstance {
      get { return this.Transactable as IDADSUGroupe; }
    }

    public string Numero {
      get { return (this.DADSUGroupeInstance != null ? DADSUGroupeInstance.Numero ?? "" : ""); }
	    // Null values read back as ""; a write with no bound record throws.
	    set { this.DADSUGroupeInstance.Numero = value; }
    }


    public string Cle {
      get { return (this.DADSUGroupeInstance != null ? DADSUGroupeInstance.Cle ?? "" : ""); }
	    set { this.DADSUGroupeInstance.Cle = value; }
    }


    public Guid IdDADSU {
      // With no bound record this reads as Guid.Empty, not null.
      get { return (this.DADSUGroupeInstance != null ? DADSUGroupeInstance.IdDADSU : default(Guid)); }
	    set { this.DADSUGroupeInstance.IdDADSU = value; }
    }

    /// <summary>
    /// Méthode permettant de créer une nouvelle instance de DADSURubriqueBindingObject configurée pour un ajout.
    /// </summary>
    public DADSURubriqueBindingObject NewDADSURubriques() {
      
      // Bind the created item before IdGroupe is set, otherwise the setter throws.
      DADSURubriqueBindingObject newObject = new DADSURubriqueBindingObject();

      newObject.SetBusinessObject(newObject.CreateObject());
			
			//permet l'association des objets
      newObject.IdGroupe = this.InstanceId;
      
      return newObject;
    }

    /// <summary>
    /// Collection contenant les('objets de type DADSURubriqueBindingObject)
    /// </summary>
    public UbiDataBindingLinkProperty<DADSURubriqueBindingObject> DADSURubriques {
      get {
				
        // The collection is rebuilt on each read and is empty when the group or its list is null.
        UbiDataBindingLinkProperty<DADSURubriqueBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSURubriqueBindingObject>(NewDADSURubriques);
        UbiList<IDADSURubrique> businessCollection = this.DADSUGroupeInstance?.DADSURubriques;
        if (businessCollection != null) {
          foreach (IDADSURubrique item in businessCollection) {
            DADSURubriqueBindingObject bindingItem = new DADSURubriqueBindingObject();
            bindingItem.SetBusinessObject(item);
            dataBindingCollection.Add(bindingItem);
          }
        }
        return dataBindingCollection;
      }
    }

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance de DADSUBindingObject configurée pour un ajout.
		/// </summary>
		private DADSUBindingObject NewDADSU() {
			// Creates a parent declaration without linking it back to this group.
			DADSUBindingObject newObject = new DADSUBindingObject();
			newObject.SetBusinessObject(newObject.CreateObject());
			return newObject;
		}
		/// <summary>
		/// Collection contenant les('objets de type DADSUBindingObject)
		/// </summary>
		public UbiDataBindingLinkProperty<DADSUBindingObject> DADSU {
			get {

				// Exposes the single parent as a zero-or-one item list for binding.
				UbiDataBindingLinkProperty<DADSUBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSU);
				IDADSU item = this.DADSUGroupeInstance?.DADSU;
				if (item != null) {
					DADSUBindingObject bindingItem = new DADSUBindingObject();
					bindingItem.SetBusinessObject(item);
					dataBindingCollection.Add(bindingItem);
				}
				return dataBindingCollection;
			}
    }

    /// <summary>
    /// Cette méthode permet d'obtenir une instance de l'entité, à partir des valeurs de ses clés primaires.
    /// </summary>
    /// <param name="keys">Liste contenant les valeurs des clés primaires de l'entité</param>
    public override UbiTransactable SelectObject(IDictionary keys) {
      // A missing key means no lookup, and null is returned.
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
			
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetDADSUGroupeByPK(id);
    }
		/// <summary>
		/// Cette méthode permet de vérifier si les valeurs des clés primaires transmises représentent l'identité de l'instance courante de l'objet de liaison.
		/// </summary>
		/// <param name="values">Liste contenant les valeurs des clés primaires de l'entité</param>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// The cast is guarded by Contains; a non-Guid value still throws.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}

    /// <summary>
    /// Cette méthode est principalement utilisée par les méthodes SetupNewRow et SetupItemToAdd
    /// Elle permet de créer une nouvelle instance de l'entité
    /// </summary>
    /// <returns>Instance de l'entité "UbiTransactable" créée</returns>
    public override UbiTransactable CreateObject() {
			return PaieMainManager.DeclarationDADSUManager.CreateDADSUGroupe();
		}
	}

  /// <summary>
  /// Manager exposing group wrappers to report data sources.
  /// </summary>
  public class DADSUGroupeBindingManager : PaieDataBindingManager {

    public DADSUGroupeBindingManager() : base() { }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      UbiDataBindingObject bindingObject = new DADSUGroupeBindingObject();
      bindingObject.SetBusinessObject(transactable);
      return bindingObject;
    }

    public override System.Type DataBindingObjectType {
      get { return typeof(DADSUGroupeBindingObject); }
    }

    public override UbiTransactable SelectObject(IDictionary keys) {
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetDADSUGroupeByPK(id);
    }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DADSUGroupeBindingObject> SelectObjects() {
			// Each item must be a DADSUGroupeBindingObject, or the cast throws.
			return base.SelectObjects().ConvertAll<DADSUGroupeBindingObject>(delegate (UbiDataBindingObject item) { return (DADSUGroupeBindingObject)item; });
		}

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public DADSUGroupeBindingObject Select(IDictionary keys) {
      return (DADSUGroupeBindingObject)base.Select(keys);
    }
  }
}
