//--------------------------------------------------------------------------------------------
// PROJECT: Paie Orchestra 
// TITLE	: 20-SbfTenantTransactableBizWorld.cs
// NOTES	: This file was automatically generated. Do not edit it, it could be overwritten.
//--------------------------------------------------------------------------------------------

namespace PriroVex
{
	using System; 
	using Valdera.Kernel; 
	using Valdera.Kernel.Core; 
	using Valdera.Kernel.Meta; 
	using Valdera.Kernel.Domains;
	using System.Collections.Generic;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Sql;
	using Valdera.Kernel.Util;
	using Valdera.Kernel.DataBinding;
	using AlteTra.Orchestra.Velnefen.Main;
	using Sage.Components.Tenant.Model.Main; 
	using Sage.Components.Tenant.Model.Cache; 
	using AlteTra.Orchestra.Model.Main;

	/// <summary>
	/// Cette classe représente un objet DataBinding implémentant ISbfTenantTransactable
	/// pour la base de données de tenant 'SbfTenantBDD'
	/// 
	/// noter que cette entité DataBinding n' est PAS dérivée d' un 'TenantDataBindingObject'. Pourquoi ?
	/// Parce qu'elle pourrait à son tour être dérivée, auquel cas il serait préférable de ne pas inhiber
	/// de potentielles bonnes presistance facilitées par les classes spécialisées dans ce sens.
	/// En d' autres termes les entités DataBinding dérivées dans ce module sont systématiquement des spécialisations
	/// d' entités déjà existantes et persistantes.
	/// </summary>
	[Serializable] 
	[UbiDataBindingManagerType(typeof(SbfTenantDataBindingManager))]
	[UbiDataBindingFactoryName("ISbfTenantTransactable")]
	public abstract class SbfTenantDataBindingObject : UbiDataBindingObject
	{
		protected SbfTenantDataBindingObject() 
			: base() {}

		/// <summary>
		/// Le gestionnaire qui créée cet objet.
		/// </summary>
		public override UbiMainManager MainManager
		{
			get { return PaieOrchestraCacheContainer.MainManager; }
		}

		public override UbiBaseWorld World
		{
			get { return PaieOrchestraWorld.Instance; }
		}

		public ISbfTenantTransactable SbfTenantInstance
		{
			get { return Transactable as ISbfTenantTransactable; }
		}

		public Guid InstanceId
		{
			get { return SbfTenantInstance != null ? SbfTenantInstance.InstanceId : Guid.Empty; }
		}

		[System.ComponentModel.Browsable(false)]
		public IPaieOrchestraMainManager PaieOrchestraMainManager
		{
			get { return (IPaieOrchestraMainManager)MainManager; }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			throw new UbiException("Invalid call to SbfTenantDataBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}

		/// <summary>
		/// Cette méthode permet de savoir si l'on peut se servir des données dans
		/// la table associative pour récupérer la clef primaire de l'objet.
		/// </summary>
		/// <param name="values">Hashtable de clé / valeurs. Les valeurs sont celles
		/// récupérées par le binding pour toutes les clefs primaires de l'objet</param>
		/// <returns>
		/// false si l'objet transactionnel est différent (on en est sûr)
		/// true if the transactional object is the same (probably)
		/// </returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
	}

	/// <summary>
	/// Cette classe représente le gestionnaire des objets 'SbfTenantTransactable',
	/// gestionnaire dans l' implémentation duquel on aura généralement plusieurs implémentations
	/// de 'PaieOrchestraSbfTenantDataBindingObject' (en raison du Transactable éventuellement
	/// géré en interne).
	/// </summary>
	public abstract class SbfTenantDataBindingManager : UbiDataBindingManager
	{
		protected SbfTenantDataBindingManager() 
			: base() {}

		/// <summary>
		/// Le gestionnaire technique principal.
		/// </summary>
		public override UbiMainManager MainManager
		{
			get { return PaieOrchestraCacheContainer.MainManager; }
		}

		[System.ComponentModel.Browsable(false)]
		public IPaieOrchestraMainManager PaieOrchestraMainManager
		{
			get { return (IPaieOrchestraMainManager)MainManager; }
		}

		[System.ComponentModel.Browsable(false)]
		public override UbiMainManager LocalMainManager
		{
			get { return PaieOrchestraMainManager.SbfTenantMainManager; }
		}
	}
}
