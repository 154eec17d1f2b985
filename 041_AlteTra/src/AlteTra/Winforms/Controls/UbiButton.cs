/*
 * Runs an action when this Janus UIButton is clicked. The action, chosen in Action, works either
 * on ActionBindingSource or on the parent UbiForm itself. Before it runs, the button can ask the
 * user to commit an open transaction. The parent form is looked up once through UbiControlHelper
 * and cached in _parentForm. If no binding source is set when ActionBindingSource is first read on
 * a form, the getter takes the form's FormMainBindingSource and keeps it. The closing actions set
 * DialogResult on both the button and the form, close a non-modal form explicitly, and copy the
 * form's result back to the button if the form survives.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Valdera.Kernel.Core;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    #region classe UbiButton
    /// <summary>
    /// Bouton exécutant une action sur la fiche ou sa source de données
    /// </summary>
    public class UbiButton : Janus.Windows.EditControls.UIButton, IUbiControl
    {
        #region variables membres
        /// <summary>
        /// Source set in the designer or in code. While it is null and a parent form exists, the
        /// getter fills it from the form's main binding source and keeps that value.
        /// </summary>
        private UbiBindingSource _actionBindingSource;
        /// <summary>
        /// Filled on the first read of IUbiControl.ParentForm and never reset, so the first form
        /// found stays cached.
        /// </summary>
        private UbiForm _parentForm;
        #endregion

        #region propriétés
        /// <summary>
        /// Selects the branch taken in OnClick. A value with no case there, such as Custom (the
        /// default), runs no action and only raises the base Click.
        /// </summary>
        [Category("Ubiquis Configuration"), DefaultValue(UbiUIRulesHelper.UIAction.Custom), Description("Action associée au bouton.")]
        public virtual UbiUIRulesHelper.UIAction Action { get; set; }

        [TypeConverter(typeof(ReferenceConverter)), Category("Ubiquis Configuration"), DefaultValue(null), Description("DataSource associée au bouton.")]
        public UbiBindingSource ActionBindingSource
        {
            get
            {
                // Reading through the interface resolves and caches the parent form before the
                // fallback is tried.
                UbiForm ubiForm = ((IUbiControl)this).ParentForm;


                // The fallback is stored, so later changes to the form's FormMainBindingSource are
                // not seen. Setting the property back to null makes the next read look it up
                // again.
                if ((_actionBindingSource == null) && (ubiForm != null))
                    _actionBindingSource = ubiForm.FormMainBindingSource;

                return _actionBindingSource;
            }
            set
            {
                _actionBindingSource = value;
            }
        }

        [Category("Ubiquis Configuration"), DefaultValue(true), Description("Le bouton prend sont statut Enabled de la DataSource.")]
        public bool EnabledByBindingSource { get; set; } = true;

        [Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(UITypeEditor)), Category("Ubiquis Configuration"), DefaultValue(""), Description("Message d'enregistrement affiché si une transaction est en cours.")]
        public virtual string NeedToCommitBeforeActionMessage { get; set; } = "";

        /// <summary>
        /// The commit prompt appears only when this flag is true and
        /// NeedToCommitBeforeActionMessage is non-empty. With an empty message, no prompt is shown.
        /// </summary>
        [Category("Ubiquis Configuration"), DefaultValue(false), Description("Affiche un message pour enregistrer si une transaction est en cours.")]
        public bool NeedToCommitBeforeAction { get; set; }

        [Category("Ubiquis Configuration"), DefaultValue(false), Description("Evite l'appel de la méthode AllowClose() sur le bouton CancelAndQuit.")]
        public bool SkipAllowCloseControl { get; set; }
        #endregion

        #region constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public UbiButton()
            : base()
        { }
        #endregion

        #region méthodes
        /// <summary>
        /// Runs the optional commit step, then the action, and only then base.OnClick, so Click
        /// handlers see the state after the action. An early return, when the prompt is answered No
        /// or the commit fails, skips both the action and the Click event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            UbiForm ubiForm = ((IUbiControl)this).ParentForm;

            // Analyse si un commit dans la base de donnée est nécessaire avant l'action
            if (NeedToCommitBeforeAction && !string.IsNullOrEmpty(NeedToCommitBeforeActionMessage))
                if (ubiForm != null)
                    if (ubiForm.IsInTransaction)
                    {
                        // Answering No cancels the whole click.
                        if (System.Windows.Forms.MessageBox.Show(NeedToCommitBeforeActionMessage, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                        // A failed commit also stops the click here, leaving the form in its
                        // transaction.
                        if (!ubiForm.CommitTransaction()) return;
                    }

            // Exécution des différentes actions possibles suivant le ubiAction choisi
            switch (Action)
            {
                case UbiUIRulesHelper.UIAction.Cancel:
                    // With no explicit source and no parent form, ActionBindingSource is null and
                    // the action does nothing.
                    ActionBindingSource?.Cancel();
                    break;

                case UbiUIRulesHelper.UIAction.CancelAndQuit:
                case UbiUIRulesHelper.UIAction.Fermer:
                    // Without a parent form, closing falls back to cancelling the binding source's
                    // pending edits.
                    if (ubiForm != null)
                    {
                        // SkipAllowCloseControl closes without asking AllowClose() (as its description says).
                        if (SkipAllowCloseControl || ubiForm.AllowClose())
                        {
                            // The rollback happens before DialogResult is set, so pending changes
                            // are discarded even if closing is cancelled afterwards.
                            ubiForm.RollbackTransaction();
                            // The button's DialogResult is set together with the form's. If Close
                            // was cancelled and the form survives, the button takes back the
                            // form's current result. A modal form closes on its DialogResult alone (Mono's
                            // setter runs the close checks at once; Close() would run them again).
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            ubiForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            if (!ubiForm.Modal) ubiForm.Close();
                            if (ubiForm.IsDisposed == false) DialogResult = ubiForm.DialogResult;
                        }
                    }
                    else
                    {
                        ActionBindingSource?.Cancel();
                    }
                    break;

                case UbiUIRulesHelper.UIAction.Delete:
                    ActionBindingSource?.RemoveCurrent();
                    break;

                case UbiUIRulesHelper.UIAction.Edit:
                    ActionBindingSource?.Edit();
                    break;

                case UbiUIRulesHelper.UIAction.New:
                    ActionBindingSource?.AddNew();
                    break;

                case UbiUIRulesHelper.UIAction.Submit:
                    ActionBindingSource?.Submit();
                    break;

                case UbiUIRulesHelper.UIAction.SubmitAndQuit:
                    if (ubiForm != null)
                    {
                        // The form closes only if the commit succeeds. Otherwise it stays open in
                        // its transaction.
                        if (ubiForm.CommitTransaction())
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            ubiForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                            if (!ubiForm.Modal) ubiForm.Close();
                            if (ubiForm.IsDisposed == false) DialogResult = ubiForm.DialogResult;
                        }
                    }
                    else
                    {
                        // With no parent form, SubmitAndQuit acts like Submit.
                        ActionBindingSource?.Submit();
                    }
                    break;

                case UbiUIRulesHelper.UIAction.OK:
                case UbiUIRulesHelper.UIAction.Quit:
                    // OK and Quit close with an OK result and neither commit nor roll back, so the
                    // transaction is left as it is.
                    if (ubiForm != null)
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        ubiForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                        if (!ubiForm.Modal) ubiForm.Close();
                        if (ubiForm.IsDisposed == false) DialogResult = ubiForm.DialogResult;
                    }
                    break;
            }

            base.OnClick(e);
        }

        /// <summary>
        /// Exposes the component's DesignMode to the shared helpers through the interface.
        /// </summary>
        bool IUbiControl.UbiDesignMode => DesignMode;

        UbiForm IUbiControl.ParentForm => _parentForm ?? (_parentForm = UbiControlHelper.GetParentForm(this));

        /// <summary>
        /// A button has nothing to wire, so this is empty.
        /// </summary>
        void IUbiControl.Init()
        {
        }
        #endregion

        #region evènements
        [Category("Ubiquis Configuration"), Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;

        /// <summary>
        /// Runs the shared control loading first, so AfterLoad handlers see a loaded button.
        /// </summary>
        public virtual void Load() // Doit être public, nécessaire pour l'utilisation de UIAction.Load
        {
            UbiControlHelper.Load(this);
            AfterLoad?.Invoke(this, new EventArgs());
        }

        #endregion
    }
    #endregion
}
