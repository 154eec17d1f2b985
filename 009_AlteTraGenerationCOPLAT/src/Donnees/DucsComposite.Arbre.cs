using AlteTra.GenerationCOPLAT.Cahier;
using System.Collections.Generic;
using System.IO;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// classe contenant toutes les données pour la class DucsComposite.
    /// </summary>
    public class DucsComposite
    {
        /// <summary>
        /// Optional filter asked before writing a node; when it returns false, Sauve skips the node
        /// and its whole subtree. Children receive the parent's filter only at construction, so
        /// setting it on a parent later does not reach existing children.
        /// </summary>
        public DucsOperationsPossibles DelegateOperationsPossibles { get; set; }

        /// <summary>
        /// L'enregistrement correspondant au noeud de l'arbre.
        /// </summary>
        public EnregBase EnregistrementCoplat { get; set; }
        /// <summary>
        /// La liste des noeuds enfant.
        /// </summary>
        public List<DucsComposite> ListeEnfants { get; set; }

        /// <summary>
        /// Le noeud de l'arbre parent.
        /// </summary>
        public DucsComposite Parent { get; set; }

        /// <summary>
        /// Indique si c'est un Conteneur.
        /// </summary>
        public bool EstUnConteneur
        {
            // A node with no record is only a grouping of children, such as the cotisation or unit
            // lists.
            get
            {
                if (EnregistrementCoplat == null)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Ajoute un DucsComposite à la liste des enfants.
        /// </summary>
        /// <param name="enfant"></param>
        public void AjouteEnfant(DucsComposite enfant)
        {
            // The child list is created on first add, so a node that never received a child keeps
            // a null list.
            if (ListeEnfants == null)
                ListeEnfants = new List<DucsComposite>();

            ListeEnfants.Add(enfant);
        }

        /// <summary>
        /// Ajoute un EnregBase à la liste des enfants.
        /// </summary>
        /// <param name="enfant"></param>
        public void AjouteEnfant(EnregBase enfant)
        {
            if (ListeEnfants == null)
                ListeEnfants = new List<DucsComposite>();

            // The record is wrapped in a new node whose parent is this one, so it inherits this
            // node's save filter.
            DucsComposite aAjouter = new DucsComposite(this, enfant);
            ListeEnfants.Add(aAjouter);
        }
        /// <summary>
        /// Returns null both when the list was never created and when it is empty.
        /// </summary>
        public DucsComposite DernierEnfant()
        {
            if (ListeEnfants != null)
                if (ListeEnfants.Count > 0)
                    return ListeEnfants[ListeEnfants.Count - 1];
            return null;
        }
        public virtual string TexteInterface
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Retourne la déclaration concernée par le noeud.
        /// </summary>
        public DucsDeclaration MaDeclaration
        {
            get
            {
                // A declaration is its own declaration; otherwise the walk climbs parents and
                // returns null when no ancestor is a DucsDeclaration.
                if (this is DucsDeclaration)
                    return this as DucsDeclaration;

                for (DucsComposite ducsEnParcours = this; ducsEnParcours.Parent != null; ducsEnParcours = ducsEnParcours.Parent)
                {
                    if (ducsEnParcours.Parent is DucsDeclaration declaration)
                        return declaration;
                }
                return null;
            }
        }

        /// <summary>
        /// Indique si le noeud a des enfants.
        /// </summary>
        public bool ADesEnfants
        {
            get
            {
                // True as soon as the list exists, even if empty; callers can then iterate without
                // a null check.
                if (ListeEnfants == null)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Ecrit le noeud de l'arbre dans le fichier.
        /// </summary>
        /// <param name="streamWriter">Fichier en cours d'écriture</param>
        public void Sauve(StreamWriter streamWriter)
        {
            // Without a filter every node is written.
            bool peutEcrire = true;
            if (DelegateOperationsPossibles != null)
                peutEcrire = DelegateOperationsPossibles(this, DucsTypeOperationComposite.Sauve);

            if (peutEcrire)
            {
                // Container nodes have no record, so only their children are written.
                EnregistrementCoplat?.Sauve(streamWriter);
                if (ADesEnfants)
                {
                    foreach (DucsComposite ducsEnfant in ListeEnfants)
                        ducsEnfant.Sauve(streamWriter);
                }
            }
        }

        /// <summary>
        /// Retourne les chaines des enregistrements.
        /// </summary>
        /// <param name="buffer">Chaine à concaténer</param>
        /// <returns>Chaine concaténée avec les enregistrements.</returns>
        private string CompositeCommeString(string buffer)
        {
            string bufferLocal = string.Empty;
            if (EnregistrementCoplat != null)
            {
                // An optional record is dropped only when it is also empty; mandatory and
                // conditional records are written even when empty, as long as they were
                // initialised.
                if (EnregistrementCoplat.EstInitialiser == true)
                {
                    //BORDEREAU DUCSEVO-8
                    if (EnregistrementCoplat.Statut != TypeStatutEnregPropriete.Statut_Facultatif ||
                        EnregistrementCoplat.EnregEstVide() == false)
                    {
                        bufferLocal = EnregistrementCoplat.AsString() + System.Environment.NewLine;
                    }
                }
            }

            if (ADesEnfants)
            {
                foreach (DucsComposite composite in ListeEnfants)
                {
                    // Each child gets the caller's buffer again and prepends it to its own text,
                    // so a non-empty buffer would be repeated once per level; AsString always
                    // passes an empty buffer.
                    bufferLocal += composite.CompositeCommeString(buffer);
                }
            }
            return buffer + bufferLocal;
        }

        public string AsString()
        {
            string bufferLocal = string.Empty;
            bufferLocal = CompositeCommeString(bufferLocal);
            return bufferLocal;
        }

        public DucsComposite(DucsComposite parent, EnregBase enregistrementCoplat)
        {
            Parent = parent;
            EnregistrementCoplat = enregistrementCoplat;
            if (parent != null)
            {
                DelegateOperationsPossibles = parent.DelegateOperationsPossibles;
            }
        }
    }
}
