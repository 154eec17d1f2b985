namespace Valdera.Desktop.Forms
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UbiFormsStringsBase 
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UbiFormsStringsBase()
        {
        }

        internal static object InternalSyncObject
        {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(resourceMan, null))
						{
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, new global::System.Resources.ResourceManager("Valdera.Desktop.Forms.UbiFormsStringsBase", typeof(UbiFormsStringsBase).Assembly));
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return resourceMan;
            }
        }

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

        public static string AskForFolder
        {
            get
            {
                return ResourceManager.GetString("AskForFolder", resourceCulture);
            }
        }

        public static string CaptionError
        {
            get
            {
                return ResourceManager.GetString("CaptionError", resourceCulture);
            }
        }

        public static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        public static string ErrorHelp
        {
            get
            {
                return ResourceManager.GetString("ErrorHelp", resourceCulture);
            }
        }

        public static string ErrorHelp2
        {
            get
            {
                return ResourceManager.GetString("ErrorHelp2", resourceCulture);
            }
        }

        public static string FailureCaption
        {
            get
            {
                return ResourceManager.GetString("FailureCaption", resourceCulture);
            }
        }

        public static string FatalCaption
        {
            get
            {
                return ResourceManager.GetString("FatalCaption", resourceCulture);
            }
        }

        public static string HelpNiyMessage
        {
            get
            {
                return ResourceManager.GetString("HelpNiyMessage", resourceCulture);
            }
        }

        public static string ImageFiles
        {
            get
            {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }

        public static string InvalidNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidNumber", resourceCulture);
            }
        }

        public static string LoadError
        {
            get
            {
                return ResourceManager.GetString("LoadError", resourceCulture);
            }
        }

        public static string LoadingInProgress
        {
            get
            {
                return ResourceManager.GetString("LoadingInProgress", resourceCulture);
            }
        }

        public static string NiyCaption
        {
            get
            {
                return ResourceManager.GetString("NiyCaption", resourceCulture);
            }
        }

        public static string SuccessCaption
        {
            get
            {
                return ResourceManager.GetString("SuccessCaption", resourceCulture);
            }
        }

        public static string ValidationCaptionError
        {
            get
            {
                return ResourceManager.GetString("ValidationCaptionError", resourceCulture);
            }
        }
    }
}
