/*
 * User control filled by a single help panel showing a background image.
 */
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class ImageAssistantDADSU : UserControl
    {
        public ImageAssistantDADSU()
        {
            InitializeComponent();
        }
    }
}
