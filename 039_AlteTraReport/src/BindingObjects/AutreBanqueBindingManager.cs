using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.DateTime;



namespace AlteTra.Report.BindingObjects
{

	/// <summary>
	/// "Binding Object" representant les AutreBanqueDSNs sous forme d'objet simple.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AutreBanqueDSNBindingManager))]
	[UbiDataBindingFactoryName("IAutreBanqueDSN")]
	public sealed class AutreBanqueDSNBindingObject : BanqueBindingObject
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AutreBanqueDSNBindingObject() : base()
		{
			
		}
	
		/// <summary>
		/// Retourne l'instance encapsulee dans un objet Metier
		/// </summary>
		public AlteTra.Model.DeclarationDSN.IAutreBanqueDSN AutreBanqueDSNInstance
		{
			// The field properties come from BanqueBindingObject; this accessor narrows the bound
			// transactable to the DSN type and gives null for other bank kinds.
			get{ return this.Transactable as AlteTra.Model.DeclarationDSN.IAutreBanqueDSN ; }
		}

		/// <summary>
		/// Methode de selection par clé primaire
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>transactable</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Lookup uses GetAutreBanqueDSN rather than a ByPK-named method; a missing InstanceId
			// returns null, and a non-Guid value makes the cast throw.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(id);
		}

		/// <summary>
		/// Methode permettant de savoir si l'instance d'un objet transactable correspond a une clé primaire
		/// </summary>
		/// <param name="values">Objet transactable</param>
		/// <returns>true ou false</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return (values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == this.InstanceId) ;
		}
			
		/// <summary>
		/// Methode de creation d'un transactable
		/// </summary>
		/// <returns>transactable cree</returns>
		public override UbiTransactable CreateObject()
		{
			// Overriding creation means new records are DSN other banks, not plain banks from the
			// base class.
			return PaieMainManager.DeclarationDSNManager.CreateAutreBanqueDSN();
		}
	}
	/// <summary>
	/// Classe manager d'activation des objets métier de type AutreBanqueDSN. Elle permet 
	/// la création d'objets métier vus comme des fabriques.
	/// </summary>
	public class AutreBanqueDSNBindingManager : BanqueBindingManager
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public AutreBanqueDSNBindingManager() : base()
		{
		}

		/// <summary>
		/// Méthode NewBindingObject
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable)
		{
			// The base BanqueBindingManager is overridden so that lists hold
			// AutreBanqueDSNBindingObject; the casts in SelectObjects and Select rely on it.
			UbiDataBindingObject ubdbo = new AutreBanqueDSNBindingObject();
			ubdbo.SetBusinessObject(transactable);
			return ubdbo;
		}

		/// <summary>
		/// Obtention du type de l'objet.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(AutreBanqueDSNBindingObject); }
		}

		/// <summary>
		/// Méthode permettant de sélectionner l'objet " Métier " à partir des données fournies.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// This must stay in step with the binding object's SelectObject so both resolve keys
			// through the same lookup.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(id);
		}

		/// <summary>
		/// Retour sous forme de liste des objets sélectionnés.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AutreBanqueDSNBindingObject> SelectObjects()
		{
			return  base.SelectObjects().ConvertAll<AutreBanqueDSNBindingObject>(item => (AutreBanqueDSNBindingObject) item);
		}
		
		/// <summary>
		/// Appel a la methode select
		/// </summary>
		/// <param name="keys">Ensemble des clés</param>
		/// <returns>Retourne un objet de type "AutreBanqueDSNBindingObject"</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AutreBanqueDSNBindingObject Select(System.Collections.IDictionary keys)
		{
			return  (AutreBanqueDSNBindingObject) base.Select(keys);
		}
	}

}
