using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Classe Helper pour l'objet d'affaire ITiers.
    /// </summary>
    public class TiersHelperObject
        : PaieHelperObject
    {
        /// <summary>
        /// Gets ou sets Siren
        /// </summary>
        public string Siren
        {
            get
            {
                // The SIREN is not stored on its own: it is read back from the stored SIRET each
                // time, so it always agrees with Tiers.Siret.
                return PaieOutils.GetSirenFromSiret(Tiers.Siret);
            }
            set
            {
                // Writing the SIREN rebuilds the whole SIRET from the new value and the current
                // SIRET, so the NIC part already stored is passed along with it.
                Tiers.Siret = PaieOutils.GetSiretFromSiren(value, Tiers.Siret);
            }
        }

        /// <summary>
        /// Gets ou sets Nic
        /// </summary>
        public string Nic
        {
            get
            {
                // The NIC, like the SIREN, is derived from the stored SIRET rather than kept in a
                // field of its own.
                return PaieOutils.GetNicFromSiret(Tiers.Siret);
            }
            set
            {
                // Writing the NIC rebuilds the SIRET from the current one, so set the SIREN and
                // the NIC in either order without losing the other part.
                Tiers.Siret = PaieOutils.GetSiretFromNic(value, Tiers.Siret);
            }
        }

        /// <summary>
        /// Gets tiers
        /// </summary>
        public ITiers Tiers
        {
            // Cast of the object given to the constructor; the Siren and Nic properties both go
            // through it.
            get { return (ITiers)Transactable; }
        }

        public TiersHelperObject(ITiers tiers)
            : base(tiers)
        {

        }
    }
}
