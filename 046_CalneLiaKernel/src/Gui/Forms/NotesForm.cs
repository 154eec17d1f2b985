/*
 * Shows a dossier's notes as a scrolling list of NoteControl items above a box for typing a new
 * note, and keeps that list in step with NotesService. The constructor builds the layout, loads
 * the notes, and starts a one-second timer that reloads them only when they are flagged stale and
 * nothing is being edited. The new-note box shows a placeholder text. Typing real text takes the
 * dossier's notes lock through NotesService, which sets the editing flag. Adding or cancelling
 * releases the lock if it is held and resets the box. UpdateNotes rebuilds every NoteControl from
 * a fresh fetch and carries unsaved edits across by note id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Controls;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Forms
{
    public class NotesForm : WWindow
    {
        public const string staleDataMessage = "Les notes ont été modifiées, elles vont être rechargées.";
        public const string confirmDeletionMessage = "Voulez-vous supprimer cette note ?";
        public const string deletionTitle = "Suppression de la note";
        
        private const int collapsedBoxHeight = 35;
        /// <summary>
        /// Height of the new-note box while it is active, that is on focus, hover or when the form
        /// is first shown.
        /// </summary>
        private const int expandedBoxHeight = 100;

        /// <summary>
        /// Shown when LockNotes fails in the text-changed handler; the box then goes back to the
        /// placeholder.
        /// </summary>
        public const string notesLockedMessage = "Les notes sont en cours d'édition par un autre collaborateur";
        public const string notesLockedTitle = "Notes verrouillées";
        
        public const string modifiedOrDeleteNoteMessage = "La note a été modifiée ou supprimée, veuillez réessayer.";
        public const string modifiedOrDeleteNoteTitle = "Note modifiéee";

        private Timer refreshTimer;

        /// <summary>
        /// Set to true once the new-note box holds real text and LockNotes succeeded; cleared by
        /// Cancel and Add. While it is true, IsDirty reports true and the hover handlers leave the
        /// box alone.
        /// </summary>
        private bool editing;
        /// <summary>
        /// Background used whenever the new-note box is collapsed or reset.
        /// </summary>
        Color inactiveBackColor = new SageColorTable().SplitLabelSeparatorFaceColor;

        public NotesDossier notes;

        public event EventHandler RefreshMireVan;

        /// <summary>
        /// Replaced by UpdateNotes with each freshly fetched collection; AreStale on the current
        /// value drives the timer reload.
        /// </summary>
        public NotesDossier Notes
        {
            get => notes;
            private set => notes = value;
        }

        private const string newNoteDefaultValue = "Nouvelle note ...";

        /// <summary>
        /// The notes must be assigned before UpdateNotes, which reads notes.Dossier.
        /// InitializeComponent must run before it too, because UpdateNotes fills notesPanel.
        /// </summary>
        public NotesForm(NotesDossier notes)
        {
            Icon = EditeurGOO.editeurGOOClass._IconeProduit();
            this.notes = notes;
            InitializeComponent();
            UpdateNotes();

            // Widths leave room for the vertical scrollbar, and each NoteControl rewraps its text
            // to the new width. The splitter is then moved so the bottom pane fits
            // newNoteBorderPanel exactly.
            Resize += (sender, e) =>
            {
                var scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
                notesPanel.Width = Width - scrollbarWidth;
                newNoteBorderPanel.Width = Width;
                newNotePanel.Width = Width - scrollbarWidth;
                foreach (NoteControl note in notesPanel.Controls)
                {
                    note.ResizeText(Width - scrollbarWidth);
                }

                var totalHeight = mainContainer.Height;
                var newNoteHeight = newNoteBorderPanel.Height;
                var newNoteDist = totalHeight - newNoteHeight;
                mainContainer.SetSplitterDistance(newNoteDist);
            };

            var containerHeight = mainContainer.Height;
            var borderHeight = newNoteBorderPanel.Height;
            var splitterDistance = containerHeight - borderHeight;
            // For example, a 700 px container with a 114 px border panel gives a splitter distance
            // of 586. The guard skips the call when the form is still too small to hold the box.
            if (splitterDistance > 0) mainContainer.SetSplitterDistance(splitterDistance);

            SetTitle("notes du dossier " + notes.Dossier.Nom);
            Menu = null;
            if (MenuBar != null) MenuBar.Visible = false;
            InitNewNoteBox();

            // A Windows Forms timer, so refreshTick runs on the UI thread and can touch the
            // controls directly.
            refreshTimer = new Timer();
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += refreshTick;
            refreshTimer.Start();
        }

        /// <summary>
        /// Reloading waits while IsDirty is true, so a stale list is left alone during typing and
        /// is picked up on a later tick.
        /// </summary>
        private void refreshTick(object sender, EventArgs args)
        {
            if (!IsDirty() && Notes.AreStale)
                UpdateNotes();
        }


        private void InitNewNoteBox()
        {
            // The tag stays "INIT" until the first GotFocus clears it to an empty string.
            newNoteContent.Tag = "INIT";
            pnlNewNoteButtons.BackColor = Color.White;
            newNoteContent.Text = newNoteDefaultValue;


            iconAdd.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("icon-save.png");
            iconCancel.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("icon-close.png");

            iconAdd.Click += OnAddClick();
            iconCancel.Click += OnCancelClick();


            iconCancel.Hide();
            iconAdd.Hide();
            newNoteContent.BackColor = new SageColorTable().SplitLabelSeparatorFaceColor;
            newNoteContent.MouseEnter += OnNewNoteMouseEnter();
            newNoteContent.MouseLeave += OnNewNoteMouseLeave();
            newNoteContent.TextChanged += OnNewNoteTextChanged();
            newNoteContent.GotFocus += OnNewNoteGotFocus();
            newNoteContent.BorderStyle = BorderStyle.None;
            newNoteContent.LostFocus += OnNewNoteLostFocus();
        }

        /// <summary>
        /// On leaving, the box shrinks to 50 px. The placeholder comes back only if nothing was
        /// typed and no edit is in progress.
        /// </summary>
        private EventHandler OnNewNoteLostFocus()
        {
            return (sender, args) =>
            {
                newNoteContent.Height = 50;
                if (string.IsNullOrEmpty(newNoteContent.Text) && !editing)
                {
                    newNoteContent.Text = newNoteDefaultValue;
                }
            };
        }


        /// <summary>
        /// Focusing the placeholder clears it. The box expands and shows its buttons only if
        /// HoldLock reports the lock as held.
        /// </summary>
        private EventHandler OnNewNoteGotFocus()
        {
            return (sender, args) =>
            {
                if (newNoteContent.Text.ToString() == newNoteDefaultValue)
                {
                    newNoteContent.Text = "";
                    if (NotesService.HoldLock(notes.Dossier))
                    {
                        newNoteContent.Height = expandedBoxHeight;
                        newNoteContent.BackColor = Color.White;
                        iconAdd.Visible = true;
                        iconCancel.Visible = true;
                    }
                }

                newNoteContent.Tag = "";
            };
        }


        /// <summary>
        /// Setting the text to "" or back to the placeholder also raises this event; the first test
        /// makes both cases do nothing. That keeps the failure path's reset from trying the lock
        /// again.
        /// </summary>
        private EventHandler OnNewNoteTextChanged()
        {
            return (sender, args) =>
            {
                var text = newNoteContent.Text;
                var isTextEmpty = string.IsNullOrEmpty(text);
                if (text != newNoteDefaultValue && !isTextEmpty)
                {
                    if (NotesService.LockNotes(Notes.Dossier))
                    {
                        editing = !string.IsNullOrEmpty(newNoteContent.Text);
                        iconAdd.Visible = editing;
                        iconCancel.Visible = editing;
                    }
                    else
                    {
                        newNoteContent.Text = newNoteDefaultValue;
                        CoalaCommonDialog.MessageExclam_(notesLockedMessage, notesLockedTitle);
                    }
                }
            };
        }


        /// <summary>
        /// Hover only collapses or expands the box while no edit is in progress, so a note being
        /// typed keeps its expanded look.
        /// </summary>
        private EventHandler OnNewNoteMouseLeave()
        {
            return (sender, args) =>
            {
                if (!editing)
                {
                    newNoteContent.Height = 50;
                    newNoteContent.BackColor = inactiveBackColor;
                    iconAdd.Visible = editing;
                    iconCancel.Visible = editing;
                }
            };
        }


        private EventHandler OnNewNoteMouseEnter()
        {
            return (sender, args) =>
            {
                if (!editing)
                {
                    newNoteContent.Height = expandedBoxHeight;
                    newNoteContent.BackColor = Color.White;
                    iconAdd.Show();
                    iconCancel.Show();
                }
            };
        }

        /// <summary>
        /// The text is cleared before editing is reset, and the placeholder is written after it.
        /// Both writes are ignored by the text-changed handler. The lock is released only if this
        /// session holds it.
        /// </summary>
        private EventHandler OnCancelClick()
        {
            return (sender, args) =>
            {
                newNoteContent.Text = "";
                newNoteContent.BackColor = inactiveBackColor;
                iconCancel.Hide();
                iconAdd.Hide();
                editing = false;
                newNoteContent.Text = newNoteDefaultValue;
                notesPanel.Focus();
                if (NotesService.HoldLock(notes.Dossier))
                {
                    NotesService.UnlockNotes(notes.Dossier);
                }
            };
        }

        /// <summary>
        /// Clicking Add with only the placeholder or an empty box does nothing, because editing is
        /// false then.
        /// </summary>
        private EventHandler OnAddClick()
        {
            return (sender, e) =>
            {
                var collaborateurConnecte = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                var text = newNoteContent.Text;
                if (!editing)
                {
                    return;
                }
                NotesService.Create(notes.Dossier, collaborateurConnecte, text);
                if (NotesService.HoldLock(notes.Dossier))
                {
                    NotesService.UnlockNotes(notes.Dossier);
                }
                newNoteContent.Text = newNoteDefaultValue;
                newNoteContent.BackColor = inactiveBackColor;
                notesPanel.Focus();
                editing = false;
                iconCancel.Hide();
                iconAdd.Hide();
                UpdateNotes();
                // A count of 1 after the reload means this was the dossier's first note. Only then
                // is RefreshMireVan raised, and the form is set topmost if a handler is attached.
                if (Notes.Notes.Count == 1)
                {
                    if (RefreshMireVan != null)
                    {
                        RefreshMireVan(this, e);
                        this.TopMost = true;
                    }
                }
            };
        }

        /// <summary>
        /// First copies the text of every dirty NoteControl into its Note and keeps those notes.
        /// After the rebuild, a fresh note with the same Id gets that text back, so the control is
        /// dirty again. An edited note missing from the fresh fetch loses its edit.
        /// </summary>
        internal void UpdateNotes()
        {
            if (!notesPanel.IsDisposed)
            {
                var updated = new List<Note>();
                foreach (var child in notesPanel.Controls)
                {
                    if (child is NoteControl noteControl)
                    {
                        if (noteControl.IsDirty)
                        {
                            noteControl.Note.Content = noteControl.Text;
                            updated.Add(noteControl.Note);
                        }
                    }
                }
                
                if (notesPanel.Controls.Count > 0)
                {
                    notesPanel.Controls.Clear();
                }

                // The second argument is passed as true here and in CheckStaleness.
                var freshNotes = NotesService.GetNotes(notes.Dossier, true);
                foreach (var note in freshNotes.Notes)
                {
                    var noteControl = new NoteControl(note, this);
                    noteControl.Parent = notesPanel;
                    notesPanel.Controls.Add(noteControl);
                    var updatedNote = updated.Find((n) => n.Id == note.Id);
                    if ((updatedNote) != null)
                    {
                        noteControl.Text = updatedNote.Content;
                    }
                }

                notesPanel.Focus();
                // Assigned last, so Notes keeps the old collection until the new controls exist.
                Notes = freshNotes;
            }

            
        }

        /// <summary>
        /// A note counts as stale if the whole collection is flagged stale, if the note is gone
        /// from a fresh fetch, or if its fresh copy has a later Date. For example, a note loaded
        /// with Date 10:00 whose stored copy now says 10:05 is stale.
        /// </summary>
        public bool CheckStaleness(Note note)
        {
            bool isStale = false;
            if (Notes.AreStale)
            {
                isStale = true;
            }
            else
            {
                var freshNote = NotesService.GetNotes(Notes.Dossier, true).Notes.Find((n) => n.Id == note.Id);

                isStale = freshNote == null || freshNote.Date > note.Date;
            }

            return isStale;
        }

        /// <summary>
        /// Stops at the first dirty item. An edit in progress in the new-note box counts, as does
        /// any NoteControl whose IsDirty is true.
        /// </summary>
        public bool IsDirty()
        {
            if (editing)
            {
                return true;
            }

            foreach (var child in notesPanel.Controls)
            {
                if (child is NoteControl noteControl)
                {
                    if (noteControl.IsDirty)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Called on Shown: the form opens with the new-note box expanded and white.
        /// </summary>
        private void NotesFormShown(object sender, EventArgs e)
        {
            newNotePanel.Focus();
            newNoteContent.Height = expandedBoxHeight;
            newNoteContent.BackColor = Color.White;
        }


        /// <summary>
        /// Disposing the timer stops further ticks from reaching UpdateNotes after the form is
        /// gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                refreshTimer?.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout: a horizontal split container with a fixed splitter holds the
        /// auto-scrolling top-down note list above a bordered bottom panel. That panel has the text
        /// box in a 90% column and the two icon buttons stacked in a 10% column.
        /// </summary>
        private void InitializeComponent()
        {
            var location = new CalneLia.Kernel.Core.Gui.Widgets.WLocation();
            var resources = new ComponentResourceManager(typeof(NotesForm));
            mainContainer = new CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer();
            notesPanel = new FlowLayoutPanel();
            newNoteBorderPanel = new FlowLayoutPanel();
            newNotePanel = new WTablePanel();
            newNoteContent = new WRichText();
            pnlNewNoteButtons = new FlowLayoutPanel();
            iconAdd = new PictureBox();
            iconCancel = new PictureBox();
            ((ISupportInitialize) mainContainer).BeginInit();
            mainContainer.Panel1.SuspendLayout();
            mainContainer.Panel2.SuspendLayout();
            mainContainer.SuspendLayout();
            newNoteBorderPanel.SuspendLayout();
            newNotePanel.SuspendLayout();
            pnlNewNoteButtons.SuspendLayout();
            ((ISupportInitialize) iconAdd).BeginInit();
            ((ISupportInitialize) iconCancel).BeginInit();
            SuspendLayout();
            // 
            // mainContainer
            // 
            mainContainer.Dock = DockStyle.Fill;
            mainContainer.IsSplitterFixed = true;
            mainContainer.Location = new Point(0, 0);
            mainContainer.Name = "mainContainer";
            mainContainer.Orientation = Orientation.Horizontal;
            // 
            // mainContainer.Panel1
            // 
            mainContainer.Panel1.Controls.Add(notesPanel);
            // 
            // mainContainer.Panel2
            // 
            mainContainer.Panel2.Controls.Add(newNoteBorderPanel);
            mainContainer.RaiseSplitterMovedEvent = true;
            mainContainer.Size = new Size(621, 700);
            mainContainer.SplitterDistance = 723;
            mainContainer.TabIndex = 0;
            mainContainer.Tag = resources.GetObject("mainContainer.Tag");
            // 
            // notesPanel
            // 
            notesPanel.AutoScroll = true;
            notesPanel.Dock = DockStyle.Fill;
            notesPanel.FlowDirection = FlowDirection.TopDown;
            notesPanel.Location = new Point(0, 0);
            notesPanel.Name = "notesPanel";
            notesPanel.Size = new Size(621, 723);
            notesPanel.TabIndex = 0;
            notesPanel.WrapContents = false;
            // 
            // newNoteBorderPanel
            // 
            newNoteBorderPanel.BorderStyle = BorderStyle.FixedSingle;
            newNoteBorderPanel.Controls.Add(newNotePanel);
            newNoteBorderPanel.Dock = DockStyle.Bottom;
            newNoteBorderPanel.Location = new Point(0, 4);
            newNoteBorderPanel.Name = "newNoteBorderPanel";
            newNoteBorderPanel.Size = new Size(621, 114);
            newNoteBorderPanel.TabIndex = 0;
            // 
            // newNotePanel
            // 
            newNotePanel.BackColor = SystemColors.ControlLight;
            newNotePanel.ColumnCount = 2;
            newNotePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            newNotePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            newNotePanel.Controls.Add(newNoteContent, 0, 0);
            newNotePanel.Controls.Add(pnlNewNoteButtons, 1, 0);
            newNotePanel.Dock = DockStyle.Bottom;
            newNotePanel.Location = new Point(3, 3);
            newNotePanel.Name = "newNotePanel";
            newNotePanel.RowCount = 1;
            newNotePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            newNotePanel.Size = new Size(621, 115);
            newNotePanel.TabIndex = 1;
            newNotePanel.Tag = resources.GetObject("newNotePanel.Tag");
            // 
            // newNoteContent
            // 
            newNoteContent.Dock = DockStyle.Fill;
            newNoteContent.Location = new Point(3, 3);
            newNoteContent.Location2 = location;
            newNoteContent.Name = "newNoteContent";
            newNoteContent.Size = new Size(552, 109);
            newNoteContent.TabIndex = 1;
            newNoteContent.Tag = resources.GetObject("newNoteContent.Tag");
            newNoteContent.Text = "";
            // 
            // pnlNewNoteButtons
            // 
            pnlNewNoteButtons.BackColor = SystemColors.ControlLight;
            pnlNewNoteButtons.Controls.Add(iconAdd);
            pnlNewNoteButtons.Controls.Add(iconCancel);
            pnlNewNoteButtons.Dock = DockStyle.Fill;
            pnlNewNoteButtons.FlowDirection = FlowDirection.TopDown;
            pnlNewNoteButtons.Location = new Point(562, 5);
            pnlNewNoteButtons.Margin = new Padding(4, 5, 4, 5);
            pnlNewNoteButtons.Name = "pnlNewNoteButtons";
            pnlNewNoteButtons.Size = new Size(55, 105);
            pnlNewNoteButtons.TabIndex = 2;
            pnlNewNoteButtons.WrapContents = false;
            // 
            // iconAdd
            // 
            iconAdd.Location = new Point(4, 5);
            iconAdd.Margin = new Padding(4, 5, 4, 5);
            iconAdd.Name = "iconAdd";
            iconAdd.Size = new Size(52, 37);
            iconAdd.TabIndex = 1;
            iconAdd.TabStop = false;
            // 
            // iconCancel
            // 
            iconCancel.Location = new Point(4, 52);
            iconCancel.Margin = new Padding(4, 5, 4, 5);
            iconCancel.Name = "iconCancel";
            iconCancel.Size = new Size(52, 37);
            iconCancel.TabIndex = 2;
            iconCancel.TabStop = false;
            // 
            // NotesForm
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(621, 845);
            Controls.Add(mainContainer);
            Name = "NotesForm";
            Text = "Notes du dossier ";
            Shown += NotesFormShown;
            mainContainer.Panel1.ResumeLayout(false);
            mainContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize) mainContainer).EndInit();
            mainContainer.ResumeLayout(false);
            newNoteBorderPanel.ResumeLayout(false);
            newNotePanel.ResumeLayout(false);
            pnlNewNoteButtons.ResumeLayout(false);
            ((ISupportInitialize) iconAdd).EndInit();
            ((ISupportInitialize) iconCancel).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose only if it is not null.
        /// </summary>
        private IContainer components;
        private CalneLia.Kernel.Core.Gui.Widgets.WSplitContainer mainContainer;
        private FlowLayoutPanel notesPanel;
        private WTablePanel newNotePanel;
        private FlowLayoutPanel newNoteBorderPanel;
        private WRichText newNoteContent;
        private FlowLayoutPanel pnlNewNoteButtons;
        private PictureBox iconAdd;
        private PictureBox iconCancel;
    }
}
