/*
 * Handles the S20.G00.05 declaration group and its data items. Each group instance is added to the
 * DSN's declarations through AddDeclaration, so a run can hold several. The identifier and the
 * previous-declaration reference items memorise their changes on the enclosing S20.G00.05 group.
 * Other items adjust the value written to the file or the presence rules. The pièce justificative
 * reference depends on the sibling status item (.002) and on the message type. The nature item
 * (.009) depends on the PHASE1V1 version and the Complete message.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region S20.G00.05 Déclaration

    [System.Serializable]
    public class S20_G00_05 : SxxGroupe
    {
        public S20_G00_05(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The call is skipped when the run is not a DSNBase.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase)?.AddDeclaration(groupe);
        }
    }

    #endregion

    #region S20.G00.05.001 Identifiant de la déclaration

    [System.Serializable]
    public class S20_G00_05_001 : SxxDonnee
    {
        public S20_G00_05_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Memorises the identifier on its S20.G00.05 ancestor. Nothing is recorded if no ancestor
        /// is found.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S20.G00.05");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
    }

    #endregion

    #region S20.G00.05.002 Statut de la déclaration

    [System.Serializable]
    public class S20_G00_05_002 : SxxDonnee
    {
        public S20_G00_05_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S20.G00.05.003 Type de pièce justificative

    [System.Serializable]
    public class S20_G00_05_003 : SxxDonnee
    {
        public S20_G00_05_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Only null or empty becomes "11". Any other value, including whitespace, is written
        /// unchanged.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            // Hotfix 11963 
            // ce champ peut être vide maintenant en DSN 1.0
            // en version 1.1 : présence obligatoire, TypeMvt sur 2 car, valeur = "11" si pas de rubrique pièce jointe (TypeMvt vide)
            if (string.IsNullOrEmpty(valeur))
                return "11";

            return valeur;
        }
    }

    #endregion

    #region S20.G00.05.004 Type de référence de la déclaration précédente

    [System.Serializable]
    public class S20_G00_05_004 : SxxDonnee
    {
        public S20_G00_05_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Memorised on the S20.G00.05 ancestor, like the identifier.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S20.G00.05");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
    }

    #endregion

    #region S20.G00.05.005 Référence de la déclaration précédente

    [System.Serializable]
    public class S20_G00_05_005 : SxxDonnee
    {
        public S20_G00_05_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Memorised on the S20.G00.05 ancestor, like the identifier.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S20.G00.05");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
    }

    #endregion

    #region S20.G00.05.006 Référence de la pièce justificative

    [System.Serializable]
    public class S20_G00_05_006 : SxxDonnee
    {
        public S20_G00_05_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// For TDS, IRC and CaissesCongesIntemperiesBTP messages the answer is always false. For
        /// any other message it is true only when the sibling status is exactly "03" or "04". For
        /// example, "02", an empty status or a null status all give false.
        /// </summary>
        private bool _estPresentEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // C3547 documents joints : Obligatoire si : [ S20.G00.05.002 = 03 ou = 04] et ce pour tous les messages sauf SOL-DSN
            // à présent, [ S20.G00.05.002 = 03 ou = 04] inclut aussi l'ensemble des sorties CRE (CAS par exemple)
            if (message != MessageDADSU_Cahier.TDS && message != MessageDADSU_Cahier.IRC && message != MessageDADSU_Cahier.CaissesCongesIntemperiesBTP)
            {
                // The sibling is looked up in a filtered list rebuilt from this item through
                // InitRubriquesFiltrees.
                string valeurRub = rubrique.FindValeurDonneeSoeur_AsString("S20.G00.05.002", message, InitRubriquesFiltrees(rubrique), action);
                return (string.Compare(valeurRub, "03") == 0 || string.Compare(valeurRub, "04") == 0);
            }
            return false;
        }

        /// <summary>
        /// From V04S01 onward, presence in a fixed message follows the status rule in the helper.
        /// Earlier versions keep the base behaviour.
        /// </summary>
        protected override bool EstDansMessageFixe(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dsn.VersionDSN >= VersionDSN.V04S01)
            {
                return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
            else
            {
                return base.EstDansMessageFixe(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
        }

        /// <summary>
        /// Uses the same helper with the same version split. From V04S01, the item is therefore
        /// present and mandatory under exactly the same condition.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dsn.VersionDSN >= VersionDSN.V04S01)
            {
                return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
            else
            {
                return base.EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
        }

    }

    #endregion

    #region S20.G00.05.007 Date de référence

    [System.Serializable]
    public class S20_G00_05_007 : SxxDonnee
    {
        public S20_G00_05_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// The entered value is ignored, and the file gets the current date from DateTime.Now.
        /// Output written on different days differs even when the data is unchanged.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            return DADSUDateHelper.NullableDateTimeToString(System.DateTime.Now);
        }

        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            return "A évaluer ...";
        }
    }

    #endregion

    #region S20.G00.05.008 Fréquence D.S.N.

    [System.Serializable]
    public class S20_G00_05_008 : SxxDonnee
    {
        public S20_G00_05_008(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }

    #endregion

    #region S20.G00.05.009 Nature de l’envoi (spécifique DSN 1.0)

    [System.Serializable]
    public class S20_G00_05_009 : SxxDonnee
    {
        public S20_G00_05_009(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }

        #region controles specifiques

        /// <summary>
        /// The item is mandatory only in PHASE1V1 and only when the message is not Complete. In
        /// every other version it is never conditionally mandatory.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // Champ obligatoire si version de la norme = 1.0 et sauf message complet
            return (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1 && message != MessageDADSU_Cahier.Complete);
        }

        /// <summary>
        /// This error number is reported when the item is required but missing.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            // Hotfix 11707, il manquait une erreur à afficher 
            get { return "CCH-12"; }
        }

        /// <summary>
        /// Runs the base validation first and only adds to it. If the base result is false, that
        /// result is returned as is. If it is true, then in PHASE1V1 with a Complete message any
        /// non-empty value turns the result false; an empty value keeps it true.
        /// </summary>
        internal override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, RubriqueBase rubrique, MessageDADSU_Cahier message)
        {
            bool res = base.Validation(valeur, ref rubriqueErreur, controlesGeneriques, gravites, rubrique, message); 

            // contrôle complémentaire pour un contrôle en message complet DSN 1.0 : vide obligatoire
            if (res && (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1) && message == MessageDADSU_Cahier.Complete)
                res = string.IsNullOrEmpty(valeur);
            return res;
        }

        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    foreach (FDSNSalarie salarie in rubrique.Dsn.GetAllSalaries())
                    {
                        if (!string.IsNullOrEmpty(salarie.NIR) && (string.Compare(salarie.NIR, valeur, true) == 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion
    }

    #endregion
}
