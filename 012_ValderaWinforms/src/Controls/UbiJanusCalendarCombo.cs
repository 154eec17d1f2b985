using System;
using System.Collections.Generic;
using Janus.Windows.CalendarCombo;
using System.ComponentModel;
using Janus.Windows.GridEX;
using Valdera.Winforms.Binding;
using System.Windows.Forms;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Controls
{
    /// <summary>
    /// Contrôle d'édition de données de type date.
    /// </summary>
    public class UbiJanusCalendarCombo : CalendarCombo, IUbiControl, IBoundControl
    {
        System.Windows.Forms.Label IBoundControl.Label { get { return Label; } set { Label = (UbiLabel)value; } }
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

        #region BoundField

        /// <summary>
        /// Nom du champ lié.
        /// </summary>
        [Browsable(false)]
        public string BoundField
        {
            // The binding layer binds to this property by name, so renaming BindableValue breaks
            // every binding on this control.
            get { return "BindableValue"; }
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
                // Resolved lazily and cached; if the first lookup returns null it is retried on
                // each access until a binding exists.
                if(_fieldBinding == null)
                {
                    _fieldBinding = UbiBoundControlHelper.GetBinding(this);
                }
                return _fieldBinding;
            }
        }

        #endregion

        #region IUbiBoundControl Membres

        UbiBindingSource IBoundControl.BindingSource
        {
            get 
            {
                if(_bindingSource == null)
                {
                    _bindingSource = UbiBoundControlHelper.GetUbiBindingSource(this);
                }
                return _bindingSource;
            }
        }

        #endregion
    
        #region IBoundControl Membres

        UbiGenericDataSourceFieldHelper IBoundControl.FieldDescriptor
        {
            get 
            {
                if(_fieldDescriptor == null)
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
                // A null date yields null so the regular expression validator treats the field as
                // empty and skips the match.
                if (this.IsNullDate)
                {
                    return null;
                }
                else
                {
                    // The cast assumes BindableValue holds a DateTime whenever IsNullDate is
                    // false.
                    DateTime myDate = (DateTime)this.BindableValue;
                    // ToShortDateString follows the current culture, so any regular expression is
                    // matched against the culture's short date text, not against a fixed format.
                    return myDate.ToShortDateString();
                }
            }
            set 
            {
                // A null string clears the date; Convert.ToDateTime throws FormatException on text it
                // cannot parse.
                this.BindableValue = value != null ? Convert.ToDateTime(value) : null;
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
        [Category("Ubiquis Configuration"), 
        TypeConverter(typeof(ReferenceConverter)), 
        DefaultValue(null), 
        Description("Label associé à la zone de saisie.")]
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
        /// Modifie la propriété TextAlign du TextBox interne du CalendarCombo.
        /// </summary>
        /// <param name="hAlign">Alignement horizontal.</param>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // The inner TextBox can be null before the combo has built its editor, so the
            // alignment is skipped then.
            if (this.TextBox != null)
            {
                this.TextBox.TextAlign = hAlign;
            }
        }
        #endregion

        IList<IUbiValidator> IBoundControl.Validators
        {
            get { return _validators; }
        }

        private IList<IUbiValidator> _validators = new List<IUbiValidator>();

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
            if(BindingComplete != null)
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

        /// <summary>
        /// Chargemenbt initial du contrôle.
        /// </summary>
        void IUbiControl.Init()
        {
            // Handlers are attached only when a binding exists; an unbound control raises neither
            // BindingComplete nor the transaction check.
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += new BindingCompleteEventHandler(_bindingComplete);
                FieldBinding.Parse += new ConvertEventHandler(_bindingParse);
            }
        }
        /// <summary>
        /// Actions à effectuer lorsque le champ lié est entrain d'être mis à jour.
        /// </summary>
        /// <param name="sender">Objet ayant envoyé l'évènement.</param>
        /// <param name="e">Objet contenant les informations propres à l'évènement.</param>
        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            // Throwing here aborts the write-back, so the control's value reaches the data source
            // only inside a transaction.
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
            // The shared load runs before AfterLoad so handlers see the control already loaded.
            UbiControlHelper.Load(this);

            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
        }

        #endregion

        #region ValueAsUbiDate

        [Browsable(false)]
        public Kernel.DateTime.UbiDate ValueAsUbiDate
        {
            get
            {
                // A null BindableValue becomes a null DateTime? before conversion; any other
                // non-DateTime value makes the cast throw.
                return Kernel.DateTime.UbiDate.FromNullableDateTime((DateTime?)this.BindableValue);
            }
            set
            {
                this.BindableValue = Kernel.DateTime.UbiDate.ToNullableDateTime(value);
            }
        }
        public bool ShouldSerializeValueAsUbiDate()
        {
            return false;
        }

        #endregion

        internal void SetSpecificStatus()
        {
            // Display is forced to month/day/year and nulls are allowed whatever the designer set.
            this.DateFormat = DateFormat.MMDDYYYY;
            this.Nullable = true;
            // With no regular expression the standard editor with complete masked validation is
            // used; otherwise the masked editor is switched on.
            if(String.IsNullOrEmpty(this.RegularExpression))
            {
                this.EditStyle = EditStyle.Standard;
                this.MaskedValidation = MaskedValidation.Complete;
            }
            else
            {
                this.EditStyle = EditStyle.Masked;
            }
        }
    }
}
