using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Drop-down list bound through SelectedValue. Guid.Empty is shown as no selection, and
    /// automatic selection changes are not raised while the control is loading.
    /// </summary>
    public class UbiJanusUIComboBox : UIComboBox, IBoundControl, IUbiControl, IUbiEnumUIComboBox
    {
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        UbiEnumDataSource IUbiEnumUIComboBox.DoFilterEnumDataSource(UbiEnumDataSource enumDataSource) { return DoFilterEnumDataSource(enumDataSource); }
        #region Variables globales

        private Binding _fieldBinding;
        private UbiBindingSource _bindingSource;
        private UbiGenericDataSourceFieldHelper _fieldDescriptor;
        private string _mandatoryMessage;
        private UbiForm _parentForm;
        /// <summary>
        /// True only while Load runs; OnSelectedIndexChanged uses it to suppress the event during
        /// that time.
        /// </summary>
        private bool _loading;

        #endregion

        #region Membres publics

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
        [Browsable(false)]
        public string BoundField
        {
            // The binding targets SelectedValue, so the source field receives the selected item's
            // value rather than its display text.
            get { return "SelectedValue"; }
        }

        [Browsable(false)]
        public Binding FieldBinding
        {
            // Resolved lazily and cached once it is found.
            get { return _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this)); }
        }

        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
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
            IsMandatory = true;
            _mandatoryMessage = message;
        }

        #endregion

        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // Unlike the calendar, there is no null check on TextBox here.
            TextBox.TextAlign = hAlign;
        }

        /// <summary>
        /// Valeur du control en string
        /// </summary>
        string IBoundControl.ValueAsString
        {
            // With no selection, this returns null rather than an empty string.
            get { return SelectedValue?.ToString(); }
            // The string is assigned as is, so it only selects an item whose value compares equal
            // to that string.
            set { SelectedValue = value; }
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
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;
                // Format converts source to display, and Parse converts display to source; both
                // are needed so that empty Guids and DBNull are mapped in each direction.
                FieldBinding.Format += _bindingFormat;
                FieldBinding.Parse += _bindingParse;
            }
        }

        /// <summary>
        /// Converti un empty guid en null avant d'afficher la valeur dans le combo
        /// </summary>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            var convertEventArgs = e;
            var empty = Guid.Empty;
            // Example: a Guid.Empty foreign key is shown as no selection instead of failing to
            // match any item.
            convertEventArgs.Value = empty.Equals(e.Value) ? null : e.Value;
        }

        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // A write to the data source outside a transaction is refused with an exception.
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }
            
            // DBNull from the combo is written to the source as null; no selection gives a value-type field its empty
            // value (as Format shows an empty Guid as none): Mono pulls the combo's value while pushing the source's.
            if (e.Value is DBNull || e.Value == null)
                e.Value = e.DesiredType.IsValueType && Nullable.GetUnderlyingType(e.DesiredType) == null ? Activator.CreateInstance(e.DesiredType) : null;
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
            // The finally block clears the flag even if loading or an AfterLoad handler throws;
            // otherwise SelectedIndexChanged would stay silenced for good.
            try
            {
                _loading = true;
                UbiControlHelper.Load(this);
                var afterLoad = AfterLoad;
                afterLoad?.Invoke(this, new EventArgs());
            }
            finally
            {
                _loading = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Selection changes caused by filling and binding the list during Load are not
            // reported to subscribers.
            if (!_loading)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        #endregion

        #region EnumDataSource

        /// <summary>
        /// Fired when the enumdatasource has been loaded.
        /// </summary>
        [Category("Ubiquis Configuration")]
        [Description("Event fired when the enumdatasource has been loaded.")]
        public delegate UbiEnumDataSource FilterEnumDataSourceDelegate(UbiEnumDataSource enumDataSource);

        /// <summary>
        /// Enum type used to build the list's data source.
        /// </summary>
        public Type EnumDatasource { get; set; }

        /// <summary>
        /// EventHandler pour le filtre des énumérations
        /// </summary>
        public FilterEnumDataSourceDelegate FilterEnumDataSource { get; set; }

        /// <summary>
        /// Without a filter, the data source is returned unchanged. With one, its result replaces
        /// the list, and it may return any subset.
        /// </summary>
        internal virtual UbiEnumDataSource DoFilterEnumDataSource(UbiEnumDataSource enumDataSource)
        {
            return FilterEnumDataSource != null ? FilterEnumDataSource(enumDataSource) : enumDataSource;
        }

        #endregion
    }
}
