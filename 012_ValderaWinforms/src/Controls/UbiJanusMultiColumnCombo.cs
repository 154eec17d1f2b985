using System;
using System.Collections.Generic;
using Janus.Windows.GridEX.EditControls;
using System.Windows.Forms;
using Valdera.Winforms.Binding;
using System.ComponentModel;
using Janus.Windows.GridEX;
using System.Drawing.Design;
using System.Collections;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Controls
{
    /// <summary>
    /// Permet l'affichage et la édition.
    /// </summary>
    public class UbiJanusMultiColumnCombo : MultiColumnCombo, IBoundControl, IUbiControl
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
                // The binding layer binds to this property by name.
                return "Value";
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
                // A null Value gives a null string, which validators treat as empty.
                if (this.Value == null)
                {
                    return null;
                }
                else
                {
                    return this.Value.ToString();
                }
            }
            set
            {
                // The string is stored as is; the Parse handler later replaces anything that is
                // not a Guid with null.
                this.Value = value;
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
        /// Modifie la propriété TextAlign du TextBox interne du MultiColumnCombo.
        /// </summary>
        /// <param name="hAlign">Alignement horizontal.</param>
        public void SetHorizontalAlignment(HorizontalAlignment hAlign)
        {
            // Unlike the calendar combo, the inner TextBox is not checked for null here.
            this.TextBox.TextAlign = hAlign;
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

        /// <summary>
        /// Chargemenbt initial du contrôle.
        /// </summary>
        void IUbiControl.Init()
        {
            // Format maps Guid.Empty to null for display, and Parse checks the transaction and
            // normalizes values on the way back.
            if (FieldBinding != null)
            {
                FieldBinding.BindingComplete += new BindingCompleteEventHandler(_bindingComplete);
                FieldBinding.Format += new ConvertEventHandler(_bindingFormat);
                FieldBinding.Parse += new ConvertEventHandler(_bindingParse);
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
            UbiControlHelper.Load(this);

            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
        }

        #endregion

        #region DropDownListColumnsWidth

        public int DropDownListColumnsWidth
        {
            get
            {
                int myReturn = 0;
                // Only visible columns are summed; for example, visible widths of 80 and 120 with
                // one hidden column of 50 give 200.
                foreach (GridEXColumn myColumn in this.DropDownList.Columns)
                {
                    if (myColumn.Visible)
                    {
                        myReturn += myColumn.Width;
                    }
                }
                return myReturn;
            }
        }

        #endregion

        #region DataSourceChanged

        /// <summary>
        /// Event fired when the datasource of the control has been changed.
        /// </summary>
        public event EventHandler DataSourceChanged;
        protected virtual void OnDataSourceChanged(EventArgs e)
        {
            if (DataSourceChanged != null)
            {
                DataSourceChanged(this, e);
            }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The base property is set first so DataSourceChanged handlers see the new source;
                // the event is raised only through this hiding property, not when the source is
                // set through a base-class reference.
                base.DataSource = value;
                this.OnDataSourceChanged(new EventArgs());
            }
        }

        #endregion

        #region BindingFormat

        /// <summary>
        /// Actions à effectuer lorsque les informations lié au contrôle courant ont changé.
        /// </summary>
        /// <param name="sender">Object qui a envoyé l'évènement.</param>
        /// <param name="e">Objet contenant les informations relatives à l'évènement.</param>
        private void _bindingFormat(object sender, ConvertEventArgs e)
        {
            // An empty Guid in the data source is shown as no selection.
            e.Value = Guid.Empty.Equals(e.Value) ? null : e.Value;
        }

        #endregion

        #region BindingParse

        /// <summary>
        /// Actions à effectuer lorsque les informations lié au contrôle courant ont changé.
        /// </summary>
        /// <param name="sender">Object qui a envoyé l'évènement.</param>
        /// <param name="e">Objet contenant les informations relatives à l'évènement.</param>
        private void _bindingParse(object sender, ConvertEventArgs e)
        {
            if (!UbiBoundControlHelper.VerifyTransaction(this))
            {
                // Throwing aborts the write-back outside a transaction.
                throw new Exception("Not in transaction");
            }

            // DBNull is reduced to null so callers see a single empty value.
            if (e.Value is DBNull)
            {
                e.Value = null;
            }
            if (e.Value != null)
            {
                try
                {
                    // The Guid is built only to test the text; any value that does not parse as a
                    // Guid is written back as null.
                    Guid myGuid = new Guid(e.Value.ToString());
                }
                catch
                {
                    e.Value = null;
                }
            }
        }

        #endregion
    }
}
