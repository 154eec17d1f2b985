using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{
    public sealed class EvenementHelperObject : PaieHelperObject
    {
        public EvenementHelperObject(IEvenement evenement)
            : base(evenement)
        {
        }

        /// <summary>
        /// Retourne le code de la nature
        /// </summary>
        public string CodeNature
        {
            // An empty nature id yields null without loading NatureEvenement.
            get { return this.Evenement.IdNatureEvenement != Guid.Empty ? this.Evenement.NatureEvenement.Code : null; }
        }

        /// <summary>
        /// Retourne le code du salarié
        /// </summary>
        public string CodeSalarie
        {
            // An empty employee-position id yields null; otherwise the employee code comes through
            // the position.
            get { return this.Evenement.IdSalariePoste != Guid.Empty ? this.Evenement.SalariePoste.CodeSalarie : null; }
        }

        /// <summary>
        /// Accesseur helper sur Transactable
        /// </summary>
        public IEvenement Evenement
        {
            get { return (IEvenement)this.Transactable; }
        }
    }
}
