/*
 * Text edit box built on a Janus EditBox that binds its Text property to a Valdera data source.
 * Init runs in the form's InitControls pass and attaches Format and Parse handlers to the lazily
 * fetched binding. Format blanks zero numbers and applies the field's decimal format. Parse
 * refuses writes outside a transaction and repairs decimal separators and DBNull. Load runs in the
 * LoadControls pass, applies the shared setup, sets the flag after which an empty Text reads as
 * null, and raises AfterLoad. Key handling adds Escape-to-undo and a per-keystroke regular
 * expression filter.
 */
#region Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Domains;
using System.Text.RegularExpressions;
using System.Globalization;
using Janus.Windows.GridEX;
using System.Collections;
using Valdera.Kernel.Domains.Validators;
#endregion

namespace Valdera.Winforms.Controls
{ 
    /// <summary>
    /// Affichage et edition d'un champ texte.
    /// </summary>
    public class UbiTextBox : Janus.Windows.GridEX.EditControls.EditBox, IBoundControl, IUbiControl
    {
        /// <summary>
        /// Explicit interface label; the setter casts to UbiLabel, so any other Label type throws
        /// InvalidCastException.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region IBoundControl Members

        [Browsable(false)]
        public string BoundField
        {
            // The binding targets Text, so the Format and Parse handlers below convert between the
            // source value and a string.
            get { return "Text"; }
        }

        private System.Windows.Forms.Binding _fieldBinding;

        [Browsable(false)]
        public System.Windows.Forms.Binding FieldBinding
        {
            get
            {
                // Looked up once and cached. While it stays null the lookup repeats on each
                // access, and Init wires no handlers.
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
                    // Cached after the first non-null lookup, like FieldBinding.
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
                if (_fieldDescriptor == null)
                {
                    // Field schema cached on first use; Format reads its DecimalFormat on every
                    // display conversion.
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
        /// Returning false stops the WinForms designer from persisting IsMandatory in generated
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

        string IBoundControl.ValueAsString
        {
            get
            {
                // Goes through the overridden Text, so after Load an empty box reads as null.
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        private UbiLabel _label;
        /// <summary>
        /// Label associé à la zone de saisie.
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

        #endregion

        /// <summary>
        /// Force l'alignement horizontal du contenu du control.
        /// </summary>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // Maps logical alignment to Janus near/far and honours right-to-left. With RightToLeft
            // set to anything but No, Left becomes Far and Right becomes Near. Center always maps
            // to Center. Any other value leaves the alignment unchanged.
            switch (hAlign)
            {
                case HorizontalAlignment.Left:
                    if (this.RightToLeft == RightToLeft.No)
                        this.TextAlignment = TextAlignment.Near;
                    else
                        this.TextAlignment = TextAlignment.Far;
                    break;
                case HorizontalAlignment.Right:
                    if (this.RightToLeft == RightToLeft.No)
                        this.TextAlignment = TextAlignment.Far;
                    else
                        this.TextAlignment = TextAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    this.TextAlignment = TextAlignment.Center;
                    break;
                default:
                    break;
            }
        }

        #region IBoundControl Members

        IList<IUbiValidator> IBoundControl.Validators
        {
            get { return this._validators; }
        }

        #endregion

        #region IBoundControl Members

        /// <summary>
        /// Per-control validator list exposed through IBoundControl.Validators; it starts empty.
        /// </summary>
        private IList<IUbiValidator> _validators = new List<IUbiValidator>();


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
        /// Relays the binding's BindingComplete as a plain EventArgs event raised with this control
        /// as sender.
        /// </summary>
        private void _bindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (_bindingCompleteEvent != null)
            {
                _bindingCompleteEvent(this, new EventArgs());
            }
        }

        #endregion

        #region IUbiControl Members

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

        /// <summary>
        /// Called by UbiControlHelper.InitControls; hooks the handlers only when a binding was
        /// found. A repeated call would attach each handler again.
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

        #region Control Stuff
        /// <summary>
        /// Boxing a decimal? yields a plain decimal, so checks on values see typeof(decimal); the
        /// nullable test matters for DesiredType in Parse.
        /// </summary>
        private bool _isDecimal(Type type)
        {
            return (type == typeof(decimal) || type == typeof(decimal?));
        }

        private bool _isInteger(Type type)
        {
            return (type == typeof(int) || type == typeof(int?));
        }

        /// <summary>
        /// Shows zero as an empty box: a decimal 0 or an int 0 becomes null. Other decimals are
        /// formatted with the field descriptor's DecimalFormat used as a composite format string;
        /// for example, 3.5m with "{0:N2}" gives "3.50" under an English culture. Other types pass
        /// through unchanged.
        /// </summary>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            // Nothing to do here?
            if (e.Value != null)
            {
                if (_isDecimal(e.Value.GetType()) && e.Value.Equals(new decimal(0)))
                {
                    e.Value = null;
                }
                if (_isInteger(e.Value.GetType()) && e.Value.Equals(0))
                {
                    e.Value = null;
                }
                // Tests e.Value for null again because the two checks above may have cleared it.
                if (((IBoundControl) this).FieldDescriptor != null && e.Value != null && _isDecimal(e.Value.GetType()))
                {
                    e.Value = string.Format(((IBoundControl)this).FieldDescriptor.DecimalFormat, e.Value);
                }
            }
        }

        /// <summary>
        /// Throws when VerifyTransaction fails, so no edit reaches the source outside a
        /// transaction. Otherwise it normalises values bound for decimal or int fields.
        /// </summary>
        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Not allowed to write anything if we are not on a transaction
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }

            if (_isDecimal(e.DesiredType))
            {
                // Fix DBNull
                if (e.Value is DBNull)
                {
                    // An empty decimal field is stored as 0, which Format in turn shows as an
                    // empty box.
                    e.Value = new decimal(0);
                }
                else if (e.Value != null && e.Value.ToString().Contains(".") && CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == ",")
                {
                    // With a comma as the UI decimal separator, a typed dot is taken as the
                    // decimal point: "1.5" becomes "1,5" and parses to 1.5.
                    e.Value = Convert.ToDecimal(((string)e.Value).Replace('.', ','), CultureInfo.CurrentUICulture);
                }
                else if (e.Value != null && e.Value.ToString().Contains(",") && !e.Value.ToString().Contains(".") && CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == ".")
                {
                    // With a dot separator, a lone comma is read as the decimal point, so "1,5"
                    // becomes 1.5; text holding both signs is left to default conversion. This
                    // call parses with CultureInfo.CurrentCulture, not CurrentUICulture.
                    e.Value = Convert.ToDecimal(((string)e.Value).Replace(',', '.'));
                }
            }
            // An empty int field is stored as 0, mirroring Format, which hides 0.
            if (e.Value is DBNull && _isInteger(e.DesiredType))
            {
                e.Value = 0;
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
        /// Set by Load. Until then Text returns base.Text unchanged, including an empty string.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// UbiControlHelper.Load is skipped in design mode. The loaded flag and AfterLoad are set
        /// and raised in either case, and LoadControls only calls this while the control is
        /// visible.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);
            _loaded = true;
            if (_afterLoadEvent != null)
            {
                _afterLoadEvent(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Marque une valeur a la zone d'edition.
        /// </summary>
        /// <param name="item">Instance d'objet de ligne a utiliser pour remplir la valeur.</param>
        /// <param name="propertyName">Nom de la propriété a utiliser pour remplir la valeur.</param>
        public void SetValue(object item, string propertyName)
        {
            // Does nothing at design time. It reads propertyName from item through the helper and
            // shows its ToString(); a null item or a null value clears the box.
            if (!DesignMode)
            {
                object o = item != null ? UbiBindingSourceHelper.GetValueFromItem(item, propertyName) : null;
                if (o != null)
                {
                    this.Text = o.ToString();
                }
                else
                {
                    this.Text = null;
                }
            }
        }

        /// <summary>
        /// Retourne la valeur de la proprieté Text. Si la proprieté est nulle ou vide, retourne null.
        /// </summary>
        public override string Text
        {
            get
            {
                // After Load an empty string reads as null, so a cleared box gives null rather
                // than ""; before Load the raw base text is returned.
                return _loaded ? (string.IsNullOrEmpty(base.Text) ? null : base.Text) : base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape undoes the current edit and is marked handled before the base handler runs.
            if (e.KeyData == Keys.Escape)
            {
                this.Undo();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Récupère les évènements sur la touche clavier.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only printable characters are filtered, so Backspace and other control keys pass
            // this check. The candidate text is the current text with the selection replaced by
            // the typed character. For example, text "12" with the caret at 2 and the key 'a'
            // gives "12a", which fails "^[0-9]*$", so the key is dropped.
            if (!Char.IsControl(e.KeyChar) && !String.IsNullOrEmpty(RegularExpression))
            {
                // Text can be null once the box is loaded and empty, hence the empty-string
                // fallback.
                string newvalue = this.Text != null ? this.Text : "";

                newvalue = newvalue.Remove(this.SelectionStart, this.SelectionLength);
                newvalue = newvalue.Insert(this.SelectionStart, Convert.ToString(e.KeyChar));
                e.Handled = !Regex.Match(newvalue, RegularExpression).Success;
            }
            base.OnKeyPress(e);
        }
    }
}
