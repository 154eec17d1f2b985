using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
	/// <summary>
	///     For working with domains
	/// </summary>
	[Serializable]
	public sealed class UbiDomainDescriptorManager :
		UbiManagerObject, IUbiDomainDescriptorManager
	{
		/// <summary>
		///     Factory class
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
		[Serializable]
		public sealed class Factory : UbiManagerObject.Factory
		{
			internal readonly UbiProperty ColDomainDescriptorProperty;
			internal readonly UbiDomainDescriptorObject.Factory DomainDescriptorFactory;

			/// <summary>
			///     Constructor
			/// </summary>
			/// <param name="world">World</param>
			public Factory(UbiBaseWorld world) : base(world, typeof(UbiDomainDescriptorManager),
				"DomainDescriptorManager")
			{
				DomainDescriptorFactory = new UbiDomainDescriptorObject.Factory(world);
				ColDomainDescriptorProperty = new UbiProperty(this, "DomainDescriptors",
					UbiCollection.DefaultDomain, "IUbiDomainDescriptor.IdxPrimaryKey(*)");
			}

			/// <summary>
			///     Create a new instance
			/// </summary>
			/// <param name="mainMng">Main manager to use</param>
			/// <returns>New instance</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiDomainDescriptorManager(this, mainMng);
			}
		}

		/// <summary>
		/// Both maps hold the same descriptors and are only touched under _syncRoot; they are
		/// filled only on the Velnefen layer.
		/// </summary>
		private readonly Dictionary<long, IUbiDomainDescriptor> _descriptorsById =
			new Dictionary<long, IUbiDomainDescriptor>();

		private readonly Dictionary<string, IUbiDomainDescriptor> _descriptorsByName =
			new Dictionary<string, IUbiDomainDescriptor>();

		/// <summary>
		/// Static, so one lock is shared by every manager instance even though each has its own
		/// maps.
		/// </summary>
		private static readonly object _syncRoot = new object();
		/// <summary>
		/// Starts true so the first lookup loads the cache.
		/// </summary>
		private bool _cacheIsOutOfDate = true;

		internal UbiDomainDescriptorManager(Factory f, UbiMainManager mainMng)
			: base(f, mainMng)
		{
		}

		private Factory Model()
		{
			return (Factory)GetFactory();
		}

		/// <summary>
		///     Releases memory and clears the descriptor cache
		/// </summary>
		public override void ReleaseMemory()
		{
			base.ReleaseMemory();
			// Only the Velnefen layer keeps the cache, so other layers have nothing to clear.
			if (Layer == LayerEnum.Velnefen)
			{
				lock (_syncRoot)
				{
					_descriptorsById.Clear();
					_descriptorsByName.Clear();
					// Marks the cache for reload, so the next lookup refills it instead of
					// reporting every descriptor as missing.
					_cacheIsOutOfDate = true;
				}
			}
		}

		/// <summary>
		/// Reloads both maps from the DomainDescriptors collection when marked out of date. A later
		/// descriptor with the same id or name overwrites an earlier one, and the last one wins.
		/// </summary>
		private void InitCache()
		{
			lock (_syncRoot)
			{
				// Reentrant lock; the callers already hold _syncRoot, and the monitor allows the
				// same thread to enter again.
				if (!_cacheIsOutOfDate)
					return;
				_descriptorsById.Clear();
				_descriptorsByName.Clear();
				foreach (var domainDescriptor in GetAllDomainDescriptors())
				{
					_descriptorsById[domainDescriptor.Id] = domainDescriptor;
					_descriptorsByName[domainDescriptor.Name] = domainDescriptor;
				}

				_cacheIsOutOfDate = false;
			}
		}

		/// <summary>
		/// Only sets the flag; the reload waits for the next lookup, so several creations in a row
		/// cost a single reload.
		/// </summary>
		internal void ResetCache()
		{
			if (Layer == LayerEnum.Velnefen)
			{
				lock (_syncRoot)
				{
					_cacheIsOutOfDate = true;
				}
			}
		}

		public UbiList<IUbiDomainDescriptor> GetAllDomainDescriptors()
		{
			return (UbiList<IUbiDomainDescriptor>)CollectionPropertyValue(Model().ColDomainDescriptorProperty);
		}

		public IUbiDomainDescriptor GetDomainDescriptor(long domainId)
		{
			// The Velnefen layer answers from the cache and returns null for an unknown id; other
			// layers look the instance up by primary key.
			if (Layer == LayerEnum.Velnefen)
				lock (_syncRoot)
				{
					InitCache();
					if (!_descriptorsById.TryGetValue(domainId, out var value))
						return null;
					return value;
				}

			return (IUbiDomainDescriptor)GetInstanceFromPK(Model().DomainDescriptorFactory, domainId);
		}

		public IUbiDomainDescriptor GetDomainDescriptor(string domainName)
		{
			// Name lookup is case-sensitive because the map uses the default string comparer; a
			// null name throws from TryGetValue.
			if (Layer == LayerEnum.Velnefen)
				lock (_syncRoot)
				{
					InitCache();
					if (!_descriptorsByName.TryGetValue(domainName, out var value))
						return null;
					return value;
				}

			return (IUbiDomainDescriptor)GetInstanceFromIndex(Model().DomainDescriptorFactory.ByNameIndex, domainName);
		}

		/// <summary>
		/// On Velnefen the instance is built locally and the cache is invalidated so lookups see it;
		/// other layers relay the creation through the proxy.
		/// </summary>
		public IUbiDomainDescriptor CreateDomainDescriptor(UbiObjectBuilder builder)
		{
			if (Layer == LayerEnum.Velnefen)
			{
				var ctx = VelnefenContext;
				var instance = (IUbiDomainDescriptor)Model().DomainDescriptorFactory.NewInstance(UbiMainManager);
				((UbiBaseObject)instance).Init(ctx.Cache, builder);
				// A null builder skips registration, but the cache is still reset.
				builder?.Add(instance);
				ResetCache();
				return instance;
			}

			return (IUbiDomainDescriptor)ProxyContext.Relay.CreateInstance(builder,
				World.DomainDescriptorManagerFactory.DomainDescriptorFactory);
		}
	}
}
