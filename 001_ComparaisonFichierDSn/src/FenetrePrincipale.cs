/*
 * Compares two DSN files and shows the result as two linked trees. The comparison object
 * FComparaison is built either at construction, when both paths given exist, or after the
 * file-selection dialog. The left tree then holds a fixed list of block codes plus one child per
 * employee. Selecting a left node dispatches on its code to a builder that fills the right tree
 * with compared elements, each carrying a status image that propagates to its ancestors. The
 * exclusion list and the differences-only checkbox filter that tree, and the export replays every
 * selection to write the detail trees into an Excel worksheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ComparaisonDSN;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

namespace ComparaisonFichierDSn
{
    public partial class FenetrePrincipale : Form
    {
        #region Déclarations

        /// <summary>
        /// Paths of the two files currently compared; blank when no file is chosen or when a path
        /// given to the constructor does not exist.
        /// </summary>
        private string FFichier1 = "";
        private string FFichier2 = "";

        /// <summary>
        /// Result of the last comparison; every builder checks it or relies on it being set, and it
        /// stays null until two files have been compared.
        /// </summary>
        private Globale FComparaison;

        /// <summary>
        /// Codes hidden from the detail tree; NotExclut tests element codes against this list.
        /// </summary>
        public ListExclusion FListExclusion = new ListExclusion();

        /// <summary>
        /// Supplies the label shown next to each DSN code, in node text and in tooltips.
        /// </summary>
        public LireAideDs FAideDs = new LireAideDs();
        #endregion

        #region initialisation fiche
        /// <summary>
        /// Set only when both constructor paths exist; these files are deleted when the window
        /// closes, while files picked through the dialog are never stored here.
        /// </summary>
        private string FFichier1Param = "";
        private string FFichier2Param = "";

        public FenetrePrincipale(string aFichierDSN1 = "", string aFichierDSN2 = "")
        {
            InitializeComponent();

            // Each path is kept only if the file exists, so the comparison below runs only when
            // both arguments name existing files.
            FFichier1 = aFichierDSN1;
            FFichier2 = aFichierDSN2;

            if (!File.Exists(FFichier1))
            {
                FFichier1 = "";
            }
            if (!File.Exists(FFichier2))
            {
                FFichier2 = "";
            }

            // Exclusions and labels must be loaded here, before the first tree is built, because
            // Load fires only after the constructor has already filled the trees.
            FListExclusion.LoadXmlFile();
            FAideDs.LoadXmlFile();

            if (FFichier1 != "" && FFichier2 != "")
            {
                FFichier1Param = FFichier1;
                FFichier2Param = FFichier2;
                FonctionComparaisonDsn tFile = new ComparaisonDSN.FonctionComparaisonDsn();
                // The comparison replaces any previous result, and the left tree is rebuilt from
                // it.
                FComparaison = tFile.ComparaisonDsn(FFichier1, FFichier2);

                AfficheTreeViewPrincipal();

                // The right tree is emptied because no node is selected yet in the freshly rebuilt
                // left tree.
                tvwDetail.Nodes.Clear();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Reloads the same two XML sources a second time once the form is shown.
            FListExclusion.LoadXmlFile();
            FAideDs.LoadXmlFile();
        }

        private void BtnSelectFile_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current paths so that a new selection starts from the
            // previous one.
            SelectionFichier tSelection = new SelectionFichier(FFichier1, FFichier2);

            if (tSelection.ShowDialog() == DialogResult.OK)
            {
                // After OK the paths are taken from the dialog, the comparison is rerun, and the
                // detail tree is cleared, because the old selection no longer matches the new
                // data.
                FFichier1 = tSelection.File1;
                FFichier2 = tSelection.File2;

                FonctionComparaisonDsn tFile = new ComparaisonDSN.FonctionComparaisonDsn();
                FComparaison = tFile.ComparaisonDsn(FFichier1, FFichier2);

                AfficheTreeViewPrincipal();

                tvwDetail.Nodes.Clear();
            }
        }

        #endregion

        private void BtnAppliquer_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a top-level node whose text is the code followed by its label; the bare code goes
        /// in Tag because AfterSelect dispatches on Tag, not on the displayed text.
        /// </summary>
        public TreeNode CreerNode(string aCode)
        {
            return new TreeNode() { Text = aCode + " : " + FAideDs.LibelleElementDsn(aCode), Tag = aCode };
        }

        /// <summary>
        /// Rebuilds the left tree with seven fixed block codes; only the last one, S21.G00.30,
        /// receives children, one per employee returned by the comparison.
        /// </summary>
        private void AfficheTreeViewPrincipal()
        {
            if (FComparaison != null)
            {
                tvwPrincipal.Nodes.Clear();

                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.06"));
                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.11"));
                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.15"));
                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.20"));
                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.22"));
                tvwPrincipal.Nodes.Add(CreerNode("S21.G00.23"));
                TreeNode tSalarie = CreerNode("S21.G00.30");
                tvwPrincipal.Nodes.Add(tSalarie);


                List<Salarie> tSalarierie = FComparaison.GetSalaries();

                if (tSalarierie != null)
                {
                    for (int i = 0; i < tSalarierie.Count(); i++)
                    {
                        // Employee label is made from three fields, 019, 003 and 004, separated by
                        // spaces; missing values simply leave gaps.
                        TreeNode node0 = tSalarie.Nodes.Add(tSalarierie[i].GetValue("S21.G00.30.019") + " " + tSalarierie[i].GetValue("S21.G00.30.003") + " " + tSalarierie[i].GetValue("S21.G00.30.004"));
                        // Tag keeps Valeur001 so that AfficheTreeViewSecondaireSalarie can find
                        // the same employee again with Find.
                        node0.Tag = tSalarierie[i].Valeur001;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any exclusion entry is a substring of the code, so excluding
        /// "S21.G00.40" also hides "S21.G00.40.001"; with an empty list every code passes.
        /// </summary>
        private bool NotExclut(string aCode)
        {
            for (int i = 0; i < FListExclusion.ListCode.Count(); i++)
            {
                if (aCode.Contains(FListExclusion.ListCode[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds one node per non-excluded difference under aNode, with two children holding the
        /// file 1 and file 2 values. Image index 1 marks equal values, 2 different values, and 3 a
        /// zero amount in S21.G00.50.002. The status is pushed up to at most two ancestors, so in
        /// the employee view the group node and the employee node both reflect their worst child.
        /// When aNode is the detail tree's root collection, the parent checks are null and nothing
        /// propagates.
        /// </summary>
        public void AffichageListDifference(List<Difference> aDifference, TreeNodeCollection aNode, string aTag = null)
        {
            for (int i = 0; i < aDifference.Count(); i++)
            {
                if (NotExclut(aDifference[i].CodeDsn))
                {
                    TreeNode node0 = aNode.Add(aDifference[i].CodeDsn);
                    if (node0.Parent != null)
                    {
                        // Index 1 is written to an ancestor only while it is below 2, so an
                        // ancestor already marked 2 or 3 by an earlier sibling is not downgraded
                        // to 1.
                        if (node0.Parent.ImageIndex < 2)
                        {
                            node0.Parent.ImageIndex = 1;
                            node0.Parent.SelectedImageIndex = 1;
                        }
                        if (node0.Parent.Parent != null)
                        {
                            if (node0.Parent.Parent.ImageIndex < 2)
                            {
                                node0.Parent.Parent.ImageIndex = 1;
                                node0.Parent.Parent.SelectedImageIndex = 1;
                            }
                        }
                    }
                    // aTag is filled from the first difference and then kept for the rest of the
                    // loop, so when no tag is passed, every node added in this call carries the
                    // first displayed code.
                    if (aTag == null)
                    {
                        aTag = aDifference[i].CodeDsn;
                    }
                    node0.ToolTipText = FAideDs.LibelleElementDsn(aDifference[i].CodeDsn);
                    node0.Tag = aTag;
                    node0.ImageIndex = aDifference[i].IsDifferent() == true ? 2 : 1;
                    node0.SelectedImageIndex = node0.ImageIndex;
                    node0.Nodes.Add("Fichier 1 : " + aDifference[i].Valeur1());
                    node0.Nodes.Add("Fichier 2 : " + aDifference[i].Valeur2());
                    if (node0.Parent != null)
                    {
                        // A differing element forces index 2 on the parent and grandparent
                        // unconditionally; for example a group holding one equal and one differing
                        // element ends at 2 whatever the order.
                        if ((node0.ImageIndex == 2))
                        {
                            node0.Parent.ImageIndex = 2;
                            node0.Parent.SelectedImageIndex = 2;
                            if (node0.Parent.Parent != null)
                            {
                                node0.Parent.Parent.ImageIndex = 2;
                                node0.Parent.Parent.SelectedImageIndex = 2;
                            }
                        }
                    }
                    // For S21.G00.50.002 a value of "0" or "0.00" in either file switches the node
                    // to index 3, whether or not the values differ, and sets 3 on its two
                    // ancestors. This check runs after the index-2 step, so a later sibling with a
                    // difference can turn an ancestor back to 2.
                    if (aDifference[i].CodeDsn == "S21.G00.50.002")
                    {
                        if (aDifference[i].Valeur1() == "0" || aDifference[i].Valeur2() == "0" || aDifference[i].Valeur2() == "0.00" || aDifference[i].Valeur1() == "0.00")
                        {
                            node0.ImageIndex = 3;
                            node0.SelectedImageIndex = 3;
                            if (node0.Parent != null)
                            {
                                if ((node0.ImageIndex == 3))
                                {
                                    node0.Parent.ImageIndex = 3;
                                    node0.Parent.SelectedImageIndex = 3;
                                    if (node0.Parent.Parent != null)
                                    {
                                        node0.Parent.Parent.ImageIndex = 3;
                                        node0.Parent.Parent.SelectedImageIndex = 3;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the top-level detail nodes marked 1 (equal); nodes kept at the top keep all
        /// their children. The index advances only when nothing is removed, because Remove shifts
        /// the following nodes down one place.
        /// </summary>
        private void ClearNotError()
        {
            int i = 0;
            while (i < tvwDetail.Nodes.Count)
            {
                if (tvwDetail.Nodes[i].ImageIndex == 1)
                {
                    tvwDetail.Nodes[i].Remove();
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Two-level version for the employee view: first drops employees whose node is marked 1,
        /// then inside each kept employee drops group nodes marked 1. Deeper element nodes are left
        /// as they are.
        /// </summary>
        private void ClearNotErrorSalarie()
        {
            int i = 0;
            while (i < tvwDetail.Nodes.Count)
            {
                if (tvwDetail.Nodes[i].ImageIndex == 1)
                {
                    tvwDetail.Nodes[i].Remove();
                }
                else
                {
                    int j = 0;
                    while (j < tvwDetail.Nodes[i].Nodes.Count)
                    {
                        if (tvwDetail.Nodes[i].Nodes[j].ImageIndex == 1)
                        {
                            tvwDetail.Nodes[i].Nodes[j].Remove();
                        }
                        else
                        {
                            j++;
                        }
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Flat view used for S21.G00.06 and S21.G00.11: differences are added directly at the root
        /// of the detail tree, so no status propagates. The differences-only filter is applied
        /// after building.
        /// </summary>
        private void AfficheTreeViewSecondaireSocieteEtablissement(string aCode)
        {
            tvwDetail.Nodes.Clear();
            List<Difference> tDifference = FComparaison.GetList(aCode);
            if (tDifference != null)
            {
                AffichageListDifference(tDifference, tvwDetail.Nodes);
            }

            if (chkErrorOnly.Checked == true)
            {
                ClearNotError();
            }
        }

        /// <summary>
        /// One root node per payment returned for the code, labelled with its code and Valeur001,
        /// and its differences added beneath it, so each payment node takes the worst status of its
        /// elements.
        /// </summary>
        private void AfficheTreeViewSecondaireAdhesionPrevoyance(string aCode)
        {
            tvwDetail.Nodes.Clear();
            // The list returned here is used without a null check, unlike each payment's GetList.
            List<VersementPrevoyance> tVersement = FComparaison.GetListVersementPrevoyance(aCode);
            for (int i = 0; i < tVersement.Count(); i++)
            {
                List<Difference> tDifference = tVersement[i].GetList();
                if (tDifference != null)
                {
                    AffichageListDifference(tDifference, tvwDetail.Nodes.Add(tVersement[i].CodeDsn + " : " + tVersement[i].Valeur001).Nodes);
                }
            }
            if (chkErrorOnly.Checked == true)
            {
                ClearNotError();
            }
        }
        /// <summary>
        /// Same layout as the payment view, but each group label also shows Valeur002 after a dash.
        /// </summary>
        private void AfficheTreeViewSecondaireVirement23(string aCode)
        {
            tvwDetail.Nodes.Clear();
            List<Versement23> tVersement = FComparaison.GetListVersement23(aCode);
            for (int i = 0; i < tVersement.Count(); i++)
            {
                List<Difference> tDifference = tVersement[i].GetList();
                if (tDifference != null)
                {
                    AffichageListDifference(tDifference, tvwDetail.Nodes.Add(tVersement[i].CodeDsn + " : " + tVersement[i].Valeur001 + " - " + tVersement[i].Valeur002).Nodes);
                }
            }
            if (chkErrorOnly.Checked == true)
            {
                ClearNotError();
            }
        }
        /// <summary>
        /// Builds one root node per employee, each holding one child node per record group with the
        /// group's element differences beneath it. The left selection decides the scope: the
        /// S21.G00.30 node itself (no parent) shows all employees, and an employee child shows only
        /// the employee whose Valeur001 equals its Tag.
        /// </summary>
        private void AfficheTreeViewSecondaireSalarie()
        {
            tvwDetail.Nodes.Clear();

            List<Salarie> tSalarierie;
            if (tvwPrincipal.SelectedNode.Parent == null)
            {
                tSalarierie = FComparaison.GetSalaries();
            }
            else
            {
                tSalarierie = new List<Salarie>();
                // If no employee matches the tag, Find returns null, and that null becomes the
                // single entry of the list.
                tSalarierie.Add(FComparaison.GetSalaries().Find(x => x.Valeur001 == tvwPrincipal.SelectedNode.Tag.ToString()));
            }
            for (int i = 0; i < tSalarierie.Count(); i++)
            {
                List<Difference> tDifference = tSalarierie[i].GetList();
                if (tDifference != null)
                {
                    tvwDetail.Nodes.Add(tSalarierie[i].GetValue("S21.G00.30.019") + " " + tSalarierie[i].GetValue("S21.G00.30.003") + " " + tSalarierie[i].GetValue("S21.G00.30.004"));
                    // The employee's own block is checked against the exclusions through its code,
                    // and every following group through its fixed prefix. The employee's root node
                    // is reached by position i in the detail tree.
                    if (NotExclut(tSalarierie[i].CodeDsn))
                    {
                        AffichageListDifference(tDifference, tvwDetail.Nodes[i].Nodes.Add(tSalarierie[i].CodeDsn + " : " + FAideDs.LibelleElementDsn(tSalarierie[i].CodeDsn)).Nodes);
                    }

                    if (NotExclut("S21.G00.34"))
                    {
                        List<CompositionSalarie> tPenibilite = tSalarierie[i].GetListPenibilite();
                        for (int j = 0; j < tPenibilite.Count(); j++)
                        {
                            AffichageListDifference(tPenibilite[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tPenibilite[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tPenibilite[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.40"))
                    {
                        List<CompositionSalarie> tContrat = tSalarierie[i].GetListContratDeTravail();
                        for (int j = 0; j < tContrat.Count(); j++)
                        {
                            AffichageListDifference(tContrat[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tContrat[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tContrat[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.50"))
                    {
                        List<CompositionSalarie> tRemuneration50 = tSalarierie[i].GetListRemuneration50();
                        for (int j = 0; j < tRemuneration50.Count(); j++)
                        {
                            AffichageListDifference(tRemuneration50[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tRemuneration50[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tRemuneration50[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.51"))
                    {
                        List<CompositionSalarie> tRemuneration51 = tSalarierie[i].GetListRemuneration51();
                        for (int j = 0; j < tRemuneration51.Count(); j++)
                        {
                            AffichageListDifference(tRemuneration51[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tRemuneration51[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tRemuneration51[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.52"))
                    {
                        List<CompositionSalarie> tRemuneration52 = tSalarierie[i].GetListRemuneration52();
                        for (int j = 0; j < tRemuneration52.Count(); j++)
                        {
                            AffichageListDifference(tRemuneration52[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tRemuneration52[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tRemuneration52[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.53"))
                    {
                        List<CompositionSalarie> tRemuneration53 = tSalarierie[i].GetListRemuneration53();
                        for (int j = 0; j < tRemuneration53.Count(); j++)
                        {
                            AffichageListDifference(tRemuneration53[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tRemuneration53[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tRemuneration53[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.54"))
                    {
                        List<CompositionSalarie> tRemuneration54 = tSalarierie[i].GetListRemuneration54();
                        for (int j = 0; j < tRemuneration54.Count(); j++)
                        {
                            AffichageListDifference(tRemuneration54[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tRemuneration54[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tRemuneration54[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.71"))
                    {
                        List<CompositionSalarie> tComplementRetraite = tSalarierie[i].GetListComplementRetraitre();
                        for (int j = 0; j < tComplementRetraite.Count(); j++)
                        {
                            AffichageListDifference(tComplementRetraite[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tComplementRetraite[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tComplementRetraite[j].CodeDsn)).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.78"))
                    {
                        List<CompositionSalarie> tCotisation78 = tSalarierie[i].GetListCotisation78();
                        for (int j = 0; j < tCotisation78.Count(); j++)
                        {
                            // Contributions whose Valeur001 contains "31" also show Valeur002 in
                            // their label after " - 78.005 = "; the others show only code and
                            // label.
                            if (!tCotisation78[j].Valeur001.Contains("31"))
                            {
                                AffichageListDifference(tCotisation78[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tCotisation78[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tCotisation78[j].CodeDsn)).Nodes);
                            }
                            else
                            {
                                AffichageListDifference(tCotisation78[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tCotisation78[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tCotisation78[j].CodeDsn) + " - 78.005 = " + tCotisation78[j].Valeur002).Nodes);
                            }
                        }
                    }
                    if (NotExclut("S21.G00.79"))
                    {
                        List<CompositionSalarie> tCotisation79 = tSalarierie[i].GetListCotisation79();
                        for (int j = 0; j < tCotisation79.Count(); j++)
                        {
                            // S21.G00.79 and S21.G00.81 groups always append Valeur002 after " -
                            // 78.001 = ".
                            AffichageListDifference(tCotisation79[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tCotisation79[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tCotisation79[j].CodeDsn) + " - 78.001 = " + tCotisation79[j].Valeur002).Nodes);
                        }
                    }
                    if (NotExclut("S21.G00.81"))
                    {
                        List<CompositionSalarie> tCotisation81 = tSalarierie[i].GetListCotisation81();
                        for (int j = 0; j < tCotisation81.Count(); j++)
                        {
                            AffichageListDifference(tCotisation81[j].GetList(), tvwDetail.Nodes[i].Nodes.Add(tCotisation81[j].CodeDsn + " : " + FAideDs.LibelleElementDsn(tCotisation81[j].CodeDsn) + " - 78.001 = " + tCotisation81[j].Valeur002).Nodes);
                        }
                    }
                }
            }
            // The two-level filter runs here because employee nodes sit one level above the group
            // nodes that carry the statuses.
            if (chkErrorOnly.Checked == true)
            {
                ClearNotErrorSalarie();
            }
            // With a single employee selected, its node is expanded so the groups are visible
            // straight away; the all-employees view stays collapsed.
            if (tvwPrincipal.SelectedNode.Parent != null)
            {
                if (tvwDetail.Nodes.Count > 0)
                {
                    tvwDetail.Nodes[0].Expand();
                }
            }
        }

        /// <summary>
        /// Dispatches a top-level code to its builder; codes outside the seven listed do nothing,
        /// and nothing happens before a comparison exists.
        /// </summary>
        private void AfficheTreeViewSecondaire(string aCode)
        {
            if (FComparaison != null)
            {
                switch (aCode)
                {
                    case "S21.G00.06":
                        AfficheTreeViewSecondaireSocieteEtablissement(aCode);
                        break;
                    case "S21.G00.11":
                        AfficheTreeViewSecondaireSocieteEtablissement(aCode);
                        break;
                    case "S21.G00.15":
                        AfficheTreeViewSecondaireAdhesionPrevoyance(aCode);
                        break;
                    case "S21.G00.20":
                        AfficheTreeViewSecondaireAdhesionPrevoyance(aCode);
                        break;
                    case "S21.G00.22":
                        AfficheTreeViewSecondaireAdhesionPrevoyance(aCode);
                        break;
                    case "S21.G00.23":
                        AfficheTreeViewSecondaireVirement23(aCode);
                        break;
                    case "S21.G00.30":
                        AfficheTreeViewSecondaireSalarie();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Guards the employee builder against a missing comparison; the builder reads the current
        /// left selection to pick the employee.
        /// </summary>
        private void AfficheTreeViewSecondaireOneSalarie()
        {
            if (FComparaison != null)
            {
                AfficheTreeViewSecondaireSalarie();
            }
        }

        private void BtnComparaison_Click(object sender, EventArgs e)
        {

        }

        private void TvwPrincipal_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Top-level nodes dispatch on their Tag code; any node with a parent is an employee, since
        /// only S21.G00.30 has children.
        /// </summary>
        private void TvwPrincipal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvwPrincipal.SelectedNode != null)
            {
                if (tvwPrincipal.SelectedNode.Parent == null)
                {
                    AfficheTreeViewSecondaire(tvwPrincipal.SelectedNode.Tag.ToString());
                }
                else
                {
                    AfficheTreeViewSecondaireOneSalarie();
                }
            }
        }

        private void LstViewPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The tree is rebuilt rather than unfiltered in place, because ClearNotError and
        /// ClearNotErrorSalarie delete nodes; rebuilding restores them when the box is unchecked.
        /// </summary>
        private void CleanChkError()
        {
            if (tvwPrincipal.SelectedNode != null)
            {
                if (tvwPrincipal.SelectedNode.Parent == null)
                {
                    AfficheTreeViewSecondaire(tvwPrincipal.SelectedNode.Tag.ToString());
                }
                else
                {
                    AfficheTreeViewSecondaireOneSalarie();
                }
            }
        }
        private void BtnErrorOnly_CheckedChanged(object sender, EventArgs e)
        {
            CleanChkError();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void BtnConfiguration_Click(object sender, EventArgs e)
        {
            SelectionExclusion tSelection = new SelectionExclusion();

            // After OK the exclusions are reloaded from their XML file, and the current view is
            // rebuilt so the new list takes effect at once; with nothing selected the detail tree
            // is just emptied.
            if (tSelection.ShowDialog() == DialogResult.OK)
            {
                FListExclusion.Clear();
                FListExclusion.LoadXmlFile();
                if (tvwPrincipal.SelectedNode != null)
                {
                    if (tvwPrincipal.SelectedNode.Parent == null)
                    {
                        AfficheTreeViewSecondaire(tvwPrincipal.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        AfficheTreeViewSecondaireOneSalarie();
                    }
                }
                else
                {
                    tvwDetail.Nodes.Clear();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tvwDetail_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Exports every view to Excel by replaying the selections: each left node's text goes into
        /// column 1, and the matching detail tree is written below it, one column deeper per tree
        /// level. Because it reuses the display builders, the export follows the current exclusions
        /// and the differences-only checkbox.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // PositionX counts rows and PositionY columns; both are zero-based and turned into
            // Excel's 1-based cell indexes by adding 1.
            int PositionX = 0;
            int PositionY = 0;

            // With an empty left tree no comparison has been displayed, so there is nothing to
            // export.
            if (tvwPrincipal.Nodes.Count == 0)
            {
                return;
            }

            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "Excel files (*.xls)|*.xls;";

            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string tPath = SaveFileDialog.FileName;
                // An existing file at the chosen path is deleted before Excel saves to it.
                if (System.IO.File.Exists(tPath))
                {
                    System.IO.File.Delete(tPath);
                }
                Excel.Application objExcel = new Excel.Application();
                // Repainting of both trees is suspended while the detail tree is rebuilt once per
                // exported view.
                tvwPrincipal.BeginUpdate();
                tvwDetail.BeginUpdate();
                if (objExcel != null) //ok, Excel is here...
                {
                    Excel.Workbook objWorkbook = objExcel.Workbooks.Add(System.Type.Missing);
                    Excel.Worksheet objWorksheet = (Excel.Worksheet)objWorkbook.Sheets.Add(
                        System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    PBExport.Value = 0;
                    // Only the last top node (S21.G00.30) has children, so the maximum is one step
                    // per top node plus one per employee, matching the increments below; with 7
                    // blocks and 3 employees it is 10.
                    PBExport.Maximum = tvwPrincipal.Nodes.Count + tvwPrincipal.Nodes[tvwPrincipal.Nodes.Count - 1].Nodes.Count;
                    for (int i = 0; i < tvwPrincipal.Nodes.Count; i++)
                    {
                        objWorksheet.Cells[PositionX + 1, PositionY + 1] = tvwPrincipal.Nodes[i].Text;
                        PositionX++;
                        if (tvwPrincipal.Nodes[i].Nodes.Count > 0)
                        {
                            for (int j = 0; j < tvwPrincipal.Nodes[i].Nodes.Count; j++)
                            {
                                // Selecting the employee gives SelectedNode a parent, which makes
                                // the employee builder show only that employee before its tree is
                                // written.
                                tvwPrincipal.SelectedNode = tvwPrincipal.Nodes[i].Nodes[j];
                                AfficheTreeViewSecondaireOneSalarie();
                                SaveTreeViewSecondaire(objWorksheet, tvwDetail.Nodes, ref PositionX, PositionY + 1);
                                PBExport.Value++;
                            }
                        }
                        else
                        {
                            if (tvwPrincipal.Nodes[i].Parent == null)
                            {
                                // Top-level nodes without children are rendered through the normal
                                // dispatch; the S21.G00.30 node itself takes the other branch, so
                                // only per-employee details are exported, never the all-employees
                                // view.
                                AfficheTreeViewSecondaire(tvwPrincipal.Nodes[i].Tag.ToString());
                            }
                            SaveTreeViewSecondaire(objWorksheet, tvwDetail.Nodes, ref PositionX, PositionY + 1);
                        }
                        PBExport.Value++;
                    }
                    // The workbook is saved in the classic binary workbook format, matching the
                    // .xls filter offered by the dialog.
                    objExcel.ActiveWorkbook.SaveAs(tPath, Excel.XlFileFormat.xlWorkbookNormal, System.Type.Missing, System.Type.Missing,
                            System.Type.Missing, System.Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing,
                            System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    objWorkbook.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    objExcel.Quit();
                }
                tvwDetail.EndUpdate();
                tvwPrincipal.EndUpdate();
            }
        }
        /// <summary>
        /// Writes a node collection depth-first, one node per row: each node's text goes in the
        /// current column, then its children follow in the next column. The row counter is passed
        /// by ref so that all recursion levels share it, and rows are never overwritten. For
        /// example, a group node at row 5, column 2, is followed by its elements from row 6 in
        /// column 3.
        /// </summary>
        public void SaveTreeViewSecondaire(Excel.Worksheet aExcelWorksheet, TreeNodeCollection aNode, ref int aPositionX, int aPositionY)
        {
            for (int i = 0; i < aNode.Count; i++)
            {
                aExcelWorksheet.Cells[aPositionX + 1, aPositionY + 1] = aNode[i].Text;
                aPositionX++;
                if (aNode[i].Nodes.Count > 0)
                {
                    SaveTreeViewSecondaire(aExcelWorksheet, aNode[i].Nodes, ref aPositionX, aPositionY + 1);
                }
            }
        }
        #region Suppression des fichiers temporaires
        /// <summary>
        /// Deletes the two files received at startup, and only those; paths chosen later through
        /// the dialog are left on disk.
        /// </summary>
        private void FenetrePrincipale_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (FFichier1Param != "")
            {
                File.Delete(FFichier1Param);
            }
            if (FFichier2Param != "")
            {
                File.Delete(FFichier2Param);
            }
        }
        #endregion

        /// <summary>
        /// Opens the documentation PDF with the system's default handler for the link.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://docs.example/paie/Coherencedsn.pdf");
        }
    }
}
