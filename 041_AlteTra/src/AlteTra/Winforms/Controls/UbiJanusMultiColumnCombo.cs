/*
 * Binds a Janus MultiColumnCombo to a data field through its Value property, inside the same
 * binding and validation framework as the other Ubi controls. Four lookups go through helper
 * classes on first access and are then cached: the Windows Forms Binding, the UbiBindingSource,
 * the field schema and the parent form. When a binding exists, Init hooks Format and Parse and
 * forwards the binding's BindingComplete as a plain event. Format shows Guid.Empty as empty. Parse
 * writes DBNull and unparsable Guid values back as null. Parse also refuses to write when the
 * helper reports no transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Winforms.Binding;
using _grid = Janus.Windows.GridEX;

namespace AlteTra.Winforms.Controls
{
    public class UbiJanusMultiColumnCombo : _grid.EditControls.MultiColumnCombo, IBoundControl, IUbiControl
    {
        /// <summary>
        /// The interface uses a plain Label, but the setter casts to UbiLabel. Assigning a non-null
        /// label of another type throws InvalidCastException.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        private System.Windows.Forms.Binding? _fieldBinding;
        private UbiBindingSource? _bindingSource;
        private UbiGenericDataSourceFieldHelper? _fieldDescriptor;
        private string? _mandatoryMessage;
        private UbiForm? _parentForm;

        #region IBoundControl
        #region BoundField, FieldBinding
        /// <summary>
        /// Names the control property the binding is attached to.
        /// </summary>
        [Browsable(false)]
        public string BoundField => "Value";

        /// <summary>
        /// Only a non-null result is cached, so a null result is looked up again on the next read.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.Binding? FieldBinding => _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this));
        #endregion

        #region BindingSource
        UbiBindingSource? IBoundControl.BindingSource => _bindingSource ?? (_bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this));
        #endregion

        #region FieldDescriptor
        UbiGenericDataSourceFieldHelper? IBoundControl.FieldDescriptor =>
            _fieldDescriptor ??
            (_fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this));
        #endregion

        #region méthode _fieldType
        /// <summary>
        /// Type of the bound field taken from its schema, or null when no schema is found. Used by
        /// _isGuid.
        /// </summary>
        private Type? _fieldType => ((IBoundControl) this).FieldDescriptor?.DataType;

        #endregion

        #region méthode IsMandatory
        [Browsable(false)]
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Returning false keeps the designer from serialising IsMandatory, which validation setup
        /// sets at run time.
        /// </summary>
        public bool ShouldSerializeIsMandatory() => false;

        public virtual string? MandatoryMessage() => _mandatoryMessage;

        /// <summary>
        /// Marks the field mandatory and keeps the message that MandatoryMessage returns later. A
        /// null message is allowed.
        /// </summary>
        public void SetIsMandatory(string? message)
        {
            IsMandatory = true;
            _mandatoryMessage = message;
        }
        #endregion

        #region méthode ValueAsString
        string IBoundControl.ValueAsString
        {
            // Null when Value is null. On write, the string itself is stored in Value, with no
            // conversion.
            get => Value?.ToString();
            set => Value = value;
        }
        #endregion

        #region méthode Label
        [TypeConverter(typeof(ReferenceConverter)), Category("Ubiquis Configuration"), DefaultValue(null), Description("Label associé à la zone de saisie.")]
        public UbiLabel? Label { get; set; }
        #endregion

        #region méthode RegularExpression
        [Browsable(false)]
        public string? RegularExpression { get; set; }

        public bool ShouldSerializeRegularExpression() => false;

        #endregion

        #region méthode SetHorizontalAlignment
        /// <summary>
        /// Aligns the text of the embedded TextBox. The validator setup uses this to right-align
        /// numbers and centre dates.
        /// </summary>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            TextBox.TextAlign = hAlign;
        }
        #endregion

        /// <summary>
        /// Created once with the control. The validator helper clears and refills this list rather
        /// than replacing it.
        /// </summary>
        IList<Valdera.Kernel.Domains.Validators.IUbiValidator> IBoundControl.Validators { get; } = new List<Valdera.Kernel.Domains.Validators.IUbiValidator>();

        #region évènements IBoundControl
        [Category("Ubiquis Configuration"), Description("Event fired when the databound object has been updated.")]
        public event EventHandler? BindingComplete;

        // Liaison inter-évènement
        private void _bindingCompleteImplentation(object sender, BindingCompleteEventArgs e) => BindingComplete?.Invoke(this, new EventArgs());

        #endregion

        #endregion

        #region IUbiControl

        bool IUbiControl.UbiDesignMode => DesignMode;

        UbiForm? IUbiControl.ParentForm => _parentForm ?? (_parentForm = UbiControlHelper.GetParentForm(this));

        void IUbiControl.Init()
        {
            // Liaison inter-évènement, vérification du FieldBinding, logiquement il ne devrait pas être null
            // Toutefois afin de prévenir le cas on vérifie quand même la nullité
            if (FieldBinding != null)
            {
                // Hooked only here, so Format, Parse and BindingComplete do nothing until Init has
                // run.
                FieldBinding.BindingComplete += _bindingCompleteImplentation;
                FieldBinding.Format += _bindingFormat;
                FieldBinding.Parse += _bindingParse;
            }
        }

        #region évènements IUbiControl
        [Category("Ubiquis Configuration"), Description("Event fired when the control has been loaded.")]
        public event EventHandler? AfterLoad;

        public virtual void Load()// Doit être public, nécessaire pour l'utilisation de UIAction.DropDownLoad
        {
            // Runs the shared control loading first, so AfterLoad handlers see a loaded combo.
            UbiControlHelper.Load(this);
            AfterLoad?.Invoke(this, new EventArgs());
        }
        #endregion

        #endregion

        #region propriétés

        /// <summary>
        /// Retourne la largeur de la liste.
        /// </summary>
        public int DropDownListColumnsWidth
        {
            // Sums the widths of visible drop-down columns only. For example, visible columns of
            // 80 and 120 plus a hidden one of 50 give 200, and no columns give 0.
            get
            {
                int width = 0;
                foreach (_grid.GridEXColumn col in this.DropDownList.Columns)
                {
                    if (col.Visible) width += col.Width;
                }
                return width;
            }
        }

        #endregion

        #region evenements

        public event EventHandler? DataSourceChanged;
        protected virtual void OnDataSourceChanged(EventArgs e) => DataSourceChanged?.Invoke(this, e);
        /// <summary>
        /// Hides the base property so every assignment raises DataSourceChanged, even when the same
        /// value is set again. Setting it through a base-typed reference does not raise the event.
        /// </summary>
        public new object? DataSource
        {
            get => base.DataSource;
            set
            {
                base.DataSource = value;
                OnDataSourceChanged(new EventArgs());
            }
        }
        #endregion

        //*** Correction type Guid ***
        private bool _isGuid(Type? type)
        {
            #pragma warning disable IDE0075
            // True when the given type is Guid or Guid?, or when the bound field's type is Guid or
            // Guid?, whatever the value's own type.
            return (   type == typeof(Guid)
                    || type == typeof(Guid?)
                    || (_fieldType != null && _fieldType == typeof(Guid))
                    || _fieldType == typeof(Guid?) );
            #pragma warning restore IDE0075
        }

        private void _bindingFormat(object? sender, ConvertEventArgs e)
        {
            // Guid.Empty is shown as null, an empty selection. Any other Guid passes unchanged.
            if (e.Value != null && _isGuid(e.Value.GetType())) e.Value = Guid.Empty.Equals(e.Value) ? null : e.Value;
        }

        private void _bindingParse(object? sender, ConvertEventArgs e)
        {
            // Throws instead of writing when the helper reports no open transaction, so a
            // selection made outside a transaction never reaches the source.
            if (!UbiBoundControlHelper.VerifyTransaction(this)) throw new Exception("Not in transaction");

            // DBNull is mapped to null before the Guid check.
            if (e.Value is System.DBNull) e.Value = null;

            // For a Guid field, a value whose text is not a valid Guid is written as null. For
            // example, "abc" becomes null, while a valid Guid string passes unchanged.
            if (e.Value != null && _isGuid(e.Value.GetType()))
            {
                try
                {
                    new Guid(e.Value.ToString());
                }
                catch
                {
                    e.Value = null;
                }
            }
        }
    }
}
