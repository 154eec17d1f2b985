//--------------------------------------------------------------------------------------------
// PROJECT: Paie Orchestra 
// TITLE	: 24-DbServerLocationBizWorld.cs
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
	[UbiDataBindingManagerType(typeof(SbfDbServerLocationBindingManager))]
	[UbiDataBindingFactoryName("ISbfDbServerLocation")]
	public sealed class SbfDbServerLocationBindingObject : SbfTenantDataBindingObject
	{
		public SbfDbServerLocationBindingObject() 
			: base() {}

		public ISbfDbServerLocation SbfDbServerLocationInstance
		{
			get { return Transactable as ISbfDbServerLocation; }
		}

		public int Ratio
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.Ratio : 0; }
			set { SbfDbServerLocationInstance.Ratio = value; }
		}
		public SbfSqlDialect Dialect
		{
			get { return SbfDbServerLocationInstance == null ? null : SbfDbServerLocationInstance.Dialect; }
		}
		public string Login
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.Login : ""; }
		}
		public System.Security.SecureString Password
		{
			get { return SbfDbServerLocationInstance == null ? null : SbfDbServerLocationInstance.Password; }
		}
		public string ServerName
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.ServerName : ""; }
			set { SbfDbServerLocationInstance.ServerName = value; }
		}
		public DialectType ServerType
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.ServerType : 0; }
			set { SbfDbServerLocationInstance.ServerType = value; }
		}
		public string ServerTypeLocalizedLabel
		{
			get { return UbiCSharpEnum.Domain.GetEnumLabel(ServerType); }
		}
		public bool Enabled
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.Enabled : false; }
			set { SbfDbServerLocationInstance.Enabled = value; }
		}
		public int TotalSize
		{
			get { return SbfDbServerLocationInstance != null ? SbfDbServerLocationInstance.TotalSize : 0; }
			set { SbfDbServerLocationInstance.TotalSize = value; }
		}
		public SbfDbLocationBindingObject NewDbLocations()
		{
			SbfDbLocationBindingObject result = new SbfDbLocationBindingObject();
			result.SetBusinessObject(result.CreateObject());
			result.IdServerLocation = this.InstanceId;
			return result;
		}

		public UbiDataBindingLinkProperty<SbfDbLocationBindingObject> DbLocations
		{
			get
			{
				UbiDataBindingLinkProperty<SbfDbLocationBindingObject> result = new UbiDataBindingLinkProperty<SbfDbLocationBindingObject>(NewDbLocations);
				UbiList<ISbfDbLocation> value = SbfDbServerLocationInstance == null ? null : SbfDbServerLocationInstance.DbLocations;
				if (value != null)
				{
					foreach (ISbfDbLocation link in value)
					{
						SbfDbLocationBindingObject lbo = new SbfDbLocationBindingObject();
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbServerLocation(_InstanceId);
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.CreateSbfDbServerLocation();
		}
	}

	public class SbfDbServerLocationBindingManager : SbfTenantDataBindingManager
	{
		public SbfDbServerLocationBindingManager() : base() {}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SbfDbServerLocationBindingObject bo = new SbfDbServerLocationBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SbfDbServerLocationBindingObject); }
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
			return PaieOrchestraMainManager.SbfTenantMainManager.CacheManager.GetSbfDbServerLocation(_InstanceId);
		}

		#endregion
		#region SelectObjects

		/// <summary>
		/// Selection d'une liste d'objets binding.
		///
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<SbfDbServerLocationBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<SbfDbServerLocationBindingObject>(item => (SbfDbServerLocationBindingObject)item);
		}
		#endregion
		#region Select

		/// <summary>
		/// Selection d'un objet binding.
		/// 
		/// Cette méthode est utilisée par l'ODS.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public SbfDbServerLocationBindingObject Select(System.Collections.IDictionary keys)
		{
			return (SbfDbServerLocationBindingObject)base.Select(keys);
		}

		#endregion
	}
}
