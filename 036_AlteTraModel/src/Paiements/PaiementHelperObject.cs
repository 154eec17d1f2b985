using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Paiements
{
    /// <summary>
    /// Classe Helper pour l'objet d'affaire IPaiement.
    /// </summary>
    public sealed class PaiementHelperObject
        : PaieHelperObject
    {
        /// <summary>
        /// Paiement géré
        /// </summary>
        public IPaiement Paiement
        {
            // The cast assumes the constructor received an IPaiement, so Transactable always holds
            // one; this helper sets nothing else.
            get { return (IPaiement) Transactable; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="paiement">IPaiement que l'on veut piloter</param>
        public PaiementHelperObject(IPaiement paiement)
            : base(paiement)
        {
        }

        #endregion
    }
}
