/*
 * Turns an exception chain into one line made of each message, or the type's full name when a
 * message is empty, with inner exceptions nested in brackets. For example, outer "A" over inner
 * "B" gives "A [B]".
 */
using System;

namespace Sage.Shared.Supervision.Utils
{
	public class UException
	{
		private static string _getThrowableMessage(Exception ex)
		{
			string result = ex.Message;
			if ((result == null) || (result.Length == 0))
				result = ex.GetType().FullName;
			return result;
		}

		public static string GetMessage(Exception ex)
		{
			return _getThrowableMessage(ex);
		}

		// Messages imbriqués
		public static string GetFullMessage(Exception ex)
		{
			Exception _inner = ex.InnerException;
			string _result = GetMessage(ex);
			if (_inner != null)
			{
				return _result + " [" + GetFullMessage(_inner) + "]";
			}

			return _result;
		}
	}
}
