using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Every Get/Set pair below follows the same pattern: reads and writes go to the current dated
    /// version, with the delegate used for the thin-client entity or during transfer.
    /// </summary>
    public sealed class ElementProfilRubHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Type de profil de l'entité
        /// </summary>
        private TypeProfilEnum? _typeProfil;

        public ElementProfilRubHelperObject(IElementProfilRub elementProfilRub)
            : base(elementProfilRub)
        {
        }

        /// <summary>
        /// Retourne le code du profil
        /// </summary>
        public string CodeProfil
        {
            // An empty profile id yields null rather than dereferencing Profil, which would have
            // nothing to point to.
            get { return this.ElementProfilRub.IdProfil != Guid.Empty ? this.ElementProfilRub.Profil.Helper.GetCode() : null; }
        }

        /// <summary>
        /// Retourne le code de la rubrique
        /// </summary>
        public string CodeRubrique
        {
            // An empty rubric id yields null without touching the Rubrique navigation property.
            get { return this.ElementProfilRub.IdRubrique != Guid.Empty ? this.ElementProfilRub.Rubrique.Code : null; }
        }

        /// <summary>
        /// Retourne le type de profil de l'entité
        /// </summary>
        protected override TypeProfilEnum? GetTypeProfil()
        {
            // The profile type is read once and cached; a later change of the profile is not
            // reflected by this helper.
            if (this._typeProfil == null)
            {
                this._typeProfil = this.ElementProfilRub.Profil.TypeProfil;
            }

            // If Profil.TypeProfil itself is null, the cache stays null and .Value throws
            // InvalidOperationException.
            return this._typeProfil.Value;
        }

        /// <summary>
        /// Retourne la base de l'entité
        /// </summary>
        public string GetBase(StringGetterDelegate getterDelegate)
        {
            // When the thin client is accessing this entity, the delegate's value wins over the
            // stored version.
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            // Throws NullReferenceException if there is no current version; the setters create one
            // but the getters do not.
            return this.ElementProfilRub.VersionEnCours.Base;
        }

        /// <summary>
        /// Renseigne la base de l'entité
        /// </summary>
        public void SetBase(StringSetterDelegate setterDelegate, string valueToSet)
        {
            // During transfer, values bypass versioning entirely and go straight to the delegate,
            // so no dated version is created or changed.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // A new or adjusted dated version is only requested when none exists or the value
            // actually changes, so writing an identical value leaves the version history
            // untouched.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.Base != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            // This assignment must follow UpdatePeriodeVersion, which supplies the version when it
            // was null.
            this.ElementProfilRub.VersionEnCours.Base = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne le taux salarial de l'entité
        /// </summary>
        public string GetTauxSalarial(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.TauxSalarial;
        }

        /// <summary>
        /// Renseigne le taux salarial de l'entité
        /// </summary>
        public void SetTauxSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.TauxSalarial != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.TauxSalarial = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne le montant patronal de l'entité
        /// </summary>
        public string GetMontantPatronal(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.MontantPatronal;
        }

        /// <summary>
        /// Renseigne le montant patronale de l'entité
        /// </summary>
        public void SetMontantPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.MontantPatronal != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.MontantPatronal = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne le montant salarial de l'entité
        /// </summary>
        public string GetMontantSalarial(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.MontantSalarial;
        }

        /// <summary>
        /// Renseigne le montant salarial de l'entité
        /// </summary>
        public void SetMontantSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.MontantSalarial != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.MontantSalarial = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne le taux patronal de l'entité
        /// </summary>
        public string GetTauxPatronal(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.TauxPatronal;
        }

        /// <summary>
        /// Renseigne le taux patronal de l'entité
        /// </summary>
        public void SetTauxPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.TauxPatronal != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.TauxPatronal = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne l'assiette de l'entité
        /// </summary>
        public string GetAssiette(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.Assiette;
        }

        /// <summary>
        /// Renseigne l'assiette de l'entité
        /// </summary>
        public void SetAssiette(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.Assiette != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.Assiette = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne le libellé de l'entité
        /// </summary>
        public string GetLibelle(StringGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.Libelle;
        }

        /// <summary>
        /// Renseigne le libellé de l'entité
        /// </summary>
        public void SetLibelle(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Same order as SetBase: version first, then write, then the delegate for the edited
            // entity.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.Libelle != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.Libelle = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Retourne la date de régularisation de l'entité
        /// </summary>
        public UbiDate GetDateRegularisation(UbiDateGetterDelegate getterDelegate)
        {
            if (this.AccedeEntite())
            {
                return getterDelegate();
            }

            return this.ElementProfilRub.VersionEnCours.DateRegularisation;
        }

        /// <summary>
        /// Renseigne la date de régularisation de l'entité
        /// </summary>
        public void SetDateRegularisation(UbiDateSetterDelegate setterDelegate, UbiDate valueToSet)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);

                return;
            }

            // Compares with the UbiDate != operator, so what counts as a change depends on how
            // that type defines equality.
            if ((this.ElementProfilRub.VersionEnCours == null) || (this.ElementProfilRub.VersionEnCours.DateRegularisation != valueToSet))
            {
                UpdatePeriodeVersion();
            }

            this.ElementProfilRub.VersionEnCours.DateRegularisation = valueToSet;

            // Est-on en train de renseigner l'entité en cours dans le client mince ?
            if (this.ModifieEntite())
            {
                setterDelegate(valueToSet);
            }
        }

        /// <summary>
        /// Accesseurs helper sur la version de période en cours gérant la mise à jour de la date de l'objet PaieVariablesThread
        /// </summary>
        public IElementProfilRubVersion VersionEnCours
        {
            // The version returned depends on the reference date held in PaieVariablesThread, so
            // it can change after the setter below runs.
            get { return (IElementProfilRubVersion)GetVersionPeriodeEnCours(this.ElementProfilRub, this.ElementProfilRub.MainManager); }

            // The setter does not store the version; it only moves the thread's reference date so
            // that the getter then resolves to this version.
            set
            {
                // Définit la date de référence pour le plan de paie
                if (EstProfilPlanPaie())
                {
                    // For payroll-plan profiles the reference is the plan update start, not the
                    // effective date.
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
                }
                // Définit la date de référence pour les autres entités
                else
                {
                    // For other profiles the version's start date becomes the thread's effective
                    // date, affecting every later version lookup on this thread.
                    PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
                }
            }
        }

        /// <summary>
        /// Accesseur helper sur Transactable
        /// </summary>
        public IElementProfilRub ElementProfilRub
        {
            get { return (IElementProfilRub)this.Transactable; }
        }
    }
}
