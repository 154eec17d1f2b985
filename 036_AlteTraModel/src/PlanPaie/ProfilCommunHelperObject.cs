/*
 * Presents an IProfilCommun as a ProfilHelperObject, with a label built from its Libelle and no
 * code.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    public sealed class ProfilCommunHelperObject : ProfilHelperObject
    {
        public ProfilCommunHelperObject(IProfilCommun profilCommun) : base(profilCommun)
        {
        }

        /// <summary>
        /// Joins MsgDonnees.Commun and the libelle with " : ".
        /// </summary>
        public override string Label => $"{MsgDonnees.Commun} : {GetLibelle()}";

        public override string GetCode()
        {
            // Callers must accept a null code here.
            return null;
        }

        public override string GetLibelle()
        {
            return ProfilCommun.Libelle;
        }

        public IProfilCommun ProfilCommun => (IProfilCommun) Transactable;
    }
}
