using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62
    /// </summary>
    [Serializable()]
    public class S21_G00_62 : SxxGroupe //PEM
    {
        /// <summary>
        /// Constructeur de la classe S21_G00_62
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62</param>
        public S21_G00_62(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Methode qui ajoute une fiche a la rubrique DSN
        /// </summary>
        /// <param name="dadsu">DADSU appelant la creation</param>
        /// <param name="groupe">Groupe courant de la rubrique en cours de traitement</param>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase).AddFinContrat(groupe);
        }
    }
}
