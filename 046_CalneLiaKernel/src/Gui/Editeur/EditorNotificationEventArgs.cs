/*
 * Event data that carries a notification name and an optional payload, both fixed at construction.
 */
using System;

namespace CalneLia.Kernel.Gui.Editeur
{
    public class EditorNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Data stays null with this constructor.
        /// </summary>
        public EditorNotificationEventArgs( string name )
        {
            Name = name;
        }

        public EditorNotificationEventArgs( string name, object data )
        {
            Name = name;
            Data = data;
        }

        public string Name { get; }

        public object Data { get; }
    }
}
