/*
 * Defines the DSN field S21.G00.51.012, the amount or rate, whose presence rules depend on the
 * sibling remuneration type S21.G00.51.011. An amount of zero or empty is kept, and the field is
 * required, only for types 011 to 014. A value change is recorded on the enclosing S21.G00.51
 * group.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Cahier technique DSN : 21.G00.51.012 - Montant ou Taux
    /// Nature : DED
    /// </summary>
    [System.SerializableAttribute]
    public class S21_G00_51_012 : SxxDonnee
    {
        /// <summary>
        /// Lists the remuneration types for which an amount that is zero or null is still written,
        /// and for which the field is required.
        /// </summary>
        private static readonly List<string> _TypesRenumerationZeroAutorise = new List<string> { "011", "012", "013", "014" };
        #region Constructeur(s)
        public S21_G00_51_012(SxxGroupe parent, System.Xml.XmlElement element)
          : base(parent, element)
        {
        }
        #endregion

        #region Méthode(s) publique(s)
        /// <summary>
        /// Records each change on the enclosing S21.G00.51 group; with no such ancestor, nothing is
        /// recorded.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var g = rubrique.FindAncetre("S21.G00.51");
            if (g != null)
            {
                g.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Méthode(s) protégée(s) substituée(s)
        /// <summary>
        /// Only for the Controle and Envoi actions, a value that converts to null or 0 is kept only
        /// when the sibling type is in the list. Example: "0" with type 001 gives false, and "0"
        /// with 012 gives true. Every other action, and any non-zero amount, gives true.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            if (action == SxxBase.Action.Controle || action == SxxBase.Action.Envoi)
            {
                var montant = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
                if (montant == null || montant == 0)
                {
                    var type = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
                    return _TypesRenumerationZeroAutorise.Contains(type);
                }
            }
            return true;
        }

        /// <summary>
        /// The field is required only for the types in the list; for any other type, including a
        /// missing one, it is optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            var type = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
            return _TypesRenumerationZeroAutorise.Contains(type);
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                // A missing required value is reported under the number CCH-11.
                return "CCH-11";
            }
        }
        #endregion

        #region Classe(s) interne(s)
        [System.SerializableAttribute]
        private class CCH12 : SxxControleDonnee
        {
            #region Constructeur(s)
            internal CCH12(SxxDonnee rubrique)
              : base(rubrique)
            {
            }
            #endregion

            #region Propriété(s) substituée(s)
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
            #endregion

            #region Méthode(s) protégée(s) substituée(s)
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    var rubriques = InitRubriquesFiltrees(rubrique);
                    // This is an exact, case-sensitive string match on "0", so "0.00" or "00" does
                    // not enter this branch.
                    if (string.Compare(valeur, "0", false) == 0)
                    {
                        var typeRenumeration = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriques, action);
                        // A literal "0" fails unless the sibling type is one of 011 to 014; for
                        // example, "0" with type 001 is an error.
                        if (!_TypesRenumeration.Contains(typeRenumeration))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion

            /// <summary>
            /// This list matches the field's own list, so "0" with type "014" passes this check.
            /// </summary>
            private static readonly List<string> _TypesRenumeration = new List<string> { "011", "012", "013", "014" };
        }
        #endregion
    }
}
