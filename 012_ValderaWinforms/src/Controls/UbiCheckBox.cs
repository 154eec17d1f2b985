/*
 * A WinForms CheckBox that takes part in the Valdera binding framework through IBoundControl and
 * IUbiControl. It looks up its binding, its UbiBindingSource and its field schema through
 * UbiBoundControlHelper when first needed, and caches them. Init, once bindings exist, hooks the
 * binding's BindingComplete to raise this control's own BindingComplete event. It also hooks the
 * binding's Parse to a transaction check that throws when VerifyTransaction returns false. Load
 * runs the shared control loading, then raises AfterLoad.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Valdera.Kernel;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls.Validators;
using Valdera.Kernel.Domains.Validators;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace Valdera.Winforms.Controls
{
	public class UbiCheckBox : CheckBox, IBoundControl, IUbiControl
	{
		/// <summary>
		/// The setter casts, so assigning a Label that is not a UbiLabel throws
		/// InvalidCastException.
		/// </summary>
		System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
		#region IBoundControl Membres
		System.Windows.Forms.Binding _fieldBinding;
        [Browsable(false)]
		public string BoundField { get { return "Checked"; } }

        [Browsable(false)]
		public System.Windows.Forms.Binding FieldBinding
		{
			get
			{
				// Only a non-null result is cached, so while the control has no binding each read
				// looks it up again.
				if (_fieldBinding == null)
				{
					_fieldBinding = UbiBoundControlHelper.GetBinding(this);
				}
				return _fieldBinding;
			}
		}

		UbiBindingSource _bindingSource;
		UbiBindingSource IBoundControl.BindingSource
		{
			get
			{
				if (_bindingSource == null)
				{
					_bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
				}
				return _bindingSource;
			}
		}

		UbiGenericDataSourceFieldHelper _fieldDescriptor;
		UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
		{
			get
			{
				if (_fieldDescriptor == null)
				{
					_fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);
				}
				return _fieldDescriptor;
			}
		}

		bool _isMandatory;

        [Browsable(false)]
		public bool IsMandatory
		{
			get { return _isMandatory; }
			set { _isMandatory = value; }
		}
		
		/// <summary>
		/// Returning false keeps the designer from writing IsMandatory into the form's generated
		/// code.
		/// </summary>
		public bool ShouldSerializeIsMandatory()
		{
			return false;
		}

		public virtual string MandatoryMessage()
		{
			return null;
		}

		IList<IUbiValidator> _validators = new List<IUbiValidator>();

		string IBoundControl.ValueAsString
		{
			get
			{
				// bool.ToString gives "True" or "False" and never an empty string, so a
				// required-field check on a checkbox always passes.
				return this.Checked.ToString();
			}
			set
			{
				// Writes are ignored and leave Checked as it is.
				;
			}
		}

		UbiLabel _label;

		[Description("Label associé à la zone de saisie.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ReferenceConverter))]
		[Category("Valdera Configuration")]
		public UbiLabel Label
		{
			get { return _label; }
			set { _label = value; }
		}

        string _regularExpression;
        [Browsable(false)]
        public string RegularExpression
        {
            get { return _regularExpression; }
            set { _regularExpression = value; }
        }
        public bool ShouldSerializeRegularExpression()
        {
            return false;
        }

		public void SetHorizontalAlignment(HorizontalAlignment hAlign)
		{
            // Keeps the current vertical position and replaces only the horizontal one: TopRight
            // with Center gives TopCenter, and BottomLeft with Right gives BottomRight.
            ContentAlignment tAlign = TextAlign;
			switch (this.TextAlign)
			{
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomRight:
					switch (hAlign)
					{
						case HorizontalAlignment.Center:
                            tAlign = ContentAlignment.BottomCenter;
							break;
						case HorizontalAlignment.Left:
                            tAlign = ContentAlignment.BottomLeft;
							break;
						case HorizontalAlignment.Right:
                            tAlign = ContentAlignment.BottomRight;
							break;
					}
					break;
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleRight:
					switch (hAlign)
					{
						case HorizontalAlignment.Center:
                            tAlign = ContentAlignment.MiddleCenter;
							break;
						case HorizontalAlignment.Left:
                            tAlign = ContentAlignment.MiddleLeft;
							break;
						case HorizontalAlignment.Right:
                            tAlign = ContentAlignment.MiddleRight;
							break;
					}
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopRight:
					switch (hAlign)
					{
						case HorizontalAlignment.Center:
                            tAlign = ContentAlignment.TopCenter;
							break;
						case HorizontalAlignment.Left:
                            tAlign = ContentAlignment.TopLeft;
							break;
						case HorizontalAlignment.Right:
                            tAlign = ContentAlignment.TopRight;
							break;
					}
					break;
			}
            TextAlign = tAlign;
		}

		IList<IUbiValidator> IBoundControl.Validators
		{
			get
			{
				return _validators;
			}
		}

		/// <summary>
		/// Occurs when [binding complete].
		/// </summary>
		[Description("Event fired when the databound object has been updated.")]
		[Category("Valdera Configuration")]
		public event EventHandler BindingComplete;
		private void _bindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// Raised with this control as the sender and empty args; the BindingCompleteEventArgs
			// are not passed on.
			if (BindingComplete != null)
			{
				BindingComplete(this, new EventArgs());
			}
		}

		bool IUbiControl.UbiDesignMode { get { return DesignMode; } }
		private UbiForm _parentForm;
		UbiForm IUbiControl.ParentForm
		{
			get
			{
				if (_parentForm == null)
				{
					_parentForm = UbiControlHelper.GetParentForm(this);
				}
				return _parentForm;
			}
		}
		void IUbiControl.Init()
		{
			// Without a binding, neither handler is attached, so calling Init before bindings are
			// added leaves the control unhooked; each call adds the handlers again.
			if (FieldBinding != null)
			{
				FieldBinding.BindingComplete += new BindingCompleteEventHandler(_bindingComplete);
				FieldBinding.Parse += new ConvertEventHandler(_bindingParse);
			}
		}

		private void _bindingParse(object sender, ConvertEventArgs e)
		{
			// Parse runs while the checked state is being written to the data source; a refused
			// transaction check raises an exception inside that handler.
			if (!UbiBoundControlHelper.VerifyTransaction(this))
			{
				throw new Exception("Not in transaction");
			}
		}

		/// <summary>
		/// Occurs when the control is loaded.
		/// </summary> 
		[Description("Event fired when the control has been loaded.")]
		[Category("Valdera Configuration")]
		public event EventHandler AfterLoad;
		public virtual void Load()
		{
			// Shared loading runs before AfterLoad, so handlers of that event see a control that
			// has already loaded.
			UbiControlHelper.Load(this);
			if (AfterLoad != null)
			{
				AfterLoad(this, new EventArgs());
			}
		}

		#endregion
	}
}
