/*
 * Wraps an Orchestra parametrage record and exposes its reference company base as a code that can
 * be read or set by secondary key.
 */
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe ParametrageOrchestraHelperObject
    public sealed class ParametrageOrchestraHelperObject : PaieOrchestraHelperObject
    {
        #region Constructeurs

        public ParametrageOrchestraHelperObject(IParametrageOrchestra parametrageOrchestra)
            : base(parametrageOrchestra)
        {
        }
        #endregion Constructeurs

        #region Getters/Setters sur les attributs de liste

        public string CodeBaseSocieteReference
        {
            get
            {
                if (ParametrageOrchestra.BaseSocieteReference == null)
                {
                    return null;
                }
                return ParametrageOrchestra.BaseSocieteReference.Code;
            }
            set
            {
                // The code is resolved through the administration manager's secondary-key lookup;
                // when nothing is found, the current reference is kept, so this setter never
                // clears it.
                IBaseSociete baseSocieteReference = ParametrageOrchestra.MainManager.AdministrationManager.GetBaseSocieteBySK(value);
                if (baseSocieteReference != null)
                {
                    ParametrageOrchestra.BaseSocieteReference = baseSocieteReference;
                }
            }
        }

        #endregion Getters/Setters sur les attributs de liste
        #region Getters/Setters de haut niveau
        /// <summary>
        /// Casts the base transactable, which the constructor received as this interface.
        /// </summary>
        public IParametrageOrchestra ParametrageOrchestra
        {
            get
            {
                return (IParametrageOrchestra)this.Transactable;
            }
        }

        #endregion

    }
    #endregion Définition de la classe ParametrageOrchestraHelperObject
}
