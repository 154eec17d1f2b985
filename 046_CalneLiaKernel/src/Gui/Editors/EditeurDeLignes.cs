/*
 * Edits a list owned by a support object through a TableauGOO table. The variable's name is used
 * as a prefix to find optional rubriques on the support's class: _LISTE supplies rows, _VARIABLE
 * can replace the table settings, and _FERMETURE can veto a close. _MENU_* adds treatments, while
 * _IMPRIMER and _AIDE handle printing and help. Support, _Variable, Date and Largeur are set
 * first. InitSubViews builds the table and InitWidgets docks it, and most other methods use that
 * table afterwards. Every rubrique runs with the editor's date, and the fixed menu contents come
 * from static collections filled once in the static constructor.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class EditeurDeLignes : EditeurGOO
    {
        /// <summary>
        /// Shared class object returned by ThisClass; its NewInstance creates editors of this type.
        /// </summary>
        public static EditeurDeLignesClass editeurDeLignesClass = new EditeurDeLignesClass();
        ObjetGOO support;
        CoalaCollection lignes;
        VariableListe variable;
        TableauGOO tableau;
        int date;
        string nomEditeur;
        /// <summary>
        /// Width reported by TopViewSize; the height there is always 300.
        /// </summary>
        int largeur;
        public override int Date
        {
            set
            {
                date = value;
            }
        }
        public int Largeur
        {
            set
            {
                largeur = value;
            }
        }
        public override string NomEditeur
        {
            get
            {
                // Falls back to the base name until a title is set through this setter or
                // ChangerTitre_.
                return nomEditeur == null ? base.NomEditeur : nomEditeur;
            }
            set
            {
                nomEditeur = value;
            }
        }
        public ObjetGOO Support
        {
            set
            {
                support = value;
            }
        }
        public VariableListe _Variable
        {
            set
            {
                variable = value;
            }
        }
        public override string IniString()
        {
            return variable.Nom;
        }
        /// <summary>
        /// The table is selected and focused first. A refusal from the base class stops the close.
        /// Without a _FERMETURE rubrique the close is allowed; with one, the rubrique's boolean
        /// result decides.
        /// </summary>
        public override bool CloseRequestFrom_(object unControleur)
        {
            tableau.Select();
            tableau.Focus();
            if (!base.CloseRequestFrom_(unControleur))
            {
                return false;
            }
            Rubrique r = support._Classe().FonctionDeNom_(variable.Nom + "_FERMETURE");
            if (r == null)
            {
                return true;
            }
            return ExecuterRubriqueBooleenne_pour_au_(r, support, date);
        }
        public override void DataBaseAction()
        {
        }
        public void DelcloseNotifyFrom_(object unControleur)
        {
            // Runs the _FERMETURE rubrique by name before the base notification.
            ExecuterRubriqueDeNom_pour_au_(variable.Nom + "_FERMETURE", support, date);
            base.CloseNotifyFrom_(unControleur);
        }
        public GroupeDeClasses GetClasse()
        {
            SiteCoala site = SiteCoala.siteCoalaClass._LeSite();
            return site.ClasseDeNom_(variable.ClasseElements);
        }
        /// <summary>
        /// Tries three row sources in order: the SymbolStk member called on the support by
        /// reflection with no arguments, then the _LISTE rubrique computed at the date, then the
        /// collection stored in the support's values under the variable name.
        /// </summary>
        public CoalaCollection GetObjects()
        {
            if (variable.SymbolStk != null)
            {
                object[] parms = { };
                return (CoalaCollection)ReflectionHelper.Perform(support, variable.SymbolStk, parms);
            }
            Rubrique liste = support._Classe().FonctionDeNom_(variable.Nom + "_LISTE");
            if (liste == null)
            {
                CoalaCollection uneListe = (CoalaCollection)(support.Valeurs.At_(variable.Nom));
                if (uneListe == null)
                {
                    // An empty collection is created and stored on first access, so later calls
                    // return that same collection.
                    support.Valeurs.AtPut(variable.Nom, uneListe = new CoalaCollection());
                }
                return uneListe;
            }
            ValueStack.TypeVal env = support.BasicCalculerRubrique_au_resultatDans_(liste, date);
            CoalaCollection res;
            // Gives null unless the result's type code is -30027 and its value is a
            // CoalaCollection.
            if (env.Type == 0 || env.Type != -30027 || !(env.Value is CoalaCollection))
            {
                return null;
            }
            res = (CoalaCollection)(env.Value);
            return res;
        }
        /// <summary>
        /// Copies only the non-null entries, taken from the declared variable and not from
        /// VariableEffective.
        /// </summary>
        public CoalaCollection GetVariables()
        {
            CoalaCollection l = new CoalaCollection();
            foreach (Variable element in variable.ListeVariables)
            {
                if (element != null)
                {
                    l.Add(element);
                }
            }
            return l;
        }
        public override void InitSubViews()
        {
            // Table settings come from the effective variable, which a _VARIABLE rubrique may
            // replace. GetClasse and GetObjects below still read the declared variable.
            Variable v = VariableEffective();
            base.InitSubViews();
            tableau = TableauGOO.tableauGOOClass._New2();
            tableau.Model = this;
            tableau.SetRootObject(support);
            tableau.SetClasse_(GetClasse());
            tableau.SetScrollable(v.Scrollable());
            tableau.AvecFiltres = v.AvecFiltres;
            tableau.AvecTotaux = v.AvecTotaux;
            tableau.IndiceColonneFigee = v.GetIndiceColonneFigee();
            tableau.Extensible = v.Extensible;
            tableau.Deplaceable = v.Deplaceable;
            tableau.AvecAjoutAutoEnFin = v.AvecAjoutAutoEnFin;
            tableau.AvecComplement = v.AvecComplement;
            tableau.NomVariable = v.Nom;
            CoalaCollection vars = new CoalaCollection();
            foreach (ObjetGOO element in v.ListeVariables)
            {
                if (element != null)
                {
                    vars.Add(element);
                }
            }
            tableau.SetVariables(vars);
            tableau.SetList(GetObjects());
            // The table becomes read-only when the support is locked at the editor's date.
            tableau.SetReadOnly(support.EstVerrouilleAu_(date));
            tableau.SetDate_(date);
            tableau.ModeSelection = "directPlug";
        }
        public override void InitWidgets()
        {
            tableau.Dock = DockStyle.Fill;
            Window.Controls.Add(tableau);
            base.InitWidgets();
        }
        /// <summary>
        /// Writes the title if one was set, otherwise defers to a parent EditeurGOO; with neither,
        /// nothing is written.
        /// </summary>
        public override void NomDossierSur_(CoalaWriteStream s)
        {
            if (nomEditeur != null)
            {
                s.NextPutAll_(nomEditeur);
                return;
            }
            if (superEditor != null && superEditor is EditeurGOO)
            {
                ((EditeurGOO)superEditor).NomDossierSur_(s);
                return;
            }
        }
        public override Point TopViewSize()
        {
            return new Point(largeur, 300);
        }
        /// <summary>
        /// The index is 1-based over the combined treatments menu: the support's _MENU_* rubriques
        /// come first and run on the support, and the current row's treatments follow. Example:
        /// with three menu rubriques, index 5 runs the row's second treatment.
        /// </summary>
        public void ExecuterTraitement_(int ind)
        {
            CoalaCollection liste = support.Menus_(variable.Nom + "_MENU_*");
            if (ind <= liste.Count)
            {
                Rubrique r = (Rubrique)liste.At_(ind);
                ExecuterRubrique_pour_au_(r, support, date);
                return;
            }
            ObjetGOO obj = tableau.LigneCourante;
            // With no current row, indices past the menu rubriques do nothing.
            if (obj == null)
            {
                return;
            }
            Rubrique r2 = (Rubrique)obj.Traitements().At_(ind - liste.Count);
            ExecuterRubrique_pour_au_(r2, obj, date);
        }
        public override void Imprimer()
        {
            Rubrique r = support._Classe().FonctionDeNom_(variable.Nom + "_IMPRIMER");
            if (r != null)
            {
                ExecuterRubrique_pour_au_(r, support, date);
                return;
            }
        }
        static readonly CoalaCollection Litteral_McMenu_1;
        static readonly CoalaCollection Litteral_McMenu_2;
        /// <summary>
        /// Pairs the labels Fichier, Traitements and Aide with the selectors menuFichier,
        /// menuTraitements and menuHelp, in that order.
        /// </summary>
        public override CoalaAssociation McMenu()
        {
            CoalaCollection s = Litteral_McMenu_1;
            CoalaCollection func = Litteral_McMenu_2;
            return MakeAssociation_value_(s, func);
        }
        static readonly CoalaCollection Litteral_MenuFichier_1;
        static readonly CoalaCollection Litteral_MenuFichier_2;
        static readonly CoalaCollection Litteral_MenuFichier_3;
        public override WMenuBarItem MenuFichier()
        {
            WMenuBarItem mc = WMenuBarItem.CreateMenuItem(CoalaString.WithCRs("Enregistrer\\Imprimer...\\Fermer\\Fermer sans sauver"), Litteral_MenuFichier_1, Litteral_MenuFichier_2, Litteral_MenuFichier_3);
            return mc;
        }
        public override void MenuHelpHelp()
        {
            Rubrique r = support._Classe().FonctionDeNom_(variable.Nom + "_AIDE");
            if (r != null)
            {
                ExecuterRubrique_pour_au_(r, support, date);
            }
        }
        static readonly CoalaCollection Litteral_MenuTraitements_1;
        static readonly CoalaCollection Litteral_MenuTraitements_2;
        /// <summary>
        /// Builds the menu text in the shared Coala.WS stream, one line per entry. The menu
        /// rubriques come first, with the row's own treatments after them.
        /// </summary>
        public WMenuBarItem MenuTraitements()
        {
            CoalaCollection liste = support.Menus_(variable.Nom + "_MENU_*");
            Coala.WS.Reset();
            foreach (Rubrique r in liste)
            {
                // The start offset, the name length plus 7, skips the variable name and the six
                // characters of "_MENU_", counting from 1. Example: "LIGNES_MENU_Valider" gives
                // "Valider".
                Coala.WS.NextPutAll_(CoalaString.CopyFromTo(r.Nom, variable.Nom.Length + 7, r.Nom.Length));
                Coala.WS.Cr();
            }
            // Steps the stream back one position, over the break written after the last menu
            // entry.
            if (!liste.IsEmpty())
                Coala.WS.Skip_(-1);
            ObjetGOO obj = tableau.LigneCourante;
            CoalaCollection traitPourLigne = obj == null ? Litteral_MenuTraitements_1 : obj.Traitements();
            CoalaCollection subMenu;
            if (obj != null && !traitPourLigne.IsEmpty())
            {
                subMenu = CoalaCollection.Array(liste.Count);
                for (int i = 1; i <= traitPourLigne.Count; i++)
                {
                    Rubrique r = (Rubrique)traitPourLigne.At_(i);
                    // A break goes before a row treatment unless it is the first line of the whole
                    // menu.
                    if (i > 1 || !liste.IsEmpty())
                        Coala.WS.Cr();
                    Coala.WS.NextPutAll_(r.Nom);
                }
            }
            else
                subMenu = Litteral_MenuTraitements_2;
            String mc = Coala.WS.Contents();
            // Every entry, whether a menu rubrique or a row treatment, gets the same
            // "executerTraitement:" message.
            CoalaCollection messages = new CoalaCollection(liste.Count + traitPourLigne.Count, true);
            for (int i = 1; i <= messages.Count; i++)
            {
                messages.At_put_(i, "executerTraitement:");
            }
            WMenuBarItem res = WMenuBarItem.CreateMenuItem(mc, subMenu, messages);
            // Only labels not starting with "--" advance n, the position passed to
            // DisableMenuItem.
            int n = 0;
            foreach (Rubrique r in liste)
            {
                string s = CoalaString.CopyFromTo(r.Nom, variable.Nom.Length + 7, r.Nom.Length);
                if (s.StartsWith("--"))
                {
                    continue;
                }
                n++;
                // An entry is greyed when there is no support or when the support's "<label>_gris"
                // value for today's date is 1. This uses today's date and not the editor's date.
                bool cond = support == null || support.GetValueLongFor_date_(s + "_gris", CoalaDateTime.Aujourdhui()) == 1;
                if (!cond)
                {
                    // When the lookup does not grey the entry and CoalaString.IndexOf gives a
                    // non-zero result for a space, it is retried with spaces replaced by
                    // underscores.
                    if (CoalaString.IndexOf(s, CoalaCharacter.Space) != 0)
                    {
                        s = s.Replace(" ", "_");
                        cond = support == null || support.GetValueLongFor_date_(s + "_gris", CoalaDateTime.Aujourdhui()) == 1;
                    }
                }
                res.DisableMenuItem(n, cond);
            }
            return res;
        }
        /// <summary>
        /// Reloading the rows is optional, but the table is always redrawn.
        /// </summary>
        public override void AffichageDemandeParLangage_(bool reconstruire)
        {
            if (reconstruire)
            {
                tableau.SetList(GetObjects());
            }
            tableau.Invalidate();
        }
        public override void ChangerTitre_(string unTitre)
        {
            nomEditeur = unTitre;
            UpdLabel();
        }
        public override bool ObjetEstSelectionne_(object unObjet)
        {
            return tableau.ObjetsSelectionnes().Includes_(unObjet);
        }
        public override object ObjetGetSelection()
        {
            return tableau.ObjetsSelectionnes().First();
        }
        public void SelectionDans_(CoalaCollection uneListe)
        {
            uneListe.AddAll_(tableau.ObjetsSelectionnes());
        }
        /// <summary>
        /// Only null or an ObjetGOO is applied, by making it the current row and scrolling to it.
        /// Any other value, such as a list, is ignored.
        /// </summary>
        public void SetSelection_(object uneListeOuUnObjet)
        {
            if (uneListeOuUnObjet == null || uneListeOuUnObjet is ObjetGOO)
            {
                var o = (ObjetGOO)uneListeOuUnObjet;
                tableau.LigneCourante = o;
                tableau.ScrollerSiBesoin_(o);
            }
        }
        /// <summary>
        /// Uses the _VARIABLE rubrique's result only when it is a VariableListe; a null or other
        /// result falls back to the declared variable.
        /// </summary>
        public VariableListe VariableEffective()
        {
            Variable v = (Variable)support.ExecuterRubriqueObjetDeNom_au_(variable.Nom + "_VARIABLE", date);
            if (v == null)
            {
                return variable;
            }
            if (!(v is VariableListe))
            {
                return variable;
            }
            return (VariableListe)v;
        }
        public override System.Windows.Forms.Control VueListeDeSaisie()
        {
            return tableau;
        }
        /// <summary>
        /// Built once for all editors. The two Traitements literals stay empty and act as the
        /// defaults when there is no current row and when the row has no treatments.
        /// </summary>
        static EditeurDeLignes()
        {

            Litteral_McMenu_1 = new CoalaCollection();
            Litteral_McMenu_1.Add("Fichier");
            Litteral_McMenu_1.Add("Traitements");
            Litteral_McMenu_1.Add("Aide");
            Litteral_McMenu_2 = new CoalaCollection();
            Litteral_McMenu_2.Add("menuFichier");
            Litteral_McMenu_2.Add("menuTraitements");
            Litteral_McMenu_2.Add("menuHelp");
            Litteral_MenuFichier_1 = new CoalaCollection();
            Litteral_MenuFichier_1.Add(1);
            Litteral_MenuFichier_1.Add(2);
            Litteral_MenuFichier_2 = new CoalaCollection();
            Litteral_MenuFichier_2.Add("menuEnregistrer");
            Litteral_MenuFichier_2.Add("imprimer");
            Litteral_MenuFichier_2.Add("menuFileQuit");
            Litteral_MenuFichier_2.Add("quitterSansSauver");
            Litteral_MenuFichier_3 = new CoalaCollection();
            Litteral_MenuFichier_3.Add("Enregistre les dernières modifications");
            Litteral_MenuFichier_3.Add("Imprime le contenu de la fenêtre");
            Litteral_MenuFichier_3.Add("Ferme la fenêtre et effectue une sauvegarde");
            Litteral_MenuFichier_3.Add("Quitte l'application en ignorant les dernières modifications");
            Litteral_MenuTraitements_1 = new CoalaCollection();
            Litteral_MenuTraitements_2 = new CoalaCollection();

        }
        public override CoalaClass ThisClass
        {
            get
            {
                return editeurDeLignesClass;
            }
        }
    }
    /// <summary>
    /// Class object whose NewInstance creates a new EditeurDeLignes.
    /// </summary>
    public sealed class EditeurDeLignesClass : EditeurGOOClass
    {
        public override object NewInstance()
        {
            return new EditeurDeLignes();
        }
    }
}
