/*
 * Declares the S21.G00.23 group and its six data rubrics, three of which do more than construct
 * themselves. The assiette rubric S21.G00.23.003 keeps the declaration's TauxAT collection in step
 * with its value while the sibling S21.G00.23.001 holds 100. The amount rubrics S21.G00.23.004 and
 * S21.G00.23.005 each have a CCH11 check that delegates to S21_G00_ControleHelper and builds the
 * error itself when the helper returns false.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Montant d'intéressement
    /// </summary>
    public class S21_G00_23 : SxxGroupe
    {
        /// <summary>
        /// Unlike the other group classes here, it neither overrides CreationFiche nor carries the
        /// Serializable attribute.
        /// </summary>
        public S21_G00_23(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Nature du versement
    /// </summary>
    [Serializable()]
    public class S21_G00_23_001 : SxxDonnee
    {
        public S21_G00_23_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Taux applicable
    /// </summary>
    [Serializable()]
    public class S21_G00_23_002 : SxxDonnee
    {
        public S21_G00_23_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Montant de l'assiette
    /// </summary>
    [Serializable()]
    public class S21_G00_23_003 : SxxDonnee
    {
        public S21_G00_23_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Looks up S21.G00.23.001 among the parent group's descendants, with no message and no
            // filter. If the rubric is absent or its value is not exactly '100', TauxAT is left
            // unchanged.
            RubriqueDonnee natureVersement = rubrique.Parent.FindDonneeDescendant("S21.G00.23.001", Main.MessageDADSU_Cahier.Aucun, null, Action.AffichageOuLecture);
            // Each change replaces the previous value in TauxAT.
            if (natureVersement != null && natureVersement.Valeur == "100")
            {
                // Example: the assiette goes from '1000' to '1200', so '1000' is removed and then
                // '1200' is added. The handler runs only on assiette changes and reads the nature
                // as it stands at that moment.
                rubrique.Dsn.TauxAT.Remove(oldValeur);
                rubrique.Dsn.TauxAT.Add(newValeur);
            }
        }
    }

    /// <summary>
    /// Montant dû
    /// </summary>
    [Serializable()]
    public class S21_G00_23_004 : SxxDonnee
    {
        public S21_G00_23_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Passes unless the shared helper rejects a negative amount.
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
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
            /// <summary>
            /// valeur is this amount. A null or non-negative parse result passes straight through
            /// the helper.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if ( !S21_G00_ControleHelper.ControlePossibiliteMontantNegatifDateVersement(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement) )
                {
                    // The helper leaves rubriqueErreur unset, so the error is created here.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }

        }
    }

    /// <summary>
    /// Montant associé à la rémunération d'un apprenti
    /// </summary>
    [Serializable()]
    public class S21_G00_23_005 : SxxDonnee
    {
        public S21_G00_23_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Same logic as the S21.G00.23.004 check, with Gravite and Indice both 1.
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Example: '-50' parses as negative, so the helper reads the S21.G00.22.004 date
                // and rejects the amount when its comparison with any S21.G00.50.001 date is zero
                // or positive. '50' passes at once.
                if (!S21_G00_ControleHelper.ControlePossibiliteMontantNegatifDateVersement(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }

        }
    }

    /// <summary>
    /// Montant associé à une contribution à financer au titre du cinquième unilatéral
    /// </summary>
    [Serializable()]
    public class S21_G00_23_006 : SxxDonnee
    {
        /// <summary>
        /// Has no change handler and no check.
        /// </summary>
        public S21_G00_23_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
