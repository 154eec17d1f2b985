/*
 * Wraps a profile/counter element whose values are stored on versions. The four string values and
 * the nullable duration all follow one pattern. A getter reads through the entity delegate when
 * AccedeEntite() is true, and otherwise from the current version. A setter writes straight through
 * the delegate when the thread is in transfer mode. Otherwise it calls UpdatePeriodeVersion first
 * if there is no current version or the value changes, then writes the version, and finally writes
 * the entity too when ModifieEntite() is true. The VersionEnCours setter does not store a version:
 * it moves the thread's position to that version's start.
 */
using System;

using AlteTra.Model.Main;

using Valdera.Kernel;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    public sealed class ElementProfilCompteurHelperObject : PaieHelperObject
    {
        public ElementProfilCompteurHelperObject(IElementProfilCompteur elementProfilCompteur)
            : base(elementProfilCompteur)
        {
        }


        #region Getters/Setters

        /// <summary>
        /// Returns null when no profile id is set (Guid.Empty). It only dereferences Profil when an
        /// id exists.
        /// </summary>
        public string CodeProfil
        {
            get
            {
                if (ElementProfilCompteur.IdProfil == Guid.Empty)
                {
                    return null;
                }

                return ElementProfilCompteur.Profil.Helper.GetCode();
            }
        }

        /// <summary>
        /// Same guard for the counter: an empty id gives null rather than an access to Compteur.
        /// </summary>
        public string CodeCompteur
        {
            get
            {
                if (ElementProfilCompteur.IdCompteur == Guid.Empty)
                {
                    return null;
                }

                return ElementProfilCompteur.Compteur.Code;
            }
        }

        public string GetValeurAcquise(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }

            return ElementProfilCompteur.VersionEnCours.ValeurAcquise;
        }

        public void SetValeurAcquise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                // UpdatePeriodeVersion runs before the write, and only when there is no current
                // version or the value differs. Writing an unchanged value does not call it. The
                // next line then expects a current version to exist.
                if ((ElementProfilCompteur.VersionEnCours == null) || (ElementProfilCompteur.VersionEnCours.ValeurAcquise != valueToSet))
                {
                    UpdatePeriodeVersion();
                }

                ElementProfilCompteur.VersionEnCours.ValeurAcquise = valueToSet;

                // The entity is written only when ModifieEntite() allows it. The version field has
                // already been updated either way.
                if (ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurAcquiseSupplementaire(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }

            return ElementProfilCompteur.VersionEnCours.ValeurAcquiseSupplementaire;
        }

        public void SetValeurAcquiseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if ((ElementProfilCompteur.VersionEnCours == null) || (ElementProfilCompteur.VersionEnCours.ValeurAcquiseSupplementaire != valueToSet))
                {
                    UpdatePeriodeVersion();
                }

                ElementProfilCompteur.VersionEnCours.ValeurAcquiseSupplementaire = valueToSet;

                if (ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurPrise(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }

            return ElementProfilCompteur.VersionEnCours.ValeurPrise;
        }

        public void SetValeurPrise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if ((ElementProfilCompteur.VersionEnCours == null) || (ElementProfilCompteur.VersionEnCours.ValeurPrise != valueToSet))
                {
                    UpdatePeriodeVersion();
                }

                ElementProfilCompteur.VersionEnCours.ValeurPrise = valueToSet;

                if (ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurPriseSupplementaire(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }

            return ElementProfilCompteur.VersionEnCours.ValeurPriseSupplementaire;
        }

        public void SetValeurPriseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if ((ElementProfilCompteur.VersionEnCours == null) || (ElementProfilCompteur.VersionEnCours.ValeurPriseSupplementaire != valueToSet))
                {
                    UpdatePeriodeVersion();
                }

                ElementProfilCompteur.VersionEnCours.ValeurPriseSupplementaire = valueToSet;

                if (ModifieEntite())
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public int? GetDureeDePrise(NullableInt32GetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }

            return ElementProfilCompteur.VersionEnCours.DureeDePrise;
        }

        /// <summary>
        /// The entity setter takes a plain int, so valueToSet.Value is read on the transfer path
        /// and on the ModifieEntite path. valueToSet must therefore be non-null there. The !=
        /// comparison is on int?, so null against null counts as unchanged.
        /// </summary>
        public void SetDureeDePrise(Int32SetterDelegate setterDelegate, int? valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet.Value);
            }
            else
            {
                if (
                    (ElementProfilCompteur.VersionEnCours == null) ||
                    (ElementProfilCompteur.VersionEnCours.DureeDePrise != valueToSet)
                   )
                {
                    UpdatePeriodeVersion();
                }

                ElementProfilCompteur.VersionEnCours.DureeDePrise = valueToSet;

                if (ModifieEntite())
                {
                    setterDelegate(valueToSet.Value);
                }
            }
        }

        #endregion


        public IElementProfilCompteur ElementProfilCompteur
        {
            get
            {
                return (IElementProfilCompteur)Transactable;
            }
        }


        #region Accesseur IElementProfilCompteurVersion

        /// <summary>
        /// The getter asks the base class for the version in force for the current period.
        /// </summary>
        public IElementProfilCompteurVersion VersionEnCours
        {
            get
            {
                return (IElementProfilCompteurVersion)GetVersionPeriodeEnCours(ElementProfilCompteur, ElementProfilCompteur.MainManager);
            }
            // Assigning a version only repositions thread state. A plan-profile element moves to
            // the version's starting plan update, and any other element moves to its DateDebut.
            // value must not be null.
            set
            {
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

        #endregion
    }
}
