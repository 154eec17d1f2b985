/*
 * A borderless-looking tool window that shows a message with a wait cursor, top-most and centred
 * on screen. The constructor normalises line breaks, then sizes the window in one of two ways.
 * Under the SageRendererEx renderer it applies Tahoma and the theme colours and fits the window to
 * the measured text, capped to part of the screen's working area. Under any other renderer it
 * fixes the window size to the measured bold text plus a margin. setMessage replaces the text
 * afterwards without resizing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;

using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Forms;
using CSColor = System.Drawing.Color;
using CoalaCharacter = CalneLia.Kernel.Core.CoalaType.CoalaCharacter;
using CoalaInteger = CalneLia.Kernel.Core.CoalaType.CoalaInteger;
using CoalaString = CalneLia.Kernel.Core.CoalaType.CoalaString;
using CoalaWriteStream = CalneLia.Kernel.Core.IO.CoalaWriteStream;

using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core;


namespace CalneLia.Kernel.Gui.Dialog
{
  /// <summary>
  /// Summary description for cancel.
  /// </summary>
  sealed class cancel: WDialog
  {

    private WLabel label;

    public static double MAX_WIDTH_FACTOR = 0.7;
    public static double MAX_HEIGHT_FACTOR = 0.9;

      public cancel(string message) {
      InitializeComponent();
      // Make the lines of the message vertical

      string formattedMessage;
      // A message that uses bare carriage returns, such as "a\rb", becomes "a\r\nb" so that the
      // label breaks the lines. A message that contains any "\n" is left unchanged.
      if (message.Contains("\r") && !message.Contains("\n")) {
        formattedMessage = message.Replace("\r", "\r\n");
      } else {
        formattedMessage = message;
      }

      label.Text = formattedMessage;

      if (CalneLia.Kernel.Core.Gui.Forms.RendererManager.Renderer is SageRendererEx)
      {
        // Rows are split on '\n', so each row's width can be measured on its own.
        var lignes = GetStringRows(formattedMessage);

        var font = new Font(@"Tahoma", 9.75F, FontStyle.Regular);
        this.Font = font;

        var renderer = ((SageRendererEx)RendererManager.Renderer);
        this.BackColor = renderer.SageColorTable.WindowBackColor;

        label.Font = font;
        label.BackColor = renderer.SageColorTable.WindowBackColor;
        label.ForeColor = renderer.SageColorTable.MessageBoxForeColor;

        // With a working area of 1920 by 1080, the caps are 1920 × 0.7 = 1344 wide and 1080 × 0.9
        // = 972 high.
        int maxWidth = Convert.ToInt32(SystemInformation.WorkingArea.Width * GetCorrectedWorkingAreaFactor(MAX_WIDTH_FACTOR));
        int maxHeight = Convert.ToInt32(SystemInformation.WorkingArea.Height * GetCorrectedWorkingAreaFactor(MAX_HEIGHT_FACTOR));
        this.MaximumSize = new System.Drawing.Size(maxWidth, maxHeight);

        // Calcul de la marge de la bordure
        int widthBorder = this.Width - label.Width;
        // Frame size is the form size minus the label size, taken before any resizing, while both
        // still have their designer sizes.
        int heightBorder = this.Height - label.Height;

        // Calcul de la taille du formulaire
        var proposedSize = label.Size;

        using (var g = label.CreateGraphics())
        {
          // Width comes from the widest single row; height comes from measuring the whole text at
          // once, which includes every row.
          var maxRowWidth = lignes.Max(textForRow => TextRenderer.MeasureText(g, textForRow, label.Font, proposedSize).Width);
          var maxRowHeight = TextRenderer.MeasureText(g, formattedMessage, label.Font, proposedSize).Height;

          // Solution simple
          var baseWidth = maxRowWidth + widthBorder + label.Padding.Left + label.Padding.Right;
          // The label's padding is 40 on every side, so 80 is added in each direction on top of
          // the text and frame.
          var baseHeight = maxRowHeight + heightBorder + label.Padding.Top + label.Padding.Bottom;

          // Because MaximumSize is already set, Windows Forms clamps this size to the screen-based
          // caps.
          this.Size = new Size(baseWidth, baseHeight);
        }
      }
      else
      {
        // Measures the original message, not the normalised one, in the label's default bold font.
        Size messageSize = TextRenderer.MeasureText(message, new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold));

        MaximumSize = new Size(messageSize.Width + 250, messageSize.Height + 250);
        // With equal minimum and maximum sizes the window is fixed: text measured at 200 by 17
        // gives a window of 450 by 267.
        MinimumSize = new Size(messageSize.Width + 250, messageSize.Height + 250);
      }
    }

    #region Helpers

    /// <summary>
    /// Returns null for a null or empty message; otherwise one entry per '\n'-separated row.
    /// </summary>
    private static string[] GetStringRows(string message)
    {
      if (string.IsNullOrEmpty(message))
        return null;

      var charSplitting = '\n';

      var result = message.Split(new[] { charSplitting });

      return result;
    }

    /// <summary>
    /// Clamps the factor into the range 0.2 to 1.0: 0.1 gives 0.2, 1.5 gives 1.0, and 0.7 is
    /// returned unchanged.
    /// </summary>
    private static double GetCorrectedWorkingAreaFactor(double workingAreaFactor)
    {
      // We can not return zero ( it's a divider )
      if (workingAreaFactor < 0.2)
        return (0.2);

      if (workingAreaFactor > 1.0)
        return 1.0;

      return workingAreaFactor;
    }

    #endregion
    

    /// <summary>
    /// Sets up the label anchored on all sides with 40 pixels of padding, and a form with no
    /// control box, a hidden size grip, a wait cursor and a top-most position centred on the
    /// screen.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cancel));
      this.label = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
      this.SuspendLayout();
      // 
      // label
      // 
      this.label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
      this.label.BackColor = CSColor.Transparent;
      this.label.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Bold);
      this.label.IsFooter = false;
      this.label.IsHeader = false;
      this.label.Location = new Point(0, 0);
      this.label.Name = "label";
      this.label.Padding = new Padding(40);
      this.label.RoundedCorner = RoundedCorner.None;
      this.label.Size = new Size(337, 148);
      this.label.TabIndex = 0;
      this.label.Tag = resources.GetObject("label.Tag");
      this.label.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // cancel
      // 
      this.ClientSize = new Size(337, 148);
      this.ControlBox = false;
      this.Controls.Add(this.label);
      this.Cursor = Cursors.WaitCursor;
      this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
      this.Name = "cancel";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.TopMost = true;
      this.ResumeLayout(false);
    }

      /// <summary>
      /// Replaces only the label text: the window is not resized and carriage returns are not
      /// converted.
      /// </summary>
      public void setMessage(string message)
      {
        label.Text = message;
      }
  } /** End of [cancel] Class Definition */
}
