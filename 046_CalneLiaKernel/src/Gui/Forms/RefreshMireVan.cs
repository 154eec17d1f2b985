/*
 * Event handler signature that takes a sender and plain EventArgs.
 */
using System;

namespace CalneLia.Kernel.Gui.Forms
{
    public delegate void RefreshMireVan(object sender, EventArgs e);
}
