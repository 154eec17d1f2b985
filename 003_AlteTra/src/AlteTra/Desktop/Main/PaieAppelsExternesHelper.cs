/*
 * Handles calls from an external payroll application: each call picks the company base whose
 * synchronization info matches a dossier id and makes it the current payroll manager in
 * PaieDesktopManager. TicketSynchronisation either offers to create and register a new base, or
 * compares the stored and supplied last-sync timestamps. When they differ, it asks the user how to
 * resolve the mismatch and then records the call date. _autoriseLancement also sets the brand in
 * PaieSettings.Marque. Demarre reads command-line arguments to find a base by its SK and makes
 * sure that base has synchronization info.
 */
using System;
using AlteTra.Desktop.Forms;
using System.Windows.Forms;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using System.Security.Cryptography;
using AlteTra.Desktop.Forms.Tools;
using Valdera.Kernel.DateTime;
using System.Runtime.InteropServices;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Model.ImportPaie;
using AlteTra.Desktop.Forms.MySQL;
using AlteTra.Desktop.Forms.MySQL.Pages;
using AlteTra.Desktop.COM;

namespace AlteTra.Desktop.Main
{
	public static class PaieAppelsExternesHelper
	{
		/// <summary>
		/// Win32 call that brings the window with the given handle to the top of the Z order.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool BringWindowToTop(IntPtr hWnd);


		/// <summary>
		/// Maps the brand case-insensitively ("CIEL" or "SAGE"); null or any other value leaves
		/// PaieSettings.Marque as it was. It returns true whenever some current manager is set,
		/// including one set by an earlier call when no base matches idSynchro.
		/// </summary>
		private static bool _autoriseLancement(Guid idSynchro, string marque, Type formType)
		{
			if (marque != null)
			{
				switch (marque.ToUpperInvariant())
				{
					case "CIEL":
						PaieSettings.Marque = TypeMarque.Ciel;
						break;
					case "SAGE":
						PaieSettings.Marque = TypeMarque.Sage;
						break;
				}
			}

			IPaieMainManager pmm = _getPaieMainManager(idSynchro);

			if (pmm != null)
			{
				PaieDesktopManager.SetCurrentPaieMainManager(pmm);
			}

			if (PaieDesktopManager.CurrentPaieMainManager == null)
			{
				return false;
			}
			else
			{
				return true;
			}


		}

		/// <summary>
		/// Unlike _autoriseLancement, returns true only when this call found a match; on false the
		/// previous current manager stays in place.
		/// </summary>
		public static bool UpdateCurrentPaieMainManager(Guid idSynchro)
		{
			IPaieMainManager pmm = _getPaieMainManager(idSynchro);

			if (pmm != null)
			{
				PaieDesktopManager.SetCurrentPaieMainManager(pmm);

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the first enumerated base whose InfosSynchronisation.IdDossierPaie equals
		/// idSynchro, skipping bases without sync info. Guid.Empty matches the first base
		/// regardless; with no bases or no match the result is null.
		/// </summary>
		private static IPaieMainManager _getPaieMainManager(Guid idSynchro)
		{
			foreach (IBaseSociete baseSoc in PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetAllBasesSociete())
			{
				IPaieMainManager pm = baseSoc.PaieMainManager;
				if (idSynchro == Guid.Empty
                    || (pm.LienPaieExterneManager.InfosSynchronisation != null && pm.LienPaieExterneManager.InfosSynchronisation.IdDossierPaie == idSynchro))
				{
					return pm;
				}

			}
			return null;
		}

		/// <summary>
		/// Application.Run starts a message loop on the form and blocks until the form closes, so
		/// callers can read its state afterwards.
		/// </summary>
		private static void _lanceFenetre(Form form)
		{
			form.Width = CstDesign.MainFormWidth;
			form.Height = CstDesign.MainFormHeight;
			Application.Run(form);
		}

		/// <summary>
		/// Imports the byte flux into the current payroll manager with a fresh error container.
		/// </summary>
		private static IImport _importFlux(byte[] flux)
		{
			IImport imp = null;

			imp = AlteTra.Desktop.Forms.Dossier.Pages.ImportPaie.Importer(
				PaieDesktopManager.CurrentPaieMainManager, flux, new UbiErrorContainer(), null);

			return imp;
		}

		public static Guid TicketSynchronisationNew(Guid idSynchro, string marque, DateTime? dateDerniereSynchro, DateTime? dateAppel)
		{
			return Guid.Empty;
		}

		public static bool TicketSynchronisation(Guid idSynchro, string marque, DateTime? dateDerniereSynchro, DateTime? dateAppel)
		{
            // Création multi-base
			bool synchroEnCours = false;
            // No base matches: on Yes a payroll base is registered with the brand from
            // PaieSettings.Marque, and its new sync info stores idSynchro and dateAppel in a
            // committed transaction. _autoriseLancement then looks it up again. On No the method
            // returns false.
            if (!(UpdateCurrentPaieMainManager(idSynchro)))
            {
                if (System.Windows.Forms.MessageBox.Show("Confirmez-vous la création ?", "Ce dossier n'existe pas...", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    Guid? idBaseSoc = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.Inscription(TypeApplication.Paie,
                                             null, "", null, null,
                                             null, null, TypeCivilite.Homme, null, null, null, null,
                                             null, PaieSettings.Marque);
                    if (idBaseSoc != null)
                    {
                        IBaseSociete baseSociete = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSociete((Guid)idBaseSoc);

                        IPaieMainManager newPaieMainManager = baseSociete.PaieMainManager;
					using (UbiTransactionScope scope =
						new UbiTransactionScope(newPaieMainManager))
					{
						IInfosSynchronisation infosSynchronisation = newPaieMainManager.LienPaieExterneManager.CreateInfosSynchronisation();
						infosSynchronisation.IdDossierPaie = idSynchro;
						infosSynchronisation.DateDerniereSynchro = UbiTimestamp.FromNullableDateTime(dateAppel);
						scope.Commit();
                        }
                    }
                    // Also reached when Inscription returned null; the result then depends on
                    // whether a current manager was already set.
                    return _autoriseLancement(idSynchro, marque, null);
                }
                return false;
            }


            

            #region "Multi-base"

            // With no sync info on the current base, nothing is compared and synchroEnCours stays
            // false, so the method returns true without updating the date.
            IInfosSynchronisation infDos = PaieDesktopManager.CurrentPaieMainManager.LienPaieExterneManager.InfosSynchronisation;
            
            if (infDos != null)
            {
				// Both timestamps are rebuilt from year down to second, dropping milliseconds, so
				// 10:15:30.400 and 10:15:30.900 compare equal and no dialog appears.
				DateTime dos = infDos.DateDerniereSynchro.ToDateTime();
                DateTime dosSynchro = new DateTime(dos.Year, infDos.DateDerniereSynchro.ToDateTime().Month, infDos.DateDerniereSynchro.ToDateTime().Day,
                																	infDos.DateDerniereSynchro.ToDateTime().Hour, infDos.DateDerniereSynchro.ToDateTime().Minute,
                																	infDos.DateDerniereSynchro.ToDateTime().Second);
                DateTime scanSynchro = dateDerniereSynchro.Value;
                DateTime scanDossiSynchro = new DateTime(scanSynchro.Year, dateDerniereSynchro.Value.Month, dateDerniereSynchro.Value.Day,
                                                                    dateDerniereSynchro.Value.Hour, dateDerniereSynchro.Value.Minute,
                                                                    dateDerniereSynchro.Value.Second);
                if (dosSynchro.CompareTo(scanDossiSynchro) != 0)
                {

                    string msg = "La base des déclarations n'est pas synchrone avec la base de paie. Les données liées aux déclarations sont ";

                    // This uses the full-precision values. For example, stored 12:00 and supplied
                    // 11:00 gives "plus récentes"; supplied 13:00 gives "plus anciennes".
                    if (dateDerniereSynchro.Value.CompareTo(infDos.DateDerniereSynchro.ToDateTime()) < 0)
                    {
                        msg = msg + "plus récentes ";
                    }
                    else
                    {
                        msg = msg + "plus anciennes ";
                    }

                    msg = msg + "que les données de paie. Désirez-vous :";

                    // Modal dialog with three outcomes. Synchro_RetourPaie returns false.
                    // Synchro_RestaurationFichier runs the restore window and returns false unless
                    // the restore succeeded; after a successful restore the method returns true
                    // without updating the date. Any other answer continues the synchronization.
                    FormSynchro form = new FormSynchro();
                    form.Message = msg;
                    form.ShowDialog();

                    if (form.ReponseSynchro == FormSynchro.EnumReponseSynchro.Synchro_RetourPaie)
                    {
                        return false;
                    }
                    else if (form.ReponseSynchro == FormSynchro.EnumReponseSynchro.Synchro_RestaurationFichier)
                    {
						RestaurationBase resto = new RestaurationBase();
						_lanceFenetre(resto);
						
						if (!resto.RestaurationBaseOk)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        synchroEnCours = true;
                    }																
                }
                else
                {
                    synchroEnCours = true;
                }
            }

			#endregion				

            // Stores dateAppel as the new last-sync date inside a committed transaction, so the
            // next call compares against it.
            if (synchroEnCours)
            {
                // On met à jour la date dernière synchro dans PAIE.
                IInfosSynchronisation inf = PaieDesktopManager.CurrentPaieMainManager.LienPaieExterneManager.InfosSynchronisation;
                using (UbiTransactionScope scope =
                       new UbiTransactionScope(PaieDesktopManager.CurrentPaieMainManager))
                    {
                        inf.DateDerniereSynchro = UbiTimestamp.FromNullableDateTime(dateAppel);
                        scope.Commit();
                    }
                }
            return true;
		}

		/// <summary>
		/// Matches the exact runtime type, so subclasses of formType are not found; returns null
		/// when no open form matches.
		/// </summary>
		internal static Form TrouvePremiereFormDuType(Type formType)
		{
			Form theForm = null;
			foreach (Form frm in Application.OpenForms)
			{
				if (frm.GetType() == formType)
				{
					theForm = frm;
					break;
				}
			}
			return theForm;
		}

		/// <summary>
		/// Sets the brand and the current payroll manager for idSynchro through _autoriseLancement.
		/// </summary>
		public static void DSIJ_Supprimer(Guid idSynchro, string marque, string codeSalarie, AlteTra.Model.DeclarationDSIJ.TypeArretDSIJ typeArret, DateTime? debut, DateTime? fin, AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ action)
		{
			_autoriseLancement(idSynchro, marque, null);

		}

		/// <summary>
		/// Argument layout: 0 application, 1 base SK, 2 operation type, 3 optional file path; at
		/// least two arguments are needed for anything to happen.
		/// </summary>
		internal static void Demarre(string[] args)
		{
			const int posApplication = 0;
			const int posBase = 1;

			const int posOpCreation = 2;
			const int posFileOptionnel = 3;

			if (args.Length > posBase)
			{
				string param = args[posApplication];
				string skBase = args[posBase];

				IBaseSociete baseSociete = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSocieteBySK(skBase);
				// An unknown SK ends the method silently.
				if (baseSociete == null)
				{
					return;
				}

				IPaieMainManager pm = baseSociete.PaieMainManager;
				IInfosSynchronisation infosSynchronisation = pm.LienPaieExterneManager.InfosSynchronisation;
				// A base without sync info gets one with the current time and a new random dossier
				// id, committed at once, so later calls can find it through _getPaieMainManager.
				if (infosSynchronisation == null)
				{
					using (UbiTransactionScope scope =
						new UbiTransactionScope(pm))
					{
						infosSynchronisation = pm.LienPaieExterneManager.CreateInfosSynchronisation();
						// On initialise la date de synchro, c'est elle qui sert à établir la synchro. Sinon il n'y a pas d'initialisation chez le client
						infosSynchronisation.DateDerniereSynchro = new UbiTimestamp(DateTime.Now);
						// Aucune info sur l'id de dossier chez le client, il faut l'initialiser de suite.
						infosSynchronisation.IdDossierPaie = System.Guid.NewGuid();
						scope.Commit();
					}
				}
				Guid idDossierSynchro = infosSynchronisation.IdDossierPaie;

				if (args.Length > posOpCreation)
				{
					string typeOperation = args[posOpCreation];

					byte[] flux = null;
					if (args.Length > posFileOptionnel)
					{
						string file = args[posFileOptionnel];

						// FileMode.Open throws if the file does not exist; the buffer is sized
						// from the file length.
						System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open);
						flux = new byte[fs.Length];
						fs.Read(flux, 0, flux.Length);
						fs.Close();
					}
				}
			}
		}
	}
}
