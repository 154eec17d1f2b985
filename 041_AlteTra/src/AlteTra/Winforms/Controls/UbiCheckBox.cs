/*
 * A checkbox that takes part in the form binding and validation framework. It binds its Checked
 * property and resolves its binding, binding source and field schema through
 * UbiBoundControlHelper, caching each one. It also carries the mandatory flag, the mandatory
 * message and the validator list that the validation helpers use. The parent UbiForm drives it in
 * two steps: Init hooks the binding's BindingComplete and Parse events, then Load applies rules,
 * validators and styles and raises AfterLoad. Parse refuses to write back to the data outside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    public class UbiCheckBox : CheckBox, IBoundControl,IUbiControl
    {
        /// <summary>
        /// The setter casts to UbiLabel, so assigning a plain Label through the interface throws
        /// InvalidCastException; null passes the cast.
        /// </summary>
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region IBoundControl Members
        private Binding _fieldBinding;

        private UbiBindingSource _bindingSource;

        private UbiGenericDataSourceFieldHelper _fieldDescriptor;

        [Browsable(false)]
        public string BoundField
        {
            // A constant name: the binding framework looks up the binding on the Checked property.
            get { return "Checked"; }
        }

        [Browsable(false)]
        public Binding FieldBinding
        {
            get
            {
                // Looked up once and cached, but a null result is not kept, so the lookup repeats
                // on each access until a binding exists.
                if (_fieldBinding == null)
                    _fieldBinding = UbiBoundControlHelper.GetBinding(this);

                return _fieldBinding;
            }
        }

        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
                // Same caching rule as FieldBinding: only a non-null source is kept.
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
        /// Returning false keeps the designer from writing IsMandatory into generated code; the
        /// flag is meant to be set at runtime through SetIsMandatory.
        /// </summary>
        public bool ShouldSerializeIsMandatory()
        {
            return false;
        }

        private string _mandatoryMessage { get; set; }

        /// <summary>
        /// Returns null until SetIsMandatory has been called.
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

        string IBoundControl.ValueAsString
        {
            get
            {
                // bool.ToString gives "True" or "False", whatever the culture.
                return Checked.ToString();
            }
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

        /// <summary>
        /// Keeps the vertical row of the current TextAlign and replaces only its horizontal part.
        /// For example, TopLeft with Center gives TopCenter, and MiddleCenter with Right gives
        /// MiddleRight. Any hAlign other than Center or Left is treated as Right.
        /// </summary>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            ContentAlignment alignement = TextAlign;
            switch (TextAlign)
            {   
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    if (hAlign == HorizontalAlignment.Center)
                        alignement = ContentAlignment.BottomCenter;
                    else if (hAlign == HorizontalAlignment.Left)
                        alignement = ContentAlignment.BottomLeft;
                    else
                        alignement = ContentAlignment.BottomRight;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    if (hAlign == HorizontalAlignment.Center)
                        alignement = ContentAlignment.MiddleCenter;
                    else if (hAlign == HorizontalAlignment.Left)
                        alignement = ContentAlignment.MiddleLeft;
                    else
                        alignement = ContentAlignment.MiddleRight;
                    break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    if (hAlign == HorizontalAlignment.Center)
                        alignement = ContentAlignment.TopCenter;
                    else if (hAlign == HorizontalAlignment.Left)
                        alignement = ContentAlignment.TopLeft;
                    else
                        alignement = ContentAlignment.TopRight;
                    break;
                // Only a value outside the nine named alignments lands here; it is written back
                // unchanged.
                default:
                    break;
            }
            TextAlign = alignement;
        }

        /// <summary>
        /// The control owns this list and hands it out as a mutable IList, so the validation
        /// helpers add and remove entries directly.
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

		/// <summary>
		/// Rethrows the binding's completion as a plain EventArgs event, with the control rather
		/// than the Binding as sender.
		/// </summary>
		private void _bindingCompleteImplentation(object sender, BindingCompleteEventArgs e)
		{
			BindingComplete?.Invoke(this, new EventArgs());
        }

        #endregion

        bool IUbiControl.UbiDesignMode
        {
            get { return DesignMode; }
        }
        
        private UbiForm _parentForm;
        UbiForm IUbiControl.ParentForm
        {
            // Found with FindForm on first use and cached; a null result, or a form that is not a
            // UbiForm, is looked up again next time.
            get { return _parentForm ?? (_parentForm = UbiControlHelper.GetParentForm(this)); }
        }

        void IUbiControl.Init()
        {
            // Without a binding nothing is hooked. Calling Init twice attaches each handler twice.
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;
                FieldBinding.Parse += _bindingParse;
            }
        }

        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Parse runs when the checked state is pushed back to the data source; throwing here
            // stops that write when the helper reports no open transaction.
            if (!UbiBoundControlHelper.VerifyTransaction(this))
                throw new Exception("Not in transaction");
        }

		#region Events

		[Category("Ubiquis Configuration")]
		[Description("Event fired when the control has been loaded.")]
		public event EventHandler AfterLoad;

		#endregion

		#region Methods

		/// <summary>
		/// UbiControlHelper.Load does nothing in design mode, but AfterLoad is raised in every
		/// case.
		/// </summary>
		public virtual void Load()
        {
            UbiControlHelper.Load(this);
            AfterLoad?.Invoke(this, new EventArgs());
		}

		#endregion
	}
}
