using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace Valdera.Winforms.Binding
{
	/// <summary>
	/// The transaction steps a binding source runs on its manager: a new object and an edit open a
	/// transaction scope on the binding object, submit commits it, cancel drops it. The manager's
	/// edit mode follows each step.
	/// </summary>
	internal static class UbiDataBindingTransactionHelper
	{
		internal static UbiDataBindingObject NewObject(UbiDataBindingManager manager)
		{
			UbiDataBindingObject dataBindingObject = manager.NewEmptyBindingObject(null);
			manager.TransactionScope = dataBindingObject.OpenTransactionScope(true);
			manager.CurrentEditMode = UbiDataBindingManager.EditMode.Insert;
			return dataBindingObject;
		}

		internal static void EditObject(UbiDataBindingManager manager, UbiDataBindingObject dataBindingObject)
		{
			if (dataBindingObject != null && !dataBindingObject.IsInTransaction())
				manager.TransactionScope = dataBindingObject.OpenTransactionScope(false);
			manager.CurrentEditMode = UbiDataBindingManager.EditMode.Update;
		}

		internal static void AutoEdit(UbiDataBindingManager manager)
		{
			manager.CurrentEditMode = UbiDataBindingManager.EditMode.AutoEdit;
		}

		/// <summary>
		/// Drops the open scope, so its changes are not saved, and goes back to the initial mode.
		/// </summary>
		internal static void CancelTransaction(UbiDataBindingManager manager, UbiDataBindingObject dataBindingObject)
		{
			if (dataBindingObject != null && dataBindingObject.IsInTransaction())
				dataBindingObject.CloseTransactionScope(dataBindingObject.GetTransactionScope());
			manager.TransactionScope = null;
			manager.CurrentEditMode = manager.InitialEditMode;
		}

		/// <summary>
		/// Commits the open scope; on errors the scope stays open and the mode is kept.
		/// </summary>
		internal static UbiErrorContainer SubmitTransaction(UbiDataBindingManager manager, UbiDataBindingObject dataBindingObject)
		{
			UbiErrorContainer errors = new UbiErrorContainer();
			if (dataBindingObject != null && dataBindingObject.IsInTransaction())
			{
				UbiTransactionScope scope = dataBindingObject.GetTransactionScope();
				if (!scope.Commit(errors, false))
					return errors;
				dataBindingObject.CloseTransactionScope(scope);
			}
			manager.TransactionScope = null;
			manager.CurrentEditMode = manager.InitialEditMode;
			return errors;
		}

		/// <summary>
		/// Deletes the business object in a scope of its own and commits it.
		/// </summary>
		internal static UbiErrorContainer DeleteObject(UbiDataBindingManager manager, UbiDataBindingObject dataBindingObject)
		{
			UbiErrorContainer errors = new UbiErrorContainer();
			UbiTransactionScope scope = dataBindingObject.IsInTransaction() ? dataBindingObject.GetTransactionScope() : dataBindingObject.OpenTransactionScope(false);
			try
			{
				dataBindingObject.Transactable.Delete();
				scope.Commit(errors, false);
			}
			finally
			{
				dataBindingObject.CloseTransactionScope(scope);
			}
			return errors;
		}
	}
}
