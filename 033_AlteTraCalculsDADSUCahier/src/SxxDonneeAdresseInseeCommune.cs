/*
 * INSEE commune item of an address, which adds one control to the address rules: a non-empty
 * commune code is rejected when the sibling country code shows a foreign address. The constructor
 * registers that control in Controles, so it runs during the item-specific checks at the end of
 * validation. Its type CCH and severity 0 decide whether it is kept when a caller filters controls
 * by type or severity.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main ;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    //------------------------------------------------------------------------------------
    [Serializable]
    public class SxxDonneeAdresseInseeCommune : SxxDonneeAdresse
    {
        //------------------------------------------------------------------------------------
        [Serializable]
        class CCH01 : SxxControleAdresse
        {
            //------------------------------------------------------------------------------------
            internal CCH01(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            //------------------------------------------------------------------------------------
            internal override ControleGenerique TypeControle
            {
                // The type and severity below are what the control filter of the item-specific
                // checks compares against.
                get { return ControleGenerique.CCH; }
            }
            //------------------------------------------------------------------------------------
            internal override int Gravite
            {
                get { return 0; }
            }
            //------------------------------------------------------------------------------------
            protected override int Indice
            {
                get { return 1; }
            }
            //------------------------------------------------------------------------------------
            protected override bool Validation(string   valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase        rubrique,
                                               MessageDADSU_Cahier message,
                                               Action action,
                                               bool pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur))
                {
                    // An empty commune code always passes; a filled one fails only when the
                    // country code of the same address is not French.
                    if (((SxxDonneeAdresse)this.Rubrique).EstAdresseEtrangere(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurRubriqueNonAutorisee, DADSUMessages.RubriqueNonAutorisee); 
                        return false;
                    }
                }
                return true;
            }
        }
        //------------------------------------------------------------------------------------
        public SxxDonneeAdresseInseeCommune(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Added in the constructor, so every INSEE commune item carries this control from
            // creation.
            Controles.Add(new CCH01(this));
        }
    }
}
