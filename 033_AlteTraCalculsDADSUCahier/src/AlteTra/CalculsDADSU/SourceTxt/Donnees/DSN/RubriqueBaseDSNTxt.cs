/*
 * Node types for the DSN text tree. The data rubrique is bound to one LigneDSN, and its Load and
 * Save copy the value between that line and the rubrique's Valeur. The group type hands the
 * document, parent, specification node and periods to RubriqueGroupe.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt.DSN;

namespace AlteTra.CalculsDADSU.SourceTxt.Donnees.DSN
{
    public class RubriqueDonneeDSNTxt : RubriqueDonnee
    {
        #region Membres

        /// <summary>
        /// The same LigneDSN object held in the DSNTxt line list, so Save changes that line in
        /// place. When it is null, Load and Save do nothing.
        /// </summary>
        private readonly DSNTxt.LigneDSN _rubriqueStockee;

        #endregion

        public RubriqueDonneeDSNTxt(DSNTxt.LigneDSN rubriqueStockee, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique) : base(parent, rubriqueCahierTechnique)
        {
            _rubriqueStockee = rubriqueStockee;
        }

        /// <summary>
        /// Always accepts, so no control is run on values read from text.
        /// </summary>
        internal override bool Validation(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message)
        {
            return true;
        }

        /// <summary>
        /// Charger la valeur depuis le stockage
        /// </summary>
        protected void LoadValeur()
        {
            if (_rubriqueStockee != null)
            {
                Valeur = _rubriqueStockee.Valeur;
            }
        }


        /// <summary>
        /// Sauvegarder la valeur dans le fichier
        /// </summary>
        protected void SaveValeur()
        {
            if (_rubriqueStockee != null)
            {
                _rubriqueStockee.Valeur = Valeur;
            }
        }

        /// <summary>
        /// Called by DSNTxt.ChargerDonnees for each selected rubrique.
        /// </summary>
        public void Load()
        {
            LoadValeur();
        }

        /// <summary>
        /// Called by DSNTxt.SauvegarderDonnees for each selected rubrique.
        /// </summary>
        public void Save()
        {
            SaveValeur();
        }
    }

    public class RubriqueGroupeDSNTxt : RubriqueGroupe
    {
        /// <summary>
        /// Passes dsn to the base constructor as the owning document.
        /// </summary>
        public RubriqueGroupeDSNTxt(DSNTxt dsn, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode, string cle)
            : base(dsn, parent, rubriqueCahierTechnique, debutPeriode, finPeriode)
        {
        }
    }
}
