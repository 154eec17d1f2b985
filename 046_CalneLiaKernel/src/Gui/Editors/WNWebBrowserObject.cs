/*
 * Exposes a command bridge to COM callers through IWebBrowserObject. ExecCmd forwards to
 * Exec_with_, which runs the rubric named by the command on ObjetGoo through Model, with today's
 * date and the parameter as its one string argument.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using System.Runtime.InteropServices;

// ReSharper disable once CheckNamespace
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach members
    /// only through IWebBrowserObject.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class WNWebBrowserObject : Coala, IWebBrowserObject
    {
        readonly static CoalaCollection Litteral_Exec_with__1;

        #region Variables
        public static WNWebBrowserObjectClass wNWebBrowserObjectClass = new WNWebBrowserObjectClass();
        #endregion

        #region Propriétés
        public EditeurGOO Model { get; set; }
        #endregion

        static WNWebBrowserObject()
        {
            Litteral_Exec_with__1 = new CoalaCollection();
            Litteral_Exec_with__1.Add(-30007);
        }

        public string Exec_with_(string cmd, string param)
        {
            // Without a target object no rubric is run, and an empty string is returned.
            if (ObjetGoo == null)
            {
                return "";
            }

            var _argsT = new ValueStack();
            _argsT.PushString(param);

            // Calls are serialised under one fixed lock name, and the using releases the lock on
            // return or exception.
            using (MutexHelper.LockExt(() => new { Name = "WNWebBroserObject/Exec_with_" }))
            {
                return Model.ExecuterRubriqueChaineDeNom_pour_au_arguments_types_(cmd, ObjetGoo, CoalaDateTime.Aujourdhui(), _argsT);
            }
        }

        public override void Initialize()
        {
        }

        public ObjetGOO ObjetGoo { get; set; }

        public override CoalaClass ThisClass
        {
            get
            {
                return wNWebBrowserObjectClass;
            }
        }

        public string ExecCmd(string cmd, string param)
        {
            return Exec_with_(cmd, param);
        }
    }
}
