using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe de présentation : DSN Fin Contrat
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(DSNFinContratBindingManager))]
	[UbiDataBindingFactoryName("IDSNFinContrat")]
	public sealed class DSNFinContratBindingObject : DSNSignalementAncetreBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNFinContratBindingObject()
		{
		}

		#region Propriétés

		/// <summary>
		/// Instance interne : DSN Fin Contrat
		/// </summary>
		public IDSNFinContrat DSNFinContratInstance
		{
			get
			{
				// Null when the bound transactable is not an end-of-contract report; the getter
				// below then returns null.
				return this.Transactable as IDSNFinContrat;
			}
		}

		/// <summary>
		/// Instance interne : Date du Rappel sur contractuelle lorsque le bulletin d'un rappel sur contractuelle par fin de contrat à été émis en début de mois et que la contractuelle du mois de fin de contrat reste à être calculée.
		/// </summary>
		/// <value>Les valeurs -->null<-- et DateTime.MinValue signifient qu'il n'y a pas de date de rappel sur contractuelle.</value>
		public DateTime? DateMoisPrincipalFctu
		{
			get
			{
				// Null here means either that no instance is bound or that there is no recall
				// date. Per the property documentation, DateTime.MinValue also means no date, so
				// readers must check for both values.
				return (DSNFinContratInstance != null ? UbiDate.ToNullableDateTime(DSNFinContratInstance.DateMoisPrincipalFctu) : null);
			}
			set
			{
				// Throws if no instance is bound, since there is no null guard on the setter.
				DSNFinContratInstance.DateMoisPrincipalFctu = UbiDate.FromNullableDateTime(value);
			}
		}

		#endregion

		/// <summary>
		/// Recherche d'une fin de contrat grâce aux données transmises par les DataBinding côté client
		/// </summary>
		/// <param name="keys">Valeurs de clés reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			// Non-Guid values under InstanceId throw rather than return null.
			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNFinContratByPK(instanceId);
		}

		/// <summary>
		/// Ce binding object appartient-il déjà à cette liste ?
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The key lookup runs first, so the cast is only reached when InstanceId is present.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}

		#region FACTORY METHODS

		/// <summary>
		/// Création du transactable
		/// </summary>
		/// <returns>DSN Fin Contrat créée</returns>
		public override UbiTransactable CreateObject()
		{
			// Creates a new end-of-contract report through the DSN manager.
			return PaieMainManager.DeclarationDSNManager.CreateDSNFinContrat();
		}

		#endregion
	}

	/// <summary>
	/// Classe de Présentation : DSN Fin Contrat Binding Manager.
	/// </summary>
	public class DSNFinContratBindingManager : DSNSignalementAncetreBindingManager
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNFinContratBindingManager()
		{
		}

		/// <summary>
		/// Créer la bonne classe de présentation selon le type de transactable(ici DSNFinContratBindingObject).
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each transactable gets a new wrapper; nothing is reused.
			UbiDataBindingObject obj = new DSNFinContratBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		/// <summary>
		/// Récupère le type de mon modèle de présentation
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSNFinContratBindingObject); }
		}

		//
		// Méthodes relatives au binding manager
		//

		/// <summary>
		/// Recherche à partir de valeurs de clés un transactable correspondant (DSNFinContrat).
		/// </summary>
		/// <param name="keys">Valeurs de clé reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNFinContratByPK(instanceId);
		}

		/// <summary>
		/// A partir de valeurs de clé, sélectionner les objets correspondants
		/// </summary>
		/// <returns>Liste des documents correspondants, appel à ce Binding Manager</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNFinContratBindingObject> SelectObjects()
		{
			// On appelle la méthode héritée du manager
			return base.SelectObjects().ConvertAll(delegate (DSNSignalementAncetreBindingObject item)
			{
				// Assumes every item from the inherited selection is an end-of-contract report;
				// any other type throws InvalidCastException.
				return (DSNFinContratBindingObject)item;  // Cast explicite
			});
		}

		/// <summary>
		/// A partir de valeurs de clé, obtenir un DSNFinContratBindingObject
		/// </summary>
		/// <param name="keys">Valeur de clé reçue du client</param>
		/// <returns>DSNFinContratBindingObject</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DSNFinContratBindingObject Select(IDictionary keys)
		{
			// Hides the base Select; calls made through the base type skip this cast.
			return (DSNFinContratBindingObject)base.Select(keys); // Cast explicite
		}
	}
}
