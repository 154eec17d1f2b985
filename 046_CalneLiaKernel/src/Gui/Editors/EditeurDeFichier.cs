/*
 * Shows the entire text of one file in a rich-text editor window and writes edited text back to
 * that file. InitSubViews loads the file into a docked WRichText with a context menu and attaches
 * it to the window. ChangeTexte_ overwrites the file, then stamps directories through a ClusterEs
 * bound to the site database. The filename must be set through _Filename before InitSubViews,
 * TopViewLabelOn_ or ChangeTexte_ run, because each of them dereferences it.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Site;
using CoalaType = CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// Editeur de fichier
    /// </summary>
    public sealed class EditeurDeFichier : EditeurGOO
    {
        /// <summary>
        /// Assigned only through the _Filename setter and null until then.
        /// </summary>
        private CoalaFilename filename;

        private WRichText widget;

        /// <summary>
        /// Left empty by the static constructor.
        /// </summary>
        private static readonly CoalaType.CoalaCollection Litteral_MenuFichier_1;

        /// <summary>
        /// Holds two entries, the same count as the two backslash-separated labels that MenuFichier
        /// passes.
        /// </summary>
        private static readonly CoalaType.CoalaCollection Litteral_MenuFichier_2;

        /// <summary>
        /// Holds two strings with nine backslash-separated entries each; MenuTexte reads only
        /// element [1], the French labels.
        /// </summary>
        private static readonly CoalaType.CoalaCollection Litteral_MenuTexte_1;

        private static readonly CoalaType.CoalaCollection Litteral_MenuTexte_2;

        /// <summary>
        /// Nine entries, one for each of the nine labels in Litteral_MenuTexte_1.
        /// </summary>
        private static readonly CoalaType.CoalaCollection Litteral_MenuTexte_3;

        /// <summary>
        /// The class object returned by ThisClass; its NewInstance builds bare editors.
        /// </summary>
        public static EditeurDeFichierClass editeurDeFichierClass;

        public CoalaFilename _Filename
        {
            set
            {
                filename = value;
            }
        }

        /// <summary>
        /// Méthode :  DatabaseAction()
        /// </summary>
        public void DatabaseAction()
        {
        }

        public override void InitSubViews()
        {
            base.InitSubViews();
            // Texte() reads the file here, so _Filename must already be set or this step fails.
            widget = new WRichText();
            widget.Dock = DockStyle.Fill;
            widget.Text = Texte();
            widget.ContextMenuStrip = ComputeMenu();
            // Setting Parent last attaches the fully configured widget to the window.
            widget.Parent = Window;
        }

        /// <summary>
        /// Méthode :  MenuFichier()
        /// </summary>
        /// <returns></returns>
        public override WMenuBarItem MenuFichier()
        {
            return WMenuBarItem.CreateMenuItem(
                CoalaType.CoalaString.WithCRs("Fermer\\Fermer sans sauver"), Litteral_MenuFichier_1, Litteral_MenuFichier_2);
        }

        public override void TopViewLabelOn_(CoalaWriteStream s)
        {
            // The caption reads as the product name, then " - ", then the file name.
            s.NextPutAll_(EditeurGOO.editeurGOOClass._NomProduit());
            s.NextPutAll_(" - ");
            s.NextPutAll_(filename.AsString());
        }

        public override Point TopViewSize()
        {
            // Default window size with X 480 and Y 270.
            return new Point(480, 270);
        }

        /// <summary>
        /// Méthode :  ChangeTexte_(texte)
        /// </summary>
        /// <param name="texte"></param>
        /// <returns></returns>
        public bool ChangeTexte_(object texte)
        {
            // A null texte throws here before the file is opened.
            string t = texte.ToString();
            CoalaExternalStream w = filename._WriteStream();
            w.NextPutAll_(t);
            // The stream is closed before stamping, so the directory stamp runs after the new
            // content has been written.
            w.Close();
            // Built through the class object's NewInstance and cast, so it relies on that factory
            // returning a ClusterEs.
            ClusterEs es = ((ClusterEs) ClusterEs.clusterEsClass.NewInstance());
            es.Database = SiteCoala.siteCoalaClass._LeSite().Database;
            es.EstampillerRepertoires_(filename);
            // Always true; a write or stamping failure surfaces as an exception, not as false.
            return (true);
        }

        /// <summary>
        /// Méthode :  MenuTexte()
        /// </summary>
        /// <returns></returns>
        public WMenuBarItem MenuTexte()
        {
            return WMenuBarItem.CreateMenuItem(
                CoalaType.CoalaString.WithCRs(Litteral_MenuTexte_1[1]), Litteral_MenuTexte_2, Litteral_MenuTexte_3);
        }

        /// <summary>
        /// Méthode :  Print()
        /// </summary>
        public void Print()
        {
        }

        /// <summary>
        /// Méthode :  Texte()
        /// </summary>
        /// <returns></returns>
        public string Texte()
        {
            // Reads the whole file into one string on every call.
            return filename.ContentsOfEntireFile();
        }

        /// <summary>
        /// Runs once, before first use of the type, so all instances share these menu collections.
        /// </summary>
        static EditeurDeFichier()
        {
            editeurDeFichierClass = new EditeurDeFichierClass();
            Litteral_MenuFichier_1 = new CoalaType.CoalaCollection();
            Litteral_MenuFichier_2 = new CoalaType.CoalaCollection();
            Litteral_MenuFichier_2.Add("menuFileQuit");
            Litteral_MenuFichier_2.Add("quitterSansSauver");
            Litteral_MenuTexte_1 = new CoalaType.CoalaCollection();
            Litteral_MenuTexte_1.Add(
                "next\\undo\\copy\\cut\\paste\\accept\\cancel\\get\\print");
            Litteral_MenuTexte_1.Add(
                "Suivant\\Annuler\\Copier\\Couper\\Coller\\Valider\\Retrouver\\Recharger\\Imprimer");
            Litteral_MenuTexte_2 = new CoalaType.CoalaCollection();
            Litteral_MenuTexte_2.Add(2);
            Litteral_MenuTexte_2.Add(5);
            Litteral_MenuTexte_2.Add(7);
            Litteral_MenuTexte_2.Add(8);
            Litteral_MenuTexte_3 = new CoalaType.CoalaCollection();
            Litteral_MenuTexte_3.Add("again");
            Litteral_MenuTexte_3.Add("undo");
            Litteral_MenuTexte_3.Add("copySelection");
            Litteral_MenuTexte_3.Add("cut");
            Litteral_MenuTexte_3.Add("paste");
            Litteral_MenuTexte_3.Add("accept");
            Litteral_MenuTexte_3.Add("cancel");
            Litteral_MenuTexte_3.Add("get");
            Litteral_MenuTexte_3.Add("print");
        }

        public override CoalaClass ThisClass
        {
            get
            {
                return editeurDeFichierClass;
            }
        }

    } // EditeurDeFichier

    /// <summary>
    /// Classe de EditeurDeFichier
    /// </summary>
    public sealed class EditeurDeFichierClass : EditeurGOOClass
    {
        /// <summary>
        /// The new editor has no filename yet; the caller must set _Filename before it is shown.
        /// </summary>
        public override object NewInstance()
        {
            return new EditeurDeFichier();
        }
    }

} // CalneLia.Kernel.Gui.Editors.EditeurDeFichier
