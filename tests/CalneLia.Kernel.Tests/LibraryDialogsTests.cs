/*
 * Opens each dialog of the kernel library on screen to prove that its constructor and resources
 * load. It then checks the behaviour of two dialogs: ProgressDialog closes itself once its work
 * ends, and PasswordPolicyForm lays out its buttons, enables the length field when its policy box
 * is ticked and refuses a short length. The class belongs to the coala.ini collection, so it runs
 * with the site fixture's file in place and never alongside the other tests that read it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Gui.Forms.Accounting;
using CalneLia.Kernel.Gui.Forms.Administration;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    /// <summary>
    /// The library's dialogs open with the resources their designer code reads (the password
    /// policy reads its settings from coala.ini when it loads).
    /// </summary>
    [Collection("coala.ini")]
    public class LibraryDialogsTests
    {
        /// <summary>
        /// Builds types that cannot be named from here, by their full name. The assembly is found
        /// through PasswordPolicyForm, GetType(type, true) throws if the name is wrong, and args go
        /// to the matching constructor.
        /// </summary>
        private static Form Internal(string type, params object[] args)
        {
            return (Form)Activator.CreateInstance(typeof(PasswordPolicyForm).Assembly.GetType(type, true), args);
        }

        [Fact]
        public void EachDialogOpensWithItsResources()
        {
            // The cancel form is given its waiting message as its constructor argument; the two
            // CloudConnector forms take none.
            Form[] forms =
            {
                new SharedAccountingDownloadDialog(),
                new ExceptionBox(new InvalidOperationException("erreur")),
                new ViewUses(),
                Internal("CalneLia.Kernel.Gui.Dialog.cancel", "Veuillez patienter"),
                Internal("CalneLia.Kernel.Gui.Forms.CloudConnector.CloudConnectorApplicationCGU"),
                Internal("CalneLia.Kernel.Gui.Forms.CloudConnector.CloudConnectorApplicationCGUrate"),
            };
            // Each form is disposed by the using even when its check fails, because the using
            // wraps both the show and the assertions.
            foreach (var form in forms)
                using (form)
                {
                    form.Show();
                    Assert.True(form.Visible, form.GetType().Name);
                    // SharedAccountingDownloadDialog's group box paints its header with its font.
                    foreach (var group in form.Controls.Find("sharedAccoutingGroup", true))
                        using (var bitmap = new System.Drawing.Bitmap(group.Width, group.Height))
                            group.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, group.Width, group.Height));
                }
        }

        [Fact]
        public void ProgressDialogShowsAndClosesWhenItsWorkIsDone()
        {
            using (var form = new ProgressDialog("Traitement"))
            {
                form.Show();
                Assert.True(form.Visible);
                // The loop pumps messages for at most 500 × 10 ms, five seconds, so that the
                // dialog's own close can run on this thread. It stops early once the form hides.
                for (var i = 0; i < 500 && form.Visible; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void PasswordPolicyFormLaysOutItsButtonsApartAndRefusesAShortLength()
        {
            using (var form = new PasswordPolicyForm())
            {
                form.Show();

                // Buttons are ordered by Left, so index 0 is the leftmost, OK, and index 1 is
                // Annuler.
                var buttons = form.Controls.OfType<Button>().OrderBy(b => b.Left).ToArray();
                Assert.Equal(new[] { "OK", "Annuler" }, buttons.Select(b => b.Text));
                Assert.False(buttons[0].Bounds.IntersectsWith(buttons[1].Bounds));
                Assert.All(buttons, b => Assert.True(form.ClientRectangle.Contains(b.Bounds), b.Text));
                // No panel may cover the OK button.
                Assert.All(form.Controls.OfType<Panel>(), p => Assert.False(p.Bounds.IntersectsWith(buttons[0].Bounds)));

                // A left press and release on the policy's box glyph ticks it and enables its fields.
                var policy = form.Controls.Find("cbIsActivated", true).Single();
                var length = form.Controls.Find("tbMinimumPasswordLength", true).Single();
                var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The point (6, 12) is packed with y in the high word: 12 << 16 | 6 = 786438.
                var glyph = (IntPtr)(12 << 16 | 6);
                wndProc.Invoke(policy, new object[] { Message.Create(policy.Handle, 0x201, (IntPtr)1, glyph) });     // WM_LBUTTONDOWN
                wndProc.Invoke(policy, new object[] { Message.Create(policy.Handle, 0x202, IntPtr.Zero, glyph) });   // WM_LBUTTONUP
                Assert.True(((CheckBox)policy).Checked);
                Assert.True(length.Enabled);

                // A length under 7 is refused, with the policy's message beside its box.
                length.Text = "3";
                Assert.False(form.ValidateParameters());
                // errorProvider1 is a private field, read by reflection to get the message set
                // against the length box.
                var errors = (ErrorProvider)typeof(PasswordPolicyForm).GetField("errorProvider1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.StartsWith("Veuillez saisir une longueur de mot de passe", errors.GetError(length));
            }
        }
    }
}
