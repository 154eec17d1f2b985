using System;
using System.Collections.Generic;

using AlteTra.Model.PlanPaie;


using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper over an IVariableVersion business object. The manager named in the attribute
    /// builds and lists these, and the factory name ties the class to that model interface.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(VariableVersionBindingManager))]
    [UbiDataBindingFactoryName("IVariableVersion")]
    public sealed class VariableVersionBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public VariableVersionBindingObject() : base()
        {

        }

        #region Success properties

        /// <summary>
        /// Instance.
        /// </summary>
        public IVariableVersion VariableVersionInstance
        {
            get
            {
                // A soft cast, so this is null when nothing is bound or when the bound
                // transactable is of another type. Every getter below checks it, and every setter
                // assumes it is set.
                return Transactable as IVariableVersion;
            }
        }
        /// <summary>
        /// Id de la variable (IdVariable).
        /// </summary>
        public Guid IdVariable
        {
            get
            {
                // With no bound instance this reads as Guid.Empty rather than throwing, so an
                // unbound row still renders.
                if (VariableVersionInstance == null)
                    return Guid.Empty;
                return VariableVersionInstance.IdVariable;
            }
            set
            {
                // The setter requires a bound instance, because it dereferences
                // VariableVersionInstance directly.
                VariableVersionInstance.IdVariable = value;
            }
        }
        /// <summary>
        /// Id from mise à jour ayant provoqué la dernière modif (IdMiseAJourPlanPlaie).
        /// </summary>
        public Guid IdMiseAJourPlanPlaie
        {
            get
            {
                // Guid.Empty stands for "no instance" here. Callers cannot tell that apart from a
                // stored empty id.
                if (VariableVersionInstance == null)
                    return Guid.Empty;
                return VariableVersionInstance.IdMiseAJourPlanPlaie;
            }
            set
            {
                VariableVersionInstance.IdMiseAJourPlanPlaie = value;
            }
        }
        /// <summary>
        /// Valeur.
        /// </summary>
        public UbiVariant Valeur
        {
            get
            {
                // This yields the instance's Valeur, or null when either the instance or the value
                // is missing.
                return (VariableVersionInstance?.Valeur != null) ? VariableVersionInstance?.Valeur : null;
            }
            set
            {
                VariableVersionInstance.Valeur = value;
            }
        }
        /// <summary>
        /// Domaine.
        /// </summary>
        public long? ValeurDomaine
        {
            get
            {
                // Null here means no bound instance. A bound instance passes its own nullable
                // domain straight through.
                if (VariableVersionInstance == null)
                    return null;
                return VariableVersionInstance.ValeurDomaine;
            }
        }
        /// <summary>
        /// Valeur stockée.
        /// </summary>
        public object ValeurStockee
        {
            get
            {
                // The empty string replaces null for both a missing instance and a null stored
                // value, so report fields never receive null.
                return VariableVersionInstance?.ValeurStockee ?? "";
            }
            set
            {
                VariableVersionInstance.ValeurStockee = value;
            }
        }

        #endregion

        #region Relational properties

        // Variable builder.
        private VariableBindingObject NewVariable()
        {
            // This is the factory handed to the link property. It creates a fresh business object
            // through VariableBindingObject.CreateObject, so a new link target is a real model
            // instance and not an empty wrapper.
            VariableBindingObject dataBindingObject = new VariableBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Variable associée (exemple de nom de champs pour une liaison 1-1 sur la clé primaire.
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get
            {
                // A new link object is built on every read. It holds at most one item, and only
                // when the model's Variable is non-null, so an unset relation comes back as an
                // empty link, not null.
                UbiDataBindingLinkProperty<VariableBindingObject> variableLink = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);
                if (VariableVersionInstance?.Variable != null)
                {
                    VariableBindingObject bindingVariable = new VariableBindingObject();
                    bindingVariable.SetBusinessObject(VariableVersionInstance.Variable);
                    variableLink.Add(bindingVariable);
                }
                return variableLink;
            }
        }

        // MiseAJourPlanPaie builder.
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie()
        {
            // Same pattern as NewVariable: the new target is backed by an object from the binding
            // object's own CreateObject.
            MiseAJourPlanPaieBindingObject dataBindingObject = new MiseAJourPlanPaieBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// MiseAJourPlanPaie associée (exemple de nom de champs pour une liaison 1-1 sur une clé non primaire).
        /// </summary>
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
        {
            get
            {
                // Rebuilt on each access, with zero or one item. Changes made to the returned link
                // object are not kept between reads.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> miseAJourPlanPaieLink = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaie);
                if (VariableVersionInstance?.MiseAJourPlanPaie != null)
                {
                    MiseAJourPlanPaieBindingObject bindingMiseAJourPlanPaie = new MiseAJourPlanPaieBindingObject();
                    bindingMiseAJourPlanPaie.SetBusinessObject(VariableVersionInstance.MiseAJourPlanPaie);
                    miseAJourPlanPaieLink.Add(bindingMiseAJourPlanPaie);
                }
                return miseAJourPlanPaieLink;
            }
        }
        #endregion

        #region Méthodes UbiBindingObject

        /// <summary>
        /// Sélectionne un VariableVersion.
        /// </summary>
        /// <param name="keys">Collection contenant les clefs pour retrouver l'instance désirée</param>
        /// <returns>L'instance désirée.</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Si aucune clé primaire
            if (!keys.Contains("InstanceId"))
                return null;

            // On extrait l'Id
            Guid id = ((Guid)(keys["InstanceId"]));
            // The caller must pass a Guid under "InstanceId". Any other value type makes the cast
            // throw. A missing key returns null before this point.
            return PaieMainManager.PlanPaieManager.GetVariableVersionByPK(id);
        }


        /// <summary>
        /// Vérifie si la clé primaire de l'objet de liaison est contenu dans la liste fournie (No BackOffice).
        /// </summary>
        /// <param name="values">Valeurs primaires à comparer</param>
        /// <returns>True si la clef primaire correspond</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The key check comes first, so short-circuit evaluation skips the cast when
            // "InstanceId" is absent. A non-Guid value under that key throws.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Crée une instance d'objet métier correspondant à l'objet de liaison.
        /// </summary>
        /// <returns>L'instance d'objet transactionnel correspondant à l'objet de liaison.</returns>
        public override UbiTransactable CreateObject()
        {
            // New instances always come from the plan-paie manager, so business-side
            // initialisation of the object happens there.
            return PaieMainManager.PlanPaieManager.CreateVariableVersion();
        }

        #endregion
    }
}
