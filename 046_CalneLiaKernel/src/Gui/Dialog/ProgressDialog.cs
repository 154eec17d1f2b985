/*
 * Shows a progress window whose BackgroundWorker starts when the form loads, reflects the worker's
 * progress reports in a bar and a label, and closes the form when the work completes. Callers
 * reach the worker through ProgressBackgroundWorker, so handlers they attach before the form loads
 * run alongside the dialog's own. The finished flag links the two ends: the form refuses to close
 * until the completion handler sets it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// Generic progress dialog driven by a background worker.
    /// </summary>
    public class ProgressDialog : WDialog
    {
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Stays false until the worker completes, and while it is false every close request,
        /// including the user's, is cancelled.
        /// </summary>
        private bool finished;
        private System.ComponentModel.IContainer components;
        private WPanel wPanel1;
        private WLabel wLabel1;
        private System.Windows.Forms.ProgressBar progressBar1;

        public ProgressDialog() : this(""){}

        public ProgressDialog(string title)
        {
            InitializeComponent();

            Text = title;

            DisableCloseButton = false;

            backgroundWorker1 = new BackgroundWorker();

            Load += ProgressDialog_Load;
            FormClosing += ProgressDialog_FormClosing;
        }

        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !finished;
        }


        private void ProgressDialog_Load(object sender, EventArgs e)
        {
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            backgroundWorker1.ProgressChanged += backgroundWorker1_ProgressChanged;
            // Must be true before any ReportProgress call, because ReportProgress otherwise throws
            // InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.RunWorkerAsync();
        }

        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(15);
        }

        /// <summary>
        /// A percentage outside the bar's range (0 to 100 by default) makes the Value setter throw,
        /// and the empty catch swallows that exception; a UserState that is not a string clears the
        /// label.
        /// </summary>
        void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                wLabel1.Text = e.UserState as string;

                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception)
            {

            }
        }

        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)    
        {
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);

            // Set before Close so the FormClosing handler lets this close through.
            finished = true;

            Close();
        }

        public BackgroundWorker ProgressBackgroundWorker => backgroundWorker1; 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            WLocation wLocation1 = new WLocation();
            Office2007RendererEx office2007RendererEx1 = new Office2007RendererEx();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.wPanel1 = new WPanel();
            this.wLabel1 = new WLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.wPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wPanel1
            // 
            this.wPanel1.AllowToolTip = false;
            this.wPanel1.AutoScroll = true;
            this.wPanel1.Controls.Add(this.wLabel1);
            this.wPanel1.Controls.Add(this.progressBar1);
            this.wPanel1.Location = new System.Drawing.Point(0, 0);
            this.wPanel1.Location2 = wLocation1;
            this.wPanel1.Name = "wPanel1";
            office2007RendererEx1.RoundedEdges = true;
            this.wPanel1.Renderer = office2007RendererEx1;
            this.wPanel1.RenderType = RenderType.Legacy;
            this.wPanel1.Size = new System.Drawing.Size(444, 91);
            this.wPanel1.TabIndex = 0;
            this.wPanel1.TabStop = true;
            this.wPanel1.UseWaitCursor = true;
            // 
            // wLabel1
            // 
            this.wLabel1.AutoSize = true;
            this.wLabel1.IsFooter = false;
            this.wLabel1.IsHeader = false;
            this.wLabel1.Location = new System.Drawing.Point(11, 47);
            this.wLabel1.Name = "wLabel1";
            this.wLabel1.RoundedCorner = RoundedCorner.None;
            this.wLabel1.Size = new System.Drawing.Size(0, 13);
            this.wLabel1.TabIndex = 1;
            this.wLabel1.Tag = resources.GetObject("wLabel1.Tag");
            this.wLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wLabel1.UseWaitCursor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(419, 23);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.UseWaitCursor = true;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 92);
            this.Controls.Add(this.wPanel1);
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.UseWaitCursor = true;
            this.wPanel1.ResumeLayout(false);
            this.wPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
