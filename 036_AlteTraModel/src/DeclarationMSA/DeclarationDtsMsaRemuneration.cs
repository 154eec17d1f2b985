/*
 * Models a pay-period line for an employee with a start date, an end date and a two-character MSA
 * management-unit code. Each value has a current and an initial property backed by one `Champs`
 * field object. Building the object with a non-null employee also adds it to that employee's
 * `Remunerations` collection.
 */
using System;
using AlteTra.Model.Main;


namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public class DeclarationDtsMsaRemuneration : DeclarationDtsMsaLigneSalarie
    {
        #region Declarations & accesseurs
        public DateTime? DateDebutPeriode
        {
            get { return this.ChampsDateDebutPeriode.Valeur; }
            set { this.ChampsDateDebutPeriode.Valeur = value; }
        }

        public DateTime? DateDebutPeriodeInitiale
        {
            get { return this.ChampsDateDebutPeriode.ValeurInitiale; }
            set { this.ChampsDateDebutPeriode.ValeurInitiale = value; }
        }

        public DateTime? DateFinPeriode
        {
            get { return this.ChampsDateFinPeriode.Valeur; }
            set { this.ChampsDateFinPeriode.Valeur = value; }
        }

        public DateTime? DateFinPeriodeInitiale
        {
            get { return this.ChampsDateFinPeriode.ValeurInitiale; }
            set { this.ChampsDateFinPeriode.ValeurInitiale = value; }
        }

        public string UniteGestionMSA
        {
            get { return this.ChampsUniteGestionMSA.Valeur; }
            set { this.ChampsUniteGestionMSA.Valeur = value; }
        }

        public string UniteGestionMSAInitiale
        {
            get { return this.ChampsUniteGestionMSA.ValeurInitiale; }
            set { this.ChampsUniteGestionMSA.ValeurInitiale = value; }
        }

        /// <summary>
        /// The two dates are eight wide and the unit code is two wide, following the same width
        /// convention as the other `Champs` fields.
        /// </summary>
        public ChampsMSADate ChampsDateDebutPeriode = new ChampsMSADate(8);
        public ChampsMSADate ChampsDateFinPeriode = new ChampsMSADate(8);
        public ChampsMSAString ChampsUniteGestionMSA = new ChampsMSAString(2);
        #endregion

        #region Constructeur

        public DeclarationDtsMsaRemuneration(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            : base(declaration, ligneDeclaration, msaSalarie)
        {
            #region Test Contrat Salarie MSA
            // With a null employee the object is built but registered nowhere. Each construction
            // with an employee adds one more entry.
            if (msaSalarie != null)
            {
                msaSalarie.Remunerations.Add(this);
            }
            #endregion
        }

        #endregion
    }
}
