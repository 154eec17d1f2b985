/*
 * Wraps a Janus checked combo box as a data-bound Valdera control whose bound property is
 * CheckedValues. The binding, binding source and field schema are looked up lazily through
 * UbiBoundControlHelper and cached. IUbiControl.Init runs during the form's InitControls pass and
 * hooks Format and Parse on the binding, so a List<string> in the data source reaches the control
 * as an object array and comes back as a list. Load runs in the LoadControls pass, applies the
 * shared enabling, validator, tooltip and mandatory setup, and then raises AfterLoad. Writes back
 * to the source are refused outside a transaction.
 */
#region Directives
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX.EditControls;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Domains;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Valdera.Kernel.Domains.Validators;
#endregion

namespace Valdera.Winforms.Controls
{
    public class UbiJanusCheckedComboBox : CheckedComboBox, IBoundControl, IUbiControl, IUbiEnumCheckedComboBox
    {
        /// <summary>
        /// Explicit interface label; the setter casts to UbiLabel, so assigning any other Label
        /// type throws InvalidCastException.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region IBoundControl Members
        [Browsable(false)]
        public string BoundField
        {
            // Binding property name reported to the binding helpers; the Format and Parse handlers
            // below convert values for this property.
            get { return "CheckedValues"; }
        }

        private System.Windows.Forms.Binding _fieldBinding;

        [Browsable(false)]
        public System.Windows.Forms.Binding FieldBinding
        {
            get
            {
                // Looked up once and then cached. While the lookup yields null it is repeated on
                // every access, and Init skips wiring the handlers.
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
                // Cached after the first non-null lookup, in the same way as FieldBinding.
                if (_bindingSource == null)
                {
                    _bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
                }
                return _bindingSource;
            }
        }

        private UbiGenericDataSourceFieldHelper _fieldDescriptor;

        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get
            {
                // Schema of the bound source property, fetched on first use and kept for later
                // calls.
                if (_fieldDescriptor == null)
                {
                    _fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);
                }
                return _fieldDescriptor;
            }
        }

        private bool _isMandatory;

        [Browsable(false)]
        public bool IsMandatory
        {
            get { return _isMandatory; }
            set { _isMandatory = value; }
        }

        /// <summary>
        /// Returning false keeps the WinForms designer from writing IsMandatory into generated
        /// code, so its value is set at runtime.
        /// </summary>
        public bool ShouldSerializeIsMandatory()
        {
            return false;
        }

        public virtual string MandatoryMessage()
        {
            return null;
        }

        string IBoundControl.ValueAsString
        {
            get
            {
                // Joins the checked values into one string through the helper, and returns null
                // while CheckedValues is null.
                if (CheckedValues != null)
                {
                    return UbiBoundControlHelper.EnumerableToString(CheckedValues);
                }
                return null;
            }
            set
            {
            }
        }

        private UbiLabel _label;
        /// <summary>
        /// Libellé associé à la zone de saisie.
        /// </summary>
        [Category("Valdera Configuration")]
        [Description("Label associé à la zone de saisie.")]
        [DefaultValue(null)]
        [TypeConverter(typeof (ReferenceConverter))]
        public UbiLabel Label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
            }
        }

        private string _regularExpression;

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

        #endregion IBoundControl Members

        /// <summary>
        /// Force l'alignement horizontal du contenu du control.
        /// </summary>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // Aligns the text of the edit box embedded in the Janus combo.
            TextBox.TextAlign = hAlign;
        }

        #region IBoundControl Members

        IList<IUbiValidator> IBoundControl.Validators
        {
            get { return this._validators; }
        }

        #endregion

        #region IBoundControl Members

        /// <summary>
        /// Per-control validator list exposed through IBoundControl.Validators; it starts empty and
        /// is filled by the validator helpers.
        /// </summary>
        private IList<IUbiValidator> _validators = new List<IUbiValidator>();

        #endregion


        #region IBoundControl Members

        private EventHandler _bindingCompleteEvent;

        /// <summary>
        /// Event fired when the databound object has been updated.
        /// </summary>
        [Category("Valdera Configuration")]
        [Description("Event fired when the databound object has been updated.")]
        public event EventHandler BindingComplete
        {
            add { this._bindingCompleteEvent += value; }
            remove { this._bindingCompleteEvent -= value; }
        }

        /// <summary>
        /// Relays the binding's BindingComplete as a plain EventArgs event with this control as
        /// sender, so subscribers do not see the binding details.
        /// </summary>
        private void _bindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (_bindingCompleteEvent != null)
            {
                _bindingCompleteEvent(this, new EventArgs());
            }
        }

        #endregion

        #region Control Stuff

        /// <summary>
        /// Converts the source value for display. Null values and values already of the wanted type
        /// pass through unchanged. A List&lt;string&gt; is copied into an object array, so
        /// ["A","B"] becomes object[] {"A","B"}. Any other type is left to the binding's default
        /// conversion.
        /// </summary>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            // Nothing to do here?
            if (e.Value == null)
            {
                return;
            }
			// Already OK
			if (e.DesiredType == e.Value.GetType())
			{
				return;
			}
            List<string> l = e.Value as List<string>;
            if (l != null)
            {
                object[] oa = new object[l.Count];
                for (int foo = 0; foo < l.Count; foo++)
                {
                    oa[foo] = l[foo];
                }
                e.Value = oa;
            }
        }

        /// <summary>
        /// Converts the checked values back for the source. It throws when
        /// UbiBoundControlHelper.VerifyTransaction fails, so no value is written outside a
        /// transaction.
        /// </summary>
        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Not allowed to write anything if we are not on a transaction
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }
            // If we target a nullable field and result is DBNull, fix it
            if (e.Value is DBNull)
            {
                e.Value = null;
            }
            // Nothing to do here?
            if (e.Value == null)
            {
                return;
            }
			// Already OK
			if (e.DesiredType == e.Value.GetType())
			{
				return;
			}
            // Only a List<string> target is rebuilt. Each element of the object array is cast to
            // string, so a non-string element throws InvalidCastException.
            if (e.DesiredType == typeof(List<string>))
            {
                List<string> l = new List<string>();
                foreach (string s in (object[]) e.Value)
                {
                    l.Add(s);
                }
                e.Value = l;
            }
        }

        #endregion

        #region IUbiControl Members

        bool IUbiControl.UbiDesignMode { get { return DesignMode;} }

        private UbiForm _parentForm;
        public UbiForm ParentForm
        {
            get
            {
                // Resolved through FindForm on first use. It stays null while the control is not
                // inside a UbiForm, and the public setter can override it.
                if (_parentForm == null)
                {
                    _parentForm = UbiControlHelper.GetParentForm(this);
                }
                return _parentForm;
            }
            set { _parentForm = value; }
        }

        /// <summary>
        /// Called by UbiControlHelper.InitControls; attaches the three binding handlers once a
        /// binding exists. A second call would attach each handler again.
        /// </summary>
        void IUbiControl.Init()
        {
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingComplete;
                FieldBinding.Format += _bindingFormat;
                FieldBinding.Parse += _bindingParse;
            }
        }
        #endregion



        #region IUbiControl Members

        private EventHandler _afterLoadEvent;

        /// <summary>
        /// Event fired when the control has been loaded.
        /// </summary>
        [Category("Valdera Configuration")]
        [Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad
        {
            add { this._afterLoadEvent += value; }
            remove { this._afterLoadEvent -= value; }
        }

        /// <summary>
        /// UbiControlHelper.Load does nothing in design mode, but AfterLoad is raised either way.
        /// LoadControls calls this only while the control is visible.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);

            if (_afterLoadEvent != null)
            {
                _afterLoadEvent(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Enum type that feeds the list; ValueAsEnums returns null while it is unset.
        /// </summary>
        public Type EnumDatasource { get; set; }

        /// <summary>
        /// Returns null when no EnumDatasource is set. Otherwise it returns a new list copying the
        /// checked values, which is empty when none are checked.
        /// </summary>
        public List<object> ValueAsEnums
        {
            get
            {
                if (EnumDatasource == null)
                {
                    return null;
                }
                List<object> o = new List<object>();
                if (base.CheckedValues != null)
                {
                    foreach (object obj in CheckedValues)
                    {
                        o.Add(obj);
                    }
                }
                return o;
            }
            set
            {
                if (EnumDatasource == null)
                {
                    return;
                }
                UncheckAll();
            }
        }
    }
}
