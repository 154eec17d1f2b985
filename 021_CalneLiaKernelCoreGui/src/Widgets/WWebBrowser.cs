/*
 * Hosts a WebView2 browser that fills this user control and lets the widget layout place it inside
 * a parent rectangle. The browser core is created asynchronously in OnLoad, so Expose and Navigate
 * calls made before it is ready are parked in ExposeObject and UrlSave. Once
 * EnsureCoreWebView2Async finishes they are replayed, object first. Each load gets its own user
 * data folder under the temp path, the user name and a new GUID, and the browser runs with the GPU
 * disabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel.Design;

using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.IO;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WWebBrowser : UserControl, IWidgetControl
    {
        /// <summary>
        /// Backing store for Properties, created on first read.
        /// </summary>
        private Hashtable properties;
        private WebView2 webView2Control;

        public WWebBrowser()
        {
            InitializeComponent();
        }

        public WWebBrowser(Control parent)
            : this()
        {
            this.Parent = parent;
        }

        public WWebBrowser(Control parent, string name)
            : this(parent)
        {
            this.Name = name;
        }

        /// <summary>
        /// Holds the object passed to Expose before the browser core existed; a second early call
        /// replaces the first.
        /// </summary>
        object ExposeObject { get; set; } = null;
        /// <summary>
        /// Holds the URL passed to Navigate before the browser core existed; OnLoad navigates to it
        /// and clears it.
        /// </summary>
        string UrlSave { get; set; } = null;

        #region IWidgetControl Members
        public Hashtable Properties
        {
            get
            {
                if (properties == null)
                    properties = new Hashtable();
                return this.properties;
            }
        }

        private WLocation location2;

        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                    location2 = new WLocation();
                return location2;
            }

            set
            {
                location2 = value;
            }
        }

        public virtual void ResizeIn(Rectangle rect)
        {
            // Tests the field rather than Location2, so the control is moved only after Location2
            // has been read or assigned, since the getter creates the instance. Fractions are
            // truncated, e.g. a position of 10.7 x 4.2 becomes point (10, 4).
            if (location2 != null)
            {
                RectangleF prop = location2.PositionIn(rect);
                Point position = new Point((int)prop.X, (int)prop.Y);
                this.Location = position;
                this.Width = (int)prop.Width;
                this.Height = (int)prop.Height;
            }
        }
        #endregion

        public void Expose(object obj)
        {
            // With the core ready, the object is published to page script under the name
            // "external"; otherwise it is kept for OnLoad to publish.
            if (webView2Control?.CoreWebView2 != null)
            {
                webView2Control.CoreWebView2.AddHostObjectToScript("external", obj);
                return;
            }
            ExposeObject = obj;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Re-enters itself on the UI thread when raised from another thread.
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => OnVisibleChanged(e)));
                return;
            }
            base.OnVisibleChanged(e);
        }
        public void Navigate(string url)
        {
            // Before the core exists the URL is only stored; OnLoad replays it after
            // initialization.
            if (webView2Control == null || webView2Control.CoreWebView2 == null)
            {
                UrlSave = url;
                return;
            }

            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => Navigate(url)));
                return;
            }

            // new Uri throws for a string that is not an absolute URI; setting Source starts the
            // navigation.
            webView2Control.Source = new Uri(url);
        }

        private void InitializeComponent()
        {
            this.webView2Control = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView2Control)).BeginInit();
            this.SuspendLayout();
            // 
            // webView2Control
            // 
            this.webView2Control.AllowExternalDrop = true;
            this.webView2Control.CreationProperties = null;
            this.webView2Control.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView2Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2Control.Location = new System.Drawing.Point(0, 0);
            this.webView2Control.Name = "webView2Control";
            this.webView2Control.Size = new System.Drawing.Size(698, 435);
            this.webView2Control.TabIndex = 0;
            this.webView2Control.ZoomFactor = 1D;
            this.webView2Control.CoreWebView2InitializationCompleted += webView2Control_CoreWebView2InitializationCompleted;
            // 
            // WWebBrowser
            // 
            this.Controls.Add(this.webView2Control);
            this.Name = "WWebBrowser";
            this.Size = new System.Drawing.Size(698, 435);
            ((System.ComponentModel.ISupportInitialize)(this.webView2Control)).EndInit();
            this.ResumeLayout(false);
        }

        private void webView2Control_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Runs as async void, so an exception from environment creation or core initialization is
        /// not returned to any caller.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            CoreWebView2EnvironmentOptions options = new CoreWebView2EnvironmentOptions(
                additionalBrowserArguments: "--disable-gpu",
                language: null,
                targetCompatibleBrowserVersion: null,
                allowSingleSignOnUsingOSPrimaryAccount: false,
                customSchemeRegistrations: null
            );


            // A fresh GUID folder per load means browser profile data is not shared between
            // instances or runs.
            var path = Path.Combine(Path.GetTempPath(), Environment.UserName ?? "", Guid.NewGuid().ToString());
            var environment = await CoreWebView2Environment.CreateAsync(
                "", 
                path,
                options);

            // Pending state is replayed only after this await; the object is exposed before
            // navigating so script on the first page can reach it.
            await webView2Control.EnsureCoreWebView2Async(environment);
            if (ExposeObject != null)
            {
                Expose(ExposeObject);
                ExposeObject = null;
            }
            if (!string.IsNullOrEmpty(UrlSave))
            {
                Navigate(UrlSave);
                UrlSave = null;
            }
        }

        #region IControl Members

        /// <summary>
        /// The IControl members below forward explicitly to the inherited Control members.
        /// </summary>
        int IControl.Width
        {
            get
            {
                return Width;
            }
        }

        int IControl.Height
        {
            get
            {
                return Height;
            }
        }

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle
        {
            get
            {
                return ClientRectangle;
            }
        }

        ControlCollection IControl.Controls
        {
            get
            {
                return Controls;
            }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }

        #endregion
    }
}
