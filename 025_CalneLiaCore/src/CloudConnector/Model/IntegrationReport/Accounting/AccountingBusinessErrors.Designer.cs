namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>
    ///   Classe de ressource fortement typée, destinée entre autres à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AccountingBusinessErrors
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AccountingBusinessErrors()
        {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.Account" +
                            "ingBusinessErrors", typeof(AccountingBusinessErrors).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AccountAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("AccountAlreadyExists", resourceCulture);
            }
        }

        internal static string AccountDoesNotExists
        {
            get
            {
                return ResourceManager.GetString("AccountDoesNotExists", resourceCulture);
            }
        }

        internal static string AccountIsNotLettrable
        {
            get
            {
                return ResourceManager.GetString("AccountIsNotLettrable", resourceCulture);
            }
        }

        internal static string AccountLocked
        {
            get
            {
                return ResourceManager.GetString("AccountLocked", resourceCulture);
            }
        }

        internal static string CollectiveAccountDoesNotExists
        {
            get
            {
                return ResourceManager.GetString("CollectiveAccountDoesNotExists", resourceCulture);
            }
        }

        internal static string CollectiveForAccountDoesNotExists
        {
            get
            {
                return ResourceManager.GetString("CollectiveForAccountDoesNotExists", resourceCulture);
            }
        }

        internal static string EntryUnbalanced
        {
            get
            {
                return ResourceManager.GetString("EntryUnbalanced", resourceCulture);
            }
        }

        internal static string JournalDoesNotExists
        {
            get
            {
                return ResourceManager.GetString("JournalDoesNotExists", resourceCulture);
            }
        }

        internal static string JournalForbiddenAccount
        {
            get
            {
                return ResourceManager.GetString("JournalForbiddenAccount", resourceCulture);
            }
        }

        internal static string JournalReadOnly
        {
            get
            {
                return ResourceManager.GetString("JournalReadOnly", resourceCulture);
            }
        }

        internal static string JournalNotTheSame
        {
            get
            {
                return ResourceManager.GetString("JournalNotTheSame", resourceCulture);
            }
        }

        internal static string LetteringLetterConflict
        {
            get
            {
                return ResourceManager.GetString("LetteringLetterConflict", resourceCulture);
            }
        }

        internal static string LetteringUnbalanced
        {
            get
            {
                return ResourceManager.GetString("LetteringUnbalanced", resourceCulture);
            }
        }

        internal static string LineAlreadyLettered
        {
            get
            {
                return ResourceManager.GetString("LineAlreadyLettered", resourceCulture);
            }
        }

        internal static string LineDateOutOfPeriod
        {
            get
            {
                return ResourceManager.GetString("LineDateOutOfPeriod", resourceCulture);
            }
        }

        internal static string LineDoesNotExistsForAccount
        {
            get
            {
                return ResourceManager.GetString("LineDoesNotExistsForAccount", resourceCulture);
            }
        }

        internal static string LineExistsInOtherAccount
        {
            get
            {
                return ResourceManager.GetString("LineExistsInOtherAccount", resourceCulture);
            }
        }

        internal static string LineIsNotLettered
        {
            get
            {
                return ResourceManager.GetString("LineIsNotLettered", resourceCulture);
            }
        }

        internal static string LinesDoesNotExists
        {
            get
            {
                return ResourceManager.GetString("LinesDoesNotExists", resourceCulture);
            }
        }

        internal static string LineAnalyticalSectionFailed
        {
            get
            {
                return ResourceManager.GetString("LineAnalyticalSectionFailed", resourceCulture);
            }
        }

        internal static string LineWithDecimal
        {
            get
            {
                return ResourceManager.GetString("LineWithDecimal", resourceCulture);
            }
        }

        internal static string MonthClosed
        {
            get
            {
                return ResourceManager.GetString("MonthClosed", resourceCulture);
            }
        }

        internal static string MonthClosedInCursor
        {
            get
            {
                return ResourceManager.GetString("MonthClosedInCursor", resourceCulture);
            }
        }

        internal static string PeriodClosed
        {
            get
            {
                return ResourceManager.GetString("PeriodClosed", resourceCulture);
            }
        }
    }
}
