/*
 * Resolves the security principal for a call and caches one principal for company-scoped work and
 * one for user-only work. GetPrincipal asks the subclass for a company code taken from the
 * instance and for the current user code. It reuses the matching cached principal while those
 * codes still agree. Otherwise it rebuilds the principal through AdministrationManager lookups.
 * Both caches are instance fields shared by every call on the same controller.
 */
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Security;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Récupère les Principaux pour la sécurité
    /// </summary>
    public abstract class PaieOrchestraAccessController : UbiAccessController
    {
        private readonly IPaieOrchestraMainManager _mainManager;

        /// <summary>
        /// Cached principal for calls that carry a company code; it is rebuilt whenever the company
        /// code or the user code changes.
        /// </summary>
        private PaieOrchestraPrincipal _paiePrincipal;
        /// <summary>
        /// Cached principal for calls without a company code; its BaseSociete is always null.
        /// </summary>
        private PaieOrchestraPrincipal _orchestraPrincipal;

        /// <summary>
        /// Code of the connected user, read on every GetPrincipal call and compared with the cached
        /// principal's user.
        /// </summary>
        protected abstract string CodeUtilisateur { get; }

        /// <summary>
        /// Returns the company code tied to the instance, or null to select the user-only
        /// principal.
        /// </summary>
        protected abstract string GetCodeSociete(object instance);

        /// <summary>
        /// Récupère les Principaux pour la sécurité
        /// </summary>
        /// <param name="mainManager">Le manager principal</param>
        public PaieOrchestraAccessController(IPaieOrchestraMainManager mainManager)
        {
            _mainManager = mainManager;
        }

        /// <summary>
        /// Récupère le principal
        /// </summary>
        /// <param name="instance">L’instance</param>
        /// <returns></returns>
        public override IUbiPrincipal GetPrincipal(object instance)
        {
            string codeSociete = GetCodeSociete(instance);
            string codeUtilisateur = CodeUtilisateur;

            //Si présence de code société 
            //alors Récupérer principal paie
            if (codeSociete != null)
            {

                // Rebuilds when nothing is cached, when the cached company or user is missing, or
                // when either code differs. For example, moving from company A to company B with
                // the same user forces both lookups again.
                if (_paiePrincipal == null || _paiePrincipal.BaseSociete == null
                    || _paiePrincipal.BaseSociete.Code != codeSociete
                    || _paiePrincipal.Utilisateur == null
                    || _paiePrincipal.Utilisateur.Code != codeUtilisateur)
                {

                    IUtilisateur utilisateur = _mainManager.AdministrationManager.GetUtilisateurBySK(codeUtilisateur);

                    IBaseSociete baseSociete = _mainManager.AdministrationManager.GetBaseSocieteBySK(codeSociete);
                    _paiePrincipal = new PaieOrchestraPrincipal(utilisateur, baseSociete);

                }
                //Retourne le principal paie
                return _paiePrincipal;
            }
            //Sinon récupère le principal orchestra
            else
            {
                //Si principal Orchestra pas encore retourne ou 
                //Si le code utilisateur connecté a changé 
                //alors récupérer principal orchestra
                if (_orchestraPrincipal == null || _orchestraPrincipal.Utilisateur == null
                        || _orchestraPrincipal.Utilisateur.Code != codeUtilisateur)
                {

                    // Only the user is looked up on this path; the principal is built with a null
                    // BaseSociete.
                    IUtilisateur utilisateur = _mainManager.AdministrationManager.GetUtilisateurBySK(codeUtilisateur);
                    _orchestraPrincipal = new PaieOrchestraPrincipal(utilisateur, null);

                }
                //Retourne le principal orchestra
                return _orchestraPrincipal;
            }
        }

    }
}
