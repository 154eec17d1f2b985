using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.DateTime;



namespace AlteTra.Report.BindingObjects
{

	/// <summary>
	/// Classe manager d'activation des objets métier de type DADSU. Elle permet 
	/// la création d'objets métier vus comme des fabriques.
	/// </summary>
	public class DADSUBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public DADSUBindingManager() : base()
		{
		}

		/// <summary>
		/// Méthode NewBindingObject
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable)
		{
			// The manager only wraps the transactable it is given; the concrete binding type is
			// fixed here so that base-class selections come back as DADSUBindingObject.
			UbiDataBindingObject ubdbo = new DADSUBindingObject();
			ubdbo.SetBusinessObject(transactable);
			return ubdbo;
		}

		/// <summary>
		/// Obtention du type de l'objet.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DADSUBindingObject); }
		}

		/// <summary>
		/// Méthode permettant de sélectionner l'objet " Métier " à partir des données fournies.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A dictionary without the InstanceId key yields null rather than an exception, so
			// callers must handle a missing selection.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}
			// This cast throws if the InstanceId entry is present but is not a boxed Guid, for
			// example a string form of the key.
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDADSUManager.GetDADSUByPK(id);
		}

		/// <summary>
		/// Retour sous forme de liste des objets sélectionnés.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<DADSUBindingObject> SelectObjects()
		{
			// The cast succeeds only because NewBindingObject always builds a DADSUBindingObject;
			// changing that factory would make this conversion throw.
			return  base.SelectObjects().ConvertAll<DADSUBindingObject>(item => (DADSUBindingObject) item);
		}
		
		/// <summary>
		/// Appel a la methode select
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>Retourne un objet de type "DADSUBindingObject"</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DADSUBindingObject Select(System.Collections.IDictionary keys)
		{
			// The result is null when SelectObject found nothing; the cast passes null through
			// unchanged.
			return  (DADSUBindingObject) base.Select(keys);
		}
	}

}
