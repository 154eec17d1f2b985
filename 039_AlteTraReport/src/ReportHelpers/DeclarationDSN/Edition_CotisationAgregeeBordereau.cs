using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_CotisationAgregeeBordereau
    {
        #region Private properties

        private decimal? _assietteAsDecimal;
        private string _assiette;

        private decimal? _reductionAsDecimal;
        private string _reduction;

        private decimal _tauxCalculAsDecimal;
        private decimal? _montantAsDecimal;
        private string _montant;

        #endregion

        #region Private methods

        /// <summary>
        /// The CTP code is the first three characters of the code-label text. Shorter or empty text
        /// gives null, for example "100 RG..." gives "100".
        /// </summary>
        private string GetCodeCtp()
        {
            if (string.IsNullOrEmpty(CodeLibelleCotisation) || CodeLibelleCotisation.Length < 3)
            {
                return null;
            }
            return CodeLibelleCotisation.Substring(0, 3);
        }

        #endregion

        public string CodeLibelleCotisation { get; set; }

        public string Qualifiant { get; set; }

        public string Assiette
        {
            get
            {
                // When negative amounts exist, they are shown on a second line under the value, in
                // parentheses.
                if (!string.IsNullOrEmpty(_assiette) && !string.IsNullOrEmpty(MontantsNegatifs))
                {
                    return _assiette + "\r\n(" + MontantsNegatifs + ")";
                }
                return _assiette;
            }
        }

        /// <summary>
        /// Affecte la valeur de l'assiette, ainsi que son équivalent décimal.
        /// </summary>
        /// <param name="value">Valeur de l'assiette.</param>
        public void SetAssiette(string value)
        {
            _assiette = value;
            // Null or empty text leaves the earlier decimal as it was, and null on first set. The
            // calculation then treats the base as missing.
            if (!string.IsNullOrEmpty(value))
            {
                _assietteAsDecimal = value.StringToDecimal();
            }
        }

        public bool AssietteModifiee { get; set; }

        public string Taux { get; set; }

        public bool TauxModifie { get; set; }

        public string Reduction
        {
            get
            {
                if (!string.IsNullOrEmpty(_reduction) && !string.IsNullOrEmpty(MontantsNegatifs))
                {
                    return _reduction + "\r\n(" + MontantsNegatifs + ")";
                }
                return _reduction;
            }
        }

        /// <summary>
        /// Affecte la valeur de la réduction, ainsi que son équivalent décimal.
        /// </summary>
        /// <param name="value">Valeur de la valeur.</param>
        public void SetReduction(string value)
        {
            _reduction = value;
            if (!string.IsNullOrEmpty(value))
            {
                _reductionAsDecimal = value.StringToDecimal();
            }
        }

        public bool ReductionModifiee { get; set; }

        /// <summary>
        /// Indique si le montant est à saisir manuellement (taux de calcul absent).
        /// </summary>
        public bool SaisieManuelle { get; private set; }

        /// <summary>
        /// Affecte le taux de calcul, ainsi que son équivalent décimal.
        /// Positionne aussi SaisieManuelle lorsque la valeur passée est vide.
        /// </summary>
        /// <param name="value">Valeur du taux.</param>
        public void SetTauxCalcul(string value)
        {
            // An empty rate marks the amount for manual entry. The rate is still parsed, so
            // StringToDecimal must accept empty input.
            SaisieManuelle = string.IsNullOrEmpty(value);
            _tauxCalculAsDecimal = value.StringToDecimal();
        }

        /// <summary>
        /// Permet d'obtenir le montant calculé à partir de l'assiette, du taux et de la réduction.
        /// </summary>
        public decimal MontantAsDecimal
        {
            get
            {
                // Computed once and cached, so any setter called after the first read has no
                // effect on the amount. CalculSansTaux forces a 100 rate, meaning the base is used
                // at full value.
                if (!_montantAsDecimal.HasValue)
                {
                    if (CalculSansTaux)
                    {
                        _tauxCalculAsDecimal = 100;
                    }
                    _montantAsDecimal = DSNDucsHelper.CalculeTotal(_assietteAsDecimal, _tauxCalculAsDecimal, _reductionAsDecimal, true, GetCodeCtp(), false);
                }
                return _montantAsDecimal.Value;
            }
        }

        public string Montant
        {
            get
            {
                // Also cached on first read. The "(*)" suffix marks amounts that involve negative
                // values.
                if (_montant == null)
                {
                    if (SaisieManuelle)
                    {
                        _montant = "Saisie manuelle";
                    }
                    else
                    {
                        _montant = MontantAsDecimal.DecimalToString(2);
                        if (!string.IsNullOrEmpty(MontantsNegatifs))
                        {
                            _montant += " (*)";
                        }
                    }
                }
                return _montant;
            }
        }

        public string MontantsNegatifs { get; set; }

        public string CodeInsee { get; set; }

        public bool CalculSansTaux { get; set; }
    }
}
