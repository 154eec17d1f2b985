/*
 * Provides a Janus combo box bound through SelectedValue that fits the shared bound-control
 * contract. Its binding, binding source, field schema and parent form are resolved once through
 * helpers and cached. Init attaches to the binding: completion is re-raised as BindingComplete,
 * Format shows an empty Guid as no selection, and Parse rejects writes outside a transaction and
 * turns DBNull into null. An optional delegate can filter the enum data source before it is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains.Validators;

using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls.Validators;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;


#region Class UbiJanusUIComboBox

namespace Valdera.Winforms.Controls
{
	public class UbiJanusUIComboBox : UIComboBox, IBoundControl, IUbiControl, IUbiEnumUIComboBox
	{
		/// <summary>
		/// Setting any Label that is not a UbiLabel throws an InvalidCastException in the cast.
		/// Null passes through.
		/// </summary>
		System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
		UbiEnumDataSource IUbiEnumUIComboBox.DoFilterEnumDataSource(UbiEnumDataSource enumDataSource) { return DoFilterEnumDataSource(enumDataSource); }
		#region Fields
		private IList<IUbiValidator> _validators = new List<IUbiValidator>();
		#endregion

		#region Delegates declaration
		[Category("Valdera Configuration")]
		[Description("Event fired when the enumdatasource has been loaded.")]
		public delegate UbiEnumDataSource FilterEnumDataSourceDelegate(UbiEnumDataSource enumDataSource);	
		#endregion

		private System.Windows.Forms.Binding _fieldBinding = null;
		private UbiBindingSource _bindingSource = null;
		private UbiGenericDataSourceFieldHelper _fieldDescriptor = null;

		private Boolean _isMandatory = false;

		#region Binding Members

		[Browsable(false)]
		public String BoundField
		{
			// Bound-control helpers use this name to find the binding on SelectedValue.
			get	{ return "SelectedValue"; }
		}

		[Browsable(false)]
		public System.Windows.Forms.Binding FieldBinding
		{
			get
			{
				// The binding is cached only when the helper finds one, so an unbound control
				// looks it up again on every access.
				if (this._fieldBinding == null)
				{
					this._fieldBinding = UbiBoundControlHelper.GetBinding(this);
				}
				return this._fieldBinding;
			}
		}
		#endregion
		
		#region Ubi Members
		UbiBindingSource IBoundControl.BindingSource
		{
			get
			{
				if (this._bindingSource == null)
				{
					this._bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
				}
				return this._bindingSource;
			}
		}

		UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
		{
			get
			{
				if (this._fieldDescriptor == null)
				{
					this._fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);
				}
				return this._fieldDescriptor;
			}
		}

		[Browsable(false)]
		public Boolean IsMandatory
		{
			get
			{
				return this._isMandatory;
			}
			set
			{
				this._isMandatory = value;
			}
		}

		/// <summary>
		/// Methode pour forcer le titrage en designer
		/// Rfr.: UITYPEEDITOR
		/// </summary>
		public Boolean ShouldSerializeIsMandatory()
		{
			// By designer convention, returning false means IsMandatory is never written into
			// generated form code.
			return false;
		}

		public virtual String MandatoryMessage()
		{
			return null;
		}

		public void SetHorizontalAlignment(HorizontalAlignment hAlign)
		{
			// The alignment is applied to the embedded text box, not to the drop-down list.
			this.TextBox.TextAlign = hAlign;
		}

		String IBoundControl.ValueAsString
		{
			get
			{
				// A missing selection gives null rather than an empty string.
				if (this.SelectedValue == null)
					return null;
				return this.SelectedValue.ToString();
			}
			set
			{
				// The string itself is assigned to SelectedValue, with no conversion to the item
				// value's type.
				this.SelectedValue = value;
			}
		}
		#endregion

		#region Visual Fields

		private UbiLabel _label = null;
		[Category("Valdera Configuration")]
		[Description("Label associé à la zone de saisie.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(ReferenceConverter))]
		public UbiLabel Label
		{
			get { return _label; }
			set { _label = value; }
		}

		private String _regularExpression = null;
		[Browsable(false)]
		public String RegularExpression
		{
			get { return _regularExpression; }
			set
			{
				_regularExpression = value;
			}
		}

		/// <summary>
		/// Methode pour forcer le titrage en designer
		/// Rfr.: UITYPEEDITOR
		/// </summary>
		public Boolean ShouldSerializeRegularExpression()
		{
			return false;
		}
		#endregion

		#region Validator management

		IList<Valdera.Kernel.Domains.Validators.IUbiValidator> IBoundControl.Validators
		{
			get
			{
				return _validators;
			}
		}
		#endregion

		#region Events

		#region BindingComplete
		[Category("Valdera Configuration")]
		[Description("Event fired when the databound object has been updated.")]
		public event EventHandler BindingComplete;

		private void _bindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// The original BindingCompleteEventArgs are dropped. Subscribers receive this control
			// and empty arguments.
			if (this.BindingComplete != null)
				this.BindingComplete(this, new EventArgs());
		}

		#endregion

		#region IUbiControl Members

		bool IUbiControl.UbiDesignMode
		{
			get
			{
				return DesignMode;
			}
		}
		private UbiForm _parentForm = null;
		UbiForm IUbiControl.ParentForm
		{
			get
			{
				if (this._parentForm == null)
					_parentForm = UbiControlHelper.GetParentForm(this);
				return this._parentForm;
			}
		}

		void IUbiControl.Init()
		{
			// Without a binding, no handlers are attached and the control does not take part in
			// formatting or parsing.
			if (this.FieldBinding != null)
			{
				this.FieldBinding.BindingComplete += new BindingCompleteEventHandler(this._bindingComplete);
				this.FieldBinding.Format += new ConvertEventHandler(this._bindingFormat);
				this.FieldBinding.Parse += new ConvertEventHandler(this._bindingParse);
			}
		}		

		private void _bindingFormat(object sender, ConvertEventArgs e)
		{
			// Guid.Empty becomes null, so an empty key shows no selection. Any other value, Guid
			// or not, passes unchanged.
			e.Value = Guid.Empty.Equals(e.Value) ? null : e.Value;
		}

		private void _bindingParse(object sender, ConvertEventArgs e)
		{
			// The check runs before the value reaches the data source, so the exception stops the
			// write when no transaction is open.
			if (!UbiBoundControlHelper.VerifyTransaction(this))
				throw new Exception("Not in transaction");
			if (e.Value is DBNull)
				e.Value = null;
		}
		#endregion

		#region AfterLoad
		[Category("Valdera Configuration")]
		[Description("Event fired when the control has been loaded.")]
		public event EventHandler AfterLoad;

		public virtual void Load()
		{
			UbiControlHelper.Load(this);
			if (AfterLoad != null)
				AfterLoad(this, new EventArgs());
		}
		#endregion

		#endregion

		#region Public Members

		private Type _enumDatasource = null;

		/// <summary>
		/// Type de l'enum pour la constitution de la datacolumn.
		/// </summary>
		public Type EnumDatasource
		{
			get { return _enumDatasource; }
			set
			{
				_enumDatasource = value;
			}
		}

		private FilterEnumDataSourceDelegate _filterEnumDataSource = null;
		public FilterEnumDataSourceDelegate FilterEnumDataSource
		{
			get
			{
				return this._filterEnumDataSource;
			}
			set
			{
				this._filterEnumDataSource = value;
			}
		}

		internal virtual UbiEnumDataSource DoFilterEnumDataSource(UbiEnumDataSource enumDataSource)
		{
			// Without a filter, the data source is returned unchanged.
			if (this.FilterEnumDataSource != null)
			{
				return this.FilterEnumDataSource(enumDataSource);
			}
			return enumDataSource;
		}
		
		#endregion
	}
}
#endregion
