namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;

    /// <summary>
    /// Groupe de données DSN : Affiliation à un organisme de prévoyance (S21.G00.70)
    /// </summary>

    [Serializable]
    public class S21_G00_70 : SxxGroupe
    {
        #region methodes and internal methodes

        public S21_G00_70(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Each S21.G00.70 group creates its own FDSNAffiliationPrevoyance record.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            // création d'une fiche
            new FDSNAffiliationPrevoyance(dadsu as DSNBase, groupe);
        }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance finançant le risque incapacité (S21.G00.70.001)
    /// </summary>

    [Serializable]
    public class S21_G00_70_001 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance finançant le risque invalidité (S21.G00.70.002)
    /// </summary>

    [Serializable]
    public class S21_G00_70_002 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance finançant le risque de maladie-maternité-accident (S21.G00.70.003)
    /// </summary>

    [Serializable]
    public class S21_G00_70_003 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance finançant le risque chômage (S21.G00.70.004)
    /// </summary>

    [Serializable]
    public class S21_G00_70_004 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_004(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        /// <summary>
        /// The value is stored on the enclosing S21.G00.70 group, if any, and then the contract's
        /// affiliation table is rebuilt.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur,
            string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance prenant en charge le risque retraite (S21.G00.70.005)
    /// </summary>

    [Serializable]
    public class S21_G00_70_005 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_005(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur,
            string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance finançant le risque d'accident du travail et maladies professionnelles (S21.G00.70.008)
    /// </summary>

    [Serializable]
    public class S21_G00_70_008 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_008(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur,
            string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }

    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance au titre du travail à temps partiel pour motif thérapeutique (S21.G00.70.009)
    /// </summary>

    [Serializable]
    public class S21_G00_70_009 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_009(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance ne prenant pas en charge le risque arrêt de travail (S21.G00.70.010)
    /// </summary>

    [Serializable]
    public class S21_G00_70_010 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_010(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }
    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance ne prenant pas en charge le risque invalidité (S21.G00.70.011)
    /// </summary>

    [Serializable]
    public class S21_G00_70_011 : SxxDonnee
    {
        #region methodes and internal methodes
        public S21_G00_70_011(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
            unGroupe?.MemoriseValeur(rubrique);
            Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
        }
        #endregion methodes and internal methodes
    }

    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance ne prenant pas en charge le risque accident du travail et maladie professionnelle (S21.G00.70.012)
    /// </summary>

    [Serializable]
    public class S21_G00_70_012 : SxxDonnee
    {
        #region premethodes and internal methodes
        public S21_G00_70_012(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// Before Version_2022 a change is ignored entirely: nothing is stored and the table is not
        /// rebuilt.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Ce champ existe depuis la V02x62
            if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P22V01)
            {
                RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
                unGroupe?.MemoriseValeur(rubrique);
                Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
            }
        }
        #endregion premethodes and internal methodes
    }

    /// <summary>
    /// Donnée DSN : Affiliation à un organisme de prévoyance ne prenant pas en charge le risque maladie maternité (S21.G00.70.013)
    /// </summary>

    [Serializable]
    public class S21_G00_70_013 : SxxDonnee
    {
        #region methodes and internal methodes

        public S21_G00_70_013(SxxGroupe parent, XmlElement element) : base(parent, element) { }

        /// <summary>
        /// The same version gate as 70.012 applies.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Ce champ existe depuis la V02x62
            if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P22V01)
            {
                RubriqueGroupe unGroupe = rubrique.FindAncetre(XmlElements.S21_G00_70);
                unGroupe?.MemoriseValeur(rubrique);
                Groupe70_FonctionsUtilitaires.UpdateTableAffiliations(rubrique.Dsn, rubrique);
            }
        }
        #endregion methodes and internal methodes
    }

    /// <summary>
    /// Shared by the S21.G00.70 fields so that every change resynchronises the contract's
    /// affiliation table.
    /// </summary>
    public static class Groupe70_FonctionsUtilitaires
    {
        /// <summary>
        /// The contract is found through the S21.G00.40 ancestor of the rubric's parent. With no
        /// such ancestor or no contract, nothing happens. The dsn argument is not used;
        /// rubrique.Dsn is used instead.
        /// </summary>
        public static void UpdateTableAffiliations(DSNBase dsn, RubriqueDonnee rubrique)
        {
            RubriqueGroupe unGroupe = rubrique.Parent.FindAncetre(XmlElements.S21_G00_40);
            if (unGroupe != null)
            {
                rubrique.Dsn.GetContratOfGroupe(unGroupe)?.UpdateTableAffiliations(rubrique.Dsn);
            }
        }
    }
}
