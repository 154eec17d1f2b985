using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Commun.Pages;
using AlteTra.Orchestra.Model.Administration;
using Sage.Common.Tools.Configuration;
using AlteTra.HelperSystem.Model;

using Valdera.Kernel.Core.SageUpdate;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.SageUpdate
{
	internal class EaiSageUpdateHelper : IDisposable
	{
		private SbfSageUpdateService _updateService;
        private static bool _firstLaunch = true;

		private const string _tagBeginFilter = "[";
		private const string _tagEndFilter = "]";
		private const string _tagFilterPME = "PME";
		private const string _tagFilterPE = "PE";
		private const string _tagFilterCIEL = "CIEL";
		private const string _tagFilterEXPERT = "EXP";
		private const string _tagFilterToutePaie = "TOUS";

		private string _updateDescription;
		private SbfSageUpdateSoftware _availableUpdate;

		private static bool _isDebug
		{
			get
			{
#if DEBUG
				return true;
#else
				return false;
#endif
			}
		}

		public EaiSageUpdateHelper()
		{
			_updateService = new SbfSageUpdateService();
			_updateService.ProductId = "Sage.FR.PME.DeclarationsSociales";
			_updateService.VersionId = "16.10.0";
		    if (!_isDebug && (DateTime.Now > PaieSettings.DateMaxTests || ! File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\SageUpdate.txt")))
            {
                _updateService.ServiceURI = SctConfiguration.GetStringValue("Sage.AutoUpdate.ServiceURI", "https://update.editeur.example/au/services/UpdateService");
            }
            try
            {
                _updateService.Connect();
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
            }
		}
		private bool _tagCorrect(string tag)
		{
			if ( (tag.Contains("\n")) || (tag.Contains("\r")))
				return false;
			return tag.Contains(_tagFilterToutePaie) || tag.Contains(_tagFilterPME) || tag.Contains(_tagFilterPE) || tag.Contains(_tagFilterCIEL) || tag.Contains(_tagFilterEXPERT);
		}

		private string _getFirstTag(ref string value)
		{
			string tag = null;
			int ib = value.IndexOf(_tagBeginFilter);
			if (ib >= 0)
			{
				int ie = value.IndexOf(_tagEndFilter);
				if (ie >= 0)
				{
					tag = value.Substring(ib, ie - ib + 1);
                    if (tag != null)
                        tag = tag.ToUpper();
					if (_tagCorrect(tag))
						value = value.Substring(ie + 1, value.Length - ie - 1);
					else
						tag = null;
				}
			}

			return tag;
		}

		private bool _filtreAccesPaie(SbfSageUpdateSoftware software, ref string description)
		{
			bool accepte = true;
			
			description = software.Description;
			string tag = _getFirstTag(ref description);

			if ( string.IsNullOrEmpty(tag) || tag.Contains(_tagFilterToutePaie) )
				return true;

			if ((!tag.Contains(_tagFilterPE) && PaieSettings.EstMarqueOptions_PE) ||
				(!tag.Contains(_tagFilterPME) && PaieSettings.EstMarqueOptions_PME) ||
				(!tag.Contains(_tagFilterEXPERT) && PaieSettings.EstMarqueOptions_ExpertComptable) ||
				(!tag.Contains(_tagFilterCIEL) && PaieSettings.Marque == TypeMarque.marqueCiel))
				return false;

			tag = _getFirstTag(ref description);
			if (tag != null && !tag.Contains(_tagFilterToutePaie) )
			{
				while (!string.IsNullOrEmpty(tag))
				{
					if ((tag.Contains(_tagFilterPE) && PaieSettings.EstMarqueOptions_PE) ||
						(tag.Contains(_tagFilterPME) && PaieSettings.EstMarqueOptions_PME) ||
						(tag.Contains(_tagFilterEXPERT) && PaieSettings.EstMarqueOptions_ExpertComptable) ||
						(tag.Contains(_tagFilterCIEL) && PaieSettings.Marque == TypeMarque.marqueCiel))
					{
						int ib = description.ToUpper().IndexOf(_tagBeginFilter);
						if (ib > 0)
							description = description.Substring(0, ib - 1);
						break;
					}

					tag = _getFirstTag(ref description);
				}
			}

			return accepte;
		}

        /// <summary>
        /// DownloadUpdatesIfAny
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="accesTuile">si true, alors l'utilisateur vient du logiciel via le raccourci de paie pour la mise à jour</param>
        /// <param name="accesMenu">si true, alors l'utilisateur vient du logiciel via le menu ou le bouton</param>
        /// <returns></returns>
		public bool DownloadUpdatesIfAny(PaieForm owner, bool accesTuile, bool accesMenu)
        {
            if (!PaieSettings.EstSageUpdateActif)
            {
                return false;
            }

            bool useProxies = PaieDesktopManager.UseProxies || accesMenu;
            bool first = (!accesTuile && !accesMenu);


            if (first && !_firstLaunch)
            {
                return false;
            }

            if ( !ExistUpdates() )
            {
                if (!first)
                    PaieMessageBoxHelper.PaieMessageBox(owner, "Aucune mise à jour n’est requise. Votre application est à jour.", "Sage AutoUpdate");
                return false;
            }

            SbfSageUpdateSoftware update = _availableUpdate;

            update.Parameters = "/PAIEMSGACTIF";
            if (first)
            {
                if (UpdateSettings.Instance.GetAutoUpdateDontAsk(update.VersionId) || UpdateSettings.Instance.GetAutoUpdateDownloaded(update.VersionId) || isLaterAsked(update.VersionId))
                {
                    return false;
                }
            }

            try
            {
                if (!HelperSystemConfig.IsDsOnline)
                {
                    using (var form = new SageUpdateFiche(update.VersionId, _updateDescription, update.FileName
                            , useProxies, !first, owner))
                    {
                        _firstLaunch = false;

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            _downloadAndInstall(owner, form.RepertoireTelechargement, form.NomFichierTelechargement, !useProxies);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                UbiLog.Exception(new UbiException(e, "SageUpdate"));
                PaieMessageBoxHelper.PaieMessageBoxErreur(null, "Impossible de faire la mise à jour.\r\n" + e.Message);
                return false;
            }

            return false;
        }

	    private bool isLaterAsked(string version)
		{
			try
			{
				var date = UpdateSettings.Instance.GetAutoUpdateDate(version);
                if (date == null)
                    return false;

                return (DateTime.Now < date.Value); 
			}
			catch
			{
				return false;
			}
		}

		public bool ExistUpdates()
		{
            bool ret = false;
            if ( ( _updateService.AvailableUpdates != null ) && ( _updateService.AvailableUpdates.Length > 0 ) )
            {
                foreach( SbfSageUpdateSoftware update in _updateService.AvailableUpdates )
                {
                    if( _filtreAccesPaie( update, ref _updateDescription ) )
                    {
                        _availableUpdate = update;
                        ret = true;
                        break;
                    }
                }
            }
            
			return ret;
		}

		public void GetMessages(PaieForm owner)
		{
		}

		private void _downloadAndInstall(PaieForm owner, string downloadFolder, string fileName, bool install)
		{
			if (string.IsNullOrEmpty(downloadFolder))
			{
				string s = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
				if (Environment.OSVersion.Version.Major >= 6)
				{
					s = Directory.GetParent(s).FullName;
				}
				s = Path.Combine(s, "Downloads");
				_updateService.DownloadFolder = SctConfiguration.GetStringValue("Sage.AutoUpdate.Folder", s);
			}
			else
			{
				_updateService.DownloadFolder = downloadFolder;
			}			

			using (EaiSageUpdateForm dlg = new EaiSageUpdateForm(owner, _updateService, _availableUpdate, fileName, install))
			{
				dlg.Start();

				// Si on a réussi à télécharger
				if (!install && dlg.Success)
				{
					StringBuilder message = new StringBuilder();
					
                    message.AppendLine( "Le téléchargement est terminé." );
					message.AppendLine(string.Format("Le fichier d'installation {0} a été copié dans le répertoire : {1}", fileName, _updateService.DownloadFolder));

                    if (PaieDesktopManager.UseProxies)
                    {
                        message.AppendLine("");
                        message.AppendLine("Vous devez maintenant faire l'installation du poste Serveur et de chaque poste Client.");
                    }

                    PaieMessageBoxHelper.PaieMessageBox(owner, message.ToString());

                    UpdateSettings.Instance.SetAutoUpdateDownloaded(_availableUpdate.VersionId, true);
				}

			}
		}

		public void Dispose()
		{
			_updateService = null;

		}
	}
}
