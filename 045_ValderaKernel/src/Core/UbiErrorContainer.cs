/*
 * Collects messages as UbiError entries, each with a severity, an optional object and property,
 * and text, and turns them into acceptance checks and exception text. Every public and internal
 * Add overload except Add funnels into one private AddError. That method first asks Lookup whether
 * the same object and property already carry an equal or more severe entry, and drops the new one
 * if so. Lookup resolves underscore-separated property paths by calling getters through
 * reflection, then scans the collection for the best match. Adds, counts, lookups and copies go
 * through the collection's SyncRoot lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using static Valdera.Kernel.Core.UbiError;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Marked serializable so both fields travel with it; UbiException keeps a reference to one of
	/// these containers.
	/// </summary>
	[Serializable]
	public sealed class UbiErrorContainer: UbiScriptable
	{
		/// <summary>
		/// Holds every recorded entry; its SyncRoot is the lock used for adds, counts, lookups and
		/// copies.
		/// </summary>
		readonly UbiCollection _errors;
		/// <summary>
		/// Header text for MessageForExceptions; it starts empty, which makes that header fall back
		/// to the Error severity label.
		/// </summary>
		string _errorMessage;
		
		public UbiErrorContainer()
		{
			_errorMessage = string.Empty;
			_errors = Domain.NewCollection();
		}

		internal string MessageForExceptions
		{
			get
			{
				// The shared counter is compared before it is incremented and only after a line is
				// appended, so at most six entries are written: with 3 errors and 5 warnings, the
				// output has 3 error lines and then 3 warning lines, because the third warning
				// sees index 5 and stops the loop.
				const int MaxMessages = 5;
				
				var message = new StringBuilder();
				message.AppendLine(!string.IsNullOrEmpty(GlobalMessage) ? GlobalMessage : SeverityEnum.Error.Label);

				var index = 0;
				// Errors are listed first; reaching the cap here returns at once, so no warnings
				// are appended.
				foreach(var error in GetEvents(SeverityEnum.Error))
				{
					message.Append('\t');
					message.AppendLine(error.MessageForExceptions);
					if (index++ == MaxMessages)
						return message.ToString();
				}

				foreach(var error in GetEvents(SeverityEnum.Warning))
				{
					message.Append('\t');
					message.AppendLine(error.MessageForExceptions);
					if (index++ == MaxMessages)
						break;
				}

				return message.ToString();
			}
		}

		/// <summary>
		/// Yields entries of exactly one severity; nothing is evaluated until the caller
		/// enumerates.
		/// </summary>
		IEnumerable<UbiError> GetEvents(SeverityEnum severity)
		{
			foreach(UbiError error in _errors)
				if (error.Severity == severity)
					yield return error;
		}

		public string GlobalMessage
		{
			get => _errorMessage;
			set => _errorMessage = value;
		}

		/// <summary>
		/// A null ExtendedMessage becomes an entry with empty text and no detail.
		/// </summary>
		void AddError(SeverityEnum severity, UbiPropertyContainer obj, string property, ExtendedMessage message)
		{
			if (message == null)
				AddError(severity, obj, property, string.Empty, null);
			else
				AddError(severity, obj, property, message.Message, message.DetailedMessage);
		}

		/// <summary>
		/// Null text becomes empty, and the detailed message is always null on this path.
		/// </summary>
		void AddError(SeverityEnum severity, UbiPropertyContainer obj, string property, string message)
		{
			AddError(severity, obj, property, message ?? string.Empty, null);
		}

		/// <summary>
		/// Only entries tied to an object or a property are deduplicated; a bare message (null
		/// object, empty property) is always added, even if identical text already exists.
		/// </summary>
		void AddError(SeverityEnum severity, UbiPropertyContainer obj, string property, string message, string detailedMessage)
		{
			if (obj != null || !string.IsNullOrEmpty(property))
			{
				var replaced = Lookup(obj, property ?? string.Empty);
				if (replaced != null && replaced.Severity.I >= severity.I)
					return; // an error is already on this property with a more important severity
			}

			lock (_errors.SyncRoot)
				_errors.Add(new UbiError(
					severity, obj, property, message, detailedMessage
				));
		}
		
		/// <summary>
		/// Adds the error as given, bypassing the severity check done by AddError.
		/// </summary>
		public void Add(UbiError error)
		{
			lock (_errors.SyncRoot)
				_errors.Add(error);
		}

		/// <summary>
		/// The exception's base message is built from MessageForExceptions at construction, so
		/// entries added afterwards do not change it.
		/// </summary>
		public UbiException ToException()
		{
			return new UbiException(this);
		}
		
		// AddError interface for client usage
		public void AddError(string message)
		{
			AddError(SeverityEnum.Error, null, null, message);
		}

		public void AddError(UbiPropertyContainer obj, string propertyName, string message)
		{
			AddError(SeverityEnum.Error, obj, propertyName, message);
		}
		
		public void AddError(UbiPropertyContainer obj, UbiProperty property, string message)
		{
			// A null property is passed as an empty name, which still triggers deduplication when
			// obj is not null.
			AddError(SeverityEnum.Error, obj, property == null ? string.Empty : property.Name, message);
		}

		public void AddWarning(string message)
		{
			AddError(SeverityEnum.Warning, null, null, message);
		}

		public void AddWarning(UbiPropertyContainer obj, UbiProperty property, string message)
		{
			AddError(SeverityEnum.Warning, obj, property == null ? string.Empty : property.Name, message);
		}
		
		public void AddWarning(UbiPropertyContainer obj, string propertyName, string message)
		{
			AddError(SeverityEnum.Warning, obj, propertyName, message);
		}
		
		public void AddInformation(string message)
		{
			AddError(SeverityEnum.Information, null, null, message);
		}
		
		public void AddInformation(UbiPropertyContainer obj, UbiProperty property, string message)
		{
			AddError(SeverityEnum.Information, obj, property == null ? string.Empty : property.Name, message);
		}
		
		public void AddInformation(UbiPropertyContainer obj, string propertyName, string message)
		{
			AddError(SeverityEnum.Information, obj, propertyName, message);
		}		
		
		// AddError interface for server usage
		internal void AddError(ExtendedMessage message)
		{
			AddError(SeverityEnum.Error, null, null, message);
		}
		
		internal void AddError(UbiPropertyContainer obj, string propertyName, ExtendedMessage message)
		{
			AddError(SeverityEnum.Error, obj, propertyName, message);
		}
		
		internal void AddError(UbiPropertyContainer obj, UbiProperty property, ExtendedMessage message)
		{
			AddError(SeverityEnum.Error, obj, property == null ? string.Empty : property.Name, message);
		}
		
		internal void AddWarning(UbiPropertyContainer obj, UbiProperty property, ExtendedMessage message)
		{
			AddError(SeverityEnum.Warning, obj, property == null ? string.Empty : property.Name, message);	
		}
		
		internal void AddWarning(UbiPropertyContainer obj, string propertyName, ExtendedMessage message)
		{
			AddError(SeverityEnum.Warning, obj, propertyName, message);
		}
		
		internal void AddInformation(UbiPropertyContainer obj, UbiProperty property, ExtendedMessage message)
		{
			AddError(SeverityEnum.Information, obj, property == null ? string.Empty : property.Name, message);	
		}
		
		internal void AddInformation(UbiPropertyContainer obj, string propertyName, ExtendedMessage message)
		{
			AddError(SeverityEnum.Information, obj, propertyName, message);
		}

		// lookup
		static bool MatchesProperty(UbiPropertyContainer obj, string propertyName, UbiError error)
		{
			// Lookup only calls this for entries with a non-empty Property. It matches the name
			// case-insensitively first; otherwise the object's factory looks up the named property
			// and decides whether the stored error property belongs to it. Objects that are
			// neither UbiBaseObject nor UbiSerializableObject match by name alone.
			var property = error.Property;
			if (property.Equals(propertyName, StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (obj is UbiBaseObject velnefenObject)
			{
				var p = velnefenObject.GetFactory().GetPropertyByName(propertyName);
				if (p != null && p.MatchesError(error.Property))
					return true;
			}
			else if (obj is UbiSerializableObject serObject)
			{
				var p = serObject.GetFactory().GetPropertyByName(propertyName);
				if (p != null && p.MatchesError(error.Property))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Walks a path such as "Address_City": if obj is a UbiClassInstance whose factory type has
		/// a parameterless get_Address, obj becomes its return value and the property becomes
		/// "City". The walk stops at the first segment it cannot resolve, and the rest of the name,
		/// underscores included, is then matched as is. property must not be null, since IndexOf is
		/// called on it. Returns the matching entry with the largest severity I, or null.
		/// </summary>
		public UbiError Lookup(UbiPropertyContainer obj, string property)
		{
			// split our lookup property in to two
			int index;
			while((index = property.IndexOf('_')) >= 0)
			{
				var leftProperty = property.Substring(0, index);
				if (!(obj is UbiClassInstance classInstance))
					break;
				var factory = classInstance.GetFactory();
				if (factory == null)
					break;
				var mi = UbiReflect.LookupMethod(factory.Type, "get_" + leftProperty, UbiReflect.EmptyTypeArray);
				if (mi == null)
					break;
				obj = (UbiPropertyContainer) UbiReflect.EvalMethod(obj, mi, UbiArray.Empty);
				property = property.Substring(index + 1);
			}
			UbiError result = null;
			lock (_errors.SyncRoot)
			{
				foreach(UbiError error in _errors)
					if (!string.IsNullOrEmpty(error.Property))
					{
						// matching this object
						var matchesObject = false;
						var errorObject = error.Object;
						// An entry with no object applies to every object.
						if (UbiCore.AreEqual(obj, errorObject) || errorObject == null)
							matchesObject = true;
						else if (obj is UbiBaseObject clientObject && clientObject.Layer == UbiBaseObject.LayerEnum.Velnefen &&
						         errorObject is UbiBaseObject serverObject && serverObject.Layer == UbiBaseObject.LayerEnum.Velnefen)
						{
							// in case this is a server-side association...
							var clientRootObject = clientObject.VelnefenContext.CurrentInCache;
							// Two Velnefen-layer objects also match when the first one's
							// CurrentInCache is non-null and equals the second one's, so an error
							// recorded on one copy is found from the other.
							var serverRootObject = serverObject.VelnefenContext.CurrentInCache;
							if (clientRootObject != null && UbiCore.AreEqual(clientRootObject, serverRootObject))
								matchesObject = true;
						}
						if (matchesObject && MatchesProperty(obj, property, error))
						{
							// take the highest error
							if (result == null || result.Severity.I < error.Severity.I)
								result = error;
						}
					}
			}

			return result;
		}

		public int GetErrorCount(SeverityEnum severity)
		{
			var result = 0;
			lock (_errors.SyncRoot)
				foreach(UbiError error in _errors)
					if (error.Severity == severity)
						result++;
			return result;
		}

		/// <summary>
		/// Error entries always reject; warnings reject only when acceptWarnings is false;
		/// Information entries never affect the result.
		/// </summary>
		public bool IsAccepted(bool acceptWarnings)
		{
			if (GetErrorCount(SeverityEnum.Error) > 0)
				return false;
			if (!acceptWarnings && GetErrorCount(SeverityEnum.Warning) > 0)
				return false;
			// we can accept the response here
			return true;
		}

		/// <summary>
		/// Returns the collection through MakeReadOnly rather than the field itself.
		/// </summary>
		public UbiCollection Errors
		{
			get
			{
				lock (_errors.SyncRoot)
					return _errors.MakeReadOnly();
			}
		}

		public int ErrorCount
		{
			get
			{
				lock (_errors.SyncRoot)
					return _errors.Count;
			}
		}

		/// <summary>
		/// Copies the global message and fills this collection from the other container's entries,
		/// taking only this container's lock; copied entries skip AddError's severity rule.
		/// </summary>
		public void CopyFrom(UbiErrorContainer container)
		{
			_errorMessage = container._errorMessage;
			lock (_errors.SyncRoot)
				_errors.FillFrom(container._errors);
		}

		/// <summary>
		/// Complementary informations for error code.
		/// </summary>
		/// <value>List of other error messages.</value>
		public string ComplementaryInformations
		{
			get
			{
				// Prefixes every message with " - " regardless of severity: entries "A" and "B"
				// give " - A - B", and an empty container gives an empty string.
				var informations = string.Empty;
				foreach (UbiError error in Errors)
				{
					informations = informations + " - " + error.Message;
				}

				return informations;
			}
		}
	}
}
