/*
 * Wraps an IAssociationProfilSousProfil link between a profile and a sub-profile. It exposes both
 * codes and caches the profile's type for the base class. Assigning VersionEnCours moves one of
 * two thread-wide markers, chosen by EstProfilPlanPaie: the plan update for plan profiles, the
 * effect date for the others. OnAfterSetTypeProfil creates the first period version once the type
 * is known, unless one already exists or a transfer is running.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Ajoutez dans cette classe des méthodes propres à l'entité IAssociationProfilSousProfil.
    /// </summary>
    public sealed class AssociationProfilSousProfilHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Holds the linked profile's type; null means it has not been read yet. It is filled on
        /// the first GetTypeProfil call and kept for this object's lifetime.
        /// </summary>
        private TypeProfilEnum? _typeProfil = null;

        public AssociationProfilSousProfilHelperObject(IAssociationProfilSousProfil associationProfilSousProfil)
            : base(associationProfilSousProfil)
        {
        }

        public string CodeProfil
        {
            get
            {
                if (AssociationProfilSousProfil.IdProfil != Guid.Empty)
                {
                    // The profile code goes through its helper's GetCode, while the sub-profile
                    // code below is read directly from its Code property.
                    return AssociationProfilSousProfil.Profil.Helper.GetCode();
                }
                else
                {
                    return null;
                }
            }
        }

        public string CodeSousProfil
        {
            get
            {
                if (AssociationProfilSousProfil.IdSousProfil != Guid.Empty)
                {
                    return AssociationProfilSousProfil.SousProfil.Code;
                }
                else
                {
                    return null;
                }
            }
        }



        protected override TypeProfilEnum? GetTypeProfil()
        {
            if (_typeProfil == null)
            {
                // The first call reads Profil.TypeProfil, so Profil must be set by then. If that
                // type is null, .Value throws InvalidOperationException instead of returning null.
                _typeProfil = AssociationProfilSousProfil.Profil.TypeProfil;
            }
            return _typeProfil.Value;
        }

        public IAssociationProfilSousProfilVersion VersionEnCours
        {
            get
            {
                return (IAssociationProfilSousProfilVersion)GetVersionPeriodeEnCours(AssociationProfilSousProfil, AssociationProfilSousProfil.MainManager);
            }
            set
            {
                // Plan profiles position the thread by the version's plan update start; other
                // profiles position it by the version's DateDebut.
                if (EstProfilPlanPaie())
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
                }
                else
                {
                    PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
                }
            }
        }

        public void OnAfterSetTypeProfil()
        {
            // Only the first version is created here. An entity that already has a current
            // version, or any call during transfer, adds nothing.
            if (AssociationProfilSousProfil.VersionEnCours == null
                && PaieVariablesThread.TypeTraitement != TypeTraitementEnum.EnTransfert)
            {
                UpdatePeriodeVersion();
            }
        }

        #region Properties

        public IAssociationProfilSousProfil AssociationProfilSousProfil
        {
            get
            {
                return (IAssociationProfilSousProfil)this.Transactable;
            }
        }

        #endregion
    }
}
