/*
 * Three enums: password errors as combinable flags, LinkUp manager error kinds numbered 0 to 12,
 * and three Coala ini path choices.
 */
using System;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// Each member is a distinct power of two, so errors combine: EmptyPassword | PasswordLength is
    /// 12, and a bitwise test separates them again; None (0) has no bit set.
    /// </summary>
    [Flags]
    public enum PasswordError
    {
        None = 0,
        InvalidPassword = 1,
        ExpiredPassword = 2,
        EmptyPassword = 4,
        PasswordLength = 8,
        PasswordNumeric = 16,
        PasswordAlpha = 32,
        PasswordSpecialChars = 64,
        PasswordUpperCase=128,
        PasswordAlreadyUsed = 256,
        PasswordConfirmation = 512,
    }

    public enum LinkUpManagerError
    {
        CompanyNotFound = 0,
        ContactError = 1,
        LinkUpError = 2,
        LinkUpUserError = 3,
        LinkUpUserEmail = 4,
        BankingSirenError = 5,
        RootAdministratorError = 6,
        RootAdministratorNotFound = 7,
        OAuth2Error = 8,
        SageIdConflict = 9,
        EmailConflict = 10,
        OtherError = 11,
        CloudConnectorConflict = 12,
    }

    /// <summary>
    /// Values are implicit: Client is 0, LocalBin 1 and LocalBinHttp 2.
    /// </summary>
    public enum EnumCheminCoalaIni
    {
        Client,
        LocalBin,
        LocalBinHttp
    }
}
