/*
 * Base for a NIC field. Its CCH11 control joins the NIC to a SIREN that each subclass supplies
 * through SirenAssocie, then checks the result with UbiString.VerifyFrenchSIRET. The check runs
 * only when SIRET control is requested and both parts are non-empty.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
    /// <summary>
    /// Cette classe permet de controler la donnée NIC DSN du cahier technique DSN.
    /// </summary>
    [System.Serializable]
    public abstract class SxxDonneeNicDSN : SxxDonnee {
        public SxxDonneeNicDSN(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
        }

        [System.Serializable]
        class CCH11 : SxxControleDonnee {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// The error code is the fixed text in NIC_INVALIDE, not built from the field number.
            /// </summary>
            private const string NIC_INVALIDE = "NicInvalide";
            internal override string CodeErreur { get { return NIC_INVALIDE; } }

            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                bool pourEclatement) {
                // Le contrôle CCH11 ne doit s’effectuer que si le contrôle du SIRET est demandé.
                if (!string.IsNullOrEmpty(valeur) && rubrique.Dadsu.ControleSiretDemande()) {
                    // The SIREN comes from the technical-definition subclass, for the current DSN.
                    string siren = (rubrique.RubriqueCahierTechnique as SxxDonneeNicDSN).SirenAssocie(rubrique.Dsn);
                    if (!string.IsNullOrEmpty(siren)) {
                        // The SIREN and NIC are concatenated, so a 9-digit SIREN plus a 5-digit
                        // NIC gives the 14-character SIRET that is checked.
                        if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIRET(siren + valeur)) {
                            rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.NICInvalide);
                            return false;
                        }
                    }
                }

                return true;
            } // Validation
        }

        /// <summary>
        /// Each subclass decides where its SIREN comes from for the given DSN.
        /// </summary>
        protected abstract string SirenAssocie(DSNBase dsn);
    } // class SxxDonneeNicDSN

} // namespace AlteTra.CalculsDADSU.Cahier.DSN
