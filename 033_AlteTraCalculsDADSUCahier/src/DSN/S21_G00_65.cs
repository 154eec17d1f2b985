/*
 * Handles the suspension group S21.G00.65 of a payment period. When a record is created for the
 * group, the group is handed to the DSN object through AddAutreSuspension. The motive, start and
 * end items each store their new value in the enclosing 65 group through MemoriseValeur, and the
 * motive also writes its label there. The start must not precede the contract start, and the end
 * must not precede the start of the same group.
 */
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    using System;
    using System.Xml;

    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;

    /// <summary>
    /// Groupe de données DSNS : Suspension de la période de versement (S21.G00.65)
    /// </summary>

    [Serializable]
    public class S21_G00_65 : SxxGroupe
    {
        #region premethodes and internal methodes

        public S21_G00_65(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Expects dadsu to be a DSNBase. The as cast gives null for any other type, and the call
        /// then throws NullReferenceException.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase).AddAutreSuspension(groupe);
        }
        #endregion premethodes and internal methodes
    }

    /// <summary>
    /// Donnée DSN : Motif de la suspension (S21.G00.65.001.001)
    /// </summary>

    [Serializable]
    public class S21_G00_65_001 : SxxDonnee
    {
        #region premethodes and internal methodes

        public S21_G00_65_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// The lookup uses the group S21_G00_65 as the ancestor. If
        /// no such ancestor exists, nothing is stored.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_65);
            if (unGroupe != null)
            {
                // The code is stored first. Then the label from rubrique.LibelleTable is written
                // to the same group under the key FDSNAutreSuspension.LibelleMotif.
                unGroupe.MemoriseValeur(rubrique);

                // libellé
                unGroupe.ForceValeur("FDSNAutreSuspension.LibelleMotif", rubrique.LibelleTable);
            }
        }
        #endregion premethodes and internal methodes
    }

    /// <summary>
    /// Donnée DSN : Début de la suspension (S21.G00.65.002.001)
    /// </summary>

    [Serializable]
    public class S21_G00_65_002 : SxxDonnee
    {
        #region premethodes and internal methodes

        public S21_G00_65_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Stores the new start date in the enclosing 65 group. With no such ancestor, the
            // change is not kept.
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_65);
            if (unGroupe != null)
            {
                unGroupe.MemoriseValeur(rubrique);
            }
        }

        #endregion premethodes and internal methodes

        #region controles

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            protected override int Indice => 1;

            #endregion proprietes internes

            #region premethodes and internal methodes

            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// An empty start or a missing contract passes. Otherwise the start must be on or after
            /// the start date of the contract returned by rubrique.Dsn.FindContrat; the same day
            /// passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    FDSNContrat contrat = rubrique.Dsn.FindContrat(rubrique);
                    if ((contrat != null) &&
                        (DADSUDateHelper.CompareStringDateTime(valeur, contrat.DateDebut) < 0))
                    {
                        // rubrique en erreur
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion premethodes and internal methodes
        }

        #endregion controles
    }

    /// <summary>
    /// Donnée DSN : Fin de la suspension (S21.G00.65.003.001)
    /// </summary>

    [Serializable]
    public class S21_G00_65_003 : SxxDonnee
    {
        #region premethodes and internal methodes

        public S21_G00_65_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Works like the start item: the new end date is stored in the enclosing 65 group if
            // one exists.
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_65);
            if (unGroupe != null)
            {
                unGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion premethodes and internal methodes

        #region controles

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region proprietes internes

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;

            internal override int Gravite => 1;

            /// <summary>
            /// Indice restarts at 1 for each item, so the start and end items each have their own
            /// CCH11 with Indice 1.
            /// </summary>
            protected override int Indice => 1;

            #endregion proprietes internes

            #region premethodes and internal methodes

            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // The start date is read from the same 65 group. The end must not be before it;
                // equal dates pass because only a result < 0 fails.
                string dateDebut = rubrique.FindValeurDonneeSoeur_AsString(RubriqueId.S21_G00_65_002, message, InitRubriquesFiltrees(rubrique), action);
                if (DADSUDateHelper.CompareStringDateTime(valeur, dateDebut) < 0)
                {
                    // rubrique en erreur
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
            #endregion premethodes and internal methodes
        }
        #endregion controles
    }
}
