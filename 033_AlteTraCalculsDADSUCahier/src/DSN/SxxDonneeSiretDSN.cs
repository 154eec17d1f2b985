using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
    /// <summary>
    /// Cette classe permet de controler la donnée DSN de type siret du cahier technique DSN.
    /// </summary>
    [System.Serializable]
    public abstract class SxxDonneeSiretDSN : SxxDonnee {
        public SxxDonneeSiretDSN(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            // Every SIRET field gets the check-digit control as soon as it is built, using the
            // error code from SxxControleSiret.
            Controles.Add(new CSL11(this));
        }

        [System.Serializable]
        class CSL11 : SxxControleSiret {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
        }

    } // class SxxDonneeSiretDSN

} // namespace AlteTra.CalculsDADSU.Cahier.DSN
