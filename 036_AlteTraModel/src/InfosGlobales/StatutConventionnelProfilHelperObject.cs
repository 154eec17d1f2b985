using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Helper associé à StatutConventionnelProfil
    /// </summary>
    public sealed class StatutConventionnelProfilHelperObject : ProfilHelperObject
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public StatutConventionnelProfilHelperObject(IStatutConventionnelProfil statutConventionnelProfil) : base(statutConventionnelProfil) { }

        /// <summary>
        /// Accesseur helper sur Transactable
        /// </summary>
        public IStatutConventionnelProfil StatutConventionnelProfil
        {
            get { return (IStatutConventionnelProfil)this.Transactable; }
        }

        /// <summary>
        /// Retourne le Label
        /// </summary>
        public override string Label
        {
            // Produces "<Statut text> : code - libellé", for example "Statut : C1 - Cadre" if
            // MsgDonnees.Statut is "Statut".
            get { return string.Concat(MsgDonnees.Statut, " : ", GetCode(), " - ", GetLibelle()); }
        }

        /// <summary>
        /// Obtient le code spécifié
        /// </summary>
        public override string GetCode()
        {
            // No null check here: a profile without a loaded StatutConventionnel throws, and Label
            // does too.
            return this.StatutConventionnelProfil.StatutConventionnel.Code;
        }

        /// <summary>
        /// Obtient le libellé spécifié
        /// </summary>
        public override string GetLibelle()
        {
            return this.StatutConventionnelProfil.StatutConventionnel.Libelle;
        }
    }
}
