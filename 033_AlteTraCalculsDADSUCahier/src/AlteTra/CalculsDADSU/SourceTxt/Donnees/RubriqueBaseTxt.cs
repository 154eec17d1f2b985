/*
 * Node types for the DADSU text tree, mirroring the DSN ones. The data rubrique is bound to one
 * DADSUTxt.LigneDADSU, and its Load and Save copy the value between that line and the rubrique's
 * Valeur. The group type hands the DADSUTxt, parent, specification node and periods to
 * RubriqueGroupe.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.SourceTxt.Donnees
{
    public class RubriqueDonneeTxt : RubriqueDonnee
    {
        /// <summary>
        /// The same line object that the DADSUTxt holds, so Save changes it in place. When it is
        /// null, Load and Save do nothing.
        /// </summary>
        private readonly DADSUTxt.LigneDADSU _rubriqueStockee;

        public RubriqueDonneeTxt(DADSUTxt.LigneDADSU rubriqueStockee, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique) : base(parent, rubriqueCahierTechnique)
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

        public void Load()
        {
            LoadValeur();
        }

        public void Save()
        {
            SaveValeur();
        }
    }

    public class RubriqueGroupeTxt : RubriqueGroupe
    {
        /// <summary>
        /// Passes dadsu to the base constructor as the owning document.
        /// </summary>
        public RubriqueGroupeTxt(DADSUTxt dadsu, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode, string cle)
            : base(dadsu, parent, rubriqueCahierTechnique, debutPeriode, finPeriode)
        {
        }
    }
}
