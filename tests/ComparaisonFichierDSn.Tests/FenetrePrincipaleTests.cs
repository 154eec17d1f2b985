/*
 * Drives the comparison main window on two DSN files that differ in one S21.G00.51 rubric value.
 * It selects the employee in the left tree and checks the icons and texts of the detail tree. It
 * then clicks export while a timer fills in and confirms the save dialog through private members,
 * and finally reads the exported workbook to find both values. The helpers write a fixed DSN with
 * one varying amount and search a tree recursively by node text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ComparaisonFichierDSn.Tests
{
    public class FenetrePrincipaleTests
    {
        /// <summary>
        /// Every line is fixed except the S21.G00.51.013 value, so two files written with different
        /// amounts differ in that rubric alone.
        /// </summary>
        static string EcrireDsn(string aDossier, string aNom, string aBrut)
        {
            string tChemin = Path.Combine(aDossier, aNom);
            File.WriteAllLines(tChemin, new[]
            {
                "S10.G00.00.001,'Logiciel de paie'",
                "S10.G00.00.002,'Editeur'",
                "S21.G00.06.001,'123456789'",
                "S21.G00.06.002,'00012'",
                "S21.G00.11.001,'00012'",
                "S21.G00.30.001,'1800175123456'",
                "S21.G00.30.002,'DUPONT'",
                "S21.G00.30.004,'JEAN'",
                "S21.G00.30.019,'M001'",
                "S21.G00.51.001,'01012024'",
                "S21.G00.51.002,'31012024'",
                "S21.G00.51.011,'001'",
                "S21.G00.51.013,'" + aBrut + "'",
                "S90.G00.90.001,'1'",
                "S90.G00.90.002,'1'"
            });
            return tChemin;
        }

        /// <summary>
        /// Depth-first search: a node's text is checked before its children, and the first match in
        /// tree order is returned; null comes back when no node has the text.
        /// </summary>
        static TreeNode Trouver(TreeNodeCollection aNodes, string aTexte)
        {
            foreach (TreeNode tNode in aNodes)
            {
                if (tNode.Text == aTexte)
                    return tNode;
                TreeNode tTrouve = Trouver(tNode.Nodes, aTexte);
                if (tTrouve != null)
                    return tTrouve;
            }
            return null;
        }


        [Fact]
        public void ComparesTwoFiles_MarksTheGrossPayDifferent_AndExportsIt()
        {
            string tDossier = Path.Combine(Path.GetTempPath(), "coherence-" + Path.GetRandomFileName());
            Directory.CreateDirectory(tDossier);
            string tExport = Path.Combine(tDossier, "export.xls");
            FenetrePrincipale tFenetre = new FenetrePrincipale(EcrireDsn(tDossier, "janvier.dsn", "2500.00"), EcrireDsn(tDossier, "janvier-bis.dsn", "2600.00"));
            tFenetre.Show();
            TreeView tPrincipal = (TreeView)tFenetre.Controls.Find("tvwPrincipal", true)[0];
            TreeView tDetail = (TreeView)tFenetre.Controls.Find("tvwDetail", true)[0];

            // The user picks the employee in the left tree.
            tPrincipal.SelectedNode = tPrincipal.Nodes[6].Nodes[0];
            Application.DoEvents();

            TreeNode tBrut = Trouver(tDetail.Nodes, "S21.G00.51.013");
            // Image index 2 goes with the rubric whose values differ and 1 with the unchanged
            // S21.G00.51.011; the block node holding them also shows 2.
            Assert.Equal(2, tBrut.ImageIndex);
            Assert.Equal("Fichier 2 : 2600.00", tBrut.Nodes[1].Text);
            Assert.Equal(1, Trouver(tDetail.Nodes, "S21.G00.51.011").ImageIndex);
            Assert.Equal(2, Trouver(tDetail.Nodes, "S21.G00.51 : Rémunération").ImageIndex);

            // Export: the user answers the save dialog with a file name.
            Timer tUtilisateur = new Timer { Interval = 200 };
            tUtilisateur.Tick += delegate
            {
                // The dialog forms are copied with ToArray first, so closing one during the loop
                // does not change the collection being walked.
                foreach (Form tDialogue in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToArray())
                {
                    // The dialog window's private owner field leads back to the FileDialog, whose
                    // private file name box then receives the export path.
                    object tFileDialog = tDialogue.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tDialogue);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tFileDialog)).Text = tExport;
                    // Invoking the private open/save button handler accepts the typed name as if
                    // Save had been clicked.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tFileDialog, new object[] { null, EventArgs.Empty });
                }
            };
            tUtilisateur.Start();
            ((Button)tFenetre.Controls.Find("BtnExport", true)[0]).PerformClick();
            // The timer is stopped once PerformClick returns, so it cannot answer any later
            // dialog.
            tUtilisateur.Stop();
            tFenetre.Close();

            // The second sheet holds the detail; every non-null row is flattened into one array of
            // cell strings in row order.
            ISheet tFeuille = new HSSFWorkbook(File.OpenRead(tExport)).GetSheetAt(1);
            string[] tCellules = Enumerable.Range(0, tFeuille.LastRowNum + 1).Select(tFeuille.GetRow).Where(r => r != null)
                .SelectMany(r => r.Cells).Select(c => c.StringCellValue).ToArray();
            // The two cells that follow the rubric code hold the file 1 value and then the file 2
            // value.
            int tLigne = Array.IndexOf(tCellules, "S21.G00.51.013");
            Assert.True(tLigne >= 0);
            Assert.Equal("Fichier 1 : 2500.00", tCellules[tLigne + 1]);
            Assert.Equal("Fichier 2 : 2600.00", tCellules[tLigne + 2]);
        }
    }
}
