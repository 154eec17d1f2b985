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
	/// Classe de présentation : DSN Chomage Sans Rupture
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(DSNChomageSansRuptureBindingManager))]
	[UbiDataBindingFactoryName("IDSNChomageSansRupture")]
	public sealed class DSNChomageSansRuptureBindingObject : DSNSignalementAncetreBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNChomageSansRuptureBindingObject()
		{
		}

		#region Propriétés

		/// <summary>
		/// Instance interne : DSN Chomage Sans Rupture
		/// </summary>
		public IDSNChomageSansRupture DSNChomageSansRuptureInstance
		{
			get
			{
				// Null when the bound transactable is not a partial-unemployment report.
				return this.Transactable as IDSNChomageSansRupture;
			}
		}

		#endregion

		/// <summary>
		/// Recherche d'un chômage sans rupture grâce aux données transmises par les DataBinding côté client
		/// </summary>
		/// <param name="keys">Valeurs de clés reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			// Only a missing key gives null; a value of another type throws InvalidCastException.
			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNChomageSansRuptureByPK(instanceId);
		}

		/// <summary>
		/// Ce binding object appartient-il déjà à cette liste ?
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Equality is on InstanceId alone; no other field is compared.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}

		#region FACTORY METHODS

		/// <summary>
		/// Création du transactable
		/// </summary>
		/// <returns>DSN Chomage Sans Rupture créée</returns>
		public override UbiTransactable CreateObject()
		{
			// Creates a new partial-unemployment report through the DSN manager.
			return PaieMainManager.DeclarationDSNManager.CreateDSNChomageSansRupture();
		}

		#endregion
	}

	/// <summary>
	/// Classe de Présentation : DSN Chomage Sans Rupture Binding Manager.
	/// </summary>
	public class DSNChomageSansRuptureBindingManager : DSNSignalementAncetreBindingManager
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNChomageSansRuptureBindingManager()
		{
		}

		/// <summary>
		/// Créer la bonne classe de présentation selon le type de transactable(ici DSNChomageSansRuptureBindingObject).
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each transactable gets a new wrapper; nothing is reused.
			UbiDataBindingObject obj = new DSNChomageSansRuptureBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		/// <summary>
		/// Récupère le type de mon modèle de présentation
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSNChomageSansRuptureBindingObject); }
		}

		//
		// Méthodes relatives au binding manager
		//

		/// <summary>
		/// Recherche à partir de valeurs de clés un transactable correspondant (DSNChomageSansRupture).
		/// </summary>
		/// <param name="keys">Valeurs de clé reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNChomageSansRuptureByPK(instanceId);
		}

		/// <summary>
		/// A partir de valeurs de clé, sélectionner les objets correspondants
		/// </summary>
		/// <returns>Liste des documents correspondants, appel à ce Binding Manager</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNChomageSansRuptureBindingObject> SelectObjects()
		{
			// On appelle la méthode héritée du manager
			return base.SelectObjects().ConvertAll(delegate (DSNSignalementAncetreBindingObject item)
			{
				// Assumes every item from the inherited selection is a partial-unemployment
				// report; any other type throws InvalidCastException.
				return (DSNChomageSansRuptureBindingObject)item;  // Cast explicite
			});
		}

		/// <summary>
		/// A partir de valeurs de clé, obtenir un DSNChomageSansRuptureBindingObject
		/// </summary>
		/// <param name="keys">Valeur de clé reçue du client</param>
		/// <returns>DSNChomageSansRuptureBindingObject</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DSNChomageSansRuptureBindingObject Select(IDictionary keys)
		{
			// Hides the base Select rather than overriding it.
			return (DSNChomageSansRuptureBindingObject)base.Select(keys); // Cast explicite
		}
	}
}
