/*
 * Per-property hooks for change logging: given an IPaieTransactable and a UbiProperty, reports
 * whether it is an object, its display name, and its old or new value for a transaction state.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Tracking
{
	public interface IDataLinkLogInfo
	{
		bool IsObject(IPaieTransactable paieObject, UbiProperty property);
		string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property);
		object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState);
		object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState);
	}
}
