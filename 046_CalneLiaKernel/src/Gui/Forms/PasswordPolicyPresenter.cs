/*
 * Connects an IPasswordPolicyView to PasswordPolicyManager. On the view's Load event it fetches
 * the policy into the view. On Saving it validates the view's fields and either cancels the event
 * or saves the policy model the view holds.
 */
using System;
using System.ComponentModel;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
    public class PasswordPolicyPresenter
    {
        #region Attributes

        private readonly IPasswordPolicyView view;
        private readonly PasswordPolicyManager manager;

        #endregion Attributes

        #region C'tor

        public PasswordPolicyPresenter(IPasswordPolicyView view)
        {
            this.view = view;
            manager = new PasswordPolicyManager();

            // Subscriptions happen in the constructor, so the presenter must exist before the view
            // raises Load.
            this.view.Load += delegate (object s, EventArgs e)
            {
                LoadData();
            };

            this.view.Saving += delegate (object s, CancelEventArgs e)
            {
                SaveData(e);
            };

        }
        #endregion C'tor

        #region Private Helper Methods

        void LoadData()
        {
            view.PasswordPolicy = manager.GetPasswordPolicy();
        }

        /// <summary>
        /// Setting Cancel tells the view not to finish saving; PasswordPolicyForm then keeps its
        /// dialog open. The manager is called only after validation passes.
        /// </summary>
        void SaveData(CancelEventArgs e)
        {
            if (!view.ValidateParameters())
            {
                e.Cancel = true;
                return;
            }

            manager.SavePasswordPolicy(view.PasswordPolicy);
        }
        #endregion Private Helper Methods
    }
}
