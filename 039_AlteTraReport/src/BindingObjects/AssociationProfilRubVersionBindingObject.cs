using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Affectation d'un profil à une rubrique pour une version.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationProfilRubVersionBindingManager))]
    [UbiDataBindingFactoryName("IAssociationProfilRubVersion")]
    public sealed class AssociationProfilRubVersionBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur par défaut d'un objet de liaison avec la couche de présentation.
        /// </summary>
        /// <remarks>Il faut obligatoire un constructeur sans paramètre.</remarks>
        public AssociationProfilRubVersionBindingObject()
        {}

        #region Propriétés d'aides
        
        /// <summary>
        /// Libellé du profil associé à la rubrique pour la version.
        /// </summary>
        public string LabelProfil
        {
            get
            {
                // Unlike the other helpers, this follows the business objects directly: it throws
                // when nothing is bound or when the linked association or profile is null.
                return AssociationProfilRubVersionInstance.AssociationProfilRub.Profil.Label;
            }
        }
        #endregion Propriétés d'aires

        #region Gestion de l'objet métier

        /// <summary>
        /// Objet de liaison en tant qu'instance de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public IAssociationProfilRubVersion AssociationProfilRubVersionInstance
        {
            get
            {
                // Null when unbound or of another type; most getters below return a default in
                // that case.
                return Transactable as IAssociationProfilRubVersion;
            }
        }

        /// <summary>
        /// Identifiant de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public Guid IdAssociationProfilRub
        {
            get
            {
                // Guid.Empty when unbound.
                return AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.IdAssociationProfilRub : Guid.Empty;
            }

            set
            {
                // Requires a bound business object.
                AssociationProfilRubVersionInstance.IdAssociationProfilRub = value;
            }
        }

        /// <summary>
        /// Identifiant de la mise à jour du plan de paie correspondant au debut de la période de validité.
        /// </summary>
        public Guid? IdMiseAJourPlanPaieDebut
        {
            get
            {
                // Null here means either that nothing is bound or that no starting update is set.
                Guid? result = AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.IdMiseAJourPlanPaieDebut : null;
                return result;
            }

            set
            {
                // Requires a bound business object.
                AssociationProfilRubVersionInstance.IdMiseAJourPlanPaieDebut = value;
            }
        }

        /// <summary>
        /// Identifiant de la mise à jour du plan de paie correspondant à la date de fin de la période de validité.
        /// </summary>
        public Guid? IdMiseAJourPlanPaieFin
        {
            get
            {
                // Null means nothing is bound or no ending update is set, as for the start.
                Guid? result = AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.IdMiseAJourPlanPaieFin : null;
                return result;
            }

            set
            {
                // Requires a bound business object.
                AssociationProfilRubVersionInstance.IdMiseAJourPlanPaieFin = value;
            }
        }

        /// <summary>
        /// Date de début de validité de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                // The period dates belong to IPeriodeVersion, so the instance is cast to it;
                // UbiDate converts the kernel date to a nullable DateTime for binding.
                return AssociationProfilRubVersionInstance != null ? 
                    UbiDate.ToNullableDateTime(AssociationProfilRubVersionInstance.DateDebut) : null;
            }
            // Requires a bound object implementing IPeriodeVersion; the cast throws otherwise.
            set
            {
                AssociationProfilRubVersionInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Date de fin de validité de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                // Null when unbound, otherwise the kernel end date converted for binding.
                return AssociationProfilRubVersionInstance != null ?
                    UbiDate.ToNullableDateTime(AssociationProfilRubVersionInstance.DateFin) : null;
            }
            // A null value is passed to UbiDate to be converted back; the cast requires
            // IPeriodeVersion.
            set
            {
                AssociationProfilRubVersionInstance.DateFin = UbiDate.FromNullableDateTime(value);
            }
        }

        #endregion Gestion de l'objet métier

        #region Propriétés de liaisons

        /// <summary>
        /// Factory for a new starting update created from the link; kept apart from the ending one
        /// so that each link has its own.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
        {
            MiseAJourPlanPaieBindingObject newObj = new MiseAJourPlanPaieBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Mise à jour du plan de paie correspondant au début de la période de validité de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
        {
            get
            {
                // The starting update is read through IPeriodeVersion, the same path as DateDebut.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
                IMiseAJourPlanPaie miseAJourPlanPaie = AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.MiseAJourPlanPaieDebut : null;
                if (miseAJourPlanPaie != null)
                {
                    MiseAJourPlanPaieBindingObject o = new MiseAJourPlanPaieBindingObject();
                    o.SetBusinessObject(miseAJourPlanPaie);
                    result.Add(o);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for a new ending update; it builds the same object as NewMiseAJourPlanPaieDebut.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
        {
            MiseAJourPlanPaieBindingObject newObj = new MiseAJourPlanPaieBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Mise à jour du plan de paie correspondant à la fin de la période de validité de l'affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
        {
            get
            {
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
                // The ending update is read through IPeriodeVersion, the same path as DateFin.
                IMiseAJourPlanPaie miseAJourPlanPaie = AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.MiseAJourPlanPaieFin : null;
                if (miseAJourPlanPaie != null)
                {
                    MiseAJourPlanPaieBindingObject o = new MiseAJourPlanPaieBindingObject();
                    o.SetBusinessObject(miseAJourPlanPaie);
                    result.Add(o);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for a new parent association created from the link.
        /// </summary>
        private AssociationProfilRubBindingObject NewAssociationProfilRub()
        {
            AssociationProfilRubBindingObject newObj = new AssociationProfilRubBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Affectation d'un profil à une rubrique pour une version.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> AssociationProfilRub
        {
            get
            {
                // The link holds the parent association, from which LabelProfil reads the profile.
                UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> result = new UbiDataBindingLinkProperty<AssociationProfilRubBindingObject>(NewAssociationProfilRub);
                // Empty link when nothing is bound or the parent association is missing.
                IAssociationProfilRub associationProfilRub = AssociationProfilRubVersionInstance != null ? AssociationProfilRubVersionInstance.AssociationProfilRub : null;
                if (associationProfilRub != null)
                {
                    AssociationProfilRubBindingObject o = new AssociationProfilRubBindingObject();
                    o.SetBusinessObject(associationProfilRub);
                    result.Add(o);
                }
                return result;
            }
        }

        #endregion Propriétés de liaisons

        #region Méthodes pour l'accès aux données

        /// <inheritdoc/>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without "InstanceId" the lookup is skipped and null is returned.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // Throws if the value is not a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilRubVersionByPK(instanceId);
        }

        /// <inheritdoc/>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // Only InstanceId is compared; the cast throws on a value that is not a Guid.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        /// <inheritdoc/>
        public override UbiTransactable CreateObject()
        {
            // Versions are always created through the plan manager.
            return PaieMainManager.PlanPaieManager.CreateAssociationProfilRubVersion();
        }

        #endregion Méthodes pour l'accès aux données
    }
}
