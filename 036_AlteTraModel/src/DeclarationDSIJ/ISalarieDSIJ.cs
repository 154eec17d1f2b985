using System;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Interface pour SalarieDSIJ
    /// </summary>
    public interface ISalarieDSIJ : IPaieTransactable
    {
        #region Properties

        #region IdSalarie
        /// <summary>
        /// Valeur de la cl lie <see cref="ISalarie"/>.
        /// </summary>
        /// <value>
        /// Valeur de la cl lie <see cref="ISalarie"/>.
        /// </value>
        new Guid IdSalarie
        {
            // Secondary key used by GetSalarieDSIJBySK; one record per employee.
            get;
            set;
        }
        #endregion

        #region AttributProf
        /// <summary>
        /// Emploi / Qualification / Catgorie professionnelle du salari 
        /// </summary>
        /// <value>
        /// Emploi / Qualification / Catgorie professionnelle du salari 
        /// </value>
        new String AttributProf
        {
            // Free text holding the employee's job, qualification and category.
            get;
            set;
        }
        #endregion

        #region Salarie
        /// <summary>
        /// Instance lie <see cref="ISalarie"/> associe  <see cref="ISalarieDSIJ"/>.
        /// </summary>
        /// <value>
        /// Instance lie <see cref="ISalarie"/> associe  <see cref="ISalarieDSIJ"/>.
        /// </value>
        [Browsable(false)]
        new ISalarie Salarie
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
