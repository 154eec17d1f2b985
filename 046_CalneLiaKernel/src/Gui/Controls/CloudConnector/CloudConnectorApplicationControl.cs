/*
 * Shows one cloud connector application (name, description, link, logo and a grid of the
 * permissions it needs) and collects the user's consent through checkboxes. The constructor builds
 * the designer controls and hooks Layout so the permission type icons are redrawn on each layout
 * pass. SetApplication must be called before the grid, bindings and link handlers do anything,
 * because they all read the stored Application. SetCgu, called separately, decides which terms
 * link goes into the bottom panel. The combined consent result is kept in wCheckUserAllConditions
 * and recomputed whenever the user-conditions box changes or a terms dialog closes.
 */
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Controls.CloudConnector
{
    public class CloudConnectorApplicationControl : UserControl
    {
        #region Attributes

        private String companyCode;
        private System.ComponentModel.IContainer components;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanelApplication;
        private CalneLia.Kernel.Core.Gui.Widgets.WText wTextApplicationDetail;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanelImageApplication;
        private System.Windows.Forms.LinkLabel linkApplication;
        private System.Windows.Forms.LinkLabel linkCGU;
        private System.Windows.Forms.LinkLabel linkCGUrate;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel wLabelApplicationName;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanelFunctionality;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanel3;
        private CalneLia.Kernel.Core.Gui.Widgets.WGrid wGridPermissions;
        /// <summary>
        /// TypeColumn has no data property; SetTypeImage fills its cells from the hidden
        /// TypeColumnText value of the same row.
        /// </summary>
        private DataGridViewImageColumn TypeColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewImageColumn DescriptionColumn;
        private DataGridViewTextBoxColumn DescriptionColumnText;
        private DataGridViewTextBoxColumn TypeColumnText;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanel2;
        private CalneLia.Kernel.Core.Gui.Widgets.WCheck wCheckUserConditions;
        /// <summary>
        /// Designed disabled with AutoCheck off, so its state changes only when code copies a terms
        /// dialog's result into it.
        /// </summary>
        private CalneLia.Kernel.Core.Gui.Widgets.WCheck wCheckCGU;
        /// <summary>
        /// Not added to any panel by this class; it only holds the combined consent result that
        /// AllowUserConditions reads.
        /// </summary>
        private CalneLia.Kernel.Core.Gui.Widgets.WCheck wCheckUserAllConditions;
        private CalneLia.Kernel.Core.Gui.Widgets.WPanel wPanel1;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel wLabel2;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel availableApplication;
        private System.Windows.Forms.Button button1;
        private Label labelResync;
        #endregion Attributes

        #region Constructors

        /// <summary>
        /// Layout rather than Load drives SetTypeImage, so icons are reapplied after binding
        /// creates the rows; before SetApplication the grid has no rows and the loop does nothing.
        /// </summary>
        public CloudConnectorApplicationControl(EnumActivationApplication isEntity)
        {
            this.InitializeComponent();
            IsEntity = isEntity;
            this.Layout += CloudConnectorApplicationControl_Load;
        }

        #endregion Constructors

        #region Methods

        private void CloudConnectorApplicationControl_Load( object sender, EventArgs e )
        {
            SetTypeImage();
        }

        /// <summary>
        /// Application is stored first because SetPermissions, InitializeBindings and the logo
        /// loader all read it.
        /// </summary>
        public void SetApplication( IApplication application )
        {
            Application = application;

            InitializeComponent2();
            SetPermissions();
            InitializeBindings();
            LinkApplication.LinkClicked += this.LinkApplication_LinkClicked;
            LinkCGU.LinkClicked += this.LinkCGU_LinkClicked;
            LinkCGURate.LinkClicked += this.LinkCGUrate_LinkClicked;
            // A User scope reads as available for entities only; any other scope reads as
            // available for entities and folders.
            var scope = (application.Scope == ApplicationScope.User) ? "entités uniquement." : "entités et pour les dossiers."; 
            availableApplication.Text = $"Cette application est disponible pour les {scope}";
            WCheckUserConditions.CheckedChanged += WCheckUserConditions_CheckedChanged;
        }

        /// <summary>
        /// Builds a new ActivationApplicationLib on each call and asks it about the current
        /// IsEntity value.
        /// </summary>
        private bool IsEntityOrManyCompanies() {
            var act = new ActivationApplicationLib();
            return act.IsEntityOrManyCompanies(IsEntity);
        }

        /// <summary>
        /// Payable applications need both the user-conditions box and the terms box; other
        /// applications follow the rule below.
        /// </summary>
        private void WCheckUserConditions_CheckedChanged( object sender, EventArgs e )
        {
            if(this.IsPayableApplication())
            {
                  WCheckUserAllConditions.Checked = wCheckUserConditions.Checked && wCheckCGU.Checked;
                return;
            }

              // Since && binds tighter than ||, this reduces to userConditions && (!Private ||
              // !multi || cgu). Example: a private app for a single company is accepted with only
              // the user box ticked, while a private app with many companies also needs the terms
              // box.
              WCheckUserAllConditions.Checked = (wCheckUserConditions.Checked && wCheckCGU.Checked && Application.Private && IsEntityOrManyCompanies()) ||
                                              (wCheckUserConditions.Checked && !Application.Private) ||
                                              (wCheckUserConditions.Checked && !IsEntityOrManyCompanies()) && Application.Private;
        }

        /// <summary>
        /// An empty or null editor name gives false. Otherwise both names are lowercased: the
        /// editor must equal the fixed literal and the application's own name must differ from it.
        /// </summary>
        private bool IsPayableApplication()
        {
              if(string.IsNullOrEmpty(this.Application?.EditorName))
              return false;
              
              return this.Application.EditorName.ToLower() == "chift" && this.Application.Name.ToLower() != "chift";
        }

        /// <summary>
        /// The private, many-companies check runs before the payable check, so an application
        /// matching both gets the standard terms link. An application matching neither gets no
        /// terms controls. With no application, the standard link is added by default. Both links
        /// sit at the same location, so only one is added.
        /// </summary>
        public void SetCgu()
        {
            if( Application != null )
            {
                if ((Application.Private && IsEntityOrManyCompanies()))
                {
                    Wpanel2.Controls.Add(wCheckCGU);
                    Wpanel2.Controls.Add(linkCGU);
                    return;
                }

                if( this.IsPayableApplication() )
                {
                    Wpanel2.Controls.Add(wCheckCGU);
                    Wpanel2.Controls.Add(linkCGUrate);
                    return;
                }

                return;
            }

            Wpanel2.Controls.Add(wCheckCGU);
            Wpanel2.Controls.Add(linkCGU);
        }
       

        #endregion Methods

        #region Properties

        /// <summary>
        /// Set only by SetApplication and read by nearly every method, so they depend on that call
        /// having happened.
        /// </summary>
        IApplication Application { get; set; }

        public EnumActivationApplication IsEntity { get; set; }

        /// <summary>
        /// Filled from whichever terms dialog was last accepted, and cleared to empty when that
        /// dialog closes unchecked.
        /// </summary>
        public string TextCgu { get; set; }

        public string VersionCgu { get; set; }

        #endregion Properties

        #region Initializations

        private void InitializeComponent2()
        {
            this.wPanelImageApplication.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // The logo is drawn centred; the null-conditional passes a null URL when no
            // application is set.
            this.wPanelImageApplication.BackgroundImage = CoalaType.CoalaImage.GetImageFromUrl(Application?.LogoUrl);
        }

        #endregion Initializations

        #region Events

        /// <summary>
        /// The link text is bound to Application.Url, so the clicked text is the address handed to
        /// Process.Start.
        /// </summary>
        private void LinkApplication_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            #pragma warning disable
            string url = (sender as System.Windows.Forms.LinkLabel).Text;
            #pragma warning restore

            if( !string.IsNullOrEmpty( url ) )
            {
                System.Diagnostics.Process.Start(
                    new System.Diagnostics.ProcessStartInfo( url ) );
            }
            else
            {
                Dialog.CoalaCommonDialog.MessageStop_( "Impossible d'ouvrir le lien." );
            }
        }
        public Guid CompanyCloudId { get; internal set; }

        public string CompanyContactId { get; internal set; }

        public string CompanyCode {
            get { return companyCode;  }
            internal set { companyCode = value;  }
        }


        /// <summary>
        /// The dialog's results are read after ShowDialog returns but still inside the using block,
        /// before it is disposed.
        /// </summary>
        private void LinkCGU_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            using (CloudConnectorApplicationCGU cguApp = new CloudConnectorApplicationCGU())
            {
                cguApp.ShowDialog(this);

                if(cguApp.CguCheck.Checked)
                {
                    this.TextCgu = cguApp.TextCgu;
                    this.VersionCgu = cguApp.VersionCgu;
                }
                else
                {
                    this.TextCgu = string.Empty;
                    this.VersionCgu = string.Empty;
                }

                // The terms box is updated before the recompute below so the rule reads the new
                // value. Setting it does not raise the user-conditions handler, which is why the
                // rule is repeated here.
                this.WcheckCGU.Checked = cguApp.CguCheck.Checked;
                this.WCheckUserAllConditions.Checked = (this.wCheckUserConditions.Checked && this.wCheckCGU.Checked && Application.Private && IsEntityOrManyCompanies()) ||
                                              (this.wCheckUserConditions.Checked && !Application.Private) ||
                                              (this.wCheckUserConditions.Checked && !IsEntityOrManyCompanies()) && Application.Private;
            }
        }

        /// <summary>
        /// Same flow as the standard terms dialog, but it stores the rate text and version and
        /// applies the payable rule directly.
        /// </summary>
        private void LinkCGUrate_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            using(CloudConnectorApplicationCGUrate cguRate = new CloudConnectorApplicationCGUrate())
            {
                cguRate.ShowDialog(this);

                if(cguRate.CguCheck.Checked)
                {
                    this.TextCgu = cguRate.TextCguRate;
                    this.VersionCgu = cguRate.VersionCguRate;
                }
                else
                {
                    this.TextCgu = string.Empty;
                    this.VersionCgu = string.Empty;
                }

                this.WcheckCGU.Checked = cguRate.CguCheck.Checked;
                this.WCheckUserAllConditions.Checked = this.wCheckUserConditions.Checked && this.wCheckCGU.Checked;
            }
        }

        #endregion Events

        #region Private methods

        /// <summary>
        /// Clearing first allows SetApplication to run again: WinForms throws when a second binding
        /// targets the same control property.
        /// </summary>
        private void InitializeBindings()
        {
            wLabelApplicationName.DataBindings.Clear();
            wTextApplicationDetail.DataBindings.Clear();
            LinkApplication.DataBindings.Clear();

            wLabelApplicationName.DataBindings.Add(new Binding("Text", Application, "Name"));
            wTextApplicationDetail.DataBindings.Add(new Binding("Text", Application, "Description"));
            LinkApplication.DataBindings.Add(new Binding("Text", Application, "Url"));

            this.Refresh();
        }

        /// <summary>
        /// Layout is suspended while the columns are configured. AutoGenerateColumns is turned off
        /// before DataSource is set, so only the designer columns appear.
        /// </summary>
        private void SetPermissions()
        {
            WGridPermissions.SuspendLayout();

            WGridPermissions.ReadOnly = true;
            WGridPermissions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The hidden text column takes Type from each permission; SetTypeImage later turns it
            // into an icon.
            TypeColumnText.DataPropertyName = "Type";

            TypeColumn.HeaderText = "Type";

            NameColumn.DataPropertyName = "Name";
            NameColumn.HeaderText = "Description";

            DescriptionColumn.HeaderText = "Détail";
            // Image is the default cell image, so every row shows the same help icon in the detail
            // column.
            DescriptionColumn.Image = editeurGOOClass._ImageDeNom_("aidebulle.bmp");

            DescriptionColumnText.DataPropertyName = "Description";
            DescriptionColumnText.Visible = false;

            // Overrides the designer's height of 18 so the icons have room.
            WGridPermissions.RowTemplate.Height = 50;

            WGridPermissions.AutoGenerateColumns = false;

            WGridPermissions.DataSource = Application.Permissions;

            WGridPermissions.ResumeLayout(true);
            WGridPermissions.Refresh();
            WGridPermissions.Invalidate();
        }

        /// <summary>
        /// Rows are matched to their type by the hidden column's Name, and each row's visible
        /// TypeColumn cell receives the loaded image.
        /// </summary>
        private void SetTypeImage()
        {
            foreach( DataGridViewRow row in WGridPermissions.Rows )
            {
                var typeText = row.Cells["TypeColumnText"].Value as string;
                string imgName = GetImageName( typeText );
                row.Cells[TypeColumn.Name].Value = editeurGOOClass._ImageDeNom_( imgName );
            }

            WGridPermissions.ResumeLayout( true );
            WGridPermissions.Refresh();
            WGridPermissions.Invalidate();
        }

        /// <summary>
        /// Matching is by prefix and case-sensitive. For example, "ACCOUNTING_DATA_READ" gives
        /// compta.png, and any unmatched type falls back to the same help image as the detail
        /// column.
        /// </summary>
        private string GetImageName( string typeText )
        {
            if(typeText.StartsWith("ACCOUNTING_DATA"))
            {
                return "compta.png";
            }
            else if(typeText.StartsWith("CUSTOMER_DATA"))
            {
                return "dp.png";
            }
            else if(typeText.StartsWith( "CRM_DATA" ))
            {
                return "gescap.png";
            }
            else
            {
                return "aidebulle.bmp";
            }
        }

        #endregion Private methods

        #region Items

        /// <summary>
        /// Reflects the recomputed combined box, not the user-conditions box alone.
        /// </summary>
        public bool AllowUserConditions
        {
            get
            {
                return WCheckUserAllConditions.Checked;
            }
        }

        public WCheck UserConditionsControl { get { return wCheckUserConditions; } }

        public WCheck UserCguControl { get { return wCheckCGU; } }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        public WCheck WCheckUserAllConditions
        {
            get
            {
                return wCheckUserAllConditions;
            }
        }

        public WCheck WCheckUserConditions
        {
            get { return wCheckUserConditions; }
        }

        public WGrid WGridPermissions
        {
            get { return wGridPermissions; }
        }

        /// <summary>
        /// The setter swaps the field itself, so SetCgu and the dialog handlers then use the
        /// replacement box.
        /// </summary>
        public CalneLia.Kernel.Core.Gui.Widgets.WCheck WcheckCGU
        {
            get
            {
                return wCheckCGU;
            }

            set
            {
                wCheckCGU = value;
            }
        }

        public LinkLabel LinkApplication { get { return linkApplication; } }

        public LinkLabel LinkCGU { get { return linkCGU; } }

        public LinkLabel LinkCGURate { get { return linkCGUrate; } }

        /// <summary>
        /// Bottom panel holding the availability label and user-conditions box; SetCgu appends the
        /// terms controls here.
        /// </summary>
        public WPanel Wpanel2
        {
            get
            {
                return wPanel2;
            }
        }

        #endregion Items

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudConnectorApplicationControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.wPanelApplication = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.wTextApplicationDetail = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.wPanelImageApplication = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.linkApplication = new System.Windows.Forms.LinkLabel();
            this.wLabelApplicationName = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.linkCGU = new System.Windows.Forms.LinkLabel();
            this.linkCGUrate = new System.Windows.Forms.LinkLabel();
            this.wPanelFunctionality = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.wPanel3 = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.wGridPermissions = new CalneLia.Kernel.Core.Gui.Widgets.WGrid();
            this.TypeColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.DescriptionColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wPanel2 = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.availableApplication = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wCheckUserConditions = new CalneLia.Kernel.Core.Gui.Widgets.WCheck();
            this.wPanel1 = new CalneLia.Kernel.Core.Gui.Widgets.WPanel();
            this.wLabel2 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wCheckCGU = new CalneLia.Kernel.Core.Gui.Widgets.WCheck();
            this.wCheckUserAllConditions = new CalneLia.Kernel.Core.Gui.Widgets.WCheck();
            this.wPanelApplication.SuspendLayout();
            this.wPanelFunctionality.SuspendLayout();
            this.wPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wGridPermissions)).BeginInit();
            this.wPanel2.SuspendLayout();
            this.wPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wPanelApplication
            // 
            this.wPanelApplication.AllowToolTip = false;
            this.wPanelApplication.AutoScroll = true;
            this.wPanelApplication.Controls.Add(this.wTextApplicationDetail);
            this.wPanelApplication.Controls.Add(this.wPanelImageApplication);
            this.wPanelApplication.Controls.Add(this.linkApplication);
            this.wPanelApplication.Controls.Add(this.wLabelApplicationName);
            this.wPanelApplication.Dock = System.Windows.Forms.DockStyle.Top;
            this.wPanelApplication.Location = new System.Drawing.Point(0, 0);
            this.wPanelApplication.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanelApplication.Name = "wPanelApplication";
            this.wPanelApplication.Size = new System.Drawing.Size(1204, 200);
            this.wPanelApplication.TabIndex = 1;
            this.wPanelApplication.TabStop = true;
            // 
            // wTextApplicationDetail
            // 
            this.wTextApplicationDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wTextApplicationDetail.Enabled = false;
            this.wTextApplicationDetail.Location = new System.Drawing.Point(18, 49);
            this.wTextApplicationDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wTextApplicationDetail.Multiline = true;
            this.wTextApplicationDetail.Name = "wTextApplicationDetail";
            this.wTextApplicationDetail.ReadOnly = true;
            this.wTextApplicationDetail.Size = new System.Drawing.Size(867, 89);
            this.wTextApplicationDetail.TabIndex = 5;
            this.wTextApplicationDetail.Tag = resources.GetObject("wTextApplicationDetail.Tag");
            // 
            // wPanelImageApplication
            // 
            this.wPanelImageApplication.AllowToolTip = false;
            this.wPanelImageApplication.AutoScroll = true;
            this.wPanelImageApplication.Dock = System.Windows.Forms.DockStyle.Right;
            this.wPanelImageApplication.Location = new System.Drawing.Point(904, 0);
            this.wPanelImageApplication.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanelImageApplication.Name = "wPanelImageApplication";
            this.wPanelImageApplication.Size = new System.Drawing.Size(300, 200);
            this.wPanelImageApplication.TabIndex = 4;
            this.wPanelImageApplication.TabStop = true;
            // 
            // linkApplication
            // 
            this.linkApplication.AutoSize = true;
            this.linkApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkApplication.Location = new System.Drawing.Point(18, 143);
            this.linkApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkApplication.Name = "linkApplication";
            this.linkApplication.Size = new System.Drawing.Size(137, 25);
            this.linkApplication.TabIndex = 3;
            this.linkApplication.TabStop = true;
            this.linkApplication.Text = "linkApplication";
            // 
            // wLabelApplicationName
            // 
            this.wLabelApplicationName.AutoSize = true;
            this.wLabelApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wLabelApplicationName.IsFooter = false;
            this.wLabelApplicationName.IsHeader = false;
            this.wLabelApplicationName.IsTitle = false;
            this.wLabelApplicationName.Location = new System.Drawing.Point(18, 14);
            this.wLabelApplicationName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.wLabelApplicationName.Name = "wLabelApplicationName";
            this.wLabelApplicationName.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.wLabelApplicationName.Size = new System.Drawing.Size(296, 29);
            this.wLabelApplicationName.TabIndex = 0;
            this.wLabelApplicationName.Tag = resources.GetObject("wLabelApplicationName.Tag");
            this.wLabelApplicationName.Text = "wLabelApplicationName";
            this.wLabelApplicationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkCGU
            // 
            this.linkCGU.AutoSize = true;
            this.linkCGU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkCGU.Location = new System.Drawing.Point(28, 70);
            this.linkCGU.Name = "linkCGU";
            this.linkCGU.Size = new System.Drawing.Size(95, 16);
            this.linkCGU.TabIndex = 3;
            this.linkCGU.TabStop = true;
            this.linkCGU.Text = "J’accepte de donner accès à mes données";
            // 
            // wPanelFunctionality
            // 
            this.wPanelFunctionality.AllowToolTip = false;
            this.wPanelFunctionality.AutoScroll = true;
            this.wPanelFunctionality.Controls.Add(this.wPanel3);
            this.wPanelFunctionality.Controls.Add(this.wPanel2);
            this.wPanelFunctionality.Controls.Add(this.wPanel1);
            this.wPanelFunctionality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wPanelFunctionality.Location = new System.Drawing.Point(0, 200);
            this.wPanelFunctionality.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanelFunctionality.Name = "wPanelFunctionality";
            this.wPanelFunctionality.Size = new System.Drawing.Size(1204, 406);
            this.wPanelFunctionality.TabIndex = 3;
            this.wPanelFunctionality.TabStop = true;
            // 
            // wPanel3
            // 
            this.wPanel3.AllowToolTip = false;
            this.wPanel3.AutoScroll = true;
            this.wPanel3.Controls.Add(this.wGridPermissions);
            this.wPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wPanel3.Location = new System.Drawing.Point(0, 62);
            this.wPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanel3.Name = "wPanel3";
            this.wPanel3.Size = new System.Drawing.Size(1204, 206);
            this.wPanel3.TabIndex = 7;
            this.wPanel3.TabStop = true;
            // 
            // wGridPermissions
            // 
            this.wGridPermissions.AllowFiltering = false;
            this.wGridPermissions.AllowUserToAddRows = false;
            this.wGridPermissions.AllowUserToDeleteRows = false;
            this.wGridPermissions.AllowUserToResizeColumns = false;
            this.wGridPermissions.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.wGridPermissions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.wGridPermissions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.wGridPermissions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.wGridPermissions.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.wGridPermissions.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.wGridPermissions.ColumnHeadersContextMenuStrip = null;
            this.wGridPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wGridPermissions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeColumn,
            this.NameColumn,
            this.DescriptionColumn,
            this.DescriptionColumnText,
            this.TypeColumnText});
            this.wGridPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wGridPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.wGridPermissions.Location = new System.Drawing.Point(0, 0);
            this.wGridPermissions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wGridPermissions.MultiSelect = false;
            this.wGridPermissions.Name = "wGridPermissions";
            this.wGridPermissions.RowHeadersVisible = false;
            this.wGridPermissions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.wGridPermissions.RowTemplate.Height = 18;
            this.wGridPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.wGridPermissions.ShowCellToolTips = false;
            this.wGridPermissions.Size = new System.Drawing.Size(1204, 206);
            this.wGridPermissions.TabIndex = 5;
            this.wGridPermissions.Tag = resources.GetObject("wGridPermissions.Tag");
            // 
            // TypeColumn
            // 
            this.TypeColumn.HeaderText = "TypeColumn";
            this.TypeColumn.MinimumWidth = 8;
            this.TypeColumn.Name = "TypeColumn";
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "NameColumn";
            this.NameColumn.MinimumWidth = 8;
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.HeaderText = "DescriptionColumn";
            this.DescriptionColumn.MinimumWidth = 8;
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // DescriptionColumnText
            // 
            this.DescriptionColumnText.HeaderText = "DescriptionColumnText";
            this.DescriptionColumnText.MinimumWidth = 8;
            this.DescriptionColumnText.Name = "DescriptionColumnText";
            // 
            // TypeColumnText
            // 
            this.TypeColumnText.HeaderText = "TypeColumnText";
            this.TypeColumnText.MinimumWidth = 8;
            this.TypeColumnText.Name = "TypeColumnText";
            this.TypeColumnText.Visible = false;
            // 
            // wPanel2
            // 
            this.wPanel2.AllowToolTip = false;
            this.wPanel2.AutoScroll = true;
            this.wPanel2.Controls.Add(this.availableApplication);
            this.wPanel2.Controls.Add(this.wCheckUserConditions);
            this.wPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wPanel2.Location = new System.Drawing.Point(0, 268);
            this.wPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanel2.Name = "wPanel2";
            this.wPanel2.Size = new System.Drawing.Size(1204, 138);
            this.wPanel2.TabIndex = 6;
            this.wPanel2.TabStop = true;
            // 
            // availableApplication
            // 
            this.availableApplication.AutoSize = true;
            this.availableApplication.IsFooter = false;
            this.availableApplication.IsHeader = false;
            this.availableApplication.IsTitle = false;
            this.availableApplication.Location = new System.Drawing.Point(18, 15);
            this.availableApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.availableApplication.Name = "availableApplication";
            this.availableApplication.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.availableApplication.Size = new System.Drawing.Size(187, 20);
            this.availableApplication.TabIndex = 1;
            this.availableApplication.Tag = resources.GetObject("availableApplication.Tag");
            this.availableApplication.Text = "availableApplicationLabel";
            this.availableApplication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wCheckUserConditions
            // 
            this.wCheckUserConditions.AutoCheck = false;
            this.wCheckUserConditions.AutoSize = true;
            this.wCheckUserConditions.CheckOnTextClick = false;
            this.wCheckUserConditions.Location = new System.Drawing.Point(22, 52);
            this.wCheckUserConditions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wCheckUserConditions.Name = "wCheckUserConditions";
            this.wCheckUserConditions.Size = new System.Drawing.Size(344, 24);
            this.wCheckUserConditions.TabIndex = 0;
            this.wCheckUserConditions.Tag = resources.GetObject("wCheckUserConditions.Tag");
            this.wCheckUserConditions.Text = "J\'accepte les interactions décrites ci-dessus\r\n";
            this.wCheckUserConditions.UseVisualStyleBackColor = true;
            // 
            // wPanel1
            // 
            this.wPanel1.AllowToolTip = false;
            this.wPanel1.AutoScroll = true;
            this.wPanel1.Controls.Add(this.wLabel2);
            this.wPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.wPanel1.Location = new System.Drawing.Point(0, 0);
            this.wPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wPanel1.Name = "wPanel1";
            this.wPanel1.Size = new System.Drawing.Size(1204, 62);
            this.wPanel1.TabIndex = 5;
            this.wPanel1.TabStop = true;
            // 
            // wLabel2
            // 
            this.wLabel2.AutoSize = true;
            this.wLabel2.IsFooter = false;
            this.wLabel2.IsHeader = false;
            this.wLabel2.IsTitle = false;
            this.wLabel2.Location = new System.Drawing.Point(18, 22);
            this.wLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.wLabel2.Name = "wLabel2";
            this.wLabel2.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.wLabel2.Size = new System.Drawing.Size(523, 20);
            this.wLabel2.TabIndex = 3;
            this.wLabel2.Tag = resources.GetObject("wLabel2.Tag");
            this.wLabel2.Text = "Pour fonctionner, cette liaison a besoin d\'accéder aux éléments suivants :";
            this.wLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wCheckCGU
            // 
            this.wCheckCGU.AutoCheck = false;
            this.wCheckCGU.AutoSize = true;
            this.wCheckCGU.CheckOnTextClick = false;
            this.wCheckCGU.Enabled = false;
            this.wCheckCGU.Location = new System.Drawing.Point(15, 70);
            this.wCheckCGU.Name = "wCheckCGU";
            this.wCheckCGU.Size = new System.Drawing.Size(280, 17);
            this.wCheckCGU.TabIndex = 0;
            this.wCheckCGU.Tag = resources.GetObject("wCheckCGU.Tag");
            this.wCheckCGU.UseVisualStyleBackColor = true;
            // 
            // wCheckUserAllConditions
            // 
            this.wCheckUserAllConditions.AutoCheck = false;
            this.wCheckUserAllConditions.AutoEllipsis = true;
            this.wCheckUserAllConditions.CheckOnTextClick = false;
            this.wCheckUserAllConditions.Location = new System.Drawing.Point(0, 0);
            this.wCheckUserAllConditions.Name = "wCheckUserAllConditions";
            this.wCheckUserAllConditions.Size = new System.Drawing.Size(104, 24);
            this.wCheckUserAllConditions.TabIndex = 0;
            this.wCheckUserAllConditions.Tag = resources.GetObject("wCheckUserAllConditions.Tag");
            // 
            // linkCGUrate
            // 
            this.linkCGUrate.AutoSize = true;
            this.linkCGUrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkCGUrate.Location = new System.Drawing.Point(28, 70);
            this.linkCGUrate.Name = "linkCGUrate";
            this.linkCGUrate.Size = new System.Drawing.Size(95, 16);
            this.linkCGUrate.TabIndex = 3;
            this.linkCGUrate.TabStop = true;
            this.linkCGUrate.Text = "J’accepte les conditions tarifaires";
            // 
            // CloudConnectorApplicationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wPanelFunctionality);
            this.Controls.Add(this.wPanelApplication);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CloudConnectorApplicationControl";
            this.Size = new System.Drawing.Size(1204, 606);
            this.wPanelApplication.ResumeLayout(false);
            this.wPanelApplication.PerformLayout();
            this.wPanelFunctionality.ResumeLayout(false);
            this.wPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wGridPermissions)).EndInit();
            this.wPanel2.ResumeLayout(false);
            this.wPanel2.PerformLayout();
            this.wPanel1.ResumeLayout(false);
            this.wPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }

}
