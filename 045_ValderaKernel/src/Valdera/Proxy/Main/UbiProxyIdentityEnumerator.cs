using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace Valdera.Proxy.Main
{
	/// <summary>
	/// Walks the remote keys of an interface got from the server; the description of the current
	/// key loads its proxy through the relay.
	/// </summary>
	public class UbiProxyIdentityEnumerator : IUbiIdentityEnumerator
	{
		private readonly SbfRelay _relay;
		private readonly UbiInterface _interface;
		private readonly object[] _keys;
		private int _position = -1;

		public UbiProxyIdentityEnumerator(SbfRelay relay, UbiInterface interf, UbiRemoteCollection remoteKeys)
		{
			_relay = relay;
			_interface = interf;
			_keys = remoteKeys == null ? new object[0] : remoteKeys.Values;
		}

		public bool MoveNext()
		{
			if (_position < _keys.Length)
				_position++;
			return _position < _keys.Length;
		}

		public string CurrentValue
		{
			get { return ((UbiRemoteKey)_keys[_position]).Key; }
		}

		public string CurrentDescription
		{
			get { return _relay.GetIdentityDescription(_interface, CurrentValue); }
		}
	}
}
