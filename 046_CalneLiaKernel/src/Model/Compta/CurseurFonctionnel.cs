/*
 * Exposes a script-callable object with one virtual rubric of its own. When the rubric named by
 * OpenCursorEditor runs, it opens a modal CollaborativeAccountingForm built from the caller's
 * value stack. Every other rubric goes to the base class. CurseurFonctionnelClass supplies the
 * script class name and creates new instances.
 */
using System;

using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Compta
{
	/// <summary>
	/// Curseur fonctionnel
	/// </summary>
	public class CurseurFonctionnel : ObjetLangageGOO
	{
		public static CurseurFonctionnelClass curseurFonctionnelClass = new CurseurFonctionnelClass();

		/// <summary>
		/// Compared with Rubrique.Nom by exact, case-sensitive string equality, so a rubric spelled
		/// any other way falls through to the base class.
		/// </summary>
		private const string OpenCursorEditor = "ouvrirEditeurCurseurFonctionnel";

		public override Gui.Editors.EditeurGOO Editeur()
        {
            return new Gui.Editeur.EditeurCurseurFonctionnel();
        }

		public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
        {
            // Every exception, including those from the base call, is passed on to the caller.
            try
            {
				if (rub.Nom == OpenCursorEditor) {
					// The form is handed the caller's value stack itself rather than values read
					// from it.
					CollaborativeAccountingForm f = new CollaborativeAccountingForm(stackValues);
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					}
				}
				else { base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues); }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    public sealed class CurseurFonctionnelClass : ObjetLangageGOOClass
    {
        public override string _NomClasseCoala()
        {
            // This name is what the scripting layer gets for the class; NewInstance below creates
            // the matching CurseurFonctionnel.
            return "CurseurFonctionnel";
        }

        public override object NewInstance()
        {
            return new CurseurFonctionnel();
        }
    }
}
