/*
 * Gives an employee position's profile its code, label and display text, all drawn from the
 * employee behind the position rather than from the profile itself.
 */
#region Directives

using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

#endregion

namespace AlteTra.Model.Salaries
{
    #region Classes

    /// <summary>
    /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class SalariePosteProfilHelperObject : ProfilHelperObject
    {
        #region Constructeurs
        public SalariePosteProfilHelperObject(ISalariePosteProfil salariePosteProfil)
                : base(salariePosteProfil)
        {
        }
        #endregion

        #region Surcharges Méthodes
        public override string Label
        {
            get
            {
                return string.Format("{0} : {1} - {2}", MsgDonnees.Salarie, GetCode(), GetLibelle());
            }
        }

        public override string GetCode()
        {
            // The code is the employee's code as held on the position.
            return SalariePosteProfil.SalariePoste.CodeSalarie;
        }

        public override string GetLibelle()
        {
            ISalarie salarie = SalariePosteProfil.SalariePoste.Salarie;

            // The surname comes first, then the first name, separated by one space: for Nom X and
            // Prenom Y this gives "X Y".
            return string.Format("{0} {1}", salarie.Nom, salarie.Prenom);
        }
        #endregion


        #region Propriétés

        public ISalariePosteProfil SalariePosteProfil
        {
            get
            {
                return (ISalariePosteProfil)Transactable;
            }
        }

        #endregion
    }

    #endregion
}
