using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Valeur d'une table de référence DSIJ : code, libellé et code de la paie correspondant.
    /// </summary>
    [Serializable]
    public class LigneTable
    {
        internal LigneTable(XmlElement element)
        {
            Code = GetCodeFromXml(element);
            Libelle = element.GetAttribute("Libelle");
            CodePaie = element.GetAttribute("CodePaie");
            // Without its own pay code, a value is known to the payroll by its code.
            if (string.IsNullOrEmpty(CodePaie))
                CodePaie = Code;
        }

        public string Code { get; }

        public string Libelle { get; }

        public string CodePaie { get; }

        public static string GetCodeFromXml(XmlElement element)
        {
            return element.GetAttribute("Code");
        }
    }

    /// <summary>
    /// Valeur de la table des emplois : indique si l'emploi relève du cas général.
    /// </summary>
    [Serializable]
    public class LigneEmploi : LigneTable
    {
        internal LigneEmploi(XmlElement element) : base(element)
        {
            // An absent attribute means the general case.
            string casGeneral = element.GetAttribute("CasGeneral");
            CasGeneral = string.IsNullOrEmpty(casGeneral) || casGeneral.ToUpperInvariant() == "TRUE";
        }

        public bool CasGeneral { get; }
    }

    /// <summary>
    /// Table de référence DSIJ (lue dans Tables.xml).
    /// </summary>
    [Serializable]
    public class Table
    {
        public const string Civilite = "Civilite";
        public const string Emploi = "Emploi";
        public const string RepriseActivite = "RepriseActivite";
        public const string StatutActivite = "StatutActivite";
        public const string MotifArret = "MotifArret";
        public const string MaintienSalaire = "MaintienSalaire";

        public Table(XmlElement element)
        {
            Nom = GetNomFromXml(element);
        }

        public string Nom { get; }

        public List<LigneTable> Valeurs { get; } = new List<LigneTable>();

        public static string GetNomFromXml(XmlElement element)
        {
            return element.GetAttribute("Nom");
        }

        public void AddValeur(XmlElement element)
        {
            Valeurs.Add(Nom == Emploi ? new LigneEmploi(element) : new LigneTable(element));
        }

        public LigneTable FindCode(string code)
        {
            return Valeurs.Find(item => item.Code == code);
        }

        /// <summary>
        /// Code DSIJ d'un code de la paie ; null quand la paie ne le connaît pas.
        /// </summary>
        public string CodePaieToCode(string codePaie)
        {
            return Valeurs.Find(item => item.CodePaie == codePaie)?.Code;
        }

        /// <summary>
        /// Code de la paie d'un code DSIJ ; null quand la table ne le connaît pas.
        /// </summary>
        public string CodeToCodePaie(string code)
        {
            return FindCode(code)?.CodePaie;
        }
    }

    /// <summary>
    /// Ensemble des tables de référence DSIJ.
    /// </summary>
    [Serializable]
    public class ListeTables : List<Table>
    {
        public Table FindTableByNom(string nom)
        {
            return Find(item => item.Nom == nom);
        }

        /// <summary>
        /// Libellé d'un code d'une table ; null quand la table ou le code est inconnu.
        /// </summary>
        public string FindLibelle(string nomTable, string code)
        {
            return FindTableByNom(nomTable)?.FindCode(code)?.Libelle;
        }
    }
}
