/*
 * Exposes a fixed set of named strings, each read on demand from an embedded resource set through
 * one shared ResourceManager. The manager is created lazily on first access, under a lock on a
 * lazily created sync object, so concurrent first callers end up sharing a single instance. Every
 * string property passes the settable Culture to GetString, so changing Culture affects all later
 * reads. The class keeps no copy of any string; each property access calls GetString again.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Valdera.Kernel.Core
{
	[DebuggerNonUserCode]
	internal class UbiCoreStringsBase
	{
		internal UbiCoreStringsBase()
		{
		}

		internal static object InternalSyncObject
		{
			get
			{
				if (UbiCoreStringsBase._internalSyncObject == null)
				{
					// Creates the lock object without locking: CompareExchange installs the new
					// object only if the field is still null, so when two threads race, the
					// loser's object is discarded and both return the winner's.
					Interlocked.CompareExchange(ref UbiCoreStringsBase._internalSyncObject, new object(), null);
				}
				return UbiCoreStringsBase._internalSyncObject;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				// Double-checked creation: the outer test skips the lock once the manager exists,
				// and the inner test under the lock stops a thread that was waiting from replacing
				// the instance the first thread created.
				if (UbiCoreStringsBase._resourceManager == null)
				{
					Monitor.Enter(UbiCoreStringsBase.InternalSyncObject);
					try
					{
						if (UbiCoreStringsBase._resourceManager == null)
						{
							// The base name and this type's assembly decide which embedded
							// resource set is searched; if no set exists under that name,
							// GetString throws MissingManifestResourceException at the first
							// lookup rather than here.
							Interlocked.Exchange(ref UbiCoreStringsBase._resourceManager, new ResourceManager("Valdera.Kernel.Core.UbiCoreStringsBase", typeof(UbiCoreStringsBase).Assembly));
						}
					}
					finally
					{
						// Exit runs in finally so an exception from the ResourceManager
						// constructor cannot leave the sync object locked.
						Monitor.Exit(UbiCoreStringsBase.InternalSyncObject);
					}
				}
				return UbiCoreStringsBase._resourceManager;
			}
		}

		/// <summary>
		/// The backing field is static, not per thread, so setting this switches the culture of
		/// every later lookup in the process.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return UbiCoreStringsBase._resourceCulture;
			}
			set
			{
				UbiCoreStringsBase._resourceCulture = value;
			}
		}

		internal static string DecimalSeparator
		{
			get
			{
				// If the chosen culture lacks this key, ResourceManager falls back through parent
				// cultures to the neutral resources; a key absent everywhere yields null instead
				// of an exception.
				return UbiCoreStringsBase.ResourceManager.GetString("DecimalSeparator", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string FalseValue
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("FalseValue", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string InvalidCase
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("InvalidCase", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string InvalidLength
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("InvalidLength", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string InvalidNumberFormat
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("InvalidNumberFormat", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string InvalidPrecision
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("InvalidPrecision", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string NoValue
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("NoValue", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string NumberMustBeGreaterThanOrEqual
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("NumberMustBeGreaterThanOrEqual", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string NumberMustBeLowerThanOrEqual
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("NumberMustBeLowerThanOrEqual", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string SeverityEnumError
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("SeverityEnumError", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string SeverityEnumInformation
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("SeverityEnumInformation", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string SeverityEnumNone
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("SeverityEnumNone", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string SeverityEnumWarning
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("SeverityEnumWarning", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string StringIsNotClosed
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("StringIsNotClosed", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string StringParsingError
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("StringParsingError", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string ThousandsSeparator
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("ThousandsSeparator", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string TrueValue
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("TrueValue", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string UbiExceptionClientSideMessage
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("UbiExceptionClientSideMessage", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string Unit
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("Unit", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string VariantsDomainIsNotNullable
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("VariantsDomainIsNotNullable", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string VariantsDomainTypeMismatch
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("VariantsDomainTypeMismatch", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string VariantsUseNullableProperty
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("VariantsUseNullableProperty", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string YesValue
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("YesValue", UbiCoreStringsBase._resourceCulture);
			}
		}

		internal static string ConfigurationPropertyMissing
		{
			get
			{
				return UbiCoreStringsBase.ResourceManager.GetString("ConfigurationPropertyMissing", UbiCoreStringsBase._resourceCulture);
			}
		}

		/// <summary>
		/// Written once under the lock in ResourceManager and read without a lock afterwards.
		/// </summary>
		private static ResourceManager _resourceManager;

		private static object _internalSyncObject;

		/// <summary>
		/// Null until Culture is set, which makes GetString use the current thread's UI culture.
		/// </summary>
		private static CultureInfo _resourceCulture;
	}
}
