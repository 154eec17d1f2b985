using System.Collections.Generic;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript.Type
{
    /// <summary>
    /// A drawer of variables: a named declaration that may hold other declarations, the root of
    /// the declarations of a class.
    /// </summary>
    public class Tiroir : ObjetGOO
    {
        public static TiroirClass tiroirClass = new TiroirClass();

        protected string nom;
        protected string commentaire;
        protected string bulle;
        protected CoalaCollection contenu = new CoalaCollection();
        protected bool historique = true;
        protected bool estTiroir = true;

        public override CoalaClass ThisClass
        {
            get { return tiroirClass; }
        }

        public override string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        public override string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }

        /// <summary>
        /// Name of the class of the objects the declaration holds.
        /// </summary>
        public string ClasseElement { get; set; }

        public string Bulle
        {
            get { return bulle; }
            set { bulle = value; }
        }

        /// <summary>
        /// The declarations held in the drawer.
        /// </summary>
        public CoalaCollection Contenu
        {
            get { return contenu; }
        }

        /// <summary>
        /// Type code of the values of the declaration.
        /// </summary>
        public int Type
        {
            get { return ((TiroirClass)ThisClass)._VarType(); }
        }

        public virtual bool EstTiroir()
        {
            return estTiroir;
        }

        public void EstTiroir_(bool oui)
        {
            estTiroir = oui;
        }

        /// <summary>
        /// True when the values of the declaration are dated.
        /// </summary>
        public bool _Historique()
        {
            return historique;
        }

        /// <summary>
        /// The declaration and those it holds stop being historised.
        /// </summary>
        public void DevientNonHistorique()
        {
            historique = false;
            foreach (Tiroir t in contenu)
                t.DevientNonHistorique();
        }

        /// <summary>
        /// The variables held, at any depth, that are not drawers only.
        /// </summary>
        public IEnumerable<Tiroir> ListeVariables
        {
            get
            {
                CoalaCollection lst = new CoalaCollection();
                ListeVariablesDans_(lst);
                foreach (Tiroir t in lst)
                    yield return t;
            }
        }

        public virtual void ListeVariablesDans_(CoalaCollection lst)
        {
            foreach (Tiroir t in contenu)
            {
                if (t is Variable)
                    lst.Add(t);
                t.ListeVariablesDans_(lst);
            }
        }

        /// <summary>
        /// The declaration of that name held at any depth, null when none.
        /// </summary>
        public Tiroir TrouverVariableDeNom_(string unNom)
        {
            foreach (Tiroir t in contenu)
            {
                if (t.Nom == unNom)
                    return t;
                Tiroir trouve = t.TrouverVariableDeNom_(unNom);
                if (trouve != null)
                    return trouve;
            }
            return null;
        }

        /// <summary>
        /// A drawer holding this one's declarations followed by the other's.
        /// </summary>
        public Tiroir ConcatenerAvec_(Tiroir autre)
        {
            Tiroir result = tiroirClass._Nom_dans_(nom, null);
            result.contenu.AddRange(contenu);
            if (autre != null)
                result.contenu.AddRange(autre.contenu);
            return result;
        }

        /// <summary>
        /// Attributes written on the XML element of the declaration.
        /// </summary>
        public virtual CoalaCollection AttributesXml()
        {
            CoalaCollection att = new CoalaCollection();
            att.Add("nom");
            att.Add(nom ?? string.Empty);
            if (commentaire != null)
            {
                att.Add("commentaire");
                att.Add(commentaire);
            }
            if (bulle != null)
            {
                att.Add("bulle");
                att.Add(bulle);
            }
            return att;
        }

        public virtual void XmlOn_(XMLGenerator anXmlGenerator)
        {
            anXmlGenerator.BeginElement_linearArrayAttributes_(GetType().Name, AttributesXml());
            foreach (Tiroir t in contenu)
                t.XmlOn_(anXmlGenerator);
            anXmlGenerator.EndElement();
        }

        /// <summary>
        /// Writes, as _Description tells: the name, the declarations held, historique,
        /// estTransparent, the hour and the comment.
        /// </summary>
        public override void Ecrire_(ISosSerializer sos)
        {
            sos.EcrireChaine_(nom);
            sos.EcrireEntier_(contenu.Count);
            foreach (object unObjet in contenu)
                sos.EcrireObjet_(unObjet);
            sos.EcrireBooleen_(historique);
            sos.EcrireBooleen_(!estTiroir);
            sos.EcrireEntier_(0);
            sos.EcrireChaine_(commentaire);
        }

        public override void Read_(ISosSerializer sos)
        {
            nom = sos.LireChaine();
            int n = sos.LireEntier();
            contenu = new CoalaCollection(n);
            for (int i = 0; i < n; i++)
                contenu.Add(sos.ReadObject());
            historique = sos.LireBooleen();
            estTiroir = !sos.LireBooleen();
            sos.LireEntier();
            commentaire = sos.LireChaine();
        }

        /// <summary>
        /// A new declaration of the same class with the same settings, holding copies of the
        /// declarations held.
        /// </summary>
        public virtual Coala Copie()
        {
            Tiroir copie = (Tiroir)((TiroirClass)ThisClass)._NewWith_(null);
            copie.nom = nom;
            copie.commentaire = commentaire;
            copie.bulle = bulle;
            copie.historique = historique;
            copie.estTiroir = estTiroir;
            foreach (Tiroir t in contenu)
                copie.contenu.Add(t.Copie());
            return copie;
        }

        public override void PrintOn_(Core.IO.CoalaStream aStream)
        {
            aStream.NextPutAll_(nom ?? string.Empty);
        }
    }
}
