using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects {
	/// <summary>
	/// Wraps a fee line that is linked both to an establishment declaration and to a beneficiary.
	/// </summary>
	[System.Serializable()]
  [UbiDataBindingManagerType(typeof(DADSUHonoraireBindingManager))]
  [UbiDataBindingFactoryName("IDADSUHonoraire")]
  public sealed class DADSUHonoraireBindingObject : HonoraireValeurDADSUBindingObject {

    public DADSUHonoraireBindingObject() : base() { }
    
    public IDADSUHonoraire DADSUHonoraireInstance {
      get { return this.Transactable as IDADSUHonoraire; }
    }

    /// <summary>
    /// This key and IdBeneficiaireDADSU are set by the parents' New... methods so a new line is
    /// linked to its parents.
    /// </summary>
    public Guid IdDADSUEtablissement {
      get { return (this.DADSUHonoraireInstance != null ? DADSUHonoraireInstance.IdDADSUEtablissement : default(Guid)); }
	    set { this.DADSUHonoraireInstance.IdDADSUEtablissement = value; }
    }


    public Guid IdBeneficiaireDADSU {
      get { return (this.DADSUHonoraireInstance != null ? DADSUHonoraireInstance.IdBeneficiaireDADSU : default(Guid)); }
	    set { this.DADSUHonoraireInstance.IdBeneficiaireDADSU = value; }
    }


    /// <summary>
    /// With no bound record this reads as the enum default value, and DeclareLocalizedLabel labels
    /// that default.
    /// </summary>
    public DeclareEnum Declare {
      get { return (this.DADSUHonoraireInstance != null ? DADSUHonoraireInstance.Declare : default(DeclareEnum)); }
	    set { this.DADSUHonoraireInstance.Declare = value; }
    }

    public string DeclareLocalizedLabel {
      get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Declare); }
    }

    /// <summary>
    /// Read-only labels where null is shown as "".
    /// </summary>
    public string Label {
      get { return (this.DADSUHonoraireInstance != null ? DADSUHonoraireInstance.Label ?? "" : ""); }
    }


    public string SIRETBeneficiaire {
      get { return (this.DADSUHonoraireInstance != null ? DADSUHonoraireInstance.SIRETBeneficiaire ?? "" : ""); }
    }

		/// <summary>
		/// Méthode permettant de créer une nouvelle instance de DADSUEtablissementBindingObject configurée pour un ajout.
		/// </summary>
		private DADSUEtablissementBindingObject NewDADSUEtablissement() {
			// Creates an unlinked parent; the line's link keys are not updated here.
			DADSUEtablissementBindingObject newObject = new DADSUEtablissementBindingObject();
			newObject.SetBusinessObject(newObject.CreateObject());
			return newObject;
		}
		/// <summary>
		/// Collection contenant les('objets de type DADSUEtablissementBindingObject)
		/// </summary>
		public UbiDataBindingLinkProperty<DADSUEtablissementBindingObject> DADSUEtablissement {
			get {

				// A zero-or-one item list; it is empty when no record is bound or the parent is
				// null.
				UbiDataBindingLinkProperty<DADSUEtablissementBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<DADSUEtablissementBindingObject>(NewDADSUEtablissement);
				IDADSUEtablissement item = this.DADSUHonoraireInstance?.DADSUEtablissement;
				if (item != null) {
					DADSUEtablissementBindingObject bindingItem = new DADSUEtablissementBindingObject();
					bindingItem.SetBusinessObject(item);
					dataBindingCollection.Add(bindingItem);
				}
				return dataBindingCollection;
			}
    }
		/// <summary>
		/// Méthode permettant de créer une nouvelle instance de BeneficiaireDADSUBindingObject configurée pour un ajout.
		/// </summary>
		private BeneficiaireDADSUBindingObject NewBeneficiaireDADSU() {
			BeneficiaireDADSUBindingObject newObject = new BeneficiaireDADSUBindingObject();
			newObject.SetBusinessObject(newObject.CreateObject());
			return newObject;
		}
		/// <summary>
		/// Collection contenant les('objets de type BeneficiaireDADSUBindingObject)
		/// </summary>
		public UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject> BeneficiaireDADSU {
			get {

				UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject> dataBindingCollection = new UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject>(NewBeneficiaireDADSU);
				// Same pattern for the beneficiary parent.
				IBeneficiaireDADSU item = this.DADSUHonoraireInstance?.BeneficiaireDADSU;
				if (item != null) {
					BeneficiaireDADSUBindingObject bindingItem = new BeneficiaireDADSUBindingObject();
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
      // A missing key returns null instead of throwing.
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
			
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      // The value must be a boxed Guid; note the lookup method's name ends in "Pk", unlike the
      // other entities.
      return PaieMainManager.DeclarationDADSUManager.GetDADSUHonoraireByPk(id);
    }
		/// <summary>
		/// Cette méthode permet de vérifier si les valeurs des clés primaires transmises représentent l'identité de l'instance courante de l'objet de liaison.
		/// </summary>
		/// <param name="values">Liste contenant les valeurs des clés primaires de l'entité</param>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// Matches only when InstanceId equals this wrapper's id; the cast runs only after
			// Contains.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}

    /// <summary>
    /// Cette méthode est principalement utilisée par les méthodes SetupNewRow et SetupItemToAdd
    /// Elle permet de créer une nouvelle instance de l'entité
    /// </summary>
    /// <returns>Instance de l'entité "UbiTransactable" créée</returns>
    public override UbiTransactable CreateObject() {
			// Used by SetupNewRow and SetupItemToAdd; the parent link keys still have to be set
			// afterwards.
			return PaieMainManager.DeclarationDADSUManager.CreateDADSUHonoraire();
		}
	}
}
