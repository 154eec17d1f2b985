/*
 * View for editing the password policy; Saving carries CancelEventArgs, and ValidateParameters
 * returns a bool check of the entered values.
 */
using CalneLia.Kernel.Model;
using System;
using System.ComponentModel;

namespace CalneLia.Kernel.Gui.Forms
{
    public interface IPasswordPolicyView
    {
        event EventHandler Load;
        event EventHandler<CancelEventArgs> Saving;
        PasswordPolicyModel PasswordPolicy { get; set; }

        bool ValidateParameters();
    }
}
