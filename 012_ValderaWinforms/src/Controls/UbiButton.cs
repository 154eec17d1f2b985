/*
 * Turns a Janus button into a standard data-form command whose Click behaviour comes from Action:
 * cancel, delete, edit, new, submit, or close the owning UbiForm. OnClick may first ask to commit
 * an open transaction, then runs the chosen action against ActionBindingSource or the parent form,
 * and only then raises Click. The parent form is found once through UbiControlHelper and cached.
 * ActionBindingSource falls back to that form's main binding source. Load delegates to
 * UbiControlHelper.Load and then raises AfterLoad.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Binding;

namespace Valdera.Winforms.Controls {
    public class UbiButton : Janus.Windows.EditControls.UIButton, IUbiControl {

        #region Propriétés
        /// <summary>
        /// Custom and Help have no case in OnClick, so with these values a click only raises the
        /// Click event.
        /// </summary>
        private UbiUIRulesHelper.UIAction _action = UbiUIRulesHelper.UIAction.Custom;
        [Category("Ubiquis Configuration")]
        [Description("Action associée au bouton.")]
        [DefaultValue(UbiUIRulesHelper.UIAction.Custom)]
        public virtual UbiUIRulesHelper.UIAction Action {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Null means "use the parent form's main binding source". The getter fills this field from
        /// the form on first read and keeps it. Assigning null brings the fallback back on the next
        /// read.
        /// </summary>
        private UbiBindingSource _actionBindingSource;
        [Category("Ubiquis Configuration")]
        [Description("DataSource associée au bouton.")]
        [DefaultValue(null)]
        [TypeConverter(typeof(ReferenceConverter))]
        public UbiBindingSource ActionBindingSource {
            get {
                UbiForm parentForm = ((IUbiControl)this).ParentForm;
                // If the parent form is not yet found, null is returned and the lookup is retried
                // on the next read.
                if (_actionBindingSource == null && parentForm != null) {
                    _actionBindingSource = parentForm.FormMainBindingSource;
                }
                return _actionBindingSource;
            }

            set { _actionBindingSource = value; }
        }

        /// <summary>
        /// Read by UbiUIRulesHelper only for actions without their own enable rule, such as Custom.
        /// When it is true and a source exists, the button is enabled whenever the source is not in
        /// BrowseMode.
        /// </summary>
        private bool _enabledByBindingSource = true;
        [Description("Le bouton prend sont statut Enabled de la DataSource.")]
        [DefaultValue(true)]
        [Category("Ubiquis Configuration")]
        public bool EnabledByBindingSource {
            get { return _enabledByBindingSource; }
            set { _enabledByBindingSource = value; }
        }

        /// <summary>
        /// The prompt appears only when this is true, the message below is non-empty, and the
        /// parent form is in a transaction. If the message is empty, the action runs with no prompt
        /// and no commit.
        /// </summary>
        private bool _needToCommitBeforeAction = false;
        [Description("Affiche un message pour enregistrer si une transaction est en cours.")]
        [DefaultValue(false)]
        [Category("Ubiquis Configuration")]
        public bool NeedToCommitBeforeAction {
            get { return _needToCommitBeforeAction; }
            set { _needToCommitBeforeAction = value; }
        }

        private string _needToCommitBeforeActionMessage = "";
        [Description("Message d'enregistrement affiché si une transaction est en cours.")]
        [DefaultValue("")]
        [Category("Ubiquis Configuration")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string NeedToCommitBeforeActionMessage {
            get { return _needToCommitBeforeActionMessage; }
            set { _needToCommitBeforeActionMessage = value; }
        }

        /// <summary>
        /// Applies only to CancelAndQuit. When true, the form is rolled back and closed without
        /// asking AllowClose.
        /// </summary>
        private bool _skipAllowCloseControl = false;
        [Description("Evite l'appel de la méthode AllowClose() sur le bouton CancelAndQuit.")]
        [DefaultValue(false)]
        [Category("Ubiquis Configuration")]
        public bool SkipAllowCloseControl {
            get { return _skipAllowCloseControl; }
            set { _skipAllowCloseControl = value; }
        }
        #endregion

        #region Evenements

        [Description("Event fired when the control has been loaded.")]
        [Category("Ubiquis Configuration")]
        public event EventHandler AfterLoad;

        #endregion

        #region Fonctions Surchargées

        /// <summary>
        /// The commit prompt comes first, then the standard action, and the Click event is raised
        /// last, so handlers see the data source already saved, cancelled or moved and the form
        /// possibly closed.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Can be null for a button not placed on a UbiForm. The close actions then fall back
            // to the binding source or do nothing.
            UbiForm ubiForm = ((IUbiControl)this).ParentForm;
            // This check runs before the action: answering No or a failed commit suppresses both
            // the action and the Click event.
            if (this.NeedToCommitBeforeAction)
            {
                if (!string.IsNullOrEmpty(this.NeedToCommitBeforeActionMessage))
                {
                    if (ubiForm != null && ubiForm.IsInTransaction)
                    {
                        if (MessageBox.Show(this.NeedToCommitBeforeActionMessage, "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        // Answering Yes commits first, so the action below works on saved data. A
                        // failed commit leaves the form and the data untouched.
                        if (!ubiForm.CommitTransaction())
                        {
                            return;
                        }
                    }
                }
            }
            switch (this.Action)
            {
                case UbiUIRulesHelper.UIAction.Cancel:
                    if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.Cancel();
                    }
                    break;
                // With a form, the transaction is rolled back before closing, and the close
                // happens only if AllowClose agrees or is skipped. Without a form,
                // ActionBindingSource cannot fall back to a form source, so the Cancel branch
                // needs an explicitly assigned source.
                case UbiUIRulesHelper.UIAction.CancelAndQuit:
                    if (ubiForm != null)
                    {
                        if (_skipAllowCloseControl || ubiForm.AllowClose())
                        {
                            ubiForm.RollbackTransaction();
                            this.DialogResult = DialogResult.Cancel;
                            ubiForm.DialogResult = DialogResult.Cancel;
                            ubiForm.Close();
                        }
                    }
                    // Pas de transaction
                    else if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.Cancel();
                    }
                    break;
                case UbiUIRulesHelper.UIAction.Delete:
                    if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.RemoveCurrent();
                    }
                    break;
                case UbiUIRulesHelper.UIAction.Edit:
                    if (ActionBindingSource != null)
                    {
                        ActionBindingSource.Edit();
                    }
                    break;
                case UbiUIRulesHelper.UIAction.New:
                    if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.AddNew();
                    }
                    break;
                case UbiUIRulesHelper.UIAction.Submit:
                    if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.Submit();
                    }
                    break;
                // The form closes with OK only when CommitTransaction returns true. Otherwise it
                // stays open, and the Click event is still raised below.
                case UbiUIRulesHelper.UIAction.SubmitAndQuit:
                    if (ubiForm != null)
                    {
                        if (ubiForm.CommitTransaction())
                        {
                            this.DialogResult = DialogResult.OK;
                            ubiForm.DialogResult = DialogResult.OK;
                            ubiForm.Close();
                        }
                    }
                    // Pas de transaction
                    else if (this.ActionBindingSource != null)
                    {
                        this.ActionBindingSource.Submit();
                    }
                    break;
                // OK and Quit behave the same way. Both set DialogResult.OK on the button and the
                // form, then close the form.
                case UbiUIRulesHelper.UIAction.OK:
                    if (ubiForm != null)
                    {
                        this.DialogResult = DialogResult.OK;
                        ubiForm.DialogResult = DialogResult.OK;
                        ubiForm.Close();
                    }
                    break;
                case UbiUIRulesHelper.UIAction.Quit:
                    if (ubiForm != null)
                    {
                        this.DialogResult = DialogResult.OK;
                        ubiForm.DialogResult = DialogResult.OK;
                        ubiForm.Close();
                    }
                    break;
            }

            // Runs after every action, including ones that have just closed the form, but not
            // after the early returns of the commit prompt.
            base.OnClick(e);
        }

        #endregion

        #region IUbiControl Membres

        bool IUbiControl.UbiDesignMode
        {
            get { return this.DesignMode; }
        }

        /// <summary>
        /// Cached after the first successful lookup. While the lookup returns null, it is repeated
        /// on each access.
        /// </summary>
        UbiForm _parentForm;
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

        }


        /// <summary>
        /// The helper's load step runs before AfterLoad, so handlers see the control already set up
        /// by UbiControlHelper.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);
            if (this.AfterLoad != null)
            {
                this.AfterLoad(this, new EventArgs());
            }
        }

        #endregion
    }
}
