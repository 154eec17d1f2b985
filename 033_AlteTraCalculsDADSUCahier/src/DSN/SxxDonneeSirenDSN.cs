using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
    /// <summary>
    /// Cette classe permet de controler la donnée DSN de type siren du cahier technique DSN.
    /// </summary>
    [System.Serializable]
    public abstract class SxxDonneeSirenDSN : SxxDonnee {
        public SxxDonneeSirenDSN(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            // Every SIREN field gets the check-digit control as soon as it is built.
            Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Error code reported when the SIREN check digit fails.
        /// </summary>
        private const string SIREN_INVALIDE = "SirenInvalide";

        [System.Serializable]
        class CSL11 : SxxControleSiren {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// The error code is a fixed key rather than one built from the item number.
            /// </summary>
            internal override string CodeErreur { get { return SIREN_INVALIDE; } }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
        }

    } // class SxxDonneeSirenDSN

} // namespace AlteTra.CalculsDADSU.Cahier.DSN
