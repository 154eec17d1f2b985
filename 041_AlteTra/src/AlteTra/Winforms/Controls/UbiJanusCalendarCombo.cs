using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.CalendarCombo;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Composant DateTimePicker Ubiquis.
    /// </summary>
    public class UbiJanusCalendarCombo : CalendarCombo, IUbiControl, IBoundControl
    {
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region Variables globales

        /// <summary>
        /// Cached on first read of FieldBinding; the same cache pattern is used for the binding
        /// source, field descriptor and parent form below.
        /// </summary>
        private Binding _fieldBinding;
        private UbiBindingSource _bindingSource;
        private UbiGenericDataSourceFieldHelper _fieldDescriptor;
        private string _mandatoryMessage;
        private UbiForm _parentForm;

        #endregion

        #region Membres publics

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
        [Browsable(false)]
        public string BoundField
        {
            // Name of the control property that the data binding targets; helpers use it to find
            // this control's Binding.
            get { return "BindableValue"; }
        }

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
        [Browsable(false)]
        public Binding FieldBinding
        {
            // Resolved lazily and cached; a null result is not cached, so the lookup runs again on
            // every read until a binding exists.
            get { return _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this)); }
        }

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
                // Cached after the first non-null lookup, so later changes to the binding source
                // are not picked up by this control.
                return _bindingSource ??
                       (_bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this));
            }
        }

        /// <summary>
        /// Référence à la propriété
        /// </summary>
        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get
            {
                // Schema of the bound property, used by UbiUIRulesHelper to read Identity when
                // setting Enabled.
                return _fieldDescriptor ??
                       (_fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this));
            }
        }

        #region IBoundControl Obligatoire

        /// <summary>
        /// Si ce control est obligatoire
        /// </summary>
        [Browsable(false)]
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Retourne si la propriété IsMandatory doit être écrit dans le designer
        /// </summary>
        /// <returns>Faux. Si la valeur par défaut de la propriété IsMandatory change, retourner la nouvelle valeur</returns>
        public bool ShouldSerializeIsMandatory()
        {
            // Always false, so the designer never writes IsMandatory; it is set at run time
            // through SetIsMandatory.
            return false;
        }

        /// <summary>
        /// Message a afficher si ce champ n'a pas de valeur et qu'il IsMandatory
        /// </summary>
        public virtual string MandatoryMessage()
        {
            return _mandatoryMessage;
        }

        /// <summary>
        /// Force l'affichage des éléments obligatoires (IsMandatory)
        /// </summary>
        /// <param name="message">Message d'erreur affiché dans le DevMessage du binding source</param>
        public void SetIsMandatory(string message)
        {
            // The flag and the message are set together so a mandatory control always has the
            // message to show when it is empty.
            IsMandatory = true;
            _mandatoryMessage = message;
        }

        #endregion

        /// <summary>
        /// Valeur du control en string
        /// </summary>
        string IBoundControl.ValueAsString
        {
            // A null date reads as null rather than a string. Otherwise the value is formatted
            // with the current culture's short date pattern, so the text differs between cultures.
            get { return !IsNullDate ? ((DateTime)BindableValue).ToShortDateString() : null; }
            // A null string clears the date; Convert.ToDateTime throws FormatException on text it
            // cannot parse.
            set { BindableValue = value != null ? Convert.ToDateTime(value) : null; }
        }

        /// <summary>
        /// Label rattaché
        /// </summary>
        [TypeConverter(typeof(ReferenceConverter))]
        [Category("Ubiquis Configuration")]
        [DefaultValue(null)]
        [Description("Label associé à la zone de saisie.")]
        public UbiLabel Label { get; set; }

        /// <summary>
        /// Regexp à respecter.
        /// </summary>
        [Browsable(false)]
        public string RegularExpression { get; set; }

        /// <summary>
        /// Retourne si la propriété RegularExpression doit être écrit dans le designer
        /// </summary>
        /// <returns>Faux. Si la valeur par défaut de la propriété change, retourner la nouvelle valeur</returns>
        public bool ShouldSerializeRegularExpression()
        {
            return false;
        }

        /// <summary>
        /// Fixe le alignement horizontal du control
        /// </summary>
        /// <param name="hAlign">le sens d'alignement demandé</param>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {

            // TextBox may not exist yet, so alignment is skipped rather than failing when it is
            // missing.
            if (TextBox != null)
            {
                TextBox.TextAlign = hAlign;
            }
        }

        /// <summary>
        /// List des validateurs du control
        /// </summary>
        IList<IUbiValidator> IBoundControl.Validators
        {
            get; 
        } = new List<IUbiValidator>();

        #endregion

        #region events

        /// <summary>
        /// Fired when the databound object has been updated.
        /// </summary>
        [Category("Ubiquis Configuration")]
        [Description("Event fired when the databound object has been updated.")]
        public event EventHandler BindingComplete;

        /// <summary>
        /// Relays the WinForms Binding event as a plain EventArgs event raised by this control, so
        /// subscribers see the control as sender.
        /// </summary>
        private void _bindingCompleteImplentation(object sender, BindingCompleteEventArgs e)
        {
            var bindingComplete = BindingComplete;
            bindingComplete?.Invoke(this, new EventArgs());
        }


        #endregion

        #region IUbiControl Members

        bool IUbiControl.UbiDesignMode
        {
            get { return DesignMode; }
        }

        UbiForm IUbiControl.ParentForm
        {
            get
            {
                return _parentForm ??
                       (_parentForm = UbiControlHelper.GetParentForm(this));
            }
        }

        void IUbiControl.Init()
        {
            // Controls with no binding get no handlers, so they never raise BindingComplete and
            // never have the transaction check applied.
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;

                // Every write back to the source goes through _bindingParse, which enforces the
                // transaction check.
                FieldBinding.Parse += _bindingParse;
            }
        }

        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // A value can only be written to the data source inside a transaction; otherwise the
            // write is aborted with an exception.
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }

            if (e.DesiredType == typeof(UbiDate))
            {
                // DBNull is mapped to null first so that "as DateTime?" yields null and the result
                // is a null UbiDate rather than a failed cast.
                if (e.Value is DBNull)
                    e.Value = null;

                // The conversion only happens when the target field is a UbiDate; fields of other
                // types receive the value unchanged.
                e.Value = UbiDate.FromNullableDateTime(e.Value as DateTime?);
            }
            // Mono hands an empty date over as DBNull, which a nullable date field does not take.
            else if (e.Value is DBNull)
                e.Value = null;
        }
        #endregion

        #region Loading

        /// <summary>
        /// Fired when the control has been loaded.
        /// </summary>
        [Category("Ubiquis Configuration")]
        [Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;
        /// <summary>
        /// Chargement complet du composant.
        /// </summary>
        public virtual void Load()
        {
            // Loading is finished before AfterLoad fires, so subscribers see a fully configured
            // control.
            UbiControlHelper.Load(this);
            var afterLoad = AfterLoad;
            afterLoad?.Invoke(this, new EventArgs());
        }

        #endregion

        /// <summary>
        /// Valeure brut (non Nullable) du control null pour IsNullDate
        /// </summary>
        [Browsable(false)]
        public UbiDate ValueAsUbiDate
        {
            get
            {
                // A null date is returned as null without reading BindableValue.
                if (IsNullDate)
                {
                    return null;
                }

                return UbiDate.FromNullableDateTime((DateTime?)BindableValue);
            }
            // Assigning null clears the control through the nullable DateTime form of the value.
            set { BindableValue = UbiDate.ToNullableDateTime(value); }
        }
        /// <summary>
        /// Retourne si la propriété Value doit être écrit dans le designer
        /// </summary>
        /// <returns>False. Si la valeur par défaut de la propriété Value change, retourner la nouvelle valeur</returns>
        public bool ShouldSerializeValueAsUbiDate()
        {
            return false;
        }

        /// <summary>
        /// Fixe la valeur du controle en le forçant à écrite la valeur dans la base en appelant WriteValue
        /// </summary>
        /// <param name="newValue"><see cref="UbiDate"/>newValue</param>
        public void SetAndForceParse(UbiDate newValue)
        {
            // Both values null means nothing changed, so nothing is written to the source.
            if (newValue == null && ValueAsUbiDate == null)
            {
                return;
            }
            // The write is skipped when the value is equal, so an unchanged date does not mark the
            // record as modified.
            if (newValue != null && ValueAsUbiDate != null && newValue == ValueAsUbiDate)
            {
                return;
            }

            ValueAsUbiDate = newValue;
            // WriteValue pushes the value immediately and goes through _bindingParse, so this must
            // be called inside a transaction or it throws.
            FieldBinding.WriteValue();
        }

        /// <summary>
        /// Fixe les status spécifique a ce control.
        /// </summary>
        internal void SetSpecificStatus()
        {
            // Nullable is always turned on so that an empty date is accepted and maps to a null
            // UbiDate.
            DateFormat = DateFormat.Short;
            Nullable = true;

            // Without a regular expression the control uses the drop-down editor with partial mask
            // validation; when one is set, the masked editor is used instead.
            if (string.IsNullOrEmpty(RegularExpression))
            {
                EditStyle = EditStyle.Combo;
                MaskedValidation = MaskedValidation.Partial;
            }
            else
            {
                EditStyle = EditStyle.Mask;
            }
        }

    }
}
