/*
 * Address data items whose number is the address block prefix followed by a suffix, so the numbers
 * of sibling items such as the country code are derived from this item's own number. The file
 * value is filtered with the address character list and stripped of leading and trailing quote,
 * space, dash and point, and of spaces around dashes. Validation rejects values that still start
 * or end with those characters or contain two of them in a row. Country tests read the sibling
 * country code through the rubrique, which the INSEE commune control uses to reject foreign
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    //------------------------------------------------------------------------------------
    /// <summary>
    /// Modélisation d'une rubrique adresse dans le cahier technique de DADS-U
    /// </summary>
    [Serializable]
    public class SxxDonneeAdresse : SxxDonnee
    {
        /// <summary>
        /// Drops the last dot-separated segment of the item number, so "A.B.006" gives "A.B"; with
        /// no dot, or a dot only at index 0, the full number is returned.
        /// </summary>
        protected string NumeroRubriqueAdresse
        {
            get
            {
                string numero = Numero;
                int i = Numero.LastIndexOf('.');
                if (i > 0)
                {
                    numero = Numero.Substring(0, i);
                }
                return numero;
            }
        }
        /// <summary>
        /// Each sibling number is the block prefix plus a fixed suffix, so item "A.B.006" finds its
        /// complement at "A.B.001" and its country code at "A.B.013".
        /// </summary>
        internal string NumeroRuriqueAdresseComplement
        {
            get
            {
                return NumeroRubriqueAdresse + ".001";
            }
        }
        internal string NumeroRuriqueAdresseVoie
        {
            get
            {
                return NumeroRubriqueAdresse + ".006";
            }
        }
        internal string NumeroRuriqueAdresseInseeCommune
        {
            get
            {
                return NumeroRubriqueAdresse + ".007";
            }
        }
        internal string NumeroRuriqueAdresseServiceDistribution
        {
            get
            {
                return NumeroRubriqueAdresse + ".009";
            }
        }
        internal string NumeroRuriqueAdresseCodePostal
        {
            get
            {
                return NumeroRubriqueAdresse + ".010";
            }
        }
        internal string NumeroRuriqueAdresseLocalite
        {
            get
            {
                return NumeroRubriqueAdresse + ".012";
            }
        }
        internal string NumeroRuriqueAdresseCodePays
        {
            get
            {
                return NumeroRubriqueAdresse + ".013";
            }
        }
        internal string NumeroRuriqueAdresseNomPays
        {
            get
            {
                return NumeroRubriqueAdresse + ".014";
            }
        }
        internal string NumeroRuriqueAdresseCodeDistributionEtranger
        {
            get
            {
                return NumeroRubriqueAdresse + ".016";
            }
        }
        internal string NumeroRuriqueAdresseIdentiteDestinataire
        {
            get
            {
                return NumeroRubriqueAdresse + ".017";
            }
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Donnée source</param>
        public SxxDonneeAdresse(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Address items use their own allowed-character list for both the character check and the
        /// character filter.
        /// </summary>
        protected override List<char> GetListeCaracteresAutorises()
        {
            return CaracteresAutorisesAdresses.Instance;
        }
        protected override string FiltreCaracteresInterditsSpecifique(string valeur)
        {
            string valeurPrecedente;
            // Repeats until a full pass changes nothing, because one removal can expose another:
            // "- Rue - Port." becomes " Rue-Port" on the first pass, since the leading space is
            // tested before the dash, and "Rue-Port" on the second.
            do
            {
                valeurPrecedente = valeur;
                valeur = FiltrePremierCaractere(valeur, "\'");
                valeur = FiltrePremierCaractere(valeur, " ");
                valeur = FiltrePremierCaractere(valeur, "-");
                valeur = FiltrePremierCaractere(valeur, ".");
                valeur = FiltreDernierCaractere(valeur, "\'");
                valeur = FiltreDernierCaractere(valeur, " ");
                valeur = FiltreDernierCaractere(valeur, "-");
                valeur = FiltreDernierCaractere(valeur, ".");
                valeur = RemplaceCaracteres(valeur, " -", "-");
                valeur = RemplaceCaracteres(valeur, "- ", "-");
            }
            while (valeurPrecedente != valeur);
            return valeur;
        }

        /// <summary>
        /// Runs after the character check; quote, space, dash and point are rejected as first or
        /// last character, and two of them in a row also fail, with ". " passed to the
        /// consecutive-character check.
        /// </summary>
        protected override bool ValideChaineSpecifique(string valeur,
                                               ref Donnees.RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message)
        {
            List<char> caracteresInterdits = new List<char>();
            caracteresInterdits.Add('\'');
            caracteresInterdits.Add(' ');
            caracteresInterdits.Add('-');
            caracteresInterdits.Add('.');
            if (DADSUChaineHelper.PremierCaractereInterdit(valeur, caracteresInterdits))
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurAdressePremierCaractereInvalide, 
                                                    DADSUMessages.AdressePremierCaractereInvalide); 
                return false;
            }

            if (DADSUChaineHelper.DernierCaractereInterdit(valeur, caracteresInterdits))
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurAdresseDernierCaractereInvalide, 
                                                    DADSUMessages.AdresseDernierCaractereInvalide); 
                return false;
            }
            if (DADSUChaineHelper.DeuxCaracteresInterditsConsecutifs(valeur, caracteresInterdits, ". "))
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurAdresseCaracteresConsecutifsInvalide, 
                                                    DADSUMessages.AdresseCaracteresConsecutifInvalide); 
                return false;
            }
            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant d'indiquer que le code pays correspond à la France ou pas
        /// </summary>
        /// <param name="codePays">Code pays</param>
        internal bool EstCodePaysFrance(string codePays)
        {
            return DADSUAdresseHelper.EstCodePaysFrance(codePays);
        }

        /// <summary>
        /// Reads the value of the sibling country code item through the rubrique, with the same
        /// message, filter list and action.
        /// </summary>
        internal bool EstAdresseFrancaise(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            string codePays = rubrique.FindValeurDonneeSoeur_AsString(NumeroRuriqueAdresseCodePays, message, rubriquesFiltrees, action);
            return EstCodePaysFrance(codePays);
        }
        internal bool EstAdresseFrancaiseSuisseOuBelge(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            string codePays = rubrique.FindValeurDonneeSoeur_AsString(NumeroRuriqueAdresseCodePays, message, rubriquesFiltrees, action);
            // Accepts the French codes recognized by the helper and the literal codes "CH" and
            // "BE".
            return EstCodePaysFrance(codePays) || codePays == "CH" || codePays == "BE";
        }
        /// <summary>
        /// Any address whose country code is not French is foreign, so its result is always the
        /// opposite of EstAdresseFrancaise.
        /// </summary>
        internal bool EstAdresseEtrangere(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            return !EstAdresseFrancaise(rubrique, message, rubriquesFiltrees, action);
        }
    }
}
