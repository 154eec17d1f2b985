/*
 * Edits one DADSU declaration in three linked levels. The declarations are listed in two
 * button-bar sections, in progress and sent. The selected one is loaded through the declaration
 * manager into _dadsuManager. Its parent rubrics go to grilleParents, the children of the current
 * parent go to grilleEnfants, and the current child is shown in the lower detail panel. Data moves
 * along bindingSourceParents, then bindingSourceEnfants, then bindingSourceRubrique, and each
 * ListChanged handler refreshes the next level. _genererDADSU is the central load step, reached
 * from OnShown, the Générer button and group selection. The message type chosen in cbMessage
 * decides which view every manager call builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using System.IO;
using InheritableBoolean = Janus.Windows.GridEX.InheritableBoolean;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    ///   Boite de dialogue d'edition d'une declaration du sous-systeme de paie DADSU.
    /// </summary>
    internal partial class EditeurDADSUOld : PaieForm
    {
        /// <summary>
        /// True only from this initializer, so the first _genererDADSU call fills both declaration
        /// lists and _litListeDeclarations then clears it; later loads reuse the existing groups.
        /// </summary>
        private bool _relireListeDeclarations = true;
        /// <summary>
        /// Null until the first successful _genererDADSU; replaced on every load and passed by ref
        /// to ValiderDADSU, which may replace it again.
        /// </summary>
        private DADSUPaieManager _dadsuManager;
        /// <summary>
        /// The value editor currently hosted in panelValeur; bindingSourceRubrique_ListChanged
        /// removes it and builds a new one for each current rubric.
        /// </summary>
        private DADSU_Edit editRubriqueValeur;
        /// <summary>
        /// Guard set while the lists are being filled: selecting groups there raises GroupSelected,
        /// which would call _genererDADSU again; the flag makes those calls return at once.
        /// </summary>
        private bool _encoursLectureListeDeclarations = false;

        /// <summary>
        ///   Initialise une nouvelle instance de la classe <see cref = "EditeurDADSUOld" /> .
        /// </summary>
        private EditeurDADSUOld() : this(null)
        {

        }

        /// <summary>
        ///   Initialise une nouvelle instance de la classe <see cref = "EditeurDADSUOld" /> .
        /// </summary>
        /// <param name = "owner"></param>
        public EditeurDADSUOld(PaieForm owner) : base(owner)
        {
            // Must run first, since every following line touches controls it creates.
            InitializeComponent();

            // The combo lists the MessageDADSU values; _getMessage reads the selection back for
            // every manager call.
            cbMessage.EnumDatasource = typeof(MessageDADSU);

            // The help box takes panelAide's colour, and the right pane of splitVue copies it so
            // the help area reads as one block.
            rtbAide.BackColor = rtbAide.Parent.BackColor;
            splitVue.Panel2.BackColor = rtbAide.BackColor;

            // These fields only display the current rubric; a value is edited through the
            // DADSU_Edit control placed in panelValeur.
            tbNumero.ReadOnly = true;
            tbNom.ReadOnly = true;
            tbValeur.ReadOnly = true;
            rtbErreur.ReadOnly = true;
        }

        protected override void OnShown(EventArgs e)
        {
            // With no declaration at all, navigation is redirected to NouvelleDADSU and
            // base.OnShown is skipped, so the form's Shown event is not raised.
            if (CurrentPaieMainManager.DeclarationDADSUManager.GetAllDADSUs().Count == 0)
            {
                MDIParentForm.CancelNavigate(this, typeof(NouvelleDADSU));
                return;
            }
            else
            {
                base.OnShown(e);

                // Par défaut, fichier.
                cbMessage.SelectedValue = MessageDADSU.Fichier;

                // The position of each item is the severity level sent to ValiderDADSU by
                // butTester_Click; levels 0 and 1 start checked, levels 2 and 3 unchecked.
                ckLBGravite.Items.Clear();
                ckLBGravite.Items.Add("Contrôles niveau 0", true);
                ckLBGravite.Items.Add("Contrôles niveau 1", true);
                ckLBGravite.Items.Add("Contrôles niveau 2", false);
                ckLBGravite.Items.Add("Contrôles niveau 3", false);

                // The child grid stays read-only until Modifier is clicked; Enregistrer and
                // Annuler lock it again.
                grilleEnfants.AllowEdit = InheritableBoolean.False;

                // First load; it also fills the declaration lists because _relireListeDeclarations
                // is still true.
                _genererDADSU();
            }
        }

        /// <summary>
        ///   Lit la liste des DADSU disponibles et les repartit entre 
        ///   declarations en cours et declarations envoyees.
        /// </summary>
        private void _litListeDeclarations()
        {
            // Set before changing the selected section, since that change can raise group events
            // that lead back to _genererDADSU.
            _encoursLectureListeDeclarations = true;
            // Opens the in-progress section so a declaration is loaded from it by default.
            ListeDeclarations.SelectedGroup = ListeDeclarations.Groups["EnCours"];

            foreach (IDADSU iDADSU in CurrentPaieMainManager.DeclarationDADSUManager.GetAllDADSUs())
            {
                ButtonBarGroup buttonBarGroup = new ButtonBarGroup();
                buttonBarGroup.Container = true;
                buttonBarGroup.ContainerControl = ConteneurDADSU;
                // The declaration's instance id as a string; _genererDADSU turns it back into a
                // Guid with StringToGuid to load that declaration.
                buttonBarGroup.Key = iDADSU.InstanceId.GuidToString();
                buttonBarGroup.Text = String.Format("Période {0:dd/MM/yy} - {1:dd/MM/yy}", iDADSU.DateDebut, iDADSU.DateFin);
                buttonBarGroup.TextAlignment = Alignment.Near;
                buttonBarGroup.Image = DADSU.DADSUEnCours;
                buttonBarGroup.ImageAlignment = Alignment.Near;

                // Only StatutDADSU.EnCours goes to the in-progress list; every other status is
                // filed with the sent declarations.
                if (iDADSU.Statut == StatutDADSU.EnCours)
                {
                    ListeDeclarationsEnCours.Groups.Add(buttonBarGroup);
                }
                else
                {
                    ListeDeclarationsEnvoyees.Groups.Add(buttonBarGroup);
                }
            }
            if (ListeDeclarationsEnCours.SelectedGroup == null && ListeDeclarationsEnCours.Groups.Count > 1)
            {
                if (ListeDeclarationsEnCours.SelectedGroup == ListeDeclarationsEnCours.Groups[0])
                {
                    ListeDeclarationsEnCours.SelectedGroup = ListeDeclarationsEnCours.Groups[1];
                }
            }
            // The designer's placeholder group is hidden but kept at index 0, which is why the
            // fallback in _genererDADSU takes Groups[1] as the first real declaration.
            if (ListeDeclarationsEnCours.Groups["GroupeVide"] != null)
            {
                ListeDeclarationsEnCours.Groups["GroupeVide"].Visible = false;
            }

            // Both flags cleared together: later loads skip the list reading and group events are
            // handled again.
            _relireListeDeclarations = false;
            _encoursLectureListeDeclarations = false;
        }

        void _reaffecteDataSourceParent()
        {
            // Rebuilds the parent rubric list from the loaded manager for the current message
            // type; the ListChanged cascade then refreshes children and details.
            bindingSourceParents.DataSource = _dadsuManager.GetListeRubriques_PourAffichage_Arbre(_getMessage(), false);
        }

        /// <summary>
        ///   Genere les rubriques DADSU a partir des donnees de calcul
        /// </summary>
        /// <description>La lecture de la liste des declarations n'est necessaire seulement en 
        ///   cas de changement de groupe ou de reenregistrement. Dans ce cas, la variable de 
        ///   classe "_relireListeDeclarations" est positionnee a true et la fonction ne la lit 
        ///   pas donc inutilement en cas normal.
        /// </description>
        void _genererDADSU()
        {
            // Re-entrant call made while the lists are filled; the outer call will do the load.
            if (_encoursLectureListeDeclarations)
            {
                return;
            }
            // Start time for the elapsed duration written to the status bar at the end.
            var dateHeure = DateTime.Now;

            if (_relireListeDeclarations)
            {
                _litListeDeclarations();
            }
            Guid dadsUId = Guid.Empty;
            // The id is read from whichever section is open. If reading the in-progress key
            // throws, for example with no group selected, the first real declaration at index 1 is
            // used; with none, the id stays Guid.Empty.
            if (ListeDeclarations.SelectedGroup.ContainerControl == DeclarationsEnCours)
            {
                try
                {
                    dadsUId = ListeDeclarationsEnCours.SelectedGroup.Key.StringToGuid();
                }
                catch
                {
                    if (ListeDeclarationsEnCours.Groups.Count > 1)
                    {
                        dadsUId = ListeDeclarationsEnCours.Groups[1].Key.StringToGuid();
                    }
                }
            }
            else
            {
                // The sent section has no fallback: a missing selection fails here.
                dadsUId = ListeDeclarationsEnvoyees.SelectedGroup.Key.StringToGuid();
            }
            // The load and rebinding run inside this scope, which is disposed even if loading
            // throws.
            using (new PaieTraitementLong(this))
            {
                // Replaces the working manager, so unsaved edits on the previous declaration are
                // dropped from this form.
                _dadsuManager = CurrentPaieMainManager.DeclarationDADSUManager.ChargerDADSU(dadsUId, _getMessage(), PaieDirectHelper.GetInfosLogicielPaie());

                _reaffecteDataSourceParent();
            }
            // Writes the elapsed TimeSpan into the first status item, creating it if none exists;
            // a 1.5 s load shows as 00:00:01.5000000. The same pattern appears after saving and
            // after a message change.
            if (MdiParent != null && ((MDIParentForm)MdiParent).statusStrip != null)
            {
                if (((MDIParentForm)MdiParent).statusStrip.Items.Count == 0)
                {
                    ((MDIParentForm)MdiParent).statusStrip.Items.Add((DateTime.Now - dateHeure)
                                                                     .ToString());
                }
                else
                {
                    ((MDIParentForm)MdiParent).statusStrip.Items[0].Text = (DateTime.Now - dateHeure)
                        .ToString();
                }
            }
        }

        #region events

        private void grilleParents_SelectionChanged(object sender, EventArgs e)
        {
            // The selected parent's evaluated children feed the child grid, and the title shows
            // its number, label and error count.
            if (grilleParents.CurrentRow != null)
            {
                RubriqueBase rubrique = (RubriqueBase)grilleParents.CurrentRow.DataRow;
                bindingSourceEnfants.DataSource = rubrique.EnfantsMessageEnCoursEvaluation;
                lbTitreEnfant.Text = rubrique.NumeroEtLabelEtNbErreurs;
            }
        }

        private void grilleEnfants_SelectionChanged(object sender, EventArgs e)
        {
            if (grilleEnfants.CurrentRow != null)
            {
                // A row that is not a RubriqueDonnee binds the details to the bare type, which
                // gives an empty list with no current item, so the detail panel is cleared.
                RubriqueDonnee rubriqueDonnee = grilleEnfants.CurrentRow.DataRow as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    bindingSourceRubrique.DataSource = grilleEnfants.CurrentRow.DataRow;
                }
                else
                {
                    bindingSourceRubrique.DataSource = typeof(RubriqueDonnee);
                }
            }
        }

        private void bindingSourceParents_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Parent changes, such as those after a test or a save, are passed on to the children.
            bindingSourceEnfants.ResetBindings(false);
        }

        private void bindingSourceEnfants_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Refreshes the detail panel and the title, whose error count can change after
            // validation.
            bindingSourceRubrique.ResetBindings(false);
            if (grilleParents.CurrentRow != null)
            {
                lbTitreEnfant.Text = ((RubriqueBase)grilleParents.CurrentRow.DataRow).NumeroEtLabelEtNbErreurs;
            }

        }

        private void butGenerer_Click(object sender, EventArgs e)
        {
            _genererDADSU();
        }

        private void butModifier_Click(object sender, EventArgs e)
        {
            // Only unlocks the grid; the Valeur column is then edited through the DADSU_Edit
            // control built in grilleEnfants_InitCustomEdit.
            grilleEnfants.AllowEdit = InheritableBoolean.True;
        }

        private void butEnregistrer_Click(object sender, EventArgs e)
        {
            var dateHeure = DateTime.Now;

            // Saves through the helper, then locks the grid and rebuilds the parent list from the
            // same manager.
            PaieAppelsMainManagerHelper.DADSU.EnregistrerDADSUClient(this, _dadsuManager);

            grilleEnfants.AllowEdit = InheritableBoolean.False;
            _reaffecteDataSourceParent();

            if (MdiParent != null && ((MDIParentForm)MdiParent).statusStrip != null)
            {
                if (((MDIParentForm)MdiParent).statusStrip.Items.Count == 0)
                {
                    ((MDIParentForm)MdiParent).statusStrip.Items.Add((DateTime.Now - dateHeure)
                                                                     .ToString());
                }
                else
                {
                    ((MDIParentForm)MdiParent).statusStrip.Items[0].Text = (DateTime.Now - dateHeure)
                        .ToString();
                }
            }
        }

        private void butAnnuler_Click(object sender, EventArgs e)
        {
            // Locks the grid and refreshes bindings only; no manager call is made here.
            grilleEnfants.AllowEdit = InheritableBoolean.False;
            bindingSourceParents.ResetBindings(false);
        }

        private void butTester_Click(object sender, EventArgs e)
        {
            // Checked positions become levels: with the first two boxes checked, the list is [0,
            // 1].
            List<int> gravites = new List<int>();
            foreach (int itemChecked in ckLBGravite.CheckedIndices)
            {
                gravites.Add(itemChecked);
            }
            // Passed by ref, so the form keeps whatever manager the validation leaves.
            int errorcount = CurrentPaieMainManager.DeclarationDADSUManager.ValiderDADSU(ref _dadsuManager, gravites, _getMessage());
            // With zero errors, no message is shown and the grids are not refreshed; one error
            // uses the singular wording, more use the plural.
            if (errorcount > 0)
            {
                if (errorcount == 1)
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, String.Format("Il y a {0} erreur.", errorcount), "Controles DADSU");

                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, String.Format("Il y a {0} erreurs.", errorcount), "Controles DADSU");
                }
                bindingSourceParents.ResetBindings(false);
            }

        }

        private void butEnvoyer_Click(object sender, EventArgs e)
        {
            // Writes the send stream of the current message type to a text file; cancelling the
            // dialog writes nothing.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Fichier texte (*.txt)|*.txt";
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.SaveFileShowDialog(this) == DialogResult.OK)
            {
                using (DADSUStreamWriter sw = new DADSUStreamWriter(saveFileDialog1.FileName))
                {
                    sw.Write(_dadsuManager.GetFluxEnvoi(_getMessage(), true, 0));
                    sw.Close();
                }
            }
        }

        private MessageDADSU _getMessage()
        {
            // Falls back to Fichier when the combo is missing or has no selection.
            return cbMessage == null || cbMessage.SelectedValue == null
                ? MessageDADSU.Fichier
                : (MessageDADSU)cbMessage.SelectedValue;
        }

        private void butSwitchErreurs_Click(object sender, EventArgs e)
        {
            // The filter keeps rows whose NbErreurs is above zero. A null Filter marks the
            // unfiltered state, and the button text names the next action.
            var filterNbErrorsEquals0 = "NbErreurs > 0";
            if (bindingSourceEnfants.Filter == null)
            {
                bindingSourceEnfants.Filter = filterNbErrorsEquals0;
                butSwitchErreurs.Text = "Voir toutes les lignes";
            }
            else
            {
                butSwitchErreurs.Text = "Ne voir que les erreurs";
                bindingSourceEnfants.Filter = null;
            }
            bindingSourceEnfants.ResetBindings(false);
        }

        private void grilleEnfants_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            // Only the Valeur column gets the custom editor, and only on RubriqueDonnee rows;
            // other cells use the grid's own editing.
            if (e.Column.Key == "Valeur")
            {
                RubriqueDonnee rubriqueDonnee = e.Row.DataRow as RubriqueDonnee;
                if (rubriqueDonnee != null)
                {
                    DADSU_Edit editValeur = new DADSU_Edit(this, rubriqueDonnee);
                    editValeur.ReloadControls();
                    e.EditControl = editValeur;
                }
            }
        }

        private void grilleEnfants_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            // A cancelled edit leaves the cell value untouched.
            if (e.CancelUpdate)
                return;

            if (e.Column.Key == "Valeur")
            {
                // The cell takes the rubric's Valeur as it stands after editing, rather than a
                // value read from the editor control.
                RubriqueDonnee rubrique = (RubriqueDonnee)e.Row.DataRow;
                e.Value = rubrique.Valeur;
            }
        }

        private void cbMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made before the first load, including the default that OnShown sets
            // before _genererDADSU runs.
            if (_dadsuManager != null)
            {
                var dateHeure = DateTime.Now;

                _reaffecteDataSourceParent();

                if (MdiParent != null && ((MDIParentForm)MdiParent).statusStrip != null)
                {
                    if (((MDIParentForm)MdiParent).statusStrip.Items.Count == 0)
                    {
                        ((MDIParentForm)MdiParent).statusStrip.Items.Add((DateTime.Now - dateHeure)
                                                                         .ToString());
                    }
                    else
                    {
                        ((MDIParentForm)MdiParent).statusStrip.Items[0].Text = (DateTime.Now - dateHeure)
                            .ToString();
                    }
                }
            }

        }

        private void butAide_Click(object sender, EventArgs e)
        {
            // Opens an external help page in a browser form owned by the parent form.
            WebBrowserForm webBrowserForm = new WebBrowserForm(@"https://www.e-ventail.fr/portal/page/portal-ext/eventail/dads/informer/norme-dadsu/aide-remplissage/identification-salarie");
            webBrowserForm.Show(ParentForm);
        }

        private void butFiche_Click(object sender, EventArgs e)
        {

        }

        private void bindingSourceRubrique_ListChanged(object sender, ListChangedEventArgs e)
        { // Libellé de la rubrique choisie.
            // Help and error texts are cleared each time, so a rubric without help or errors shows
            // empty boxes.
            rtbAide.Clear();
            rtbErreur.Clear();

            // The previous editor is removed before a new one is built for the current rubric.
            panelValeur.Controls.Remove(editRubriqueValeur);
            RubriqueDonnee rubriqueDonnee = (RubriqueDonnee)bindingSourceRubrique.Current;
            if (rubriqueDonnee != null)
            {
                editRubriqueValeur = new DADSU_Edit(this, rubriqueDonnee);
                editRubriqueValeur.Dock = DockStyle.Fill;
                // The editor follows the grid's AllowEdit only at the moment the list changes.
                if (grilleEnfants.AllowEdit == InheritableBoolean.False)
                {
                    editRubriqueValeur.Enabled = false;
                }
                panelValeur.Controls.Add(editRubriqueValeur);

                editRubriqueValeur.ReloadControls();
            }

            // Error text and help apply to any RubriqueBase. Help RTF is loaded by rubric number,
            // and a non-empty RTF error message replaces the plain text, but only when the number
            // is not empty.
            RubriqueBase rubriqueBase = (RubriqueBase)bindingSourceRubrique.Current;
            if (rubriqueBase != null)
            {
                rtbErreur.Text = rubriqueBase.MessageErreur;
                Stream stream = null;
                var numero = rubriqueBase.Numero;
                if (!String.IsNullOrEmpty(numero))
                {
                    stream = DADSUBase.GetTexteRubrique(numero);
                    if (stream != null)
                    {
                        rtbAide.LoadFile(stream, RichTextBoxStreamType.RichText);
                    }
                    var rtfString = rubriqueBase.MessageErreurRtf;
                    if (!String.IsNullOrEmpty(rtfString))
                    {
                        rtbErreur.Rtf = rtfString;
                    }
                }
            }
        }

        private void _selectionGroupe(object sender)
        {
            // Reloads the chosen declaration, then moves the single grilleParents into the
            // selected group's container so it appears under that declaration.
            if (((ButtonBar)sender).SelectedGroup != null)
            {
                _genererDADSU();
                grilleParents.Parent = ((ButtonBar)sender).SelectedGroup.ContainerControl;
            }
        }

        private void ListeDeclarationsEnCours_GroupSelected(object sender, EventArgs e)
        {
            _selectionGroupe(sender);
        }

        private void ListeDeclarationsEnvoyees_GroupSelected(object sender, EventArgs e)
        {
            _selectionGroupe(sender);
        }

        private void bindingSourceParents_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
        }
        #endregion



    }
}
