using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Fenêtre principale MDI : un menu en haut, une barre d'état en bas, et les écrans ouverts
    /// par Navigate comme fenêtres filles.
    /// </summary>
    internal class MDIParentForm : PaieForm
    {
        protected internal ToolStrip MainToolStrip;
        protected internal StatusStrip statusStrip;

        /// <summary>
        /// Ecran ouvert par VaPageAccueil ; aucun quand il n'est pas renseigné.
        /// </summary>
        protected Type EcranPageAccueil { get; set; }

        public MDIParentForm() : base(null)
        {
            IsMdiContainer = true;
            ShowInTaskbar = true;
            MainToolStrip = new ToolStrip { Dock = DockStyle.Top, Name = "MainToolStrip" };
            statusStrip = new StatusStrip { Dock = DockStyle.Bottom, Name = "statusStrip" };
            Controls.Add(statusStrip);
            Controls.Add(MainToolStrip);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            VaPageAccueil();
        }

        /// <summary>
        /// Ferme les écrans ouverts et affiche la page d'accueil.
        /// </summary>
        protected void VaPageAccueil()
        {
            foreach (Form enfant in MdiChildren)
                enfant.Close();
            if (EcranPageAccueil != null)
                Navigate(EcranPageAccueil);
        }

        protected ToolStripSplitButton NewMenuSplitButton(string texte, EventHandler action = null)
        {
            var bouton = new ToolStripSplitButton(texte);
            if (action != null)
                bouton.ButtonClick += action;
            return bouton;
        }

        protected ToolStripMenuItem NewMenuItem(string texte, EventHandler action)
        {
            return new ToolStripMenuItem(texte, null, action);
        }

        protected void Navigate(Type ecran)
        {
            Navigate(ecran, null);
        }

        protected void Navigate(Type ecran, object[] args)
        {
            Navigate(this, ecran, false, args, this);
        }

        public static void Navigate(Control sender, Type ecran, bool modal, PaieForm owner)
        {
            Navigate(sender, ecran, modal, null, owner);
        }

        /// <summary>
        /// Opens the screen built from its constructor taking args followed by its owner. Modal, it
        /// is shown as a dialog of owner; otherwise as a child of the main window the sender sits
        /// in, or on its own when there is none.
        /// </summary>
        public static void Navigate(Control sender, Type ecran, bool modal, object[] args, PaieForm owner)
        {
            MDIParentForm parent = _getParent(sender);
            object[] parametres = (args ?? new object[0]).Concat(new object[] { modal || parent == null ? owner : null }).ToArray();
            // A screen whose constructors take no owner (backup, restore, import) is made with its arguments alone.
            if (!ecran.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(c => c.GetParameters().Length == parametres.Length))
                parametres = args ?? new object[0];
            Form form = (Form)Activator.CreateInstance(ecran, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parametres, null);
            if (modal)
            {
                using (form)
                    form.ShowDialog(owner);
            }
            else if (parent != null)
            {
                form.MdiParent = parent;
                form.WindowState = FormWindowState.Maximized;
                form.Show();
            }
            else
            {
                form.Show(owner);
            }
        }

        /// <summary>
        /// The screen the sender sits in gives way: the one named opens in its place.
        /// </summary>
        public static void CancelNavigate(Control sender, Type ecran)
        {
            Form form = sender.FindForm();
            Navigate(sender, ecran, false, null, (form as PaieForm)?.PaieOwnerForm);
            if (form != null)
                form.Close();
        }

        /// <summary>
        /// The page is left without saving.
        /// </summary>
        public static void CancelPage(Control page)
        {
            Form form = page.FindForm();
            form.DialogResult = DialogResult.Cancel;
            form.Close();
        }

        /// <summary>
        /// The page is left once its work is saved; the page named after it, if any, opens in its
        /// place; a page shown as a dialog gives way to the window that opened it.
        /// </summary>
        public static void EndPage(Control page, Type pageApres)
        {
            Form form = page.FindForm();
            if (pageApres != null && !form.Modal)
                Navigate(page, pageApres, false, null, (form as PaieForm)?.PaieOwnerForm);
            form.DialogResult = DialogResult.OK;
            form.Close();
        }

        private static MDIParentForm _getParent(Control sender)
        {
            Form form = sender?.FindForm();
            return form as MDIParentForm ?? form?.MdiParent as MDIParentForm;
        }
    }
}
