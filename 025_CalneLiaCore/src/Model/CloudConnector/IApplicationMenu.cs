/*
 * A tree of menu items. Each item has a name, text, tooltip, image, owning application and an
 * asynchronous Action, and MenuItems nests children of the same type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplicationMenu
    {
        string Name { get; set; }

        string Text { get; set; }

        string Tooltip { get; set; }

        Func<Task> Action { get; set; }

        Image Image { get; set; }

        IApplicationEntity Application { get; set; }

        List<IApplicationMenu> MenuItems { get; set; }
    }
}
