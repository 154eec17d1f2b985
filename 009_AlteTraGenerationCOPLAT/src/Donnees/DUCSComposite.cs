using System;
using System.Collections.Generic;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    public class DUCSComposite
    {
        #region Attributs

        private Cahier.EnregBase _enregistrementCOPLAT;
        private List<DUCSComposite> _listeEnfants;
        private DUCSComposite _parent;

        #endregion Attributs

        #region Getters / Setters des attributs

        /// <summary>
        /// Delegate utilisé pour appeler au niveau de la racine la bonne opération (avec
        /// le biai des méthodes virtuelles l'appel de chaque "nodes" par la méthode 
        /// Exécute donne l'action du node parent à toutes les composites enfants (c'est ce 
        /// que l'on veut parfois mais pas tout le temps)
        /// </summary>

        public OperationsPossibles DelegateOperationsPossibles { get; set; }

        public Cahier.EnregBase EnregistrementCOPLAT
        {
            get { return _enregistrementCOPLAT; }
            set { _enregistrementCOPLAT = value; }
        }

        /// <summary>
        /// la liste des enfants de l'enregistrement composite
        /// </summary>
        /// 
        public List<DUCSComposite> ListeEnfants
        {
            get { return _listeEnfants; }
            set { _listeEnfants = value; }
        }
        /// <summary>
        /// Le DUCSComposite top parent
        /// </summary>
        public DUCSComposite Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// Le DUCSComposite est il un conteneur ?
        /// </summary>
        public bool EstUnConteneur
        {
            // A node with no record only groups its children and writes no line itself.
            get { if (EnregistrementCOPLAT == null) { return true; } return false; }

        }

        #endregion Getters / Setters des attributs

        #region Constructeur

        /// <summary>
        /// le constructeur est couplé avec celui de la DUCSDeclaration
        /// (ne pas bouger !) RAS
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="enregistrementCOPLAT"></param>
        public DUCSComposite(DUCSComposite parent, Cahier.EnregBase enregistrementCOPLAT)
        {
            Parent = parent;
            EnregistrementCOPLAT = enregistrementCOPLAT;
            if (parent != null)
            {
                // The delegate is copied at construction, so a child created before its parent's
                // delegate is set keeps none.
                DelegateOperationsPossibles = parent.DelegateOperationsPossibles;
            }
        }

        #endregion Constructeur

        #region Methodes

        public void AjouteEnfant(DUCSComposite enfant)
        {
            if (ListeEnfants == null)
            {
                ListeEnfants = new List<DUCSComposite>();
            }
            ListeEnfants.Add(enfant);
        }

        public void AjouteEnfant(Cahier.EnregBase enfant)
        {
            if (ListeEnfants == null)
            {
                ListeEnfants = new List<DUCSComposite>();
            }
            DUCSComposite composite = new DUCSComposite(this, enfant);
            
            ListeEnfants.Add(composite);
        }


        public DUCSComposite DernierEnfant()
        {
            if (ListeEnfants != null && ListeEnfants.Count > 0)
            {
                return ListeEnfants[ListeEnfants.Count - 1];
            }
            return null;
        }

        public virtual String TexteInterface
        {
            get { return String.Empty; }
        }
        #endregion Methodes

        /// <summary>
        /// le node lui-même ou la déclaration parente
        /// </summary>
        public DUCSDeclaration MaDeclaration
        {
            get
            {
                if (this is DUCSDeclaration)
                {
                    return this as DUCSDeclaration;
                }

                // Walks up from this node and returns the nearest DUCSDeclaration ancestor, or
                // null if the root is reached without one.
                for (DUCSComposite node = this; node.Parent != null; node = node.Parent)
                {
                    if (node.Parent is DUCSDeclaration)
                    {
                        return node.Parent as DUCSDeclaration;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Un DUCSComposite peut avoir des enfants si ce n'est pas une feuille
        /// </summary>
        /// <returns>Vrai</returns>
        public Boolean ADesEnfants
        {
            get
            {
                // True as soon as a list exists, even an empty one, since the list is created only
                // when a child is added.
                if (ListeEnfants == null)
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// méthode de la structure composite qui permet de divers opérations
        /// Sauve
        /// </summary>
        /// <param name="streamWriter"></param>
        public void Sauve(System.IO.StreamWriter streamWriter)
        {
            Boolean streamFermeApresSauvegarde = true;
            if (DelegateOperationsPossibles != null)
            {
                // The delegate can stop the save for this node; when it returns false, neither
                // this record nor any of its children is written.
                streamFermeApresSauvegarde = DelegateOperationsPossibles(this, TypeOperationComposite.Sauve);
            }
            if (streamFermeApresSauvegarde)
            {
                if (this.EnregistrementCOPLAT != null)
                {
                    EnregistrementCOPLAT.Sauve(streamWriter);
                }
                if (this.ADesEnfants)
                {
                    foreach (DUCSComposite composite in ListeEnfants)
                    {
                        composite.Sauve(streamWriter);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode utilisée pour produire un test de regression sur la production des fichiers
        /// DUCSTester
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private String _compositeCommeString(String buffer)
        {
            String data = String.Empty;
            // Follows the same rules as EnregBase.Sauve, uninitialised records and empty optional
            // ones produce no line, so the text matches the saved file.
            if (EnregistrementCOPLAT != null && EnregistrementCOPLAT.EstInitialiser)
            {
                if (!(EnregistrementCOPLAT.Statut == Cahier.TypeStatutEnregPropriete.Statut_Facultatif && EnregistrementCOPLAT.EnregEstVide()))
                {
                    data = EnregistrementCOPLAT.AsString() + Environment.NewLine;
                }
            }
            if (ADesEnfants)
            {

                foreach (DUCSComposite composite in ListeEnfants)
                {
                    // Each child gets the same starting buffer, so that prefix is added once per
                    // node at every level rather than only once.
                    data += composite._compositeCommeString(buffer);
                }
            }
            return buffer + data;
        }

        /// <summary>
        /// Méthode utilisée pour produire un test de regression sur la production des fichiers
        /// DUCSTester
        /// </summary>
        /// <returns></returns>
        public String AsString()
        {
            String buffer = String.Empty;
            buffer = _compositeCommeString(buffer);
            return buffer;
        }
    }
}
