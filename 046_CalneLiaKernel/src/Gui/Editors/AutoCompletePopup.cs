/*
 * Shows a drop-down list of completions under a rich text control and edits that control's text as
 * the user works in the list. The constructor builds a ToolStripDropDown that hosts a panel, which
 * holds a ListBox, and wires key and mouse handlers to that list. Show places the drop-down and
 * focuses the list, so keystrokes arrive there as KeyUp events. Keys whose code reads as a letter
 * or digit extend the filter and are also written into the text, Backspace shortens both, and
 * Escape closes. Return or a left click passes the chosen name to insertSelection, which replaces
 * the typed prefix in the text.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SCS = System;
using CalneLia.Kernel.Core.Gui.Widgets;






namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class AutoCompletePopup : IDisposable
    {
        /// <summary>
        /// Outer container: the drop-down holds the host panel, which holds the list box.
        /// </summary>
        private readonly ToolStripDropDown m_tsdd = null;
        private readonly Panel m_hostPanel = null;
        private readonly ListBox lb_props;
        readonly WRichText richText;
        /// <summary>
        /// While true, one extra character before the caret is counted as part of the typed word;
        /// the first typed letter clears it.
        /// </summary>
        bool WithCtrlSpace = false;
        readonly List<Completion> completions;
        /// <summary>
        /// Prefix typed so far: letters append to it, Backspace trims it, and fillList matches
        /// against it.
        /// </summary>
        string filter;
        public AutoCompletePopup(WRichText pControl, List<Completion> completions, string filtering, bool withCtrlSpace)
        {
            WithCtrlSpace = withCtrlSpace;
            this.completions = completions;
            this.richText = pControl;
            filter = filtering;
            m_hostPanel = new Panel
            {
                Padding = Padding.Empty,
                Margin = Padding.Empty,
                TabStop = false,
                BorderStyle = BorderStyle.None,
                BackColor = Color.Transparent
            };
            m_tsdd = new ToolStripDropDown
            {
                CausesValidation = false,
                Padding = Padding.Empty,
                Margin = Padding.Empty,
                Opacity = 0.9,
            };
            lb_props = new ListBox();
            KeyEventHandler OnkeyUp = delegate (object keySender, KeyEventArgs ek)
                {
                    // The key code is cast straight to a character, so a key counts only if that
                    // code value is a letter or digit.
                    bool action = Char.IsLetterOrDigit((char)ek.KeyCode);
                    if (ek.KeyCode == Keys.Escape)
                    {
                        Close();
                        return;
                    }
                    if (ek.KeyCode == Keys.Return)
                    {
                        var sel = (Completion)((ListBox)keySender).SelectedItem;
                        if (sel != null)
                        {
                            insertSelection(sel.Name, WithCtrlSpace, sel is FunctionCompletion);
                        }

                        Close();
                        return;
                    }
                    if (action && ek.KeyCode != Keys.Decimal)
                    {
                        // The filter grows with the typed character, so the list narrows with each
                        // letter typed.
                        filter += KeyText(ek.KeyCode);
                        fillList();
                        // Right after a Ctrl+Space opening, the first character goes one position
                        // to the left; clearing the flag stops the offset for later letters and
                        // for insertSelection.
                        int t = richText.SelectionStart - (WithCtrlSpace ? 1 : 0);
                        WithCtrlSpace = false;
                        string s = KeyText(ek.KeyCode) ?? "";
                        // Case comes only from the Caps Lock state, since KeyText yields key names
                        // such as "A".
                        if (Control.IsKeyLocked(Keys.CapsLock))
                        {
                            s = s.ToUpper();
                        }
                        else
                        {
                            s = s.ToLower();
                        }

                        richText.Text = richText.Text.Insert(t, s);
                        richText.SelectionStart = t + 1;
                        return;
                    }
                    if (ek.KeyCode == Keys.Back)
                    {
                        // Backspace with nothing left in the filter closes the popup and leaves
                        // the text alone.
                        if (filter.Length == 0)
                        {
                            Close();
                            return;
                        }
                        filter = filter.Substring(0, filter.Length - 1);
                        fillList();
                        int t = richText.SelectionStart;
                        richText.Text = richText.Text.Remove(t - 1, 1);
                        richText.SelectionStart = t - 1;
                    }
                    
                };
            MouseEventHandler onClick = delegate (object clickSender, MouseEventArgs click)
                {
                    if (click.Button == MouseButtons.Left)
                    {
                        var sel = (Completion)((ListBox)clickSender).SelectedItem;
                        if (sel != null)
                        {
                            insertSelection(sel.Name, WithCtrlSpace, sel is FunctionCompletion);
                        }
                        
                        Close();
                    }
                };
            lb_props.KeyUp += OnkeyUp;
            lb_props.MouseClick += onClick;
            lb_props.CausesValidation = false;
            lb_props.Resize += MControlResize;
            fillList();
            m_hostPanel.Controls.Add(lb_props);            
            m_tsdd.Padding = Padding.Empty;
            m_tsdd.Margin = Padding.Empty;
            lb_props.Size = new Size(250, 150);
            // This runs after the list box gets its 250 by 150 size, so the drop-down takes the
            // editor control's size until the list is resized again.
            m_tsdd.MaximumSize = m_tsdd.MinimumSize = m_tsdd.Size = pControl.Size;
            m_tsdd.Items.Add(new ToolStripControlHost(m_hostPanel));
        }
        /// <summary>
        /// Case-insensitive prefix match that keeps the order of the completions list; an empty
        /// filter shows every completion.
        /// </summary>
        public void fillList()
        {
            lb_props.Items.Clear();
            foreach (var completion in this.completions)
            {
                if (completion.Name.ToLower().StartsWith(filter.ToLower()))
                {
                    lb_props.Items.Add(completion);
                }
            }
        }
        /// <summary>
        /// Removes the filter's characters before the caret, plus one more for a Ctrl+Space
        /// opening, then inserts the name. Function completions get a trailing "{". Example: filter
        /// "ab" with the caret at 10 removes positions 8 and 9, inserts "abcdef{" at 8, and leaves
        /// the caret at 15.
        /// </summary>
        public void insertSelection(string selection, bool withCtrlSpace, bool isFunctionCompletion)
        {            
            int t = richText.SelectionStart;
            int n = filter.Length + (withCtrlSpace ? 1 : 0);
            richText.Text = richText.Text.Remove(t - n, n);
            int a = t - n;
            string s = selection + (isFunctionCompletion ? "{" : "");
            richText.Text = richText.Text.Insert(a, s);
            richText.SelectionStart = a + s.Length;
        }
        /// <summary>
        /// Maps top-row and keypad digit keys to their digit: Keys.D5 gives '0' + 5, so "5". Any
        /// other key gives its enum name.
        /// </summary>
        private static string KeyText(Keys key)
        {
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return ((char)('0' + (key - Keys.D0))).ToString();
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return ((char)('0' + (key - Keys.NumPad0))).ToString();
            }
            return key.ToString();
        }
        /// <summary>
        /// Called on every list box resize so the drop-down and panel fit the list exactly.
        /// </summary>
        private void ResizeWindow()
        {
            m_tsdd.MaximumSize = m_tsdd.MinimumSize = m_tsdd.Size = lb_props.Size;
            m_hostPanel.MaximumSize = m_hostPanel.MinimumSize = m_hostPanel.Size = lb_props.Size;
        }
        private void MControlResize(object sender, EventArgs e)
        {
            ResizeWindow();
        }
        /// <summary>
        /// The position is in the rich text control's client coordinates. Focusing the list sends
        /// the following keystrokes to its KeyUp handler.
        /// </summary>
        public void Show(Point position)
        {
            if (this.richText == null)
            {
                return;
            }
            var screenpos = richText.PointToScreen(position);
            m_tsdd.Show(screenpos);
            lb_props.Focus();
        }
        public void Close()
        {
            m_tsdd.Close();
        }
        public void Dispose()
        {
            lb_props.Resize -= MControlResize;
            m_tsdd.Dispose();
            m_hostPanel.Dispose();
        }
    }
}
