/*
 * Modal OK/Annuler dialog with a single text box whose meaning depends on the database type: a
 * database name for SQL, or a masked password for SQL Server CE.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Desktop.Forms.Orchestra.Pages
{
	internal partial class Dossiers_ReferencementSQL : PaieFicheModale
	{
        private Dossiers_ReferencementSQL()
            : this(null, 0)
        {
        }

		public Dossiers_ReferencementSQL(PaieForm owner, TypeSGBD typeSGBD)
			: base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();

            Title = "Sélectionnez ...";

            // For CE the same field is relabelled and masked, so NomBase then returns the password
            // that was typed rather than a name.
            if (typeSGBD == TypeSGBD.SQLServerCE)
            {
                Titre = "Base de données CE";
                _lbBaseDonnee.Text = "Mot de passe";
                _tbBaseDonnee.PasswordChar = '*';
            }
            else
            {
                Titre = "Base de données SQL";
            }

		}

		public string NomBase
		{
			get { return _tbBaseDonnee.Text; }
		}

	}
}
