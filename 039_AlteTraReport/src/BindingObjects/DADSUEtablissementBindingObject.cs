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
	/// Wraps the record that links a declaration to an establishment, together with its fee lines.
	/// </summary>
	[System.Serializable()]
  [UbiDataBindingManagerType(typeof(DADSUEtablissementBindingManager))]
  [UbiDataBindingFactoryName("IDADSUEtablissement")]
  public sealed class DADSUEtablissementBindingObject : PaieDataBindingObject {

    public DADSUEtablissementBindingObject() : base() { }
    
    public IDADSUEtablissement DADSUEtablissementInstance {
      get { return this.Transactable as IDADSUEtablissement; }
    }

    public Guid IdDADSU {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.IdDADSU : default(Guid)); }
	    // Setters throw when no record is bound, since only the getters check for null.
	    set { this.DADSUEtablissementInstance.IdDADSU = value; }
    }


    public Guid IdEtablissementDADSU {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.IdEtablissementDADSU : default(Guid)); }
	    set { this.DADSUEtablissementInstance.IdEtablissementDADSU = value; }
    }


    /// <summary>
    /// With no bound record, this and DeclareLocalizedLabel fall back to the enum default value.
    /// </summary>
    public DeclareEnum Declare {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.Declare : default(DeclareEnum)); }
	    set { this.DADSUEtablissementInstance.Declare = value; }
    }

    public string DeclareLocalizedLabel {
      get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Declare); }
    }

    /// <summary>
    /// Read only here, with a null value shown as "".
    /// </summary>
    public string CodeEtablissement {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.CodeEtablissement ?? "" : ""); }
    }


    public string RaisonSocialeEtablissement {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.RaisonSocialeEtablissement ?? "" : ""); }
    }


    public bool NePasEnvoyer {
      get { return (this.DADSUEtablissementInstance != null ? DADSUEtablissementInstance.NePasEnvoyer : default(bool)); }
	    set { this.DADSUEtablissementInstance.NePasEnvoyer = value; }
    }

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance de DADSUBindingObject configurée pour un ajout.
		/// </summary>
		private DADSUBindingObject NewDADSU() {
			// Unlike NewDADSUHonoraires, no link back is set: the declaration is the parent, so a
			// new one is not tied to this record.
			DADSUBindingObject newObject = new DADSUBindingObject();
			newObject.SetBusinessObject(newObject.CreateObject());
			return newObject;
		}
		/// <summary>
		/// Collection contenant les('objets de type DADSUBindingObject)
		/// </summary>
		public UbiDataBindingLinkProperty<DADSUBindingObject> DADSU {
			get {

				// Wraps the single parent in a one-item list so it can bind like a child
				// collection; it is empty when the parent is null.
				UbiDataBindingLinkProperty<DADSUBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSU);
				IDADSU item = this.DADSUEtablissementInstance?.DADSU;
				if (item != null) {
					DADSUBindingObject bindingItem = new DADSUBindingObject();
					bindingItem.SetBusinessObject(item);
					dataBindingCollection.Add(bindingItem);
				}
				return dataBindingCollection;
			}
    }
		/// <summary>
		/// Méthode permettant de créer une nouvelle instance de EtablissementDADSUBindingObject configurée pour un ajout.
		/// </summary>
		private EtablissementDADSUBindingObject NewEtablissementDADSU() {
			EtablissementDADSUBindingObject newObject = new EtablissementDADSUBindingObject();
			newObject.SetBusinessObject(newObject.CreateObject());
			return newObject;
		}
		/// <summary>
		/// Collection contenant les('objets de type EtablissementDADSUBindingObject)
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementDADSU {
			get {

				UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>(NewEtablissementDADSU);
				// Same single-item pattern: the list holds zero or one establishment.
				IEtablissementDADSU item = this.DADSUEtablissementInstance?.EtablissementDADSU;
				if (item != null) {
					EtablissementDADSUBindingObject bindingItem = new EtablissementDADSUBindingObject();
					bindingItem.SetBusinessObject(item);
					dataBindingCollection.Add(bindingItem);
				}
				return dataBindingCollection;
			}
    }

    /// <summary>
    /// Méthode permettant de créer une nouvelle instance de DADSUHonoraireBindingObject configurée pour un ajout.
    /// </summary>
    public DADSUHonoraireBindingObject NewDADSUHonoraires() {
      
      // Bind the created record before setting IdDADSUEtablissement, because the setter writes to
      // the bound record.
      DADSUHonoraireBindingObject newObject = new DADSUHonoraireBindingObject();

      newObject.SetBusinessObject(newObject.CreateObject());

      //permet l'association des objets
      newObject.IdDADSUEtablissement = this.InstanceId;

      return newObject;
    }

    /// <summary>
    /// Collection contenant les('objets de type DADSUHonoraireBindingObject)
    /// </summary>
    public UbiDataBindingLinkProperty<DADSUHonoraireBindingObject> DADSUHonoraires {
      get {

        UbiDataBindingLinkProperty<DADSUHonoraireBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSUHonoraireBindingObject>(NewDADSUHonoraires);
        // A null list yields an empty collection; the wrappers are rebuilt on each read.
        UbiList<IDADSUHonoraire> businessCollection = this.DADSUEtablissementInstance?.DADSUHonoraires;
        if (businessCollection != null) {
          foreach (IDADSUHonoraire item in businessCollection) {
            DADSUHonoraireBindingObject bindingItem = new DADSUHonoraireBindingObject();
            bindingItem.SetBusinessObject(item);
            dataBindingCollection.Add(bindingItem);
          }
        }
        return dataBindingCollection;
      }
    }

    /// <summary>
    /// Cette méthode permet d'obtenir une instance de l'entité, à partir des valeurs de ses clés primaires.
    /// </summary>
    /// <param name="keys">Liste contenant les valeurs des clés primaires de l'entité</param>
    public override UbiTransactable SelectObject(IDictionary keys) {
      // A missing key returns null without a lookup.
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
			
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetDADSUEtablissementByPK(id);
    }
		/// <summary>
		/// Cette méthode permet de vérifier si les valeurs des clés primaires transmises représentent l'identité de l'instance courante de l'objet de liaison.
		/// </summary>
		/// <param name="values">Liste contenant les valeurs des clés primaires de l'entité</param>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// Identity is judged by InstanceId alone, and the cast runs only when the key exists.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}

    /// <summary>
    /// Cette méthode est principalement utilisée par les méthodes SetupNewRow et SetupItemToAdd
    /// Elle permet de créer une nouvelle instance de l'entité
    /// </summary>
    /// <returns>Instance de l'entité "UbiTransactable" créée</returns>
    public override UbiTransactable CreateObject() {
			return PaieMainManager.DeclarationDADSUManager.CreateDADSUEtablissement();
		}
	}

  /// <summary>
  /// Manager exposing declaration-establishment wrappers to report data sources.
  /// </summary>
  public class DADSUEtablissementBindingManager : PaieDataBindingManager {

    public DADSUEtablissementBindingManager() : base() { }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      UbiDataBindingObject bindingObject = new DADSUEtablissementBindingObject();
      bindingObject.SetBusinessObject(transactable);
      return bindingObject;
    }

    public override System.Type DataBindingObjectType {
      get { return typeof(DADSUEtablissementBindingObject); }
    }

    public override UbiTransactable SelectObject(IDictionary keys) {
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetDADSUEtablissementByPK(id);
    }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DADSUEtablissementBindingObject> SelectObjects() {
			// The cast assumes the base manager only creates DADSUEtablissementBindingObject
			// items.
			return base.SelectObjects().ConvertAll<DADSUEtablissementBindingObject>(delegate (UbiDataBindingObject item) { return (DADSUEtablissementBindingObject)item; });
		}

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public DADSUEtablissementBindingObject Select(IDictionary keys) {
      return (DADSUEtablissementBindingObject)base.Select(keys);
    }
  }
}
