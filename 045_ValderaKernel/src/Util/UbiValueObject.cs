using System;
using System.Collections;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Core;


namespace Valdera.Kernel.Util {
	/// <summary>
	/// Simple value storing either text and/or an object tag.
	/// used by ValueChooser components.
	/// </summary>
	public sealed class UbiValueObject : UbiObject {
		/// <summary>
		/// Both fields are readonly, so a value object never changes after construction and can be
		/// compared by reference.
		/// </summary>
		private readonly Object _tag;
		private readonly String _prompt;

		public UbiValueObject(String prompt, Object tag) {
			this._prompt = prompt;
			this._tag = tag;
		}

		public Object Tag { get { return _tag; } }

		public String Prompt { get { return _prompt; } }

		/// <summary>
		/// Static method that checks if the specified value can be find in a collection of
		/// UbiValueObjects by reference.
		///
		/// If the specified object is in the array, the method returns the item itself.
		/// If not found, it returns null. This may be used to detect a conflict in datamodel
		/// enumerations that can be found in the ValueChoosers.
		/// </summary>
		/// <param name="list">list of UbiValueObjects</param>
		/// <param name="obj">object to check</param>
		/// <returns>the specified object if it was found, null if not found</returns>
		public static Object GetObjectFromValue(IList list, UbiValueObject obj) {
			// The foreach casts every item, so a list holding any other type throws an
			// InvalidCastException. Matching is by reference only: an equal but distinct instance
			// is not found, and an empty or null-filled list returns null.
			foreach (UbiValueObject valueObject in list) {
				if (Object.ReferenceEquals(valueObject, obj))
					return valueObject;
			}
			return null;
		}
	}
}
