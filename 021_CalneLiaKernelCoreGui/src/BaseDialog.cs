using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// Dialog with a row of buttons at its foot: the notification button on the left, Button1 and
    /// Button2 on the right (Button2 last); each Show* property shows or hides its part. The
    /// content of a dialog is docked in the rest of the window.
    /// </summary>
    public class BaseDialog : WDialog
    {
        private readonly Panel buttonsContainer;
        private readonly FlowLayoutPanel buttons;

        public BaseDialog()
        {
            NotificationButton = new WButton { Name = "NotificationButton", Dock = DockStyle.Left, Width = 100 };
            Button1 = new WButton { Name = "Button1", Width = 90, Margin = new Padding(3, 8, 3, 8) };
            Button2 = new WButton { Name = "Button2", Width = 90, Margin = new Padding(3, 8, 8, 8) };
            buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.LeftToRight, AutoSize = true, WrapContents = false };
            buttons.Controls.Add(Button1);
            buttons.Controls.Add(Button2);
            buttonsContainer = new Panel { Name = "ButtonsContainer", Dock = DockStyle.Bottom, Height = 40 };
            buttonsContainer.Controls.Add(buttons);
            buttonsContainer.Controls.Add(NotificationButton);
            Controls.Add(buttonsContainer);
        }

        [Browsable(false)]
        public WButton NotificationButton { get; private set; }

        [Browsable(false)]
        public WButton Button1 { get; private set; }

        [Browsable(false)]
        public WButton Button2 { get; private set; }

        public bool ShowButtonsContainer
        {
            get { return buttonsContainer.Visible; }
            set { buttonsContainer.Visible = value; }
        }

        public bool ShowNotificationButton
        {
            get { return NotificationButton.Visible; }
            set { NotificationButton.Visible = value; }
        }

        public bool ShowButton1
        {
            get { return Button1.Visible; }
            set { Button1.Visible = value; }
        }

        public bool ShowButton2
        {
            get { return Button2.Visible; }
            set { Button2.Visible = value; }
        }
    }
}
