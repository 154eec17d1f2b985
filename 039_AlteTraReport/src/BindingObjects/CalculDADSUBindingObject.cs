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
	/// Wraps one calculation record; it adds no fields of its own, only the DADSU lookup and
	/// creation over CalculDonneeBindingObject.
	/// </summary>
	[System.Serializable()]
  [UbiDataBindingManagerType(typeof(CalculDADSUBindingManager))]
  [UbiDataBindingFactoryName("ICalculDADSU")]
  public sealed class CalculDADSUBindingObject : CalculDonneeBindingObject {

    public CalculDADSUBindingObject() : base() { }
    
    /// <summary>
    /// Null when nothing is bound or when the bound record is not an ICalculDADSU.
    /// </summary>
    public ICalculDADSU CalculDADSUInstance {
      get { return this.Transactable as ICalculDADSU; }
    }

    /// <summary>
    /// Cette méthode permet d'obtenir une instance de l'entité, à partir des valeurs de ses clés primaires.
    /// </summary>
    /// <param name="keys">Liste contenant les valeurs des clés primaires de l'entité</param>
    public override UbiTransactable SelectObject(IDictionary keys) {
      // A missing key returns null, leaving the caller to treat the row as not found.
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
			
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      // The key value must be a boxed Guid, otherwise the cast throws.
      return PaieMainManager.DeclarationDADSUManager.GetCalculDADSUByPK(id);
    }
		/// <summary>
		/// Cette méthode permet de vérifier si les valeurs des clés primaires transmises représentent l'identité de l'instance courante de l'objet de liaison.
		/// </summary>
		/// <param name="values">Liste contenant les valeurs des clés primaires de l'entité</param>
		public override bool IsPrimaryKeyInValues(IDictionary values) {
			// The cast runs only if the key exists; a matching Guid means this wrapper is the
			// edited row.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
		}

    /// <summary>
    /// Cette méthode est principalement utilisée par les méthodes SetupNewRow et SetupItemToAdd
    /// Elle permet de créer une nouvelle instance de l'entité
    /// </summary>
    /// <returns>Instance de l'entité "UbiTransactable" créée</returns>
    public override UbiTransactable CreateObject() {
			return PaieMainManager.DeclarationDADSUManager.CreateCalculDADSU();
		}
	}

  /// <summary>
  /// Manager exposing calculation wrappers to report data sources.
  /// </summary>
  public class CalculDADSUBindingManager : CalculDonneeBindingManager {

    public CalculDADSUBindingManager() : base() { }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      UbiDataBindingObject bindingObject = new CalculDADSUBindingObject();
      bindingObject.SetBusinessObject(transactable);
      return bindingObject;
    }

    public override System.Type DataBindingObjectType {
      get { return typeof(CalculDADSUBindingObject); }
    }

    public override UbiTransactable SelectObject(IDictionary keys) {
      if ( !keys.Contains("InstanceId")) {
        return null;
      }
      //récupération des args dans le dictionnary
      System.Guid id = (System.Guid)keys["InstanceId"];
      return PaieMainManager.DeclarationDADSUManager.GetCalculDADSUByPK(id);
    }

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<CalculDADSUBindingObject> SelectObjects() {
			// Every item from the base manager must be a CalculDADSUBindingObject, or the cast
			// throws.
			return base.SelectObjects().ConvertAll<CalculDADSUBindingObject>(delegate (CalculDonneeBindingObject item) { return (CalculDADSUBindingObject)item; });
		}

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public CalculDADSUBindingObject Select(IDictionary keys) {
      return (CalculDADSUBindingObject)base.Select(keys);
    }
  }
}
