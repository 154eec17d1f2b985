using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// Shows one named control at a time inside a container, in the order the controls were named;
    /// the wizard uses it to page through its pages.
    /// </summary>
    public class WizardManager : ISupportInitialize
    {
        private readonly List<Control> controls = new List<Control>();
        private readonly Dictionary<Control, string> names = new Dictionary<Control, string>();
        private Control containerControl;
        private string selectedName;
        private int initCount;
        private int newNameCounter;

        /// <summary>
        /// The control the pages are shown in; setting it shows the selected page there.
        /// </summary>
        public Control ContainerControl
        {
            get { return containerControl; }
            set
            {
                containerControl = value;
                ShowSelected();
            }
        }

        public string SelectedName
        {
            get { return selectedName; }
            set
            {
                selectedName = value;
                ShowSelected();
            }
        }

        public Control NextControl
        {
            get
            {
                int index = GetIndex(GetComponentFromName(selectedName));
                return index >= 0 && index + 1 < controls.Count ? controls[index + 1] : null;
            }
        }

        public Control PreviousControl
        {
            get
            {
                int index = GetIndex(GetComponentFromName(selectedName));
                return index > 0 ? controls[index - 1] : null;
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            ShowSelected();
        }

        public Control GetComponentFromName(string name)
        {
            if (name == null)
                return null;
            foreach (KeyValuePair<Control, string> entry in names)
            {
                if (entry.Value == name)
                    return entry.Key;
            }
            return null;
        }

        /// <summary>
        /// The name given to the control, or an empty string when it has none.
        /// </summary>
        public string GetName(Control control)
        {
            string name;
            return control != null && names.TryGetValue(control, out name) ? name : string.Empty;
        }

        /// <summary>
        /// Names the control; a control named for the first time goes last in the order.
        /// </summary>
        public void SetName(Control control, string name)
        {
            if (!controls.Contains(control))
                controls.Add(control);
            names[control] = name;
        }

        public string GetNewName()
        {
            string name;
            do
            {
                newNameCounter++;
                name = "page" + newNameCounter;
            }
            while (GetComponentFromName(name) != null);
            return name;
        }

        /// <summary>
        /// Position of the control in the order, or -1.
        /// </summary>
        public int GetIndex(Control control)
        {
            return control == null ? -1 : controls.IndexOf(control);
        }

        public void First()
        {
            if (controls.Count > 0)
                SelectedName = names[controls[0]];
        }

        public void Last()
        {
            if (controls.Count > 0)
                SelectedName = names[controls[controls.Count - 1]];
        }

        /// <summary>
        /// Makes the selected control the only visible one, filling the container.
        /// </summary>
        private void ShowSelected()
        {
            if (initCount > 0 || containerControl == null)
                return;
            Control selected = GetComponentFromName(selectedName);
            foreach (Control control in controls)
            {
                if (control == selected)
                {
                    control.Dock = DockStyle.Fill;
                    control.Visible = true;
                    control.BringToFront();
                }
                else
                {
                    control.Visible = false;
                }
            }
        }
    }
}
