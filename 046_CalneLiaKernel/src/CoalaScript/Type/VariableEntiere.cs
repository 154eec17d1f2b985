/*
 * Defines an integer-valued script variable and its metaclass. Values arrive as strings, and
 * ValiderValeur_erreur_ runs the interval check in ControleIntervallePour_. On failure it writes a
 * French message to the given stream. The interval text is split into tokens, each read as a
 * bracketed range, and the value passes if any token accepts it. A single metaclass instance,
 * shared through a static field, creates new variables and reports the type code.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using System;

namespace CalneLia.Kernel.CoalaScript.Type
{
    public class VariableEntiere : Variable
    {
        /// <summary>
        /// Single metaclass instance shared by all integer variables and returned by ThisClass.
        /// </summary>
        public static VariableEntiereClass variableEntiereClass = new VariableEntiereClass();

        #region Opérations directes

        #region Property Accessors

        public override CoalaClass ThisClass
        {
            get
            {
                return variableEntiereClass;
            }
        }

        #endregion

        #region Other

        public override Core.Common.Coala Copie()
        {
            return (VariableEntiere)base.Copie();
        }

        #endregion

        #endregion

        #region Asking

        public override bool EstCadreeAGauche()
        { // "Texte" or "Entier"
            return false;
        }

        #endregion Asking

        public override int TailleMinValeur() { return 8; }

        /// <summary>
        /// Historised variables start with null; the others get int.MinValue as the default entry
        /// under the variable's name.
        /// </summary>
        public override void InitialiserDefautDans_(CoalaDictionary unDico)
        {
            if (_Historique())
                unDico.AtPut(nom, null);
            else
                unDico.AtPut(nom, int.MinValue);
        }

        public override string SqlClass() { return "Integer"; }

        /// <summary>
        /// Accepts "?", and any value when no interval is set. Otherwise it returns true at the
        /// first token that either fails to match the range pattern or matches and contains the
        /// value. It returns false only when every token is a valid range that excludes the value.
        /// </summary>
        public override bool ControleIntervallePour_(String valeur)
        {
            // Si on a pas de contrôle sur la variable
            if (valeur == "?")
                return true;

            // The value is parsed before the interval is checked, so parsing runs even when no
            // interval is set.
            int entierValeur = CoalaInteger.Parse(valeur);

            if (Intervalle() == null || Intervalle() == string.Empty)
                return true;

            // matches:
            // [ -2 ,  3    . 5   [
            // ]  - inf ,  4 .76  ]
            // ]  - inf , inf [
            PerlRegularExpression reg = PerlRegularExpression.Create(pattern: @"^\s*(\[|\])\s*(-?(?:(?:[0-9 ]+(?:\.[0-9 ]+)?)|(?:inf)))\s*,\s*(-?(?:(?:[0-9 ]+(?:\.[0-9 ]+)?)|(?:inf)))\s*(\[|\])\s*$");

            CoalaCollection coll;
            Int32 borneMin, borneMax;
            String val;
            Boolean incluMin, incluMax;
            foreach (String s in CoalaString.TokensBasedOn_(Intervalle(), 85))
            {
                if (!reg.Match_(s) || !reg.ContainsGroup())
                    return true;

                coll = reg.MatchedGroups();
                val = (String)coll.At_(1);
                // A leading ']' makes the lower bound strict: ']0,5]' rejects 0, while '[0,5]'
                // accepts it.
                incluMin = (val == "]");

                // borne min
                val = (String)coll.At_(2);
                // -inf maps to int.MinValue + 1, so a value of int.MinValue is rejected by a -inf
                // lower bound whichever bracket opens the range.
                if (val == "-inf")
                    borneMin = int.MinValue + 1;
                else if (val == "inf")
                    borneMin = int.MaxValue;
                else
                    borneMin = CoalaInteger.Parse(val);

                // borne max
                val = (String)coll.At_(3);
                if (val == "-inf")
                    borneMax = int.MinValue + 1;
                else if (val == "inf")
                    borneMax = int.MaxValue;
                else
                    borneMax = CoalaInteger.Parse(val);

                // inclu max
                val = (String)coll.At_(4);
                // A trailing '[' makes the upper bound strict. Example: '[0,10[' with value 10
                // passes 0 <= 10 but fails 10 < 10, so this token rejects it.
                incluMax = (val == "[");

                // si on donne un intervalle valide où est notre valeur...
                if ((incluMin && borneMin < entierValeur || !incluMin && borneMin <= entierValeur)
                && (incluMax && entierValeur < borneMax || !incluMax && entierValeur <= borneMax))
                    return true;
            }

            return false;   // notre valeur a parcouru tous les intervalles et n'a trouvé aucun match
        }


        public override bool ValiderValeur_erreur_(String uneValeur, CoalaStream aStream)
        {
            bool ok = ControleIntervallePour_(uneValeur);
            if (!ok)
            {
                // Separators are stripped so the interval can be compared with fixed forms.
                // Intervals with no dedicated wording get the generic message, which quotes the
                // raw interval.
                String intervalleSimp = CoalaString.SupprimerLesSeparateurs(Intervalle());
                if (intervalleSimp == "[0,inf[")
                    aStream.NextPutAll_("La valeur doit être positive.");
                else if (intervalleSimp == "]0,inf[")
                    aStream.NextPutAll_("La valeur doit être strictement positive.");
                else if (intervalleSimp == "]-inf, 0]")
                    aStream.NextPutAll_("La valeur doit être négative.");
                else if (intervalleSimp == "]-inf, 0[")
                    aStream.NextPutAll_("La valeur doit être strictement négative.");
                else
                    aStream.NextPutAll_("La valeur doit être comprise dans l'intervalle " + Intervalle());
            }
            // The stream receives text only on failure, and the caller gets the check result
            // unchanged.
            return ok;
        }
    }


    // ====================================================================================================
    // ====================================================================================================
    // ====================================================================================================
    // CLASSE
    // ====================================================================================================
    // ====================================================================================================
    // ====================================================================================================
    #region
    public class VariableEntiereClass : VariableClass
    {
        #region Other

        /// <summary>
        /// Fixed type code returned for integer variables.
        /// </summary>
        public override Int32 _VarType()
        {
            return -30005;
        }

        public override Object NewInstance()
        {
            return new VariableEntiere();
        }

        #endregion

    }
    #endregion
}
