//--------------------------------------------------------------------------------------------
// PROJECT: Paie Orchestra 
// TITLE	: 23-DbLocationBizWorld.cs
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
	[UbiDataBindingManagerType(typeof(SbfDbLocationBindingManager))]
	[UbiDataBindingFactoryName("ISbfDbLocation")]
	public sealed class SbfDbLocationBindingObject : SbfTenantDataBindingObject
	{
		public SbfDbLocationBindingObject() 
			: base() {}

		public ISbfDbLocation SbfDbLocationInstance
		{
			get { return Transactable as ISbfDbLocation; }
		}

		public int Ratio
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.Ratio : 0; }
			set { SbfDbLocationInstance.Ratio = value; }
		}
		public string BaseName
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.BaseName : ""; }
			set { SbfDbLocationInstance.BaseName = value; }
		}
		public System.Guid IdServerLocation
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.IdServerLocation : Guid.Empty; }
			set { SbfDbLocationInstance.IdServerLocation = value; }
		}
		public string WorldNames
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.WorldNames : ""; }
			set { SbfDbLocationInstance.WorldNames = value; }
		}
		public bool Enabled
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.Enabled : false; }
			set { SbfDbLocationInstance.Enabled = value; }
		}
		public int TotalSize
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.TotalSize : 0; }
			set { SbfDbLocationInstance.TotalSize = value; }
		}
		public int IncrSize
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.IncrSize : 0; }
			set { SbfDbLocationInstance.IncrSize = value; }
		}
		public LocationType Type
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.Type : 0; }
		}
		public string TypeLocalizedLabel
		{
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Type); }
		}
		public bool MultiCache
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.MultiCache : true; }
			set { SbfDbLocationInstance.MultiCache = value; }
		} 
		public byte Pad
		{
			get { return SbfDbLocationInstance != null ? SbfDbLocationInstance.Pad : (byte)0; }
			set { SbfDbLocationInstance.Pad = value; }
		} 
		private SbfDbServerLocationBindingObject NewServerLocation()
		{
			SbfDbServerLocationBindingObject result = new SbfDbServerLocationBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}   
		public UbiDataBindingLinkProperty<SbfDbServerLocationBindingObject> ServerLocation
		{
			get
			{
				UbiDataBindingLinkProperty<SbfDbServerLocationBindingObject> result = new UbiDataBindingLinkProperty<SbfDbServerLocationBindingObject>(NewServerLocation);
				ISbfDbServerLocation value = SbfDbLocationInstance == null ? null : SbfDbLocationInstance.ServerLocation;
				if (value != null)
				{
					SbfDbServerLocationBindingObject lbo = new SbfDbServerLocationBindingObject();
					lbo.SetBusinessObject(value);
					result.Add(lbo);
				}
				return result;
			}
		}
		public SbfDbCacheLocationBindingObject NewCacheLocations()
		{
			SbfDbCacheLocationBindingObject result = new SbfDbCacheLocationBindingObject();
			result.SetBusinessObject(result.CreateObject());
			result.IdDbLocation = this.InstanceId;
			return result;
		}

		public UbiDataBindingLinkProperty<SbfDbCacheLocationBindingObject> CacheLocations
		{
			get
			{
				UbiDataBindingLinkProperty<SbfDbCacheLocationBindingObject> result = new UbiDataBindingLinkProperty<SbfDbCacheLocationBindingObject>(NewCacheLocations);
				UbiList<ISbfDbCacheLocation> value = SbfDbLocationInstance == null ? null : SbfDbLocationInstance.CacheLocations;
				if (value != null)
				{
					foreach (ISbfDbCacheLocation link in value)
					{
						SbfDbCacheLocationBindingObject lbo = new SbfDbCacheLocationBindingObject();
						lbo.SetBusinessObject(link);
						result.Add(lbo);
					}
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbLocation(_InstanceId);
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.CreateSbfDbLocation();
		}
	}

	public class SbfDbLocationBindingManager : SbfTenantDataBindingManager
	{
		public SbfDbLocationBindingManager() : base() {}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SbfDbLocationBindingObject bo = new SbfDbLocationBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SbfDbLocationBindingObject); }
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbLocation(_InstanceId);
		}

		#endregion
		#region SelectObjects

		/// <summary>
		/// Selection d'une liste d'objets binding.
		///
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<SbfDbLocationBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<SbfDbLocationBindingObject>(item => (SbfDbLocationBindingObject)item);
		}
		#endregion
		#region Select

		/// <summary>
		/// Selection d'un objet binding.
		/// 
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SbfDbLocationBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SbfDbLocationBindingObject)base.Select(keys);
		}

		#endregion
	}
}
