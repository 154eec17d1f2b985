/*
 * Keeps the per-instance state of a proxy object: its relay, remote key, loaded-property bits,
 * tick and deletion flag. Construction sizes the value array to the factory's properties and
 * stamps creation and modification times when the factory supports them. It then fills in the key
 * properties parsed from the remote key, marks them loaded and takes the relay's current tick. For
 * a manager, collection reads return every proxy of the element class, patched by the enclosing
 * transaction scopes; filtered reads go straight to the relay, and paging is refused. Submitting a
 * builder needs both a scope and a builder.
 */
#region namespaces






#endregion namespaces

namespace Valdera.Kernel.Meta;

using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;

partial class UbiBaseObject
{
	[System.Diagnostics.DebuggerDisplay( "Context {DebugString}" )]
	public sealed partial class ProxyContextClass : AbstractContext
	{
		private readonly SbfRelay _relay;
		private UbiRemoteKey _remoteKey;
		private UbiBitSet _propertyBits;
		private long _tick;
		private int _trackingHash;
		private UbiProxyMappingContext _mappingContext;
		private bool _isDeleted;

		/// <summary>
		/// The new proxy starts with tick -1 and no loaded property bits. Only the key columns
		/// taken from the remote key are marked loaded.
		/// </summary>
		internal ProxyContextClass( UbiBaseObject proxyInstance, SbfRelay relay, UbiRemoteKey remoteKey, UbiObjectBuilder builder )
			: base( proxyInstance )
		{

			_relay = relay;
			_remoteKey = remoteKey;

			// Values must exist before the timestamp writes and the key extraction below store
			// into it.
			this.Values = new object[ this.Factory.Properties.Length ];
			// A tick of -1 marks a proxy that has taken no tick from the relay.
			// ExtractValuesFromRemoteKey replaces it when a key is given.
			_tick = -1;
			_propertyBits = UbiBitSet.Empty;
			if ( builder != null )
			{
				// This is a direct cast, so a builder whose mapping context is not a
				// UbiProxyMappingContext throws InvalidCastException here.
				_mappingContext = (UbiProxyMappingContext) builder.MappingContext;
			}
			if ( this.Factory.SupportsSystemTimestamps )
			{
				// One timestamp serves both stamps, so a new proxy starts with equal creation and
				// modification times.
				UbiTimestamp now = GetNowForSystemStamps();
				WriteBasicValue( this.Factory.CreationStampProperty, now );
				WriteBasicValue( this.Factory.ModificationStampProperty, now );
			}
			ExtractValuesFromRemoteKey( relay, remoteKey );
		}

		internal override bool IsDeleted
		{
			get
			{
				return _isDeleted;
			}
		}

		internal void SetIsDeleted()
		{
			// The change is one-way: nothing in this class clears the flag.
			_isDeleted = true;
		}

		internal override UbiCollection CollectionPropertyValue( SbfContext context, UbiProperty collectionProperty )
		{
			// For a manager, the collection is every proxy of the element class. Scope changes are
			// applied from the outermost scope inward. Without a scope, the result is read-only.
			if ( Instance is UbiManagerObject )
			{
				UbiCollection.Domain domain = (UbiCollection.Domain) collectionProperty.Domain;
				UbiCollection result = Relay.GetAllProxies( (UbiBaseObject.Factory) domain.ElementDomain );
				UbiTransactionScope originalScope = context.Scope;
				if ( originalScope != null )
				{
					System.Collections.Generic.Stack<UbiTransactionScope> stack =
						GetScopesToUpdateFrom( -1, originalScope, (UbiBaseObject.Factory) domain.ElementDomain );
					while ( stack.Count > 0 )
					{
						UbiTransactionScope stackedScope = stack.Pop();
						UbiProxyMappingContext mappingContext = (UbiProxyMappingContext) stackedScope.Builder.MappingContext;
						// Every scope patches the same result instance. The return value is not
						// used.
						mappingContext.PatchCollection( result );
					}
				}
				else
				{
					result = result.MakeReadOnly();
				}
				return result;
			}
			else
			{
				return (UbiCollection) this.GetPropertyValue( context, collectionProperty );
			}
		}

		internal override UbiCollection CollectionPropertyValue( SbfContext context, UbiProperty collectionProperty,
			string suchThat, string distinctOn, string sortedBy )
		{
			UbiCollection.Domain domain = (UbiCollection.Domain) collectionProperty.Domain;
			UbiBaseObject.Factory elementFactory = (UbiBaseObject.Factory) domain.ElementDomain;
			// The context is not used here. Note that the relay takes sortedBy before distinctOn.
			return Relay.GetProxies( elementFactory, suchThat, sortedBy, distinctOn );
		}

		internal override UbiCollection CollectionPropertyValue( SbfContext context, UbiProperty collectionProperty,
			string suchThat, string distinctOn, string sortedBy, int maximumRows, int startRowIndex )
		{
			// A negative maximumRows with a startRowIndex of 0 means no paging and falls through.
			// For example, maximumRows 10 or startRowIndex 5 throws.
			if ( maximumRows >= 0 || startRowIndex > 0 )
			{
				throw new UbiException( "Paging is not supported on proxies" );
			}
			return CollectionPropertyValue( context, collectionProperty, suchThat, distinctOn, sortedBy );
		}

		internal override object GetPropertyValue( SbfContext context, UbiProperty property )
		{
			return GetDirectPropertyValue( context, property );
		}

		internal object GetDirectPropertyValue( SbfContext context, UbiProperty property )
		{
			return GetDirectPropertyValue( context, property, true );
		}

		private void ExtractValuesFromRemoteKey( SbfRelay relay, UbiRemoteKey remoteKey )
		{
			// A null remote key leaves the proxy without key values.
			if (remoteKey == null)
			{
				return;
			}
			// A null or empty index name selects the primary key. Any other name is looked up
			// among the factory's indexes.
			UbiIndex index = String.IsNullOrEmpty( remoteKey.UniqueIndexName ) ? this.Factory.PrimaryKey :
				this.Factory.GetIndexByName( remoteKey.UniqueIndexName );
			// pk[i] pairs with index.Properties[i], so the parse must yield one value for each
			// index property.
			object[] pk = UbiInterface.ParseIdentity( remoteKey.Key, index.Properties );
			for ( int i = 0; i < index.Properties.Length; i++ )
			{
				this.SetValue( index.Properties[ i ], pk[ i ] );
				// The bit at each key property's ValueOffset is added, which marks that column as
				// loaded.
				_propertyBits = _propertyBits.Union( new UbiBitSet( index.Properties[ i ].ValueOffset ) );
			}
			// A tick is taken only when a key was applied, so a null key keeps -1.
			_tick = relay.CurrentTick;
		}

		internal override int CompareTo( Object otherObject )
		{
			UbiBaseObject proxyObject = otherObject as UbiBaseObject;
			// Anything that is not an object sorts first.
			if ( proxyObject == null )
			{
				return -1;
			}
			else
			{
				// Two proxies are ordered by their remote keys.
				return this.RemoteKey.CompareTo( proxyObject.ProxyContext.RemoteKey );
			}
		}

		internal override UbiTransactable ProcessObjectBuilder( UbiObjectBuilder builder, UbiErrorContainer errorContainer, bool acceptWarnings )
		{
			// Submission needs both a scope and a builder; otherwise the call is rejected.
			if ( this.ScopeToUse != null && builder != null )
			{
				return builder.Submit( errorContainer, acceptWarnings );
			}
			throw new UbiException( "invalid call" );
		}

		public SbfRelay Relay
		{
			get
			{
				return _relay;
			}
		}
	}
}
