using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Base Monégasque - Revenus bruts - Nombre d'heures de travail (*)
    [Serializable]
    public class S40_G10_25_019_002 : SxxDonnee
    {
        public S40_G10_25_019_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Three controls are registered on this field; CCH11 and CSL11 both use Indice 1 and
            // are told apart by their control type, CCH versus CSL.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Static so that the nested CCH11 control, which holds no reference to the outer instance,
        /// can reuse the same rule; a null or empty sibling value makes the field optional.
        /// </summary>
        private static bool _estObligatoire(RubriqueBase rubrique, 
                                            MessageDADSU_Cahier message,
                                            List<RubriqueBase> rubriquesFiltrees,
                                            SxxBase.Action action)
        {
            return !String.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G10.25.019.001", message, rubriquesFiltrees, action));
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message, 
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            // pourEclatement is not read, so the requirement is the same whatever the caller
            // passes for it.
            return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice 
            {
                get { return 1; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // An absent value never fails here; whether absence is allowed is left to the
                // conditional-requirement rule, not to this control.
                if (String.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // Validation receives no filtered list, so one is built from the field with
                // SxxBase.InitRubriquesFiltrees. Example: a value with 019.001 filled returns true
                // here; the same value with 019.001 empty falls through and is reported.
                if (S40_G10_25_019_002._estObligatoire(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                {
                    return true;
                }

                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                return false;
            }
        }

        /// <summary>
        /// Overrides no Validation, so this class only sets the type, gravity, index and SIREN
        /// field source used by the inherited check.
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleNic
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /// <summary>
            /// The SIREN is read from field S40.G10.25.019.001. The NIC logic itself lives in
            /// SxxControleNic.
            /// </summary>
            protected override string NumeroRubriqueSiren
            {
                get { return "S40.G10.25.019.001"; }
            }
        }

        [Serializable()]
        private class CSL11 : SxxControleChaineAZero
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // Example: a version whose year maps to 2023 or later accepts any value, an empty
                // one included; a version mapping to 2022 hands the check to the base class.
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2023)
                {
                    return true;
                }

                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
