using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// composant RadioButton Ubiquis.
    /// </summary>
    public class UbiRadioButton : RadioButton, IBoundControl, IUbiControl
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
            // The binding targets Checked, so the source field holds this button's own true or
            // false state.
            get { return "Checked"; }
        }

        [Browsable(false)]
        public Binding FieldBinding
        {
            get { return _fieldBinding ?? (_fieldBinding = UbiBoundControlHelper.GetBinding(this)); }
        }

        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
                return _bindingSource ?? (_bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this));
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

        /// <summary>
        /// Valeur du control en string
        /// </summary>
        string IBoundControl.ValueAsString
        {
            // Reads as "True" or "False" from bool.ToString.
            get { return Checked.ToString(); }
            // Setting is ignored; the checked state only changes through the binding or the user.
            set { }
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

        /// <summary>
        /// Without a binding, no transaction check is applied.
        /// </summary>
        void IUbiControl.Init()
        {
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += _bindingCompleteImplentation;

                FieldBinding.Parse += _bindingParse;
            }
        }


        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Like the other editors, a value is written back only inside a transaction, and no
            // value conversion takes place here.
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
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
