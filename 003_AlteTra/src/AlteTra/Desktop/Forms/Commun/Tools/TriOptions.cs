/*
 * A dialog where the user sets a truncation check box and, for each cahier version from V01X06 to
 * V01X12, ticks rubrique codes in a check-box tree. The constructor reuses one
 * CahierTechniqueDADSUManager for all versions. For each version it sets Version, calls
 * LectureXml, and then passes every root from ListeRacines to the recursive _fillTreeView. After
 * the dialog closes, callers read TronquerMontants and the RubriquesFiltrees properties. Nothing
 * is cached, so each read walks the controls and reflects the current check state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    public class TriOptions : BaseForm
    {
        #region Champs

        private IContainer components;
        private System.Windows.Forms.TabControl _tabs;
        private System.Windows.Forms.TabPage _tabOptions;
        private CheckBox _ckTronquerMontants;
        private System.Windows.Forms.TabPage _tabV01X06;
        private System.Windows.Forms.Panel _pnFiltreV01X06;
        private System.Windows.Forms.Panel _pnBottom;
        private System.Windows.Forms.Label _lbFiltreV01X06;
        private System.Windows.Forms.TabPage _tabV01X07;
        private System.Windows.Forms.Panel _pnFiltreV01X07;
        private System.Windows.Forms.Label _lbFiltreV01X07;
        private Button _btOK;
        private TreeView _tvV01X06;
        private TreeView _tvV01X07;
        private TreeView _tvV01X08;
        private TreeView _tvV01X09;
        private System.Windows.Forms.TabPage _tabV01X08;
        private System.Windows.Forms.Panel _pnFiltreV01X08;
        private System.Windows.Forms.Label _lbFiltreV01X08;
        private System.Windows.Forms.TabPage _tabV01X09;
        private System.Windows.Forms.Panel _pnFiltreV01X09;
        private System.Windows.Forms.Label _lbFiltreV01X09;
        private System.Windows.Forms.TabPage _tabV01X10;
        private TreeView _tvV01X10;
        private System.Windows.Forms.Panel _pnFiltreV01X10;
        /// <summary>
        /// Caption label of the V01X10 filter panel; it plays the same role as the _lbFiltre labels
        /// of the other tabs.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage _tabV01X11;
        private TreeView _tvV01X11;
        private System.Windows.Forms.Panel _pnFiltreV01X11;
        private System.Windows.Forms.Label _lbFiltreV01X11;
        private System.Windows.Forms.TabPage _tabV01X12;
        private TreeView _tvV01X12;
        private System.Windows.Forms.Panel _pnFiltreV01X12;
        private System.Windows.Forms.Label _lbFiltreV01X12;

        #endregion Champs

        #region Constructeurs

        public TriOptions()
        {
            InitializeComponent();

            // The one manager is reconfigured seven times. Version is set before each LectureXml
            // so that the following ListeRacines works on that version's reading.
            CahierTechniqueDADSUManager cahier = new CahierTechniqueDADSUManager();
            cahier.Version = VersionDADSU_Cahier.V01X06;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                // _fillTreeView reads groupe.Numero straight away, so each root returned by
                // ListeRacines is expected to be a SxxGroupe.
                _fillTreeView(_tvV01X06, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X07;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X07, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X08;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X08, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X09;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X09, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X10;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X10, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X11;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X11, racine as SxxGroupe, null);
            }

            cahier.Version = VersionDADSU_Cahier.V01X12;
            cahier.LectureXml();
            foreach (SxxBase racine in CahierTechniqueDADSUManager.ListeRacines(cahier))
            {
                _fillTreeView(_tvV01X12, racine as SxxGroupe, null);
            }
        }

        /// <summary>
        /// Builds the subtree for one group. The group's Numero becomes a node under noeudParent,
        /// or a top-level node of tv when noeudParent is null. Children that are groups recurse,
        /// and any other child becomes a leaf labelled with its Numero, in child order. Example:
        /// group A holding rubrique B and group C, where C holds rubrique D, gives A → {B, C →
        /// {D}}.
        /// </summary>
        private void _fillTreeView(TreeView tv, SxxGroupe groupe, TreeNode noeudParent)
        {
            TreeNode noeud = new TreeNode(groupe.Numero);
            if (noeudParent != null)
            {
                noeudParent.Nodes.Add(noeud);
            }
            else
            {
                tv.Nodes.Add(noeud);
            }

            foreach (SxxBase enfant in groupe.Enfants)
            {
                SxxGroupe g = enfant as SxxGroupe;
                if (g == null)
                {
                    noeud.Nodes.Add(enfant.Numero);
                }
                else
                {
                    _fillTreeView(tv, g, noeud);
                }
            }
        }

        #endregion Constructeurs

        #region Proprietes

        /// <summary>
        /// Read live from the check box, so it is only meaningful while the form's controls still
        /// exist.
        /// </summary>
        public bool TronquerMontants
        {
            get
            {
                return _ckTronquerMontants.Checked;
            }
        }

        /// <summary>
        /// Depth-first pre-order walk that starts at the tree's top-level nodes when noeudParent is
        /// null. A checked node contributes its Text, and its descendants are always visited
        /// whether it is checked or not. Checking a group therefore does not add its children. With
        /// the A/B/C/D tree above and only A and D checked, the result is [A, D]. An empty or
        /// unchecked tree gives an empty list, and a Numero present at two places yields two
        /// entries if both are checked.
        /// </summary>
        private List<string> _getRubriquesFiltrees(TreeView tv, TreeNode noeudParent)
        {
            List<string> list = new List<string>();
            if (noeudParent != null)
            {
                foreach (TreeNode noeud in noeudParent.Nodes)
                {
                    if (noeud.Checked)
                    {
                        list.Add(noeud.Text);
                    }

                    list.AddRange(_getRubriquesFiltrees(tv, noeud));
                }
            }
            else
            {
                foreach (TreeNode noeud in tv.Nodes)
                {
                    if (noeud.Checked)
                    {
                        list.Add(noeud.Text);
                    }

                    list.AddRange(_getRubriquesFiltrees(tv, noeud));
                }
            }

            return list;
        }

        /// <summary>
        /// Each get builds a new list from the V01X06 tree; the other RubriquesFiltrees properties
        /// work the same way for their own version's tree.
        /// </summary>
        public List<string> RubriquesFiltreesV01X06
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X06, null);
            }
        }

        public List<string> RubriquesFiltreesV01X07
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X07, null);
            }
        }

        public List<string> RubriquesFiltreesV01X08
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X08, null);
            }
        }

        public List<string> RubriquesFiltreesV01X09
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X09, null);
            }
        }

        public List<string> RubriquesFiltreesV01X10
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X10, null);
            }
        }

        public List<string> RubriquesFiltreesV01X11
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X11, null);
            }
        }

        public List<string> RubriquesFiltreesV01X12
        {
            get
            {
                return _getRubriquesFiltrees(_tvV01X12, null);
            }
        }
        #endregion Proprietes

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. _btOK carries DialogResult.OK, so clicking it closes a modal
        /// ShowDialog with OK. Docking runs in reverse of the order controls were added. _pnBottom
        /// therefore takes the bottom strip before _tabs fills the rest. On each version tab, the
        /// filter panel docks at the top before its tree view fills the space below.
        /// </summary>
        private void InitializeComponent()
        {
            this._tabs = new System.Windows.Forms.TabControl();
            this._tabOptions = new System.Windows.Forms.TabPage();
            this._ckTronquerMontants = new System.Windows.Forms.CheckBox();
            this._tabV01X06 = new System.Windows.Forms.TabPage();
            this._tvV01X06 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X06 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X06 = new System.Windows.Forms.Label();
            this._tabV01X07 = new System.Windows.Forms.TabPage();
            this._tvV01X07 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X07 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X07 = new System.Windows.Forms.Label();
            this._tabV01X08 = new System.Windows.Forms.TabPage();
            this._tvV01X08 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X08 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X08 = new System.Windows.Forms.Label();
            this._tabV01X09 = new System.Windows.Forms.TabPage();
            this._tvV01X09 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X09 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X09 = new System.Windows.Forms.Label();
            this._tabV01X10 = new System.Windows.Forms.TabPage();
            this._tvV01X10 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X10 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._tabV01X11 = new System.Windows.Forms.TabPage();
            this._tvV01X11 = new System.Windows.Forms.TreeView();
            this._pnFiltreV01X11 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X11 = new System.Windows.Forms.Label();
            this._tabV01X12 = new System.Windows.Forms.TabPage();
            this._pnBottom = new System.Windows.Forms.Panel();
            this._btOK = new System.Windows.Forms.Button();
            this._pnFiltreV01X12 = new System.Windows.Forms.Panel();
            this._lbFiltreV01X12 = new System.Windows.Forms.Label();
            this._tvV01X12 = new System.Windows.Forms.TreeView();
            this._tabs.SuspendLayout();
            this._tabOptions.SuspendLayout();
            this._tabV01X06.SuspendLayout();
            this._pnFiltreV01X06.SuspendLayout();
            this._tabV01X07.SuspendLayout();
            this._pnFiltreV01X07.SuspendLayout();
            this._tabV01X08.SuspendLayout();
            this._pnFiltreV01X08.SuspendLayout();
            this._tabV01X09.SuspendLayout();
            this._pnFiltreV01X09.SuspendLayout();
            this._tabV01X10.SuspendLayout();
            this._pnFiltreV01X10.SuspendLayout();
            this._tabV01X11.SuspendLayout();
            this._pnFiltreV01X11.SuspendLayout();
            this._tabV01X12.SuspendLayout();
            this._pnBottom.SuspendLayout();
            this._pnFiltreV01X12.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabs
            // 
            this._tabs.Controls.Add(this._tabOptions);
            this._tabs.Controls.Add(this._tabV01X06);
            this._tabs.Controls.Add(this._tabV01X07);
            this._tabs.Controls.Add(this._tabV01X08);
            this._tabs.Controls.Add(this._tabV01X09);
            this._tabs.Controls.Add(this._tabV01X10);
            this._tabs.Controls.Add(this._tabV01X11);
            this._tabs.Controls.Add(this._tabV01X12);
            this._tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabs.Location = new System.Drawing.Point(0, 0);
            this._tabs.Name = "_tabs";
            this._tabs.SelectedIndex = 0;
            this._tabs.Size = new System.Drawing.Size(401, 255);
            this._tabs.TabIndex = 0;
            // 
            // _tabOptions
            // 
            this._tabOptions.Controls.Add(this._ckTronquerMontants);
            this._tabOptions.Location = new System.Drawing.Point(4, 22);
            this._tabOptions.Name = "_tabOptions";
            this._tabOptions.Padding = new System.Windows.Forms.Padding(3);
            this._tabOptions.Size = new System.Drawing.Size(393, 229);
            this._tabOptions.TabIndex = 0;
            this._tabOptions.Text = "Options";
            this._tabOptions.UseVisualStyleBackColor = true;
            // 
            // _ckTronquerMontants
            // 
            this._ckTronquerMontants.AutoSize = true;
            this._ckTronquerMontants.Location = new System.Drawing.Point(68, 83);
            this._ckTronquerMontants.Name = "_ckTronquerMontants";
            this._ckTronquerMontants.Size = new System.Drawing.Size(131, 17);
            this._ckTronquerMontants.TabIndex = 0;
            this._ckTronquerMontants.Text = "Tronquer les montants";
            this._ckTronquerMontants.UseVisualStyleBackColor = true;
            // 
            // _tabV01X06
            // 
            this._tabV01X06.Controls.Add(this._tvV01X06);
            this._tabV01X06.Controls.Add(this._pnFiltreV01X06);
            this._tabV01X06.Location = new System.Drawing.Point(4, 22);
            this._tabV01X06.Name = "_tabV01X06";
            this._tabV01X06.Padding = new System.Windows.Forms.Padding(3);
            this._tabV01X06.Size = new System.Drawing.Size(393, 229);
            this._tabV01X06.TabIndex = 1;
            this._tabV01X06.Text = "V01X06";
            this._tabV01X06.UseVisualStyleBackColor = true;
            // 
            // _tvV01X06
            // 
            this._tvV01X06.CheckBoxes = true;
            this._tvV01X06.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X06.Location = new System.Drawing.Point(3, 28);
            this._tvV01X06.Name = "_tvV01X06";
            this._tvV01X06.Size = new System.Drawing.Size(387, 198);
            this._tvV01X06.TabIndex = 3;
            // 
            // _pnFiltreV01X06
            // 
            this._pnFiltreV01X06.Controls.Add(this._lbFiltreV01X06);
            this._pnFiltreV01X06.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X06.Location = new System.Drawing.Point(3, 3);
            this._pnFiltreV01X06.Name = "_pnFiltreV01X06";
            this._pnFiltreV01X06.Size = new System.Drawing.Size(387, 25);
            this._pnFiltreV01X06.TabIndex = 2;
            // 
            // _lbFiltreV01X06
            // 
            this._lbFiltreV01X06.AutoSize = true;
            this._lbFiltreV01X06.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X06.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X06.Name = "_lbFiltreV01X06";
            this._lbFiltreV01X06.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X06.TabIndex = 2;
            this._lbFiltreV01X06.Text = "Rubriques à filtrer";
            // 
            // _tabV01X07
            // 
            this._tabV01X07.Controls.Add(this._tvV01X07);
            this._tabV01X07.Controls.Add(this._pnFiltreV01X07);
            this._tabV01X07.Location = new System.Drawing.Point(4, 22);
            this._tabV01X07.Name = "_tabV01X07";
            this._tabV01X07.Size = new System.Drawing.Size(393, 229);
            this._tabV01X07.TabIndex = 2;
            this._tabV01X07.Text = "V01X07";
            this._tabV01X07.UseVisualStyleBackColor = true;
            // 
            // _tvV01X07
            // 
            this._tvV01X07.CheckBoxes = true;
            this._tvV01X07.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X07.Location = new System.Drawing.Point(0, 25);
            this._tvV01X07.Name = "_tvV01X07";
            this._tvV01X07.Size = new System.Drawing.Size(393, 204);
            this._tvV01X07.TabIndex = 5;
            // 
            // _pnFiltreV01X07
            // 
            this._pnFiltreV01X07.Controls.Add(this._lbFiltreV01X07);
            this._pnFiltreV01X07.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X07.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X07.Name = "_pnFiltreV01X07";
            this._pnFiltreV01X07.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X07.TabIndex = 4;
            // 
            // _lbFiltreV01X07
            // 
            this._lbFiltreV01X07.AutoSize = true;
            this._lbFiltreV01X07.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X07.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X07.Name = "_lbFiltreV01X07";
            this._lbFiltreV01X07.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X07.TabIndex = 2;
            this._lbFiltreV01X07.Text = "Rubriques à filtrer";
            // 
            // _tabV01X08
            // 
            this._tabV01X08.Controls.Add(this._tvV01X08);
            this._tabV01X08.Controls.Add(this._pnFiltreV01X08);
            this._tabV01X08.Location = new System.Drawing.Point(4, 22);
            this._tabV01X08.Name = "_tabV01X08";
            this._tabV01X08.Size = new System.Drawing.Size(393, 229);
            this._tabV01X08.TabIndex = 2;
            this._tabV01X08.Text = "V01X08";
            this._tabV01X08.UseVisualStyleBackColor = true;
            // 
            // _tvV01X08
            // 
            this._tvV01X08.CheckBoxes = true;
            this._tvV01X08.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X08.Location = new System.Drawing.Point(0, 25);
            this._tvV01X08.Name = "_tvV01X08";
            this._tvV01X08.Size = new System.Drawing.Size(393, 204);
            this._tvV01X08.TabIndex = 5;
            // 
            // _pnFiltreV01X08
            // 
            this._pnFiltreV01X08.Controls.Add(this._lbFiltreV01X08);
            this._pnFiltreV01X08.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X08.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X08.Name = "_pnFiltreV01X08";
            this._pnFiltreV01X08.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X08.TabIndex = 4;
            // 
            // _lbFiltreV01X08
            // 
            this._lbFiltreV01X08.AutoSize = true;
            this._lbFiltreV01X08.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X08.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X08.Name = "_lbFiltreV01X08";
            this._lbFiltreV01X08.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X08.TabIndex = 2;
            this._lbFiltreV01X08.Text = "Rubriques à filtrer";
            // 
            // _tabV01X09
            // 
            this._tabV01X09.Controls.Add(this._tvV01X09);
            this._tabV01X09.Controls.Add(this._pnFiltreV01X09);
            this._tabV01X09.Location = new System.Drawing.Point(4, 22);
            this._tabV01X09.Name = "_tabV01X09";
            this._tabV01X09.Size = new System.Drawing.Size(393, 229);
            this._tabV01X09.TabIndex = 2;
            this._tabV01X09.Text = "V01X09";
            this._tabV01X09.UseVisualStyleBackColor = true;
            // 
            // _tvV01X09
            // 
            this._tvV01X09.CheckBoxes = true;
            this._tvV01X09.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X09.Location = new System.Drawing.Point(0, 25);
            this._tvV01X09.Name = "_tvV01X09";
            this._tvV01X09.Size = new System.Drawing.Size(393, 204);
            this._tvV01X09.TabIndex = 5;
            // 
            // _pnFiltreV01X09
            // 
            this._pnFiltreV01X09.Controls.Add(this._lbFiltreV01X09);
            this._pnFiltreV01X09.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X09.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X09.Name = "_pnFiltreV01X09";
            this._pnFiltreV01X09.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X09.TabIndex = 4;
            // 
            // _lbFiltreV01X09
            // 
            this._lbFiltreV01X09.AutoSize = true;
            this._lbFiltreV01X09.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X09.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X09.Name = "_lbFiltreV01X09";
            this._lbFiltreV01X09.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X09.TabIndex = 2;
            this._lbFiltreV01X09.Text = "Rubriques à filtrer";
            // 
            // _tabV01X10
            // 
            this._tabV01X10.Controls.Add(this._tvV01X10);
            this._tabV01X10.Controls.Add(this._pnFiltreV01X10);
            this._tabV01X10.Location = new System.Drawing.Point(4, 22);
            this._tabV01X10.Name = "_tabV01X10";
            this._tabV01X10.Size = new System.Drawing.Size(393, 229);
            this._tabV01X10.TabIndex = 3;
            this._tabV01X10.Text = "V01X10";
            this._tabV01X10.UseVisualStyleBackColor = true;
            // 
            // _tvV01X10
            // 
            this._tvV01X10.CheckBoxes = true;
            this._tvV01X10.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X10.Location = new System.Drawing.Point(0, 25);
            this._tvV01X10.Name = "_tvV01X10";
            this._tvV01X10.Size = new System.Drawing.Size(393, 204);
            this._tvV01X10.TabIndex = 7;
            // 
            // _pnFiltreV01X10
            // 
            this._pnFiltreV01X10.Controls.Add(this.label1);
            this._pnFiltreV01X10.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X10.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X10.Name = "_pnFiltreV01X10";
            this._pnFiltreV01X10.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X10.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rubriques à filtrer";
            // 
            // _tabV01X11
            // 
            this._tabV01X11.Controls.Add(this._tvV01X11);
            this._tabV01X11.Controls.Add(this._pnFiltreV01X11);
            this._tabV01X11.Location = new System.Drawing.Point(4, 22);
            this._tabV01X11.Name = "_tabV01X11";
            this._tabV01X11.Size = new System.Drawing.Size(393, 229);
            this._tabV01X11.TabIndex = 2;
            this._tabV01X11.Text = "V01X11";
            this._tabV01X11.UseVisualStyleBackColor = true;
            // 
            // _tvV01X11
            // 
            this._tvV01X11.CheckBoxes = true;
            this._tvV01X11.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X11.Location = new System.Drawing.Point(0, 25);
            this._tvV01X11.Name = "_tvV01X11";
            this._tvV01X11.Size = new System.Drawing.Size(393, 204);
            this._tvV01X11.TabIndex = 5;
            // 
            // _pnFiltreV01X11
            // 
            this._pnFiltreV01X11.Controls.Add(this._lbFiltreV01X11);
            this._pnFiltreV01X11.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X11.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X11.Name = "_pnFiltreV01X11";
            this._pnFiltreV01X11.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X11.TabIndex = 4;
            // 
            // _lbFiltreV01X11
            // 
            this._lbFiltreV01X11.AutoSize = true;
            this._lbFiltreV01X11.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X11.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X11.Name = "_lbFiltreV01X11";
            this._lbFiltreV01X11.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X11.TabIndex = 2;
            this._lbFiltreV01X11.Text = "Rubriques à filtrer";
            // 
            // _tabV01X12
            // 
            this._tabV01X12.Controls.Add(this._tvV01X12);
            this._tabV01X12.Controls.Add(this._pnFiltreV01X12);
            this._tabV01X12.Location = new System.Drawing.Point(4, 22);
            this._tabV01X12.Name = "_tabV01X12";
            this._tabV01X12.Size = new System.Drawing.Size(393, 229);
            this._tabV01X12.TabIndex = 4;
            this._tabV01X12.Text = "V01X12";
            this._tabV01X12.UseVisualStyleBackColor = true;
            // 
            // _pnBottom
            // 
            this._pnBottom.Controls.Add(this._btOK);
            this._pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnBottom.Location = new System.Drawing.Point(0, 255);
            this._pnBottom.Name = "_pnBottom";
            this._pnBottom.Size = new System.Drawing.Size(401, 41);
            this._pnBottom.TabIndex = 1;
            // 
            // _btOK
            // 
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Location = new System.Drawing.Point(140, 11);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 0;
            this._btOK.Text = "OK";
            this._btOK.UseVisualStyleBackColor = true;
            // 
            // _pnFiltreV01X12
            // 
            this._pnFiltreV01X12.Controls.Add(this._lbFiltreV01X12);
            this._pnFiltreV01X12.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltreV01X12.Location = new System.Drawing.Point(0, 0);
            this._pnFiltreV01X12.Name = "_pnFiltreV01X12";
            this._pnFiltreV01X12.Size = new System.Drawing.Size(393, 25);
            this._pnFiltreV01X12.TabIndex = 5;
            // 
            // _lbFiltreV01X12
            // 
            this._lbFiltreV01X12.AutoSize = true;
            this._lbFiltreV01X12.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbFiltreV01X12.Location = new System.Drawing.Point(0, 0);
            this._lbFiltreV01X12.Name = "_lbFiltreV01X12";
            this._lbFiltreV01X12.Size = new System.Drawing.Size(89, 13);
            this._lbFiltreV01X12.TabIndex = 2;
            this._lbFiltreV01X12.Text = "Rubriques à filtrer";
            // 
            // _tvV01X12
            // 
            this._tvV01X12.CheckBoxes = true;
            this._tvV01X12.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tvV01X12.Location = new System.Drawing.Point(0, 25);
            this._tvV01X12.Name = "_tvV01X12";
            this._tvV01X12.Size = new System.Drawing.Size(393, 204);
            this._tvV01X12.TabIndex = 6;
            // 
            // TriOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 296);
            this.Controls.Add(this._tabs);
            this.Controls.Add(this._pnBottom);
            this.Name = "TriOptions";
            this.Text = "TriOptions";
            this._tabs.ResumeLayout(false);
            this._tabOptions.ResumeLayout(false);
            this._tabOptions.PerformLayout();
            this._tabV01X06.ResumeLayout(false);
            this._pnFiltreV01X06.ResumeLayout(false);
            this._pnFiltreV01X06.PerformLayout();
            this._tabV01X07.ResumeLayout(false);
            this._pnFiltreV01X07.ResumeLayout(false);
            this._pnFiltreV01X07.PerformLayout();
            this._tabV01X08.ResumeLayout(false);
            this._pnFiltreV01X08.ResumeLayout(false);
            this._pnFiltreV01X08.PerformLayout();
            this._tabV01X09.ResumeLayout(false);
            this._pnFiltreV01X09.ResumeLayout(false);
            this._pnFiltreV01X09.PerformLayout();
            this._tabV01X10.ResumeLayout(false);
            this._pnFiltreV01X10.ResumeLayout(false);
            this._pnFiltreV01X10.PerformLayout();
            this._tabV01X11.ResumeLayout(false);
            this._pnFiltreV01X11.ResumeLayout(false);
            this._pnFiltreV01X11.PerformLayout();
            this._tabV01X12.ResumeLayout(false);
            this._pnBottom.ResumeLayout(false);
            this._pnFiltreV01X12.ResumeLayout(false);
            this._pnFiltreV01X12.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
