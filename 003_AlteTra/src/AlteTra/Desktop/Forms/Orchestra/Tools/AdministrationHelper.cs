using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using AlteTra.Desktop.Forms.Orchestra.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.Orchestra.Tools
{
	/// <summary>
	/// Classe contenant les méthodes pour la gestion des dossiers.
	/// </summary>
    
	internal static class AdministrationHelper
	{
        
        /// <summary>
        /// Maps a local drive name such as "Z:" to the remote share it is connected to; a return of
        /// 0 means success and fills lpRemoteName.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnectionW", SetLastError = true, CharSet=CharSet.Auto)]
        public static extern int WNetGetConnection(
             [MarshalAs(UnmanagedType.LPWStr)] string lpLocalName,
             StringBuilder lpRemoteName, ref int lpnLength);

        /// <summary>
        /// Returns the path unchanged for fixed drives or unknown roots, the share path plus the
        /// rest of the path for mapped network drives, and null for other drive types such as
        /// removable or CD drives.
        /// </summary>
        internal static string GetUncFromFileName(string fileName)
        {
           
            string driveLetter = Path.GetPathRoot(fileName);
            foreach (var drive in DriveInfo.GetDrives())
            {
                // DriveInfo names look like "C:\", so the root is upper-cased to match drives
                // given in lower case.
                if (drive.Name == driveLetter.ToUpperInvariant())
                {
                   
                    if (drive.DriveType == DriveType.Fixed)
                    {
                        return fileName;
                    }
                    // A network drive whose lookup fails falls through to the loop and ends up
                    // returning the original path.
                    if (drive.DriveType == DriveType.Network)
                    {                       
                        StringBuilder path = new StringBuilder(260);                       
                        // Buffer capacity in characters; 260 matches the classic MAX_PATH limit
                        // and must equal the StringBuilder capacity.
                        int size = 260;
                        // The API expects "Z:" without the trailing backslash that
                        // Path.GetPathRoot returns.
                        int error = WNetGetConnection(driveLetter.Replace("\\", ""), path, ref size);
                        if (error == 0)
                        {
                            // The part of the path after the drive root, subfolders included, is
                            // appended to the share path.
                            return Path.Combine(path.ToString(), fileName.Substring(driveLetter.Length));                            
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return fileName;
        }

        internal static void SaisieMotPasse(string cheminPosteClient, string fichierDs, bool demanderMotPasse)
        {

        }

		/// <summary>
		/// Referencement d'un dossier CME.
		/// </summary>
		/// <param name="owner">Fiche parente</param>
		/// <param name="idSynchroDemande">Identifiant de synchronisation</param>
		/// <returns>True si le dossier a été réferencé, False sinon</returns>
        internal static bool Referencer(PaieForm owner, Guid idSynchroDemande)
        {
            OpenFileDialog uneBoiteOpenFile = new OpenFileDialog();
            uneBoiteOpenFile.Filter = "Fichier sdf (*.sdf)|*.sdf";
            uneBoiteOpenFile.RestoreDirectory = true;

            if (HelperFileDialog.OpenFileShowDialog(uneBoiteOpenFile, owner) == DialogResult.OK)
            {
                UbiErrorContainer erreurs = new UbiErrorContainer();
                
				SaisieMotPasse(Path.GetDirectoryName(uneBoiteOpenFile.FileName), Path.GetFileName(uneBoiteOpenFile.FileName), true);
               
				// Errors are collected in the container instead of thrown, and the outcome is
				// decided from what it holds.
				PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ReferencementBaseDonnees(
					uneBoiteOpenFile.FileName, PaieSettings.Marque, idSynchroDemande, PaieDesktopManager.TypeSGBD, ref erreurs
					);

                // ShowErrorsModal returns false when there is nothing blocking to show, which is
                // taken as success.
                if (!PaieErreursPage.ShowErrorsModal("Référencement du dossier", erreurs, owner))
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Restauration du dossier.
		/// </summary>
		/// <param name="owner">Fiche parente</param>
		/// <param name="baseSociete">Base de société à restaurer</param>
		/// <param name="idSynchroDemande">Identifiant de synchronisation</param>
		/// <returns>True si la restauration s'est bien passée, False sinon</returns>
        internal static bool Restaurer(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, AlteTra.Orchestra.Model.Administration.IBaseSociete baseSociete,
            Guid idSynchroDemande)
        {
            OpenFileDialog uneBoiteOpenFile = new OpenFileDialog();
            uneBoiteOpenFile.InitialDirectory = OperationsSQLServerCE.GetBackupDir();
            uneBoiteOpenFile.Filter = "Fichier zip (*.zip)|*.zip";
            uneBoiteOpenFile.RestoreDirectory = true;

            if (HelperFileDialog.OpenFileShowDialog(uneBoiteOpenFile, owner) == DialogResult.OK)
            {
                UbiErrorContainer erreurs = new UbiErrorContainer();

                // With a known company base the existing base is restored; without one a new SQL
                // Server CE base is created from the archive.
                if (baseSociete != null)
                {
                    PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.RestaurationBaseDonnees(baseSociete, uneBoiteOpenFile.FileName, idSynchroDemande, ref erreurs);
                }
                else
                {
                    PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.RestaurationBaseDonnees(TypeSGBD.SQLServerCE, uneBoiteOpenFile.FileName, idSynchroDemande, PaieSettings.Marque, ref erreurs);
                }

                try
                {
                    if (!PaieErreursPage.ShowErrorsModal("Restauration du dossier", erreurs, owner))
                    {
                        return true;
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }
            return false;
        }

		/// <summary>
		/// Sauvegarde du dossier.
		/// </summary>
		/// <param name="owner">Fiche parente</param>
		/// <param name="baseSociete">Base de données à sauvegarder</param>
		/// <returns>True si la sauvegarde s'est bien passée, False sinon</returns>		
		internal static bool Sauvegarder(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, AlteTra.Orchestra.Model.Administration.IBaseSociete baseSociete)
		{
			SaveFileDialog uneBoiteSaveFile = new SaveFileDialog();
			uneBoiteSaveFile.Filter = "Fichier zip (*.zip)|*.zip";
			uneBoiteSaveFile.RestoreDirectory = true;

			UbiErrorContainer erreurs = new UbiErrorContainer();

			// The default backup name is computed before the dialog, so any error it adds stays in
			// the container and is reported after saving.
			uneBoiteSaveFile.FileName = OperationsSQLServerCE.GetDefaultBackupName(baseSociete, erreurs);
			if (HelperFileDialog.SaveFileShowDialog(uneBoiteSaveFile, owner) == DialogResult.OK)
			{
				PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.SauvegardeBaseDonnees(baseSociete, uneBoiteSaveFile.FileName, ref erreurs);

				if (!PaieErreursPage.ShowErrorsModal("Sauvegarde du dossier", erreurs, owner))
				{
					return true;
				}
			}
			return false;
		}
        
    }
}
