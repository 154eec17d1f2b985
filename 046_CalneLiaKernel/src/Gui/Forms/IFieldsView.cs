/*
 * View for the fields editor. It asks the user for names, counts and confirmations, reports Shift
 * and Ctrl state, shows a list and titles, controls a sub-view and exposes the selected TreeNode.
 * It raises load, closing and selection events.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface IFieldsView
	{
		String AskUserForNewPropertyName();

		bool AskUserToCreateRedefinedProperty();

		void NotifyUserPropertyAlreadyExists();

		void NotifyUserForInvalidClassName();

		bool AskUserToConfirmRemoval();

		int AskUserForNewPropertiesCount();

		bool ShiftDown();

		bool CtrlDown();

		void SetList(IList lst);

		void SetMainTitle(String title);

		void SetSubTitle(String title);

		void HideSubView();

		void UpdateSubView();

		TreeNode GetSelectedNode();

		void UpdateSelectedNode();

		#region MyRegion
		event EventHandler Load;
		event FormClosingEventHandler FormClosing;
		event EventHandler SelectionChanged;
		#endregion MyRegion

	}
}
