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
	/// Wraps one fee beneficiary record for data binding; every getter reads through
	/// BeneficiaireDADSUInstance, so a wrapper with no record bound yields defaults rather than
	/// failing.
	/// </summary>
	[System.Serializable()]
  [UbiDataBindingManagerType(typeof(BeneficiaireDADSUBindingManager))]
  [UbiDataBindingFactoryName("IBeneficiaireDADSU")]
  public sealed class BeneficiaireDADSUBindingObject : TiersBindingObject {

    public BeneficiaireDADSUBindingObject() : base() { }
    
		public string Label {
	    get{
		      // Unlike the other getters, this one has no null guard: it throws when no record is
		      // bound, and a person with a null first or last name simply contributes an empty
		      // part around the space.
		      if (this.BeneficiaireDADSUInstance.IsPerson) return BeneficiaireDADSUInstance.Nom + " " + BeneficiaireDADSUInstance.Prenom;
	        else return BeneficiaireDADSUInstance.RaisonSociale;
		        }
    }

    /// <summary>
    /// Null when nothing is bound or when the bound record does not implement IBeneficiaireDADSU,
    /// because of the "as" cast.
    /// </summary>
    public IBeneficiaireDADSU BeneficiaireDADSUInstance {
      get { return this.Transactable as IBeneficiaireDADSU; }
    }

    public bool IsPerson {
      get { return (this.BeneficiaireDADSUInstance != null ? BeneficiaireDADSUInstance.IsPerson : default(bool)); }
	    // Setters, unlike getters, have no null guard, so assigning before SetBusinessObject
	    // throws a NullReferenceException.
	    set { this.BeneficiaireDADSUInstance.IsPerson = value; }
    }


    public string Nom {
      // Null names are turned into "" so reports and grids never receive null.
      get { return (this.BeneficiaireDADSUInstance != null ? BeneficiaireDADSUInstance.Nom ?? "" : ""); }
	    set { this.BeneficiaireDADSUInstance.Nom = value; }
    }


    public string Prenom {
      get { return (this.BeneficiaireDADSUInstance != null ? BeneficiaireDADSUInstance.Prenom ?? "" : ""); }
	    set { this.BeneficiaireDADSUInstance.Prenom = value; }
    }


    public string Activite {
      get { return (this.BeneficiaireDADSUInstance != null ? BeneficiaireDADSUInstance.Activite ?? "" : ""); }
	    set { this.BeneficiaireDADSUInstance.Activite = value; }
    }


    public RetenueSource CodeRetenueSource {
      get { return (this.BeneficiaireDADSUInstance != null ? BeneficiaireDADSUInstance.CodeRetenueSource : default(RetenueSource)); }
	    set { this.BeneficiaireDADSUInstance.CodeRetenueSource = value; }
    }

    /// <summary>
    /// Reads CodeRetenueSource, so with no bound record it gives the label of the enum default
    /// value.
    /// </summary>
    public string CodeRetenueSourceLocalizedLabel {
      get { return UbiCSharpEnum.Domain.GetEnumLabel(this.CodeRetenueSource); }
    }

    /// <summary>
    /// Méthode permettant de créer une nouvelle instance de DADSUHonoraireBindingObject configurée pour un ajout.
    /// </summary>
    public DADSUHonoraireBindingObject NewDADSUHonoraires() {
      
      // Creates the record first and only then sets the link, because IdBeneficiaireDADSU writes
      // to the bound record and would throw before SetBusinessObject.
      DADSUHonoraireBindingObject newObject = new DADSUHonoraireBindingObject();

      newObject.SetBusinessObject(newObject.CreateObject());
			
			//permet l'association des objets
      newObject.IdBeneficiaireDADSU = this.InstanceId;
      
      return newObject;
    }

    /// <summary>
    /// Collection contenant les('objets de type DADSUHonoraireBindingObject)
    /// </summary>
    public UbiDataBindingLinkProperty<DADSUHonoraireBindingObject> DADSUHonoraires {
      get {
				
        // Builds a new wrapper list on every read, so items added to the returned collection are
        // not kept by later reads unless the business list changes; the delegate is used by the
        // collection to create linked rows.
        UbiDataBindingLinkProperty<DADSUHonoraireBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSUHonoraireBindingObject>(NewDADSUHonoraires);
        // A missing record or a null list gives an empty collection rather than null.
        UbiList<IDADSUHonoraire> businessCollection = this.BeneficiaireDADSUInstance?.DADSUHonoraires;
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
    /// Méthode permettant de créer une nouvelle instance de HonoraireDADSUBindingObject configurée pour un ajout.
    /// </summary>
    public HonoraireDADSUBindingObject NewHonorairesDADSU() {
      
      // Same order as NewDADSUHonoraires: bind the new record, then point it at this beneficiary.
      HonoraireDADSUBindingObject newObject = new HonoraireDADSUBindingObject();

      newObject.SetBusinessObject(newObject.CreateObject());
			
			//permet l'association des objets
      newObject.IdBeneficiaireDADSU = this.InstanceId;
      
      return newObject;
    }

    /// <summary>
    /// Collection contenant les('objets de type HonoraireDADSUBindingObject)
    /// </summary>
    public UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> HonorairesDADSU {
      get {

        UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>(NewHonorairesDADSU);
        UbiList<IHonoraireDADSU> businessCollection = this.BeneficiaireDADSUInstance?.HonorairesDADSU;
        if (businessCollection != null) {
          foreach (IHonoraireDADSU item in businessCollection) {
            HonoraireDADSUBindingObject bindingItem = new HonoraireDADSUBindingObject();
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
      // Without an "InstanceId" key there is nothing to look up, so null is returned instead of
      // throwing.
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
			
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      // The key value must be a boxed Guid; any other type makes the unboxing cast throw
      // InvalidCastException.
      return PaieMainManager.DeclarationDADSUManager.GetBeneficiaireDADSUByPK(id);
    }
		/// <summary>
		/// Cette méthode permet de vérifier si les valeurs des clés primaires transmises représentent l'identité de l'instance courante de l'objet de liaison.
		/// </summary>
		/// <param name="values">Liste contenant les valeurs des clés primaires de l'entité</param>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// The && short-circuits, so the cast runs only when the key is present; a non-Guid
			// value still throws.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}

    /// <summary>
    /// Cette méthode est principalement utilisée par les méthodes SetupNewRow et SetupItemToAdd
    /// Elle permet de créer une nouvelle instance de l'entité
    /// </summary>
    /// <returns>Instance de l'entité "UbiTransactable" créée</returns>
    public override UbiTransactable CreateObject() {
			return PaieMainManager.DeclarationDADSUManager.CreateBeneficiaireDADSU();
		}
	}

  /// <summary>
  /// Manager that wraps beneficiary records and serves them as a data source for reports and
  /// screens.
  /// </summary>
  public class BeneficiaireDADSUBindingManager : TiersBindingManager {

    public BeneficiaireDADSUBindingManager() : base() { }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      UbiDataBindingObject bindingObject = new BeneficiaireDADSUBindingObject();
      bindingObject.SetBusinessObject(transactable);
      return bindingObject;
    }

    public override System.Type DataBindingObjectType {
      get { return typeof(BeneficiaireDADSUBindingObject); }
    }

    public override UbiTransactable SelectObject(IDictionary keys) {
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetBeneficiaireDADSUByPK(id);
    }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<BeneficiaireDADSUBindingObject> SelectObjects() {
			// The cast assumes the base manager returns only BeneficiaireDADSUBindingObject items;
			// any other subtype throws InvalidCastException.
			return base.SelectObjects().ConvertAll<BeneficiaireDADSUBindingObject>(delegate (TiersBindingObject item) { return (BeneficiaireDADSUBindingObject)item; });
		}

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public BeneficiaireDADSUBindingObject Select(IDictionary keys) {
      return (BeneficiaireDADSUBindingObject)base.Select(keys);
    }
  }
}
