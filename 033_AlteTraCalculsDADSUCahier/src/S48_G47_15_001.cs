/*
 * Registers five checks on the code item S48.G47.15.001, each looking for a conflicting code
 * elsewhere in the declaration tree. Each check climbs from the item to a named ancestor group
 * with FindAncetre, then searches that ancestor's descendant groups for a given value. If the
 * ancestor is null, the check passes. Four checks run only when the declaration is flagged as
 * before 2005; the one on code 215 runs for every version. A failing check fills rubriqueErreur
 * through CreateRubriqueErreur and returns false. Otherwise it returns true.
 */
namespace AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
using System;

/// <devdoc>
/// &lt;component>
/// &lt;description>S48.G47.15.001 - CODE CONVENTION FPC &lt;/description>
/// &lt;longueur>5&lt;/longueur>
/// &lt;type>Caractere&lt;/type>
/// &lt;obligatoire>Conditionnel&lt;/obligatoire>
/// &lt;format>CC FT CP&lt;/format>
/// &lt;info>code FPC correspondant au lieu où s'exerce l'activité (concept écarté dans cette version)
/// CC code FPC
/// FT frontalier travailleur
/// CP code Champion Paris  
/// &lt;/info>
/// &lt;/component>
/// </devdoc>
[Serializable]
public class S48_G47_15_001 : SxxDonnee
{
    public S48_G47_15_001(SxxGroupe parent, XmlElement element)
        :
        base(parent, element)
    {
        // Registration order matches the Indice values 1 to 5 of the nested checks.
        Controles.Add(new CCH11(this));
        Controles.Add(new CCH12(this));
        Controles.Add(new CCH13(this));
        Controles.Add(new CCH14(this));
        Controles.Add(new CCH15(this));
    }

    [Serializable]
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
        /// <summary>
        /// Rejects a code that repeats across groups. Under the S48.G10.00 ancestor, it counts the
        /// S48.G47.15 groups whose item with this item's own Numero holds the same value. Only a
        /// count above 1 fails, so a single match is tolerated. For example, two groups holding the
        /// same code give a count of 2 and fail, while a lone occurrence gives 1 and passes.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dadsu.IsVersionAvant2005)
            {
                // Empty values are never searched, so several empty codes are not treated as
                // duplicates.
                if (!String.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre("S48.G10.00");
                    if (groupe != null)
                    {
                        // InitRubriquesFiltrees(rubrique) builds the filter list, which is passed
                        // to the search together with message and action.
                        if (groupe.FindGroupesDescendantsContenantValeur("S48.G47.15", rubrique.Numero, valeur, message, InitRubriquesFiltrees(rubrique), action).Count > 1)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH12 : SxxControleDonnee
    {
        internal CCH12(SxxDonnee rubrique)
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
            get { return 2; }
        }
        /// <summary>
        /// Codes 205 and 206 exclude each other within one S48.G10.00 ancestor. Any other value
        /// passes immediately.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "205" || valeur == "206")
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre("S48.G10.00");
                    if (groupe != null)
                    {
                        // The searched value is the partner code: for 205 the search looks for
                        // 206, and for 206 it looks for 205. A group holding the same code as this
                        // item does not trigger this check.
                        if (groupe.ExistsGroupeDescendantContenantValeur("S48.G47.15", rubrique.Numero, valeur == "205" ? "206" : "205", message, InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH13 : SxxControleDonnee
    {
        internal CCH13(SxxDonnee rubrique)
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
            get { return 3; }
        }
        /// <summary>
        /// Code 205 conflicts with the same code held in S40.G28.15.001 under the S40.G01.00
        /// ancestor. That is a different part of the tree from the S48.G47.15 groups searched by
        /// the two previous checks.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "205")
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre("S40.G01.00");
                    if (groupe != null)
                    {
                        if (groupe.ExistsGroupeDescendantContenantValeur("S40.G28.15", "S40.G28.15.001", "205", message, InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH14 : SxxControleDonnee
    {
        internal CCH14(SxxDonnee rubrique)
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
            get { return 4; }
        }
        /// <summary>
        /// Same rule as the previous check, applied to code 206 against S40.G28.15.001.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dadsu.IsVersionAvant2005)
            {
                if (valeur == "206")
                {
                    RubriqueGroupe groupe = rubrique.FindAncetre("S40.G01.00");
                    if (groupe != null)
                    {
                        if (groupe.ExistsGroupeDescendantContenantValeur("S40.G28.15", "S40.G28.15.001", "206", message, InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }

    [Serializable]
    private class CCH15 : SxxControleDonnee
    {
        internal CCH15(SxxDonnee rubrique)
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
            get { return 5; }
        }
        /// <summary>
        /// This check has no version condition, unlike the other four. Code 215 is therefore tested
        /// against S40.G28.15.001 under S40.G01.00 in every version.
        /// </summary>
        protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            if (valeur == "215")
            {
                RubriqueGroupe groupe = rubrique.FindAncetre("S40.G01.00");
                if (groupe != null)
                {
                    if (groupe.ExistsGroupeDescendantContenantValeur("S40.G28.15", "S40.G28.15.001", "215", message, InitRubriquesFiltrees(rubrique), action))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
            }
            return true;
        }
    }

}
