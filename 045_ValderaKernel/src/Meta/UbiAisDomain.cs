/*
 * Adapts an internal UbiDomain to the shared IMetaDomain interface by forwarding each member to
 * the wrapped domain. Values leaving the wrapper go through WrapValue and values coming in go
 * through UnwrapValue. Subclasses override this pair to change how values cross the boundary, and
 * DefaultValue and the SOAP methods rely on it.
 */
using System;

using Sage.Shared.MetaModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// An AISdomain ( shared).
	/// It's a wrapper around ubiquis domain to share information.
	/// </summary>
	public class UbiAisDomain : IMetaDomain, IMetaNamed
	{
		private readonly UbiDomain _domain;

		internal UbiAisDomain(UbiDomain domain)
		{
			_domain = domain;
		}

		/// <summary>
		/// Base wrapping converts to the domain's SQL value form, and UnwrapValue converts back
		/// with ConvertValue.
		/// </summary>
		internal virtual object WrapValue(object val)
		{
			return _domain.ToSqlValue(val);
		}

		internal virtual object UnwrapValue(object val)
		{
			return _domain.ConvertValue(val);
		}

		public int MaxLength
		{
			get
			{
				// Only string domains report a length; every other domain gets -1.
				if (!(_domain is UbiString.Domain))
				{
					return -1;
				}
				return _domain.EditMaxLength;
			}
		}

		public virtual bool AreValuesEqual(object val1, object val2)
		{
			return _domain.AreValuesEqual(val1, val2);
		}

		public object DefaultValue
		{
			get
			{
				return WrapValue(_domain.DefaultValue);
			}
		}

		public Type Type
		{
			get
			{
				Type type = _domain.SqlDomain.Type;
				// Timestamp and date domains are exposed as System.DateTime.
				if (type == typeof(UbiTimestamp) || type == typeof(UbiDate))
				{
					return typeof(global::System.DateTime);
				}
				return type;
			}
		}

		public virtual object ConvertValue(object val)
		{
			return _domain.ConvertValue(val);
		}

		public string SoapFormat(object val)
		{
			return _domain.SoapFormat(UnwrapValue(val));
		}

		public object SoapParse(string str)
		{
			return WrapValue(_domain.SoapParse(str));
		}

		public string DisplayName
		{
			get
			{
				return _domain.DisplayName;
			}
		}

		public string Name
		{
			get
			{
				UbiInterface ubiInterface = _domain as UbiInterface;
				if (ubiInterface != null)
				{
					return ubiInterface.ExternalName;
				}
				return _domain.Name;
			}
		}
	}
}
