#pragma warning disable CS0108 // x hides inherited member y. Use the new keyword if hiding was intended.

namespace AlteTra.Desktop
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using Valdera.Kernel;
	using Valdera.Kernel.Config;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using System.ComponentModel;
	using AlteTra.Model;
	using Sage.Common.Resources;

	#region BINDING OBJECTS

	/// <summary>
	/// Binding object pour l'interface 'IIdentifiantEnvoi'
	/// </summary>
	[Serializable]
	[UbiDataBindingFactoryName("IIdentifiantEnvoi")]
	[UbiDataBindingManagerTypeAttribute(typeof(IdentifiantEnvoiBindingManager))]
	public sealed class IdentifiantEnvoiBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public IdentifiantEnvoiBindingObject() {}
		/// <summary>
		/// Retourne l'instance stockée sous forme de l'interface
		/// </summary>
		public AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi IdentifiantEnvoiInstance => this.Transactable as AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi;
		/// <summary>
		/// Propriété 'Identifiant'
		/// <para>Fonction de cette propriété : Info libre permettant d'identifier l'identifiant d'envoi pour l'utilisateur(identifiant unique)</para>
		/// </summary>
		public string Identifiant
		{
			// Returns an empty string when no business object is bound. The setter has no null
			// guard, so assigning before SetBusinessObject throws NullReferenceException.
			get => this.IdentifiantEnvoiInstance?.Identifiant ?? "";
			set => this.IdentifiantEnvoiInstance.Identifiant = value;
		}

		/// <summary>
		/// Propriété 'InstanceIdDSN'
		/// </summary>
		public Guid InstanceIdDSN
		{
			// Guid.Empty stands for "not bound". Like Identifiant, the setter needs a bound
			// instance.
			get => this.IdentifiantEnvoiInstance?.InstanceIdDSN ?? Guid.Empty;
			set => this.IdentifiantEnvoiInstance.InstanceIdDSN = value;
		}

		/// <summary>
		/// Propriété 'CreationStamp'
		/// </summary>
		public System.DateTime? CreationStamp
		{
			// Null when unbound. Both directions go through UbiTimestamp, so the stored form is a
			// timestamp and not a DateTime.
			get => this.IdentifiantEnvoiInstance == null ? null : UbiTimestamp.ToNullableDateTime(this.IdentifiantEnvoiInstance.CreationStamp);
			set => this.IdentifiantEnvoiInstance.CreationStamp = UbiTimestamp.FromNullableDateTime(value);
		}

		/// <summary>
		/// Retourne le DSNAncetre associé à cet objet de binding.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
		{
			get
			{
				// Always returns a list, never null. It is empty when there is no bound instance
				// or no ancestor, and otherwise holds exactly one element.
				UbiDataBindingLinkProperty<DSNAncetreBindingObject> listBindingObjects = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
				AlteTra.Model.DeclarationDSN.IDSNAncetre id = this.IdentifiantEnvoiInstance?.DSNAncetre;
				if (id != null)
				{
					// The wrapper is built for the ancestor's concrete type, then bound to that
					// same object.
					DSNAncetreBindingObject DSNAncetreBindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(id);
					DSNAncetreBindingObject.SetBusinessObject((UbiTransactable)id);
					listBindingObjects.Add(DSNAncetreBindingObject);
				}
				return listBindingObjects;
			}
		}

		/// <summary>
		/// Retourne une instance du business object auquel on va se lier.
		/// </summary>
		/// <param name="keys">États clés nécessaires à la recherche de l'objet métier.</param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing key gives null rather than an exception. A key present with a non-Guid
			// value throws InvalidCastException on the cast below.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid) keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetIdentifiantEnvoi(instanceId);
		}

		/// <summary>
		/// Teste si les valeurs passées en paramètre contiennent toutes les clés nécessaires
		/// pour rechercher l'objet en base de données.
		/// </summary>
		/// <param name="values">Conteneurs des valeurs que l'on veut inspecter.</param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// This compares against the inherited InstanceId, not InstanceIdDSN. A missing key
			// means no match, and a non-Guid value throws.
			return ((values.Contains("InstanceId")) && (Guid)values["InstanceId"] == this.InstanceId);
		}

		/// <summary>
		/// Creates a new business object through the DSN manager. It is not bound here; the caller
		/// binds it.
		/// </summary>
		public override UbiTransactable CreateObject() { return PaieMainManager.DeclarationDSNManager.CreateIdentifiantEnvoi();}
	}

	#endregion BINDING OBJECTS

	#region DATABINDING MANAGERS

	/// <summary>
	/// Liste des DataBinding Objects qui peut être instanciés pour l'interface IIdentifiantEnvoi
	/// </summary>
	public class IdentifiantEnvoiBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public IdentifiantEnvoiBindingManager() {}
		/// <summary>
		/// Retourne un nouveau binding objet pour ce manager correspondant au type transactable envoyé.
		/// </summary>
		/// <param name="transactable">Objet métier à wrapper dans le binding</param>
		/// <returns>Binding objet</returns>
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			// Each call wraps the given transactable in a new binding object. No instance is
			// reused.
			IdentifiantEnvoiBindingObject newBindingObject = new IdentifiantEnvoiBindingObject();
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}

		/// <summary>
		/// Type de la classe d'implémentation du Manager associé.
		/// </summary>
		public override Type DataBindingObjectType { get {return typeof (IdentifiantEnvoiBindingObject); } }

		/// <summary>
		/// Retourne une instance du business object auquel on va se lier.
		/// </summary>
		/// <param name="keys">États clés nécessaires à la recherche de l'objet métier.</param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup rule as the binding object: null when the key is absent, and a cast
			// failure if the value is not a Guid.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid) keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetIdentifiantEnvoi(instanceId);
		}

		/// <summary>
		/// Retourne la liste des enregistrements binding.
		/// </summary>
		/// <returns>Les enregistrements binding.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,true)]
		public List<IdentifiantEnvoiBindingObject> SelectObjects()
		{
			// Each item is cast directly, so any item from the base list that is not this binding
			// type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<IdentifiantEnvoiBindingObject>(delegate (UbiDataBindingObject item) { return (IdentifiantEnvoiBindingObject)item; });
		}
	
		/// <summary>
		/// Retourne un enregistrement binding étant donné la clef primaire.
		/// </summary>
		/// <param name="keys">Les clés primaires.</param>
		/// <returns>Un enregistrement binding.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,true)]
		public new IdentifiantEnvoiBindingObject Select(IDictionary keys){ return (IdentifiantEnvoiBindingObject)base.Select(keys); }
	}
	#endregion
}
