/*
 * Provides a base form that finds the binding sources of its child controls and tracks whether an
 * edit is pending. The main binding source is found lazily by a depth-first search and cached. In
 * AutoEdit mode, its edit-mode changes drive the Updates flag, which adds an asterisk to the
 * caption. OnLoad puts the main source into the mode set by OpenMode and then rebuilds the
 * validator lists. Commit and rollback act on the main source when there is one. Static helpers
 * create a form by type, set its mode and data, and show it, optionally refreshing the owner's
 * data after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Valdera.Kernel.DataBinding;

using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls.Validators;

using Janus.Windows.UI.Dock;

namespace Valdera.Winforms.Controls
{
	public class UbiForm: Form, IBindingSourceContainer, IUbiBindingForm
	{
		/// <summary>
		/// These explicit members forward to internal members, so the interface reaches them from
		/// outside this assembly.
		/// </summary>
		UbiBindingSource IUbiBindingForm.FormMainBindingSource { get { return FormMainBindingSource; } }
		UbiBindingSource IUbiBindingForm.FormSenderBindingSource { get { return FormSenderBindingSource; } set { FormSenderBindingSource = value; } }
		List<UbiBindingSource> IUbiBindingForm.GetAllSecondaryBindingSources() { return GetAllSecondaryBindingSources(); }
	
		private ErrorProvider _formErrorProvider = null;
		private ToolTip _formToolTip = new ToolTip();

		private List<UbiBindingSource> _bindingSourcesList = new List<UbiBindingSource>();

		/// <summary>
		/// ReloadControls clears and refills both lists. InvalidValidators is only cleared here.
		/// </summary>
		internal List<UbiBaseValidator> Validators = new List<UbiBaseValidator>();
		internal List<UbiBaseValidator> InvalidValidators = new List<UbiBaseValidator>();

		#region Fields
		private String _title;
		[Category("Valdera Configuration")]
		[DefaultValue(null)]
		[Description("Titre de la form.")]
		public String Title
		{
			get
			{
				return _title;
			}
			set
			{
				this._title = value;
				this._designText();
			}
		}

		private Boolean _updates;
		public Boolean Updates
		{
			get { return _updates; }
			set
			{
				_updates = value;
				this._designText();
			}
		}

		public Boolean IsInTransaction
		{
			get
			{
				// A pending edit is reported either by the Updates flag or by the main source
				// being in AddNew or Edit mode.
				return this.Updates ||
					(this.FormMainBindingSource != null && (this.FormMainBindingSource.EditMode == UbiDataBindingManager.EditMode.AddNew ||
									 this.FormMainBindingSource.EditMode == UbiDataBindingManager.EditMode.Edit));
			}
		}
		#endregion

		#region CommitTransaction & RollbackTransaction

		protected virtual Boolean SpecificCommitTransaction()
		{
			return true;
		}

		public Boolean CommitTransaction()
		{
			// Outside a transaction there is nothing to commit, so it reports success. Otherwise
			// the SpecificCommitTransaction hook can veto the commit. With a main source, the
			// result of Submit is returned and Updates is left for something else to reset, such
			// as the edit-mode handler used in AutoEdit. Without a main source, only the flag is
			// cleared.
			if (this.IsInTransaction)
			{
				if (this.SpecificCommitTransaction())
				{
					if (this.FormMainBindingSource != null)
						return this.FormMainBindingSource.Submit();
					else
						this.Updates = false;
					return true;
				}
				else
					return false;
			}
			else
				return true;
		}

		public void RollbackTransaction()
		{
			// Cancels the main source's edit, if there is one, and always clears Updates so the
			// caption loses its asterisk.
			if (this.IsInTransaction)
			{
				if (this.FormMainBindingSource != null)
					this.FormMainBindingSource.Cancel();
				this.Updates = false;
			}
		}

		#endregion

		#region UbiBindingSource Helpers

		private List<UbiBindingSource> _findSecondaryBindingSources(Control control)
		{
			// Walks the control tree depth-first, starting with the control itself. Because
			// UbiForm is a container too, the form's own secondary sources come first, followed by
			// those of each descendant in Controls order.
			List<UbiBindingSource> result = new List<UbiBindingSource>();
			IBindingSourceContainer ibsc = control as IBindingSourceContainer;
			if (ibsc != null)
			{
				foreach(UbiBindingSource bs in ibsc.BindingSourcesList)
				{
					if (bs.DataSourceProfile == UbiBindingSource.DataSourceProfileEnum.SecondaryDataSource)
					{
						result.Add(bs);
					}
				}
			}
			foreach (Control ctrl in control.Controls)
			{
				result.AddRange(this._findSecondaryBindingSources(ctrl));
			}
			return result;
		}

		internal List<UbiBindingSource> GetAllSecondaryBindingSources()
		{
			return this._findSecondaryBindingSources(this);
		}
				
		private List<UbiBindingSource> _findAllBindingSources(Control control)
		{
			List<UbiBindingSource> result = new List<UbiBindingSource>();
			IBindingSourceContainer ibsc = control as IBindingSourceContainer;
			if (ibsc != null)
			{
				result.AddRange(ibsc.BindingSourcesList);
			}
			foreach (Control ctrl in control.Controls)
			{
				result.AddRange(this._findAllBindingSources(ctrl));
			}
			return result;
		}

		internal List<UbiBindingSource> GetAllBindingSources()
		{
			return this._findAllBindingSources(this);
		}

		private UbiBindingSource _findMainBindingSource(Control control)
		{
			// The control's own sources are checked before its children, so the first
			// MainDataSource found in a depth-first, pre-order walk wins. It returns null if the
			// tree has none.
			IBindingSourceContainer ibsc = control as IBindingSourceContainer;
			if (ibsc != null)
			{
				foreach (UbiBindingSource bs in ibsc.BindingSourcesList)
				{
					if (bs.DataSourceProfile == UbiBindingSource.DataSourceProfileEnum.MainDataSource)
					{
						return bs;
					}
				}
			}

			foreach (Control ctrl in control.Controls)
			{
				UbiBindingSource mainDS = _findMainBindingSource(ctrl);
				if (mainDS != null)
				{
					return mainDS;
				}
			}
			return null;
		}


		void _form_EditModeChanged(object sender, UbiDataBindingManager.ChangeEditModeEventArgs e)
		{
			// The flag is true only for AddNew and Edit. Any other mode clears it.
			if (e.NewEditMode == UbiDataBindingManager.EditMode.AddNew ||
				e.NewEditMode == UbiDataBindingManager.EditMode.Edit)
			{
				this.Updates = true;
			}
			else
			{
				this.Updates = false;
			}
		}
		#endregion

		#region Design

		private void _designText()
		{
			// With no Title, Text is left as it is. For example, Title "Client" with Updates true
			// shows "Client *".
			if (this.Title != null)
			{
				if (this.Updates)
					this.Text = String.Format("{0} *", this.Title);
				else
					this.Text = this.Title;
			}
		}
		#endregion
		
		public void ResetAllBindings()
		{
			foreach (UbiBindingSource bs in this.GetAllBindingSources())
			{
				bs.ResetBindings(false);
			}
		}

		#region Binding Helpers

		private UbiBindingSource _formMainBindingSource = null;
		internal UbiBindingSource FormMainBindingSource
		{
			get
			{
				// The result is cached only when a source is found, so the tree is searched again
				// on each access until one exists. The edit-mode handler is attached once, on the
				// first successful lookup, and only if OpenMode is already AutoEdit at that
				// moment. For this reason _openForm sets OpenMode before it first touches this
				// property.
				if (this._formMainBindingSource == null)
				{
					_formMainBindingSource = _findMainBindingSource(this);
					if (_formMainBindingSource != null && this.OpenMode == UbiDataBindingManager.EditMode.AutoEdit)
					{
						_formMainBindingSource.OnEditModeChanged += new UbiDataBindingManager.EditModeChangedEventHandler(_form_EditModeChanged);
					}
				}
				return _formMainBindingSource;
			}
		}

		private UbiBindingSource _formSenderBindingSource = null;
		internal UbiBindingSource FormSenderBindingSource
		{
			get { return this._formSenderBindingSource; }
			set { this._formSenderBindingSource = value; }
		}

		private UbiDataBindingManager.EditMode _openMode = UbiDataBindingManager.EditMode.Browsing;
		public UbiDataBindingManager.EditMode OpenMode
		{
			get { return _openMode; }
			set { _openMode = value;}
		}
		#endregion

		public ErrorProvider FormErrorProvider
		{
			get { return _formErrorProvider; }
		}
		public ToolTip FormToolTip
		{
			get { return _formToolTip; }
		}

		List<UbiBindingSource> IBindingSourceContainer.BindingSourcesList
		{
			get { return _bindingSourcesList; }
		}
		
		public UbiForm()
			: base()
		{
			// Passing the form makes it the error provider's container control.
			_formErrorProvider = new ErrorProvider(this);
			
		}

		protected override void OnLoad(EventArgs e)
		{
			// The base call comes first, so Load handlers run before the controls are initialised
			// and the main source changes mode. Browsing leaves the source as it is. Validators
			// are reloaded last, after the mode is set.
			base.OnLoad(e);
			UbiControlHelper.InitControls(this);
			if (this.FormMainBindingSource != null)
			{
				switch (this.OpenMode)
				{
					case UbiDataBindingManager.EditMode.AddNew:
						this.FormMainBindingSource.AddNew();
						break;
					case UbiDataBindingManager.EditMode.Edit:
						this.FormMainBindingSource.Edit();
						break;
					case UbiDataBindingManager.EditMode.AutoEdit:
						this.FormMainBindingSource.AutoEdit();
						break;
				}
			}

			this.ReloadControls();
		}

		private UbiForm _rebindForm = null;
		public UbiForm RebindForm
		{
			get { return _rebindForm; }
			set { _rebindForm = value; }
		}
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Refreshes the caller's data so it shows what this form saved, when the caller has
			// a main binding source.
			if (this.RebindForm != null && this.RebindForm.FormMainBindingSource != null)
			{
				this.RebindForm.FormMainBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// Méthode permettant de recharger la liste des validateurs du formulaire
		/// </summary>
		public void ReloadControls()
		{
			// In design mode the lists stay empty. Otherwise LoadControls refills them and they
			// are sorted using the validators' own ordering.
			this.Validators.Clear();
			this.InvalidValidators.Clear();
			if(!this.DesignMode)
			{
				UbiControlHelper.LoadControls(this);
				this.Validators.Sort();
			}
		}

		#region Multi-validator

		private void _validateControls(Control control, CancelEventArgs e)
		{
			// Recursion reaches every descendant, not just direct children. All bound controls
			// share one CancelEventArgs, so any control can set Cancel for the whole form.
			foreach (Control ctrl in control.Controls)
			{
				if (typeof(IBoundControl).IsAssignableFrom(ctrl.GetType()))
				{
					UbiValidatorsHelper.ValidateBoundControl((IBoundControl)ctrl, e, UbiAbstractValidator.ValidatorValidationMode.Form);
				}
				_validateControls(ctrl, e);
			}

		}
		
		/// <summary>
		/// Méthode permettant de savoir si la forme contient des validateurs invalides
		/// </summary>
		public Boolean IsValid()
		{
			// The form is valid unless ValidateForm set Cancel on these fresh arguments.
			CancelEventArgs e = new CancelEventArgs();
			UbiValidatorsHelper.ValidateForm(this, e);
			return !e.Cancel;
		}

		#endregion
		/// <summary>
		/// Methode a surcharger pour interdire la fermeture brutale de la forme
		/// </summary>
		public virtual Boolean AllowClose()
		{
			return true;
		}

		#region static Form OpenForm helpers

		private static UbiForm _openForm(
			Type ecran,
			UbiDataBindingManager.EditMode openMode,
			Boolean modal,
			Object dataSource,
			String[] keys,
			Object[] values,
			Form owner,
			Boolean needToRebind)
		{
			// A null type creates nothing and returns null.
			if (ecran != null)
			{
				// The type needs a constructor that takes the owner as its single argument, and it
				// must derive from UbiForm or the cast throws.
				UbiForm form = (UbiForm)Activator.CreateInstance(ecran, new Object[] { owner });
				form.ShowInTaskbar = false;
				form.OpenMode = openMode;
				// AddNew loads no data. The other listed modes need a main source on the new form,
				// and either assign the given object or select by key and value arrays.
				switch (openMode)
				{
					case UbiDataBindingManager.EditMode.AutoEdit:
					case UbiDataBindingManager.EditMode.Browsing:
					case UbiDataBindingManager.EditMode.Edit:
						if (dataSource != null)
							form.FormMainBindingSource.DataSource = dataSource;
						else
							form.FormMainBindingSource.Select(keys, values);
						break;

				}
				if (needToRebind)
				{
					// The owner must be a UbiForm here, so its main source can be reset when this
					// form closes.
					form.RebindForm = (UbiForm)owner;
				}
				
				// ShowDialog blocks until the form closes, so a modal call returns a form that is
				// already closed. Show returns at once.
				if (modal)
					form.ShowDialog();
				else
					form.Show();
				return form;
			}
			return null;
		}
		public static UbiForm OpenFormInInsertMode(
			Type ecran,
			Boolean modal,
			Form owner,
			Boolean needToRebind)
		{

			return _openForm(ecran, UbiDataBindingManager.EditMode.AddNew, modal, null, null, null, owner, needToRebind);

		}

		public static UbiForm OpenFormWithDatasource(Type ecran,
			UbiDataBindingManager.EditMode openMode,
			Boolean modal,
			Object dataSource,
			Form owner,
			Boolean needToRebind)
		{
			return _openForm(ecran, openMode, modal, dataSource, null, null, owner, needToRebind);
		}

		public static UbiForm OpenFormWithDictionary(
			Type ecran,
			UbiDataBindingManager.EditMode openMode,
			Boolean modal,
			String[] keys,
			Object[] values,
			Form owner,
			Boolean needToRebind
			)
		{
			return _openForm(ecran, openMode, modal, null, keys, values, owner, needToRebind);
		}

		public static UbiForm OpenFormWithPK(Type ecran,
			UbiDataBindingManager.EditMode openMode,
			Boolean modal,
			Guid? value,
			Form owner,
			Boolean needToRebind)
		{
			// Selects on the single key "InstanceId". A null Guid? is passed as a null value.
			return _openForm(ecran, openMode, modal, null, new String[] { "InstanceId" }, new Object[] { value }, owner, needToRebind);
		}


		#endregion
	}
}
