using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe de présentation : DSN Arrêt Travail
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(DSNArretTravailBindingManager))]
	[UbiDataBindingFactoryName("IDSNArretTravail")]
	public sealed class DSNArretTravailBindingObject : DSNSignalementAncetreBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNArretTravailBindingObject()
		{
		}

		#region Propriétés

		/// <summary>
		/// Instance interne : DSN Arret Travail
		/// </summary>
		public IDSNArretTravail DSNArretTravailInstance
		{
			get
			{
				// Null when the bound transactable is not a sick-leave report.
				return this.Transactable as IDSNArretTravail;
			}
		}

		#endregion

		/// <summary>
		/// Recherche d'un arrêt de travail grâce aux données transmises par les DataBinding côté client
		/// </summary>
		/// <param name="keys">Valeurs de clés reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing InstanceId returns null; a non-Guid value under that key throws on the
			// cast.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNArretTravailByPK(instanceId);
		}

		/// <summary>
		/// Ce binding object appartient-il déjà à cette liste ?
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Matches on InstanceId only: two wrappers around the same record are treated as the
			// same list entry.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}

		#region FACTORY METHODS

		/// <summary>
		/// Création du transactable
		/// </summary>
		/// <returns>DSN Arrêt Travail créée</returns>
		public override UbiTransactable CreateObject()
		{
			// Creates a new sick-leave report through the DSN manager.
			return PaieMainManager.DeclarationDSNManager.CreateDSNArretTravail();
		}

		#endregion
	}

	/// <summary>
	/// Classe de Présentation : DSN Arrêt Travail Binding Manager.
	/// </summary>
	public class DSNArretTravailBindingManager : DSNSignalementAncetreBindingManager
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNArretTravailBindingManager()
		{
		}

		/// <summary>
		/// Créer la bonne classe de présentation selon le type de transactable(ici DSNArretTravailBindingObject).
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each transactable gets a new wrapper; nothing is reused.
			UbiDataBindingObject obj = new DSNArretTravailBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		/// <summary>
		/// Récupère le type de mon modèle de présentation
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSNArretTravailBindingObject); }
		}

		//
		// Méthodes relatives au binding manager
		//

		/// <summary>
		/// Recherche à partir de valeurs de clés un transactable correspondant (DSNArretTravail).
		/// </summary>
		/// <param name="keys">Valeurs de clé reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNArretTravailByPK(instanceId);
		}

		/// <summary>
		/// A partir de valeurs de clé, sélectionner les objets correspondants
		/// </summary>
		/// <returns>Liste des documents correspondants, appel à ce Binding Manager</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNArretTravailBindingObject> SelectObjects()
		{
			// On appelle la méthode héritée du manager
			return base.SelectObjects().ConvertAll(delegate (DSNSignalementAncetreBindingObject item)
			{
				// Assumes every item from the inherited selection is a sick-leave report; any
				// other type throws InvalidCastException.
				return (DSNArretTravailBindingObject)item;  // Cast explicite
			});
		}

		/// <summary>
		/// A partir de valeurs de clé, obtenir un DSNArretTravailBindingObject
		/// </summary>
		/// <param name="keys">Valeur de clé reçue du client</param>
		/// <returns>DSNArretTravailBindingObject</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DSNArretTravailBindingObject Select(IDictionary keys)
		{
			// Hides the base Select; calls made through the base type do not go through this cast.
			return (DSNArretTravailBindingObject)base.Select(keys); // Cast explicite
		}
	}
}
