/*
 * Shows a small modal progress window while an update service downloads, then installs or renames
 * the result. Start creates the window handle, launches a background thread that registers the
 * service callbacks and requests the downloads, and then blocks in ShowDialog. The progress
 * callback drives the bar and label, the per-download callback records Success, and the final
 * callback either passes the files to the installer or renames them and closes the window. The
 * cancel flag links the cancel handler to both callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core.SageUpdate;

namespace AlteTra.Desktop.SageUpdate
{
	/// <summary>
	/// Fenêtre de téléchargement des mises à jour.
	/// </summary>
	public class EaiSageUpdateForm : BaseForm
	{
		#region Constructeurs-Destructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public EaiSageUpdateForm(Form owner, SbfSageUpdateService svc, SbfSageUpdateSoftware selectUpdate, string fileName, bool install)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
			// The caller's service object is used here; _process later replaces its callbacks with
			// this form's handlers.
			_updateService = svc;
			_selectUpdate = selectUpdate;

			_downloadLabel = "Téléchargement de Déclarations Sociales {0}";
			_lbl.Text = "";
			_install = install;
            _fileName = fileName;

			Owner = owner;
			ShowInTaskbar = false;

			// A minimized owner gives no visible area to centre on, so the form centres on the
			// screen in that case.
			if (owner != null && owner.WindowState == FormWindowState.Minimized)
				StartPosition = FormStartPosition.CenterScreen;
			else
				StartPosition = FormStartPosition.CenterParent;
		}
		#endregion

		#region Start
		public void Start()
		{
			_thread = new Thread(new ThreadStart(_process));
			_thread.Name = "DS_SageUpdate";
			// The handle must exist before the thread starts, because the completion callback
			// calls BeginInvoke, which needs a handle even if downloads finish before ShowDialog
			// runs.
			if (!IsHandleCreated)
				CreateHandle();
			_thread.Start();
			// Blocks the caller until the form closes; the caller reads Success afterwards.
			ShowDialog();
		}
		#endregion

		#region _process
		private void _process()
		{
			_updateService.DownloadCompletedCallback = _downloadCompletedCallback;
			_updateService.ProgressUpdatedCallback = _progressUpdatedCallback;

			if (_selectUpdate != null)
			{
				// With a selected update only that one is requested; otherwise the service's own
				// selection is downloaded.
				_updateService.AsyncDownloadUpdates(_allDownloadsCompletedCallback, new SbfSageUpdateSoftware[] { _selectUpdate });
			}
			else
			{
				_updateService.AsyncDownloadUpdates(_allDownloadsCompletedCallback);
			}
		}
		#endregion

		#region _allDownloadsCompletedCallback
		private void _allDownloadsCompletedCallback(SbfSageUpdateSoftware[] successfullDownloads)
		{
			foreach (SbfSageUpdateSoftware update in successfullDownloads)
			{
				if (_install)
				{
					// on force l'extension pour pouvoir installer la mise à jour
					update.FileName = Path.ChangeExtension(update.FileName, "exe");
					update.FileName = Path.Combine(_updateService.DownloadFolder, update.FileName);
				}
                else if (!string.IsNullOrEmpty(_fileName) )
                {
                    // on renomme
                    try
                    {
                        // Deletes the file under its reported name, then moves the ".exe" copy to
                        // the requested name; if both names match nothing moves, and any I/O error
                        // is ignored.
                        string src = Path.Combine(_updateService.DownloadFolder, update.FileName);
                        if (File.Exists(src))
                            File.Delete(src);
                        string updateFileName = Path.ChangeExtension(update.FileName, "exe");
                        string tmp = Path.Combine(_updateService.DownloadFolder, updateFileName);
                        string dest = Path.Combine(_updateService.DownloadFolder, _fileName);

                        if (dest != tmp)
                        {
                            if (File.Exists(dest))
                                File.Delete(dest);
                            File.Move(tmp, dest);
                        }
                    }
                    catch
                    {
                    }
                }
			}

			// Only the non-install path closes the form, and it does so through BeginInvoke.
			if (_install)
				_updateService.InstallUpdates(true, successfullDownloads);
			else
			{
				BeginInvoke((MethodInvoker)delegate
				{
					Dispose();
					Close();
				});
			}
		}
		#endregion

		#region _downloadCompletedCallback
		public bool Success { get; private set; }

		private void _downloadCompletedCallback(int requestId, SbfSageUpdateSoftware update, bool success, string message)
		{
			if (_downloadCanceled)
			{
				Dispose();
				Close();
				return;
			}

			// With several downloads, this keeps the last reported result.
			Success = success;
		}
		#endregion

		#region _progressUpdatedCallback
		private void _progressUpdatedCallback(int requestId, SbfSageUpdateSoftware update, int progress, int bytesReceived, ref bool cancel)
		{
			// A change of update object, checked by reference, resets the bar to 0..100 and shows
			// that version in the label.
			if (update != _currentUpdate)
			{
				_progressBar.Value = 0;
				_progressBar.Maximum = 100;
				_lbl.Text = string.Format(_downloadLabel, update.VersionId);
				_currentUpdate = update;
			}

			_progressBar.Value = progress;
			// Cancellation takes effect only at the next progress report, through the ref flag
			// returned to the service.
			if (_downloadCanceled)
				cancel = true;
		}


		#endregion

		#region _btnCancel_Click
		private void _btnCancel_Click(object sender, EventArgs e)
		{
			_downloadCanceled = true;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
                }
			}
			base.Dispose(disposing);
		}

		#endregion

        #region InitializeComponent
        private void InitializeComponent()
		{
			this._lbl = new System.Windows.Forms.Label();
			this._progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// _lbl
			// 
			this._lbl.AutoSize = true;
			this._lbl.Location = new System.Drawing.Point(13, 13);
			this._lbl.Name = "_lbl";
			this._lbl.Size = new System.Drawing.Size(116, 13);
			this._lbl.TabIndex = 1;
			this._lbl.Text = "Téléchargement de {0}";
			// 
			// _progressBar
			// 
			this._progressBar.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._progressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(127)))), ((int)(((byte)(255)))));
			this._progressBar.Location = new System.Drawing.Point(12, 29);
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size(621, 23);
			this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this._progressBar.TabIndex = 0;
			// 
			// EaiSageUpdateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 64);
			this.ControlBox = false;
			this.Controls.Add(this._lbl);
			this.Controls.Add(this._progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "EaiSageUpdateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mise à jour automatique";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Variables
        private List<string> _successfullDownloads = new List<string>();
        private readonly string _downloadLabel;
        /// <summary>
        /// Set by the cancel button and read by both download callbacks.
        /// </summary>
        private bool _downloadCanceled;
		private readonly SbfSageUpdateService _updateService;
		private SbfSageUpdateSoftware _currentUpdate;
		private SbfSageUpdateSoftware _selectUpdate;
		private readonly bool _install;
        private readonly string _fileName;

		private Thread _thread;
		/// <summary>
		///  Variable nécessaire au concepteur.
		/// </summary>
		private IContainer components;

		private ProgressBar _progressBar;
		private Label _lbl;
        #endregion
    }
}
