/*
 * Builds, from an XML parameter document, a list of CTP code settings and looks them up by code.
 * The constructor hands the document to LoadDocument, which walks each CodeCTP element. For each
 * one, GetParametrageCodesCTP reads its CodeCTP1 and CodeCTP2 children into one
 * DSNParametrageInterneCTPItem. GetParametrageCodeCTP and GetElementsSuffixe turn each child's
 * numeric text into boolean flags. FindCodeCTP returns the item that holds a given code in either
 * slot, and the item's Get methods choose the first or second flag set by comparing the code with
 * CodeCTP1. The list is filled only once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using AlteTra.Model.Declarations;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Structure du parcours d'un code CTP dans le paramétrage interne
    /// </summary>
    [Serializable]
    public class DSNParametrageInterneCTPItem
    {
        /// <summary>
        /// 3 Doubles Code CTP
        /// </summary>
        public bool DoubleCTP { get; set; }

        #region PARAMETRES CodeCTP1
        /// <summary>
        /// Taken from the Code attribute of the CodeCTP1 element; every Get method compares against
        /// it to choose between the two flag sets.
        /// </summary>
        public string CodeCTP1 { get; set; }
        /// <summary>
        /// Shared by both slots: a CodeInsee child under CodeCTP1 or CodeCTP2 fills it, and the
        /// last one that is not the [!VIDE] marker wins.
        /// </summary>
        public string CodeINSEE { get; set; }

        public bool MontantSalarialPlafonne1 { get; set; }
        public bool MontantSalarialDeplafonne1 { get; set; }

        public bool MontantPatronalPlafonne1 { get; set; }
        public bool MontantPatronalDeplafonne1 { get; set; }

        public bool BaseDeplafonnee1 { get; set; }
        public bool MtsSalarialPatronalDeplafonnes1 { get; set; }

        public bool BasePlafonnee1 { get; set; }
        public bool MtsSalarialPatronalPlafonnes1 { get; set; }

        public bool TauxAT1 { get; set; }
        public bool CumulAssiette1 { get; set; }
        #endregion

        #region PARAMETRES CodeCTP2
        /// <summary>
        /// Stays null unless a CodeCTP2 element is present, and DoubleCTP is raised at the same
        /// time.
        /// </summary>
        public string CodeCTP2 { get; set; }

        public bool MontantSalarialPlafonne2 { get; set; }
        public bool MontantSalarialDeplafonne2 { get; set; }

        public bool MontantPatronalPlafonne2 { get; set; }
        public bool MontantPatronalDeplafonne2 { get; set; }

        public bool BaseDeplafonnee2 { get; set; }
        public bool MtsSalarialPatronalDeplafonnes2 { get; set; }

        public bool BasePlafonnee2 { get; set; }
        public bool MtsSalarialPatronalPlafonnes2 { get; set; }

        public bool TauxAT2 { get; set; }
        public bool CumulAssiette2 { get; set; }
        #endregion

        #region GETTERS et SETTERS
        /// <summary>
        /// On retourne le bon flag MontantSalarialPlafonne en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMontantSalarialPlafonne(string code)
        {
            // Any code other than CodeCTP1 falls to the second set, including null or a code this
            // item does not hold. For example, with CodeCTP1 "A" and CodeCTP2 "B", both "B" and
            // "Z" return MontantSalarialPlafonne2.
            if (code == this.CodeCTP1)
                return this.MontantSalarialPlafonne1;
            else
                return this.MontantSalarialPlafonne2;
        }

        /// <summary>
        /// On retourne le bon flag MontantSalarialDeplafonne en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMontantSalarialDeplafonne(string code)
        {
            if (code == this.CodeCTP1)
                return this.MontantSalarialDeplafonne1;
            else
                return this.MontantSalarialDeplafonne2;
        }

        /// <summary>
        /// On retourne le bon flag MontantPatronalPlafonne en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMontantPatronalPlafonne(string code)
        {
            if (code == this.CodeCTP1)
                return this.MontantPatronalPlafonne1;
            else
                return this.MontantPatronalPlafonne2;
        }

        /// <summary>
        /// On retourne le bon flag MontantPatronalDeplafonne en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMontantPatronalDeplafonne(string code)
        {
            if (code == this.CodeCTP1)
                return this.MontantPatronalDeplafonne1;
            else
                return this.MontantPatronalDeplafonne2;
        }

        /// <summary>
        /// On retourne le bon flag BaseDeplafonnee en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetBaseDeplafonnee(string code)
        {
            if (code == this.CodeCTP1)
                return this.BaseDeplafonnee1;
            else
                return this.BaseDeplafonnee2;
        }

        /// <summary>
        /// On retourne le bon flag MtsSalarialPatronalDeplafonnes en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMtsSalarialPatronalDeplafonnes(string code)
        {
            if (code == this.CodeCTP1)
                return this.MtsSalarialPatronalDeplafonnes1;
            else
                return this.MtsSalarialPatronalDeplafonnes2;
        }

        /// <summary>
        /// On retourne le bon flag BasePlafonnee en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetBasePlafonnee(string code)
        {
            if (code == this.CodeCTP1)
                return this.BasePlafonnee1;
            else
                return this.BasePlafonnee2;
        }

        /// <summary>
        /// On retourne le bon flag MtsSalarialPatronalPlafonnes en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetMtsSalarialPatronalPlafonnes(string code)
        {
            if (code == this.CodeCTP1)
                return this.MtsSalarialPatronalPlafonnes1;
            else
                return this.MtsSalarialPatronalPlafonnes2;
        }

        /// <summary>
        /// On retourne le bon flag TauxAT en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetTauxAT(string code)
        {
            if (code == this.CodeCTP1)
                return this.TauxAT1;
            else
                return this.TauxAT2;
        }

        /// <summary>
        /// On retourne le bon flag CumulAssiette en fonction du code ctp
        /// </summary>
        /// <param name="code">Code ctp</param>
        public bool GetCumulAssiette(string code)
        {
            // Same selection rule as the other Get methods: only an exact match with CodeCTP1
            // returns the first flag.
            if (code == this.CodeCTP1)
                return this.CumulAssiette1;
            else
                return this.CumulAssiette2;
        }
        #endregion
    }

    /// <summary>
    /// Paramétrage interne CTP
    /// </summary>
    [Serializable]
    public class DSNParametrageInterneCTP
    {
        #region VARIABLES
        /// <summary>
        /// Paramétrages des codes CTP
        /// </summary>
        private List<DSNParametrageInterneCTPItem> _parametragesInterneCtp;
        #endregion

        #region CONSTRUCTEURS
        /// <summary>
        /// The instance is complete once built. A malformed or null document gives a partial or
        /// empty list rather than an exception, because LoadDocument swallows errors.
        /// </summary>
        public DSNParametrageInterneCTP(XmlDocument parametrageCtpDocument)
        {
            this._parametragesInterneCtp = new List<DSNParametrageInterneCTPItem>();
            this.LoadDocument(parametrageCtpDocument);
        }
        #endregion

        #region METHODES
        /// <summary>
        /// On retourne le paramétrage correspondant au code ctp
        /// </summary>
        /// <param name="codeCTP">Code ctp</param>
        public DSNParametrageInterneCTPItem FindCodeCTP(string codeCTP)
        {
            // Returning early also stops a null code from matching items whose CodeCTP2 was never
            // set and is still null.
            if (string.IsNullOrEmpty(codeCTP))
                return null;

            // Gives the first item, in document order, whose first or second code equals codeCTP
            // under ordinal, case-sensitive comparison; gives null when none does.
            if (this._parametragesInterneCtp.Exists(delegate(DSNParametrageInterneCTPItem param) { return param.CodeCTP1 == codeCTP || param.CodeCTP2 == codeCTP; }))
                return this._parametragesInterneCtp.Find(delegate(DSNParametrageInterneCTPItem param) { return param.CodeCTP1 == codeCTP || param.CodeCTP2 == codeCTP; });
            else
                return null;
        }

        /// <summary>
        /// On vérifie que le noeud contient les suffixes pour savoir ce que l'on attend pour la DSN
        /// </summary>
        /// <param name="node">Noeud CTP</param>
        /// <param name="avecBase">Avec une base</param>
        /// <param name="avecMontantSalarial">Avec un montant salarial</param>
        /// <param name="avecMontantPatronal">Avec un montant patronal</param>
        /// <param name="avecMtsSalarialPatronal">Avec les montants salarial et patronal</param>
        /// <param name="avecTauxSalarial">Avec un taux salarial</param>
        /// <param name="avecTauxPatronal">Avec un taux patronal</param>
        private bool GetElementsSuffixe(XmlNode node, out bool avecBase, out bool avecMontantSalarial, out bool avecMontantPatronal, out bool avecMtsSalarialPatronal, out bool avecTauxSalarial, out bool avecTauxPatronal)
        {
            // All outputs start false, and the else-if chain below raises at most one flag per
            // call.
            bool avecNode = false;
            avecBase = false;
            avecMontantSalarial = false;
            avecMontantPatronal = false;
            avecMtsSalarialPatronal = false;
            avecTauxSalarial = false;
            avecTauxPatronal = false;
            short type = 0;

            // The return value only says the node carries a usable value: non-empty and not
            // [!VIDE], compared case-insensitively. It can be true while every flag stays false,
            // as with non-numeric text or a number that matches none of the tested members.
            if (node != null && !string.IsNullOrEmpty(node.InnerText) && node.InnerText.ToUpperInvariant() != "[!VIDE]")
            {
                avecNode = true;
                if (short.TryParse(node.InnerText, out type))
                {
                    // For example, text "0" sets avecBase, because 0 is tested directly.
                    TypeElementCalculDonneeEnum typeDonnee = (TypeElementCalculDonneeEnum)type;
                    if (typeDonnee == 0)
                        avecBase = true;
                    else if (typeDonnee == TypeElementCalculDonneeEnum.MontantSalarial)
                        avecMontantSalarial = true;
                    else if (typeDonnee == TypeElementCalculDonneeEnum.MontantPatronal)
                        avecMontantPatronal = true;
                    else if (typeDonnee == TypeElementCalculDonneeEnum.MontantsSalarialPatronal)
                        avecMtsSalarialPatronal = true;
                    else if (typeDonnee == TypeElementCalculDonneeEnum.TauxSalarial)
                        avecTauxSalarial = true;
                    else if (typeDonnee == TypeElementCalculDonneeEnum.TauxPatronal)
                        avecTauxPatronal = true;
                }
            }
            return avecNode;
        }

        /// <summary>
        /// On lit les différents éléments du noeud passé en paramètre
        /// </summary>
        private bool GetParametrageCodeCTP(XmlNodeList parametrageCodeCTP, ref bool baseDeplafonnee, ref bool mtsSalarialPatronalDeplafonnes,
            ref bool basePlafonnee, ref bool mtsSalarialPatronalPlafonnes, ref bool montantSalarialPlafonne, ref bool montantSalarialDeplafonne,
            ref bool montantPatronalPlafonne, ref bool montantPatronalDeplafonne, ref bool tauxAT, ref string codeInsee, ref bool cumulAssiette)
        {
            bool avecBase;
            bool avecMontantSalarial;
            bool avecMontantPatronal;
            bool avecMtsSalarialPatronal;
            bool avecTauxSalarial;
            bool avecTauxPatronal;

            // Fills the caller's ref variables from the children of one CodeCTP1 or CodeCTP2
            // element; the caller resets them between elements.
            foreach (XmlNode node in parametrageCodeCTP)
            {
                avecBase = false;
                avecMontantSalarial = false;
                avecMontantPatronal = false;
                avecMtsSalarialPatronal = false;
                avecTauxSalarial = false;
                avecTauxPatronal = false;

                // A CodeInsee holding [!VIDE] skips this branch and yields nothing below either,
                // because GetElementsSuffixe rejects that marker.
                if (node.Name == "CodeInsee" && node.InnerText.ToUpperInvariant() != "[!VIDE]")
                {
                    codeInsee = node.InnerText;
                }
                else if (node.Name == "CumulAssiette")
                {
                    // Only the exact text "1" sets it; any other text clears it, and a later
                    // CumulAssiette node overrides an earlier one.
                    cumulAssiette = node.InnerText == "1";
                }
                else if (this.GetElementsSuffixe(node, out avecBase, out avecMontantSalarial, out avecMontantPatronal,
                    out avecMtsSalarialPatronal, out avecTauxSalarial, out avecTauxPatronal))
                {
                    // Each ElementDeplafonne node overwrites the base and combined-amount flags,
                    // while the single-amount flags are only ever raised. For example, a node with
                    // "0" followed by one with the MontantSalarial type leaves baseDeplafonnee
                    // false but montantSalarialDeplafonne true.
                    if (node.Name == "ElementDeplafonne")
                    {
                        baseDeplafonnee = avecBase;
                        mtsSalarialPatronalDeplafonnes = avecMtsSalarialPatronal;
                        if (avecMontantSalarial)
                            montantSalarialDeplafonne = true;
                        if (avecMontantPatronal)
                            montantPatronalDeplafonne = true;
                    }
                    else if (node.Name == "ElementPlafonne")
                    {
                        basePlafonnee = avecBase;
                        mtsSalarialPatronalPlafonnes = avecMtsSalarialPatronal;
                        if (avecMontantSalarial)
                            montantSalarialPlafonne = true;
                        if (avecMontantPatronal)
                            montantPatronalPlafonne = true;
                    }
                    else if (node.Name == "ElementTaux")
                    {
                        // True when the node names either a salarial or a patronal rate; any other
                        // usable value clears it.
                        tauxAT = (avecTauxSalarial || avecTauxPatronal);
                    }
                }
            }
            // Always true; the caller ignores it.
            return true;
        }

        /// <summary>
        /// On construit l'objet contenant les paramétrages d'un code CTP
        /// </summary>
        private DSNParametrageInterneCTPItem GetParametrageCodesCTP(XmlNodeList parametrageCodesCTP)
        {
            // Builds one item per CodeCTP element. The locals hold the flags of the child being
            // read and are copied into slot 1 or slot 2 according to that child's name.
            DSNParametrageInterneCTPItem parametragesCTP = new DSNParametrageInterneCTPItem();
            bool baseDeplafonnee1 = false;
            bool mtsSalarialPatronalDeplafonnes1 = false;
            bool basePlafonnee1 = false;
            bool mtsSalarialPatronalPlafonnes1 = false;
            bool montantSalarialPlafonne1 = false;
            bool montantPatronalPlafonne1 = false;
            bool montantSalarialDeplafonne1 = false;
            bool montantPatronalDeplafonne1 = false;
            bool tauxAT1 = false;
            bool cumulAssiette1 = false;
            string codeInsee = null;

            foreach (XmlNode parametrageCodeCTP in parametrageCodesCTP)
            {
                this.GetParametrageCodeCTP(parametrageCodeCTP.ChildNodes, ref baseDeplafonnee1, ref mtsSalarialPatronalDeplafonnes1,
                    ref basePlafonnee1, ref mtsSalarialPatronalPlafonnes1, ref montantSalarialPlafonne1, ref montantSalarialDeplafonne1,
                    ref montantPatronalPlafonne1, ref montantPatronalDeplafonne1, ref tauxAT1, ref codeInsee, ref cumulAssiette1);

                // This is assigned only from a child that carries a CodeInsee, so a later child
                // without one keeps the value taken from an earlier one.
                if (codeInsee != null)
                    parametragesCTP.CodeINSEE = codeInsee;

                // A child named neither CodeCTP1 nor CodeCTP2 has its flags read and dropped,
                // although a CodeInsee inside it still sets CodeINSEE above. A repeated CodeCTP1
                // overwrites the earlier values.
                if (parametrageCodeCTP.Name == "CodeCTP1")
                {
                    // A missing Code attribute throws here; LoadDocument catches the exception and
                    // stops, keeping only the items already added.
                    parametragesCTP.CodeCTP1 = parametrageCodeCTP.Attributes["Code"].InnerText;
                    parametragesCTP.BaseDeplafonnee1 = baseDeplafonnee1;
                    parametragesCTP.BasePlafonnee1 = basePlafonnee1;
                    parametragesCTP.MontantPatronalPlafonne1 = montantPatronalPlafonne1;
                    parametragesCTP.MontantSalarialPlafonne1 = montantSalarialPlafonne1;
                    parametragesCTP.MontantPatronalDeplafonne1 = montantPatronalDeplafonne1;
                    parametragesCTP.MontantSalarialDeplafonne1 = montantSalarialDeplafonne1;
                    parametragesCTP.MtsSalarialPatronalDeplafonnes1 = mtsSalarialPatronalDeplafonnes1;
                    parametragesCTP.MtsSalarialPatronalPlafonnes1 = mtsSalarialPatronalPlafonnes1;
                    parametragesCTP.CumulAssiette1 = cumulAssiette1;
                    parametragesCTP.TauxAT1 = tauxAT1;
                }
                else if (parametrageCodeCTP.Name == "CodeCTP2")
                {
                    // Set only here, so an item with just a CodeCTP1 child keeps DoubleCTP false.
                    parametragesCTP.DoubleCTP = true;

                    parametragesCTP.CodeCTP2 = parametrageCodeCTP.Attributes["Code"].InnerText;
                    parametragesCTP.BaseDeplafonnee2 = baseDeplafonnee1;
                    parametragesCTP.BasePlafonnee2 = basePlafonnee1;
                    parametragesCTP.MontantPatronalPlafonne2 = montantPatronalPlafonne1;
                    parametragesCTP.MontantSalarialPlafonne2 = montantSalarialPlafonne1;
                    parametragesCTP.MontantPatronalDeplafonne2 = montantPatronalDeplafonne1;
                    parametragesCTP.MontantSalarialDeplafonne2 = montantSalarialDeplafonne1;
                    parametragesCTP.MtsSalarialPatronalDeplafonnes2 = mtsSalarialPatronalDeplafonnes1;
                    parametragesCTP.MtsSalarialPatronalPlafonnes2 = mtsSalarialPatronalPlafonnes1;
                    parametragesCTP.CumulAssiette2 = cumulAssiette1;
                    parametragesCTP.TauxAT2 = tauxAT1;
                }

                // Without this reset, flags from CodeCTP1 would carry into CodeCTP2, since
                // GetParametrageCodeCTP only raises the single-amount flags and never clears them.
                baseDeplafonnee1 = false;
                mtsSalarialPatronalDeplafonnes1 = false;
                basePlafonnee1 = false;
                mtsSalarialPatronalPlafonnes1 = false;
                montantSalarialPlafonne1 = false;
                montantPatronalPlafonne1 = false;
                montantSalarialDeplafonne1 = false;
                montantPatronalDeplafonne1 = false;
                tauxAT1 = false;
                cumulAssiette1 = false;
                codeInsee = null;
            }
            return parametragesCTP;
        }

        private bool LoadDocument(XmlDocument parametrageCtpDocument)
        {
            try
            {
                // Expects the element holding the CodeCTP nodes to be the first child of the
                // document's second top-level node; any other layout throws, the exception is
                // swallowed, and the list stays empty.
                XmlNode composant = parametrageCtpDocument.ChildNodes[1].ChildNodes[0];

                // Children not named CodeCTP are ignored; items are added in document order, which
                // is the order FindCodeCTP searches.
                foreach (XmlNode node in composant.ChildNodes)
                    if (node.Name == "CodeCTP")
                        this._parametragesInterneCtp.Add(this.GetParametrageCodesCTP(node.ChildNodes));
            }
            catch
            {
            }

            // Returns true even when loading failed; the constructor ignores the result.
            return true;
        }
        #endregion
    }
}
