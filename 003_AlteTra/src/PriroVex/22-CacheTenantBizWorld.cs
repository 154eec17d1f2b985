//--------------------------------------------------------------------------------------------
// PROJECT: Paie Orchestra 
// TITLE	: 22-CacheTenantBizWorld.cs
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

	[Serializable] 
	[UbiDataBindingManagerType(typeof(SbfDbCacheLocationBindingManager))]
	[UbiDataBindingFactoryName("ISbfDbCacheLocation")]
	public sealed class SbfDbCacheLocationBindingObject : SbfTenantDataBindingObject
	{
		public SbfDbCacheLocationBindingObject() 
			: base() {}

		public ISbfDbCacheLocation SbfDbCacheLocationInstance
		{
			get { return Transactable as ISbfDbCacheLocation; }
		}

		public string CacheName
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.CacheName : ""; }
			set { SbfDbCacheLocationInstance.CacheName = value; }
		}
		public System.Guid IdDbLocation
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.IdDbLocation : Guid.Empty; }
			set { SbfDbCacheLocationInstance.IdDbLocation = value; }
		}
		public string DbName
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.DbName : ""; }
			set { SbfDbCacheLocationInstance.DbName = value; }
		}
		public string SchemaName
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.SchemaName : ""; }
			set { SbfDbCacheLocationInstance.SchemaName = value; }
		}
		public string WorldName
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.WorldName : ""; }
			set { SbfDbCacheLocationInstance.WorldName = value; }
		}
		public string WorldVersion
		{
			get { return SbfDbCacheLocationInstance != null ? SbfDbCacheLocationInstance.WorldVersion : ""; }
			set { SbfDbCacheLocationInstance.WorldVersion = value; }
		}
		public SbfCacheId CacheId
		{
			get { return SbfDbCacheLocationInstance == null ? null : SbfDbCacheLocationInstance.CacheId; }
		}
		public bool CacheInstantiated
		{
			get { return SbfDbCacheLocationInstance == null ? false : SbfDbCacheLocationInstance.CacheInstantiated; }
		}
		public UbiBaseWorld CacheWorld
		{
			get { return SbfDbCacheLocationInstance == null ? null : SbfDbCacheLocationInstance.CacheWorld; }
		}
		public SbfSqlConnectionInfo ConnectionInfo
		{
			get { return SbfDbCacheLocationInstance == null ? null : SbfDbCacheLocationInstance.ConnectionInfo; }
		}
		private SbfDbLocationBindingObject NewDbLocation()
		{
			SbfDbLocationBindingObject result = new SbfDbLocationBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}   
		public UbiDataBindingLinkProperty<SbfDbLocationBindingObject> DbLocation
		{
			get
			{
				UbiDataBindingLinkProperty<SbfDbLocationBindingObject> result = new UbiDataBindingLinkProperty<SbfDbLocationBindingObject>(NewDbLocation);
				ISbfDbLocation value = SbfDbCacheLocationInstance == null ? null : SbfDbCacheLocationInstance.DbLocation;
				if (value != null)
				{
					SbfDbLocationBindingObject lbo = new SbfDbLocationBindingObject();
					lbo.SetBusinessObject(value);
					result.Add(lbo);
				}
				return result;
			}
		}

		/// <summary>
		/// Selection de l'objet métier à partir des clefs primaires.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			Guid _InstanceId = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbCacheLocation(_InstanceId);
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

		public override UbiTransactable CreateObject() 
		{ 
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.CreateSbfDbCacheLocation();
		}
	}

	public class SbfDbCacheLocationBindingManager : SbfTenantDataBindingManager
	{
		public SbfDbCacheLocationBindingManager() : base() {}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SbfDbCacheLocationBindingObject bo = new SbfDbCacheLocationBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SbfDbCacheLocationBindingObject); }
		}   
		
		#region SelectObject

		/// <summary>
		/// Selection de l'objet métier à partir des clefs primaires.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			Guid _InstanceId = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbCacheLocation(_InstanceId);
		}

		#endregion
		#region SelectObjects

		/// <summary>
		/// Selection d'une liste d'objets binding.
		///
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<SbfDbCacheLocationBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<SbfDbCacheLocationBindingObject>(item => (SbfDbCacheLocationBindingObject)item);
		}
		#endregion
		#region Select

		/// <summary>
		/// Selection d'un objet binding.
		/// 
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SbfDbCacheLocationBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SbfDbCacheLocationBindingObject)base.Select(keys);
		}

		#endregion
	}
}
