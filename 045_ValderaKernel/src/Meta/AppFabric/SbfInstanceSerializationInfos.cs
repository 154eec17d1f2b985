/*
 * Carries a UbiBaseObject through a distributed cache as five items: cache name, factory name,
 * transaction state, transaction tick and one remote-form value per property. FromInstance builds
 * it from a live instance. BuildInstance creates and interns a new instance from it, and
 * UpdateInstance overwrites an existing one. Both directions walk
 * factory.PropertiesToSerializeInDistributedCache by position, so writer and reader must see the
 * same list in the same order. When monitoring is enabled in config, a monitor service resolved at
 * type initialization times each conversion.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta.AppFabric.MonitorService;

namespace Valdera.Kernel.Meta.AppFabric
{
	[Serializable]
	public class SbfInstanceSerializationInfos : ISerializable,ISbfAppFabricSerializationInfo
	{
		#region ctor
		static SbfInstanceSerializationInfos()
		{
			if (SbfCacheConfigContainer.MonitorAppFabricRequests)
				_appFabricMonitorService =
					(SbfAppFabricMonitorService)SbfCacheContainer.ServiceContainer.GetService<ISbfAppFabricMonitorService>();
			else
				_appFabricMonitorService = null;
		}

		private SbfInstanceSerializationInfos()
		{
		}

		/// <summary>
		/// Deserialization constructor paired with GetObjectData; it reads back the same five
		/// single-letter keys.
		/// </summary>
		internal SbfInstanceSerializationInfos(SerializationInfo info, StreamingContext context)
		{
			_cacheName = info.GetString(KEY_CACHENAME);
			_factoryName = info.GetString(KEY_FACTORY);
			_transactionState = (UbiBaseObject.StateEnum)info.GetInt16(KEY_STATE);
			_transactionTick = info.GetInt64(KEY_TRANSACTION_TICK);
			_values = (object[])info.GetValue(KEY_VALUES, typeof(object[]));
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// SetType makes the formatter rebuild this type through the constructor above.
			info.SetType(typeof(SbfInstanceSerializationInfos));
			info.AddValue(KEY_CACHENAME, _cacheName);
			info.AddValue(KEY_FACTORY, _factoryName);
			info.AddValue(KEY_STATE, (int)_transactionState);
			info.AddValue(KEY_TRANSACTION_TICK, _transactionTick);
			info.AddValue(KEY_VALUES, _values);
		}
		#endregion

		#region accessors

		public string CacheName { get { return _cacheName; } }
		public string FactoryName { get { return _factoryName; } }
		public UbiBaseObject.StateEnum TransactionState { get { return _transactionState; } }
		public long TransactionTick { get { return _transactionTick; } }
		public object[] Values { get { return _values; } }
		#endregion

		#region implementation of serialization of any type of ubiBaseObject
		/// <summary>
		/// Takes each serialized property's raw stored value and converts it with the domain's
		/// ToRemote. A value still holding the load-on-demand marker is first loaded through a
		/// short-lived context.
		/// </summary>
		internal static SbfInstanceSerializationInfos FromInstance(UbiBaseObject instance)
		{
			SbfDateTimeStack stack;
			if (_appFabricMonitorService != null)
				stack = new SbfDateTimeStack();
			else
				stack = null;

			UbiBaseObject.Factory factory = instance.GetFactory();
			UbiBaseObject.VelnefenContextClass biz = instance.VelnefenContext;

			var queryContext = new SbfQueryContext(instance.MainManager);
			UbiProperty[] properties = factory.PropertiesToSerializeInDistributedCache;
			object[] resultArray = new object[properties.Length];
			for (int i = 0; i < properties.Length; i++)
			{
				UbiProperty prop = properties[i];
				object val = biz.ReadBasicValue(prop);
				if (val == UbiBaseObject.VelnefenContextClass.LoadOnDemandMarker)
				{
					using (SbfContext context = SbfContext.FromQueryContext(queryContext))
						val = instance.GetPropertyValue(context, prop);
				}

				object remoteVal = prop.RawDomain.ToRemote(val);
				resultArray[i] = remoteVal;
			}

			if (_appFabricMonitorService != null)
			{
				stack.AddStep();
				_appFabricMonitorService.SerializationInstance.AddStep(stack.WholeDurationInMillis);
			}

			return new SbfInstanceSerializationInfos
			{
				_cacheName = instance.Cache.Name,
				_factoryName = factory.Name,
				_transactionState = biz.TransactionState,
				_transactionTick = biz.TransactionTick,
				_values = resultArray,
			};
		}

		/// <summary>
		/// UpdateInstance writes the values before InternInstance runs. The method returns whatever
		/// InternInstance gives back, which may not be the instance just created.
		/// </summary>
		internal UbiBaseObject BuildInstance()
		{
			string cacheName = CacheName;
		    UbiCache cache = UbiCache.GetCacheByName(cacheName);
			String factoryName = FactoryName;
		    UbiBaseObject.Factory fact = cache.World.FindFactory(factoryName);
			UbiBaseObject instance = (UbiBaseObject)fact.NewInstance();
			instance.Init(cache);
			UpdateInstance(instance);

			instance = instance.VelnefenContext.InternInstance(SbfContext.FromScope(null), instance.VelnefenContext.ClassMap);

			return instance;
		}

		internal void UpdateInstance(UbiBaseObject instance)
		{

			SbfDateTimeStack stack;
			if (_appFabricMonitorService != null)
				stack = new SbfDateTimeStack();
			else
				stack = null;

			UbiBaseObject.VelnefenContextClass biz = instance.VelnefenContext;
			biz.TransactionState = TransactionState;
			biz.TransactionTick = TransactionTick;

			object[] serializationValues = Values;
			UbiBaseObject.Factory factory = instance.GetFactory();
			UbiProperty[] properties = factory.PropertiesToSerializeInDistributedCache;

			int ind = 0;
			foreach (UbiProperty prop in properties)
			{
				// Values must hold at least one entry per property, because position i is read
				// back as property i.
				object val = serializationValues[ind++];
				object localVal = prop.RawDomain.FromRemote(null, val);
				biz.WriteBasicValue(prop, localVal);
			}

			// The cache item version is set only after all values are written.
			biz.SetDataCacheItemVersion();

			if (_appFabricMonitorService != null)
			{
				stack.AddStep();
				_appFabricMonitorService.DeserializationInstance.AddStep(stack.WholeDurationInMillis);
			}
		}
		#endregion

		#region fields

		private const string
			KEY_FACTORY = "F",
			KEY_VALUES = "V",
			KEY_STATE = "S",
			KEY_TRANSACTION_TICK = "T",
			KEY_CACHENAME = "C";

		string _cacheName;
		UbiBaseObject.StateEnum _transactionState;
		object[] _values;
		long _transactionTick;
		string _factoryName;
		/// <summary>
		/// Stays null unless the static constructor found monitoring enabled.
		/// </summary>
		private static readonly SbfAppFabricMonitorService _appFabricMonitorService=null;

		#endregion


	}
}
