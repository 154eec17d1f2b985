/*
 * A Janus checked combo box bound on CheckedValues, with the same cached binding lookup, mandatory
 * flag, validators and Init/Load steps as UbiCheckBox. Its Format and Parse handlers convert
 * between a List<string> in the data and an object array in the control. Parse also turns DBNull
 * into null and refuses writes outside a transaction. ValueAsEnums exposes the checked values as a
 * list once EnumDatasource is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    public class UbiJanusCheckedComboBox : Janus.Windows.GridEX.EditControls.CheckedComboBox, IBoundControl,IUbiControl, IUbiEnumCheckedComboBox
    {
        /// <summary>
        /// The setter casts to UbiLabel, so a plain Label assigned through the interface throws
        /// InvalidCastException.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region IBoundControl Members
        private Binding _fieldBinding;

        private UbiBindingSource _bindingSource;

        private UbiGenericDataSourceFieldHelper _fieldDescriptor;

        [Browsable(false)]
        public string BoundField
        {
            // The binding targets the CheckedValues property rather than the text.
            get { return "CheckedValues"; }
        }

        [Browsable(false)]
        public Binding FieldBinding
        {
            get
            {
                // Cached once found; a null result is looked up again on the next access.
                if (_fieldBinding == null)
                    _fieldBinding = UbiBoundControlHelper.GetBinding(this);

                return _fieldBinding;
            }
        }

        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
                if (_bindingSource == null)
                    _bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);

                return _bindingSource;
            }
        }

        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get
            {
                if (_fieldDescriptor == null)
                    _fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);

                return _fieldDescriptor;
            }
        }

        [Browsable(false)]
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Keeps the designer from serializing the flag; SetIsMandatory sets it at runtime.
        /// </summary>
        public bool ShouldSerializeIsMandatory()
        {
            return false;
        }

        private string _mandatoryMessage { get; set; }

        public virtual string MandatoryMessage()
        {
            return _mandatoryMessage;
        }

        public void SetIsMandatory(string message)
        {
            IsMandatory = true;
            _mandatoryMessage = message;
        }

        string IBoundControl.ValueAsString
        {
            // Null when nothing is checked at all (CheckedValues null); otherwise the helper's
            // string form of the checked values.
            get { return CheckedValues != null ? UbiBoundControlHelper.EnumerableToString(CheckedValues) : null; }
            set
            {
            }
        }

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

        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // Alignment is applied to the inner TextBox of the combo.
            TextBox.TextAlign = hAlign;
        }

        /// <summary>
        /// The control owns the list, and the validation helpers change it in place.
        /// </summary>
        private readonly List<IUbiValidator> _validators = new List<IUbiValidator>();

        IList<IUbiValidator> IBoundControl.Validators
        {
            get { return _validators; }
        }
        #endregion

        #region Events

        [Category("Ubiquis Configuration")]
        [Description("Event fired when the databound object has been updated.")]
        public event EventHandler BindingComplete;

        #endregion

        #region Private methods

        private void _bindingCompleteImplentation(object sender, BindingCompleteEventArgs e)
        {
            BindingComplete?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Data to control: a List&lt;string&gt; such as ["A","B"] becomes object[] {"A","B"}.
        /// Null, values already of the desired type, and any other types pass through unchanged.
        /// </summary>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
                return;

            if (e.DesiredType == e.Value.GetType())
                return;

            if (e.Value is List<string> strings)
            {
                var valeurs = new object[strings.Count];

                for (int i = 0; i < strings.Count; i++)
                    valeurs[i] = strings[i];

                e.Value = valeurs;
            }
        }

        /// <summary>
        /// Control to data: the transaction check comes first, so even a null value is refused
        /// outside a transaction.
        /// </summary>
        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }

            if (e.Value is DBNull)
            {
                e.Value = null;
            }

            // DBNull has become null above, so a cleared selection is written as null.
            if (e.Value == null)
                return;

            // Pour verifier qu'on ne cast pas un string en string..
            if (e.DesiredType == e.Value.GetType())
                return;

            // Only for a List<string> target: the value must be an object[] of strings, e.g.
            // {"A","B"} gives ["A","B"]; a non-string element makes the foreach cast throw. Other
            // target types receive the value unchanged.
            if (e.DesiredType == typeof(List<string>))
            {
                List<string> lst = new List<string>();

                foreach (string element in (object[])e.Value)
                {
                    lst.Add(element);
                }
                e.Value = lst;
            }
            
        }
        #endregion

        bool IUbiControl.UbiDesignMode => base.DesignMode;

        private UbiForm _parentForm;

        /// <summary>
        /// Unlike UbiCheckBox, this is public and settable: a form assigned here is used as is, and
        /// the getter falls back to FindForm only while the field is null.
        /// </summary>
        public UbiForm ParentForm
        {
            get => _parentForm ?? (_parentForm = UbiControlHelper.GetParentForm(this));
            set => _parentForm = value;
        }

        /// <summary>
        /// With no binding nothing is hooked; each call adds the three handlers again.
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


		#region Events

		[Category("Ubiquis Configuration")]
		[Description("Event fired when the control has been loaded.")]
		public event EventHandler AfterLoad;

		#endregion

		#region Methods

		/// <summary>
		/// Design mode is skipped inside UbiControlHelper.Load, but AfterLoad is still raised.
		/// </summary>
		public virtual void Load()
        {
            UbiControlHelper.Load(this);
            AfterLoad?.Invoke(this, new EventArgs());
        }

        // Datasource composée de l'enum à choisir
        public Type EnumDatasource { get; set; }

        // Valeur utilisée pour le databinding vers un collection d'enum au lieu d'une collection
        // de chaines de caractères.
        
        public List<object> ValueAsEnums
        {
            get
            {
                // Returns null while EnumDatasource is unset; otherwise a new list copied from
                // CheckedValues, which is empty when nothing is checked.
                if (EnumDatasource == null)
                    return null;

                List<object> lEnumObjects = new List<object>();
                if (CheckedValues != null)
                foreach ( var lObject in CheckedValues)
                {
                    lEnumObjects.Add(lObject);
                }

                return lEnumObjects;
            }
            set
            {
                // Without EnumDatasource the assignment is ignored; otherwise every item is
                // unchecked.
                if (EnumDatasource == null)
                    return;
                //Désactiver tous les items de la combo.
                UncheckAll();
            }
        }
        #endregion
    }
}
