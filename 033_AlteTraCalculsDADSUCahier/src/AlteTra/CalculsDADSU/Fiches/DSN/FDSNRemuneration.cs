/*
 * Wraps one DSN remuneration group and exposes its contract number, type, amount and duration as
 * raw strings. On construction it finds the payment above its group (ancestor S21.G00.50) and,
 * when one exists, adds itself to that payment's remunerations. Activity records are added to it
 * later through AddPaiementActivite.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [Serializable]
    public class FDSNRemuneration : FDSNAncetre
    {
        #region Attributs et propriétés
        public string NumeroContrat
        {
            get { return GetValeur("S21.G00.51.010"); }
        }

        public string TypeRenumeration
        {
            get { return GetValeur("S21.G00.51.011"); }
        }

        public string MontantRenumeration
        {
            get { return GetValeur("S21.G00.51.013"); }
        }

        public string DureeRenumeration
        {
            get { return GetValeur("S21.G00.51.012"); }
        }

        public FDSNPaie Paiement { get; }

        /// <summary>
        /// Public mutable field, empty at construction and only grown through AddPaiementActivite.
        /// </summary>
        public List<FDSNPaiementActivite> Activites = new List<FDSNPaiementActivite>();
        #endregion

        #region Constructeurs
        public FDSNRemuneration(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        {
            Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));
            // With no matching payment the remuneration keeps a null Paiement and belongs to no
            // payment.
            if (Paiement != null)
            {
                Paiement.AddRemunerations(this);
            }
        }
        #endregion

        #region Méthodes publiques

        internal void AddPaiementActivite(FDSNPaiementActivite activite)
        {
            Activites.Add(activite);
        }

        #endregion

        #region Override Methods

        public override string Label
        {
            get { return "Rémunération"; }
        }

        #endregion

    }// FDSNRemuneration
}
