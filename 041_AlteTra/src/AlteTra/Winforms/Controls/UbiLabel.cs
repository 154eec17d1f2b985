using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Read-only bound label. It is never mandatory, and UbiUIRulesHelper never changes its Enabled
    /// state.
    /// </summary>
    public class UbiLabel : Label, IBoundControl, IUbiControl
    {
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region Variables globales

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
            // The label displays the bound field through its Text property.
            get { return "Text"; }
        }

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
        [Browsable(false)]
        public Binding FieldBinding
        {
            get { return _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this)); }
        }

        /// <summary>
        /// Binding auquel est rattaché ce control
        /// </summary>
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
        /// Un label n'est jamais obligatoire
        /// </summary>
        [Browsable(false)]
        public bool IsMandatory
        {
            // Always false, whatever is assigned, so SetIsMandatory on a label only stores the
            // message.
            get { return false; }
            set { }
        }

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

        /// <summary>
        /// Valeur du control en string
        /// </summary>
        string IBoundControl.ValueAsString
        {
            // Text is returned as is; a label has no typed value to convert.
            get { return Text; }
            set { Text = value; }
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
            // The vertical part of the current alignment is kept and only the horizontal part
            // changes. Example: BottomLeft with Center becomes BottomCenter.
            var align = TextAlign;
            switch (TextAlign)
            {
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    if (hAlign == HorizontalAlignment.Center)
                    {
                        align = ContentAlignment.BottomCenter;
                    }
                    else if (hAlign == HorizontalAlignment.Left)
                    {
                        align = ContentAlignment.BottomLeft;
                    }
                    else
                    {
                        // Any value other than Center or Left, including Right, falls through to
                        // the right-hand alignment.
                        align = ContentAlignment.BottomRight;
                    }
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    if (hAlign == HorizontalAlignment.Center)
                    {
                        align = ContentAlignment.MiddleCenter;
                    }
                    else if (hAlign == HorizontalAlignment.Left)
                    {
                        align = ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        align = ContentAlignment.MiddleRight;
                    }
                    break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    if (hAlign == HorizontalAlignment.Center)
                    {
                        align = ContentAlignment.TopCenter;
                    }
                    else if (hAlign == HorizontalAlignment.Left)
                    {
                        align = ContentAlignment.TopLeft;
                    }
                    else
                    {
                        align = ContentAlignment.TopRight;
                    }
                    break;
            }
            // If TextAlign matches no case, align keeps its current value and this assignment
            // leaves it unchanged.
            TextAlign = align;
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
            // A label only relays BindingComplete; it has no Parse handler because it never writes
            // back to the source.
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;
            }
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
            UbiControlHelper.Load(this);
            var afterLoad = AfterLoad;
            afterLoad?.Invoke(this, new EventArgs());
        }

        #endregion
    }
}
