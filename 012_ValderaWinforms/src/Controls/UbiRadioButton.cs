using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Controls
{
    public class UbiRadioButton : RadioButton, IBoundControl, IUbiControl
    {
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
        #region Attributs

        /// <summary>
        /// Binding entre la propriété liée et le contrôle.
        /// </summary>
        private System.Windows.Forms.Binding _fieldBinding = null;

        /// <summary>
        /// Binding entre le controle et le datasource.
        /// </summary>
        private UbiBindingSource _bindingSource = null;

        /// <summary>
        /// Description du champ.
        /// </summary>
        private UbiGenericDataSourceFieldHelper _fieldDescriptor = null;

        #endregion

        #region BoundField

        /// <summary>
        /// Représente le nom du champ.
        /// </summary>
        [Browsable(false)]
        public string BoundField
        {
            get
            {
                return "Checked";
            }
        }

        #endregion

        #region FieldBinding

        /// <summary>
        /// Binding entre la propriété liée et le contrôle.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.Binding FieldBinding
        {
            get
            {
                if (_fieldBinding == null)
                {
                    _fieldBinding = UbiBoundControlHelper.GetBinding(this);
                }
                return _fieldBinding;
            }
        }

        #endregion

        #region IBoundControl Membres

        UbiBindingSource IBoundControl.BindingSource
        {
            get
            {
                if (_bindingSource == null)
                {
                    _bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
                }
                return _bindingSource;
            }
        }

        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get 
            {
                if (_fieldDescriptor == null)
                {
                    _fieldDescriptor = UbiBoundControlHelper.GetBoundPropertySchema(this);
                }
                return _fieldDescriptor; 
            }
        }

        #endregion

        #region IsMandatory

        /// <summary>
        /// Indique si le contrôle lié est obligatoire.
        /// </summary>
        private bool _isMandatory = false;
        /// <summary>
        /// Indique si le contrôle lié est obligatoire.
        /// </summary>
        [Browsable(false)]
        public bool IsMandatory
        {
            get { return _isMandatory; }
            set 
            {
                _isMandatory = value;
            }
        }

        /// <summary>
        /// Indique si l'objet doit être sérialisé on non.
        /// </summary>
        /// <returns>Vrai si l'objet doit être sérialisé sinon faux.</returns>
        public bool ShouldSerializeIsMandatory()
        {
            return false;
        }

        /// <summary>
        /// Message à affiché lorsque l'on valide la valeur associé au contrôle.
        /// </summary>
        /// <returns>Par défaut, le message est null.</returns>
        public virtual string MandatoryMessage()
        {
            return null;
        }
        #endregion

        #region IUbiBoundControl Membres

        string IBoundControl.ValueAsString
        {
            get
            {
                // The string is "True" or "False", so a regular expression validator never sees it
                // as empty.
                return this.Checked.ToString();
            }
            // The setter is ignored on purpose; the checked state only changes through the Checked
            // binding.
            set 
            {
            }
        }

        #endregion

        #region Label

        /// <summary>
        /// Représente le label associé à la droplist.
        /// </summary>
        private UbiLabel _label = null;
        /// <summary>
        /// Représente le label associé à la droplist.
        /// </summary>
        [Category("Ubiquis Configuration"), TypeConverter(typeof(ReferenceConverter)), DefaultValue(null), Description("Label associé à la zone de saisie.")]
        public UbiLabel Label
        {
            get { return _label; }
            set { _label = value; }
        }

        #endregion

        #region RegularExpression
        /// <summary>
        /// Expression régulière de validation.
        /// </summary>
        private string _regularExpression = null;
        /// <summary>
        /// Expression régulière de validation.
        /// </summary>
        [Browsable(false)]
        public string RegularExpression
        {
            get
            {
                return _regularExpression;
            }
            set
            {
                _regularExpression = value;
            }
        }
        /// <summary>
        /// Détermine si la propriété RegularExpression doit être sérialisée.
        /// </summary>
        /// <returns>Par défaut, ne sérialiser pas RegularExpression</returns>
        public bool ShouldSerializeRegularExpression()
        {
            return false;
        }
        #endregion

        #region SetHorizontalAlignment
        /// <summary>
        /// Sans effet pour ce contrôle.
        /// </summary>
        /// <param name="hAlign">Alignement horizontal.</param>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
        }
        #endregion

        #region IBoundControl Membres

        IList<IUbiValidator> IBoundControl.Validators
        {
            get { return _validators; }
        }

        private IList<IUbiValidator> _validators = new List<IUbiValidator>();
        #endregion

        #region BindingComplete

        /// <summary>
        /// Event fire when the databound object has been update.
        /// </summary>
        [Description("Event fired when the databound object has been updated."), Category("Ubiquis Configuration")]
        public event EventHandler BindingComplete;

        /// <summary>
        /// Actions à effectuer lorsque les informations lié au contrôle courant ont été modifié.
        /// </summary>
        /// <param name="sender">Object qui a envoyé l'évènement.</param>
        /// <param name="e">Objet contenant les informations relatives à l'évènement.</param>
        private void _bindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (BindingComplete != null)
            {
                BindingComplete(this, new EventArgs());
            }
        }

        #endregion

        #region IUbiControl Members

        bool IUbiControl.UbiDesignMode
        {
            get
            {
                return this.DesignMode;
            }
        }

        private UbiForm _parentForm = null;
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

        void IUbiControl.Init()
        {
            if (FieldBinding != null)
            {
                // Handlers are attached only when the control is bound.
                FieldBinding.BindingComplete += new BindingCompleteEventHandler(_bindingComplete);
                FieldBinding.Parse += new ConvertEventHandler(_bindingParse);
            }
        }

        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Throwing aborts the write-back outside a transaction.
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                throw new Exception("Not in transaction");
            }
        }

        #endregion

        #region AfterLoad

        /// <summary>
        /// Event fire when the control is load.
        /// </summary>
        [Category("Ubiquis Configuration"), Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;

        public virtual void Load()
        {
            // The shared load runs before AfterLoad is raised.
            UbiControlHelper.Load(this);
            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
        }

        #endregion
    }
}
