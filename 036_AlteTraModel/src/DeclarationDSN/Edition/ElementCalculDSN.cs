/*
 * Represents one selectable DSN calculation line: a plain heading, the total of all types of an
 * enumerated heading, or one nature value of that heading. The second constructor always marks the
 * entry enumerated. The first leaves the nature empty, so an enumerated entry built with it reads
 * as the total of all types.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Declarations;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    public class ElementCalculDSN
    {
        private readonly string _codeNature;
        private readonly string _libelle;
        private readonly bool _rubriqueEnumeree;

        public ElementCalculDSN(ICalculDSN calculDsn, bool rubriqueEnumeree)
        {
            Numero = calculDsn.Code;
            _libelle = calculDsn.Libelle;
            _rubriqueEnumeree = rubriqueEnumeree;
            _codeNature = null; // Un Cumul total existe toujours
        }

        public ElementCalculDSN(string numero, string codeNature, string libelle)
        {
            Numero = numero;
            _codeNature = codeNature;
            _libelle = libelle;
            _rubriqueEnumeree = true;
        }

        /// <summary>
        /// For number S21.G00.51.012, a non-enumerated entry gives the bare number. An enumerated
        /// entry without nature gives "S21.G00.51.012 - tous types", and one with nature 011 gives
        /// "S21.G00.51.012 - 011".
        /// </summary>
        public string Code
        {
            get
            {
                // Cas d'une rubrique non énumérée
                if (!_rubriqueEnumeree)
                {
                    return Numero;
                }
                // Cas d'une rubrique énumérée
                if (String.IsNullOrEmpty(_codeNature))
                {
                    // Tout type
                    return Numero + " - tous types";
                }
                else
                {
                    // Valeurs spécifiques en fonction des types demandés
                    return Numero + " - " + _codeNature;
                }
            }
        }

        public string Numero { get; }

        /// <summary>
        /// True for the total-of-all-types entry, which Libelle marks with the " (Cumul)" suffix.
        /// </summary>
        public bool EstRubriqueEnumereeToutType => _rubriqueEnumeree && String.IsNullOrEmpty(_codeNature);

        public string Libelle
        {
            get
            {
                if (EstRubriqueEnumereeToutType)
                {
                    return _libelle + " (Cumul)";
                }
                else
                {
                    return _libelle;
                }
            }
        }

        /// <summary>
        /// An empty nature is turned into null, so NumeroNature shows the bare number for both null
        /// and empty natures.
        /// </summary>
        public String Nature => String.IsNullOrEmpty(_codeNature) ? null : _codeNature;

        public string NumeroNature => String.IsNullOrEmpty(Nature) ? Numero : Numero + " - " + Nature;
    }
}
