/*
 * Supplies SQL error messages from a resource set named Valdera.Kernel.Sql.UbiSqlStringsBase,
 * embedded in the executing assembly. A single ResourceManager is created lazily on first use and
 * shared by every message property. Each property looks up a key equal to its own name using
 * Culture; Culture stays null until someone sets it, and until then ResourceManager uses the
 * thread's current UI culture. Because Culture is static, setting it affects every later lookup in
 * the process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
namespace Valdera.Kernel.Sql
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class UbiSqlStringsBase
	{
		private static global::System.Resources.ResourceManager _resourceManager;
		private static object _internalSyncObject;
		private static global::System.Globalization.CultureInfo _resourceCulture;
		internal UbiSqlStringsBase()
		{
		}
		/// <summary>
		/// Created lazily with CompareExchange: when threads race, only the first object stored is
		/// kept, and all callers return that same instance.
		/// </summary>
		public static object InternalSyncObject
		{
			get
			{
				if ((UbiSqlStringsBase.@_internalSyncObject == null))
				{
					object value = new object();
					System.Threading.Interlocked.CompareExchange(ref UbiSqlStringsBase._internalSyncObject, value, null);
				}
				return UbiSqlStringsBase._internalSyncObject;
			}
		}
		/// <summary>
		/// Double-checked creation: the unlocked null test skips locking once the manager exists,
		/// and the second test inside the lock stops two threads that both saw null from each
		/// creating one.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((object.ReferenceEquals(UbiSqlStringsBase._resourceManager, null)))
				{
					Monitor.Enter(InternalSyncObject);
					try
					{
						if ((UbiSqlStringsBase._resourceManager == null))
						{
							global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valdera.Kernel.Sql.UbiSqlStringsBase", global::System.Reflection.Assembly.GetExecutingAssembly());
							// Interlocked.Exchange acts as a full fence, so threads reading the
							// field outside the lock see the finished manager.
							Interlocked.Exchange<global::System.Resources.ResourceManager>(ref _resourceManager, temp);
						}
					}
					finally
					{
						Monitor.Exit(InternalSyncObject);
					}
				}
				return UbiSqlStringsBase._resourceManager;
			}
		}
		/// <summary>
		/// Static and unsynchronized; the null default lets ResourceManager fall back to the
		/// current UI culture.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return UbiSqlStringsBase._resourceCulture;
			}
			set
			{
				UbiSqlStringsBase._resourceCulture = value;
			}
		}
		/// <summary>
		/// Each message property reads its resource on every access; a key absent from an otherwise
		/// present resource set yields null, not an exception.
		/// </summary>
		public static global::System.String AutoCommitError
		{
			get
			{
				return ResourceManager.GetString("AutoCommitError", _resourceCulture);
			}
		}
		public static global::System.String CommitFailed
		{
			get
			{
				return ResourceManager.GetString("CommitFailed", _resourceCulture);
			}
		}
		public static global::System.String ConnectionCloseError
		{
			get
			{
				return ResourceManager.GetString("ConnectionCloseError", _resourceCulture);
			}
		}
		public static global::System.String DatabaseBusyError
		{
			get
			{
				return ResourceManager.GetString("DatabaseBusyError", _resourceCulture);
			}
		}
		public static global::System.String RecordIsLockedError
		{
			get
			{
				return ResourceManager.GetString("RecordIsLockedError", _resourceCulture);
			}
		}
		public static global::System.String DatabaseCorruptedWithTrashMessage
		{
			get
			{
				return ResourceManager.GetString("DatabaseCorruptedWithTrashMessage", _resourceCulture);
			}
		}
		/// <summary>
		/// Returns the raw template, which UbiSqlStrings fills with url and login.
		/// </summary>
		public static global::System.String DatabaseOdbcError
		{
			get
			{
				return ResourceManager.GetString("DatabaseOdbcError", _resourceCulture);
			}
		}
		public static global::System.String InvalidSouche
		{
			get
			{
				return ResourceManager.GetString("InvalidSouche", _resourceCulture);
			}
		}
		public static global::System.String LoginPasswordIncorrect
		{
			get
			{
				return ResourceManager.GetString("LoginPasswordIncorrect", _resourceCulture);
			}
		}
		/// <summary>
		/// Raw template, which UbiSqlStrings fills with the message text.
		/// </summary>
		public static global::System.String OdbcDatasourceMissing
		{
			get
			{
				return ResourceManager.GetString("OdbcDatasourceMissing", _resourceCulture);
			}
		}
		public static global::System.String ResultSetScanError
		{
			get
			{
				return ResourceManager.GetString("ResultSetScanError", _resourceCulture);
			}
		}
		public static global::System.String RollbackFailed
		{
			get
			{
				return ResourceManager.GetString("RollbackFailed", _resourceCulture);
			}
		}
		public static global::System.String SqlError
		{
			get
			{
				return ResourceManager.GetString("SqlError", _resourceCulture);
			}
		}
		public static global::System.String StatementCloseError
		{
			get
			{
				return ResourceManager.GetString("StatementCloseError", _resourceCulture);
			}
		}
		/// <summary>
		/// Raw template, which UbiSqlStrings fills with the SQL text, the modified count and the
		/// expected count.
		/// </summary>
		public static global::System.String StatementUpdateCountError
		{
			get
			{
				return ResourceManager.GetString("StatementUpdateCountError", _resourceCulture);
			}
		}
		public static global::System.String TableInconsistency
		{
			get
			{
				return ResourceManager.GetString("TableInconsistency", _resourceCulture);
			}
		}
		public static global::System.String TableQueryError
		{
			get
			{
				return ResourceManager.GetString("TableQueryError", _resourceCulture);
			}
		}
		public static global::System.String TableVerificationError
		{
			get
			{
				return ResourceManager.GetString("TableVerificationError", _resourceCulture);
			}
		}
		public static global::System.String TCPProviderError
		{
			get
			{
				return ResourceManager.GetString("TCPProviderError", _resourceCulture);
			}
		}
		public static global::System.String WarningNeedSamePasswordInAccountingAndLegerDb
		{
			get
			{
				return ResourceManager.GetString("WarningNeedSamePasswordInAccountingAndLegerDb", _resourceCulture);
			}
		}
		public static global::System.String BackofficeDbVersionIncompatibleWithODBCVersion
		{
			get
			{
				return ResourceManager.GetString("BackofficeDbVersionIncompatibleWithODBCVersion", _resourceCulture);
			}
		}
	}
}
