/*
 * Connects a Janus edit box to the data-binding layer. The binding, binding source, field
 * descriptor and parent form are each looked up through helper classes on first use and then
 * cached. Init hooks Format, Parse and BindingComplete on the binding. On display, zero numbers
 * become empty and decimals take the descriptor's DecimalFormat. On write-back, the decimal
 * separator is adapted and DBNull is mapped. Load marks the control as loaded, after which an
 * empty Text reads as null. Key handling undoes on Escape and rejects typed characters that would
 * break RegularExpression.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;

using HorizontalAlignment=System.Windows.Forms.HorizontalAlignment;
using EditBox=Janus.Windows.GridEX.EditControls.EditBox;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Implémentation de base d'un TextBox afin de gérer le DataBinding avec Ubiquis.
    /// </summary>
    public class UbiTextBox : EditBox, IBoundControl, IUbiControl
    {
        /// <summary>
        /// The setter casts to UbiLabel, so assigning any other Label subclass throws
        /// InvalidCastException; null passes through.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        [Browsable(false)]
        public string BoundField
        {
            get { return "Text"; }
        }

        private Binding _fieldBinding;

        [Browsable(false)]
        public Binding FieldBinding
        {
            // Only a non-null result is cached: while the helper still returns null, every read
            // calls it again, so the binding can be found once it exists.
            get { return _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this)); }
        }

        private UbiBindingSource _bindingSource;

        UbiBindingSource IBoundControl.BindingSource
        {
            get { return _bindingSource ?? (_bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this)); }
        }

        private UbiGenericDataSourceFieldHelper _fieldDescriptor;

        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get { return _fieldDescriptor ?? (_fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this)); }
        }

        [Browsable(false)]
        public bool IsMandatory { get; set; }

        public bool DecimalKeepZero { get; set; }

        /// <summary>
        /// Returning false keeps the designer from serializing IsMandatory, so it is set only at
        /// run time, typically through SetIsMandatory.
        /// </summary>
        public bool ShouldSerializeIsMandatory()
        {
            return false;
        }

        private string _mandatoryMessage;

        /// <summary>
        /// Returns the text given to SetIsMandatory, or null if it was never called;
        /// UbiRequiredFieldValidator falls back to it when its own message is empty.
        /// </summary>
        public virtual string MandatoryMessage()
        {
            return _mandatoryMessage;
        }

        public void SetIsMandatory(string message)
        {
            IsMandatory = true;
            _mandatoryMessage = message;
        }

        /// <summary>
        /// Composite format for string.Format: 3.5M gives "3.50" with the culture's separator.
        /// </summary>
        public const string StandardDecimalFormat = "{0:0.00}";

        /// <summary>
        /// Writes the format that _bindingFormat applies to decimals; it needs the field descriptor
        /// to resolve.
        /// </summary>
        public void SetDecimalFormat(string format)
        {
            ((IBoundControl) this).FieldDescriptor.DecimalFormat = format;
        }

        /// <summary>
        /// Despite its name, the flag also keeps integer zeros visible in _bindingFormat.
        /// </summary>
        public void SetDecimalKeepZero(bool keepZero)
        {
            DecimalKeepZero = keepZero;
        }

        string IBoundControl.ValueAsString
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Label qui est associé à la zone de saisie.
        /// </summary>
        [TypeConverter(typeof(ReferenceConverter))]
        [Category("Ubiquis Configuration")]
        [DefaultValue(null)]
        [Description("Label associé à la zone de saisie.")]
        public UbiLabel Label { get; set; }

        [Browsable(false)]
        public string RegularExpression { get; set; }

        public bool ShouldSerializeRegularExpression()
        {
            return false;
        }

        /// <summary>
        /// Near and Far follow reading direction: when RightToLeft is No, Left maps to Near and
        /// Right to Far; when it is Yes or Inherit the two swap. Other values leave TextAlignment
        /// unchanged.
        /// </summary>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            switch (hAlign)
            {
                case HorizontalAlignment.Left:
                    TextAlignment = RightToLeft == RightToLeft.No ? global::Janus.Windows.GridEX.TextAlignment.Near : global::Janus.Windows.GridEX.TextAlignment.Far;
                    break;
                case HorizontalAlignment.Right:
                    TextAlignment = RightToLeft == RightToLeft.No ? global::Janus.Windows.GridEX.TextAlignment.Far : global::Janus.Windows.GridEX.TextAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    TextAlignment = global::Janus.Windows.GridEX.TextAlignment.Center;
                    break;
            }
        }

        IList<IUbiValidator> IBoundControl.Validators { get; } = new List<IUbiValidator>();

        [Category("Ubiquis Configuration")]
        [Description("Event fired when the databound object has been updated.")]
        public event EventHandler BindingComplete;

        /// <summary>
        /// Re-raises the binding's event with empty EventArgs, so subscribers get neither context
        /// nor state.
        /// </summary>
        private void _bindingCompleteImplentation(object sender, BindingCompleteEventArgs e)
        {
            if (BindingComplete != null)
            {
                BindingComplete(this, new EventArgs());
            }
        }

        bool IUbiControl.UbiDesignMode
        {
            get { return DesignMode; }
        }

        private UbiForm _parentForm;

        UbiForm IUbiControl.ParentForm
        {
            get { return _parentForm ?? (_parentForm = UbiControlHelper.GetParentForm(this)); }
        }

        /// <summary>
        /// Each call adds the three handlers again, so calling it twice runs them twice; if no
        /// binding is found, nothing is attached.
        /// </summary>
        void IUbiControl.Init()
        {
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;
                FieldBinding.Format += _bindingFormat;
                FieldBinding.Parse += _bindingParse;
            }
        }

        private bool _isDecimal(Type type)
        {
            return type == typeof(decimal) || type == typeof(decimal?);
        }

        private bool _isInteger(Type type)
        {
            return type == typeof(int) || type == typeof(int?);
        }

        /// <summary>
        /// Example: a bound 0M with DecimalKeepZero false becomes null and the box shows empty.
        /// 12.5M with the format "{0:0.00}" is shown as "12.50". Decimal equality ignores scale, so
        /// 0.00M also counts as zero.
        /// </summary>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            if (e.Value != null && _isDecimal(e.Value.GetType()) && e.Value.Equals(0M) && !DecimalKeepZero)
            {
                e.Value = null;
            }
            if (e.Value != null && _isInteger(e.Value.GetType()) && e.Value.Equals(0) && !DecimalKeepZero)
            {
                e.Value = null;
            }
            if (((IBoundControl) this).FieldDescriptor != null && e.Value != null && _isDecimal(e.Value.GetType()))
            {
                e.Value = string.Format(((IBoundControl) this).FieldDescriptor.DecimalFormat, e.Value);
            }
        }

        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }
            // "1.5" under a culture with a comma separator is rewritten to "1,5" and parsed as
            // 1.5M. "1,5" under a dot-separator culture becomes "1.5" and is parsed with the
            // thread's current culture. Any other text is left for the binding's default
            // conversion. Both branches cast the value to string.
            if (_isDecimal(e.DesiredType))
            {
                if (e.Value is DBNull)
                {
                    e.Value = 0M;
                }
                else if (e.Value != null && e.Value.ToString().Contains(".") && (CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == ","))
                {
                    e.Value = Convert.ToDecimal(((string)e.Value).Replace('.', ','), CultureInfo.CurrentUICulture);
                }
                else if (e.Value != null && e.Value.ToString().Contains(",") && !e.Value.ToString().Contains(".") && (CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator == "."))
                {
                    e.Value = Convert.ToDecimal(((string)e.Value).Replace(',', '.'));
                }
            }
            if (e.Value is DBNull && _isInteger(e.DesiredType))
            {
                e.Value = 0;
            }
            // An empty box (null Text after Load) comes back as DBNull (Mono's Binding writes each shown value back).
            if (e.Value is DBNull && e.DesiredType == typeof(string))
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// Event fired when the control has been loaded.
        /// </summary>
        [Category("Ubiquis Configuration")]
        [Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;

        /// <summary>
        /// Stays false until Load, so until then Text returns base.Text unchanged, including an
        /// empty string.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Melcanisme manuel de chargement de l'entité.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);
            // Set after the helper's load, so Text still reports "" rather than null while that
            // load runs.
            _loaded = true;
            // On lève l'event Load pour le formulaire parent
            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
        }

        /// <summary>
        /// Paramètre les propriétés décimales du controle.
        /// </summary>
        /// <param name="scale">Taille apres la virgule.</param>
        public void SetDecimalProperties(int scale)
        {
            //décimale
            UbiValidatorsHelper.SetDecimalProperties(this, scale);
        }

        /// <summary>
        /// A null item or a null property value clears the box to null; in design mode nothing is
        /// read or written.
        /// </summary>
        public void SetValue(object item, string propertyName)
        {
            if (!DesignMode)
            {
                object value = item != null ? UbiBindingSourceHelper.GetValueFromItem(item, propertyName) : null;
                Text = value != null ? value.ToString() : null;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Undo();
                // Marked handled, but base.OnKeyDown still runs, so KeyDown subscribers still see
                // Escape.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Verifie la valeur saisie (à travers l'expression régulière) avant l'affichage.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !string.IsNullOrEmpty(RegularExpression))
            {
                // Builds the text as it would be after the keystroke. Example: Text "12", caret at
                // 2, no selection, key '3' gives "123" to test. Regex.Match is not anchored, so a
                // pattern without ^ and $ accepts any text that contains a match. Control keys
                // such as backspace skip the check.
                var value = Text ?? "";
                value = value.Remove(SelectionStart, SelectionLength);
                value = value.Insert(SelectionStart, Convert.ToString(e.KeyChar));
                e.Handled = !Regex.Match(value, RegularExpression).Success;
            }
            base.OnKeyPress(e);
        }

        public override string Text
        {
            get
            {
                // After Load an empty box reports null, which ValueAsString and the validators
                // then see.
                if (_loaded && String.IsNullOrEmpty(base.Text))
                {
                    return null;
                }
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

    }
}
