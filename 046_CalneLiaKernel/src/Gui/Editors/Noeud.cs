using System.Collections.Generic;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// A node of an editor's object list: its name, id, label, the object it shows, its father
    /// and sons, and whether it is open.
    /// </summary>
    public class Noeud
    {
        public string Nom { get; set; }

        public string Identifiant { get; set; }

        public string Label { get; set; }

        public object Objet { get; set; }

        public Noeud Pere { get; set; }

        public bool Ouvert { get; set; }

        public List<Noeud> Fils { get; } = new List<Noeud>();

        public override string ToString()
        {
            return Nom;
        }
    }
}
