using System;
using System.Collections.Generic;

using AlteTra.Model.Salaries;


using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper linking an employee position to a social body, with flattened display fields
    /// read from the Organisme link.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(AssociationSalariePosteOrganismeBindingManager))]
    [UbiDataBindingFactoryName("IAssociationSalariePosteOrganisme")]
    public sealed class AssociationSalariePosteOrganismeBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AssociationSalariePosteOrganismeBindingObject() : base()
        {

        }

        /// <summary>
        /// Code organisme
        /// </summary>
        public String CodeOrganisme
        {
            get
            {
                // Organisme always returns a link object, so this reads SingleItem. The Code comes
                // from the one bound organisme.
                return (Organisme == null) ? null : Organisme.SingleItem.Code;
            }
        }
        /// <summary>
        /// Raison Sociale Organisme
        /// </summary>
        public String RaisonSocialeOrganisme
        {
            get
            {
                // Reads through the same Organisme link as CodeOrganisme.
                return (Organisme == null) ? null : Organisme.SingleItem.RaisonSociale;
            }
        }
        /// <summary>
        /// Libellé du type d'organisme
        /// </summary>
        public String LabelTypeOrganisme
        {
            get
            {
                // The localized type label comes from the organisme's own binding object.
                return (Organisme == null) ? null : Organisme.SingleItem.TypeOrganismeLocalizedLabel;
            }
        }
        
        /// <summary>
        /// Infobulle affichant le code de l'organisme
        /// </summary>
        public String TooltipOrganisme
        {
            get
            {
                // No null check is made here, so the result depends entirely on SingleItem of the
                // Organisme link.
                return "Code organisme : " + Organisme.SingleItem.Code;
            }
        }

        #region Success properties

        /// <summary>
        /// Instance.
        /// </summary>
        public IAssociationSalariePosteOrganisme AssociationSalariePosteOrganismeInstance
        {
            get
            {
                // Null when nothing is bound or the type differs. Setters below require a bound
                // instance.
                return Transactable as IAssociationSalariePosteOrganisme;
            }
        }
        /// <summary>
        /// Poste (IdSalariePoste).
        /// </summary>
        public Guid IdSalariePoste
        {
            get
            {
                // Guid.Empty means no bound instance.
                if (AssociationSalariePosteOrganismeInstance == null)
                    return Guid.Empty;
                return AssociationSalariePosteOrganismeInstance.IdSalariePoste;
            }
            set
            {
                AssociationSalariePosteOrganismeInstance.IdSalariePoste = value;
            }
        }
        /// <summary>
        /// Organisme (IdOrganisme).
        /// </summary>
        public Guid IdOrganisme
        {
            get
            {
                // Guid.Empty means no bound instance. Setting this id does not by itself fill the
                // Organisme link, which reads the model's Organisme object.
                if (AssociationSalariePosteOrganismeInstance == null)
                    return Guid.Empty;
                return AssociationSalariePosteOrganismeInstance.IdOrganisme;
            }
            set
            {
                AssociationSalariePosteOrganismeInstance.IdOrganisme = value;
            }
        }
        /// <summary>
        /// Poste exclus ou pas.
        /// </summary>
        public bool Exclus
        {
            get
            {
                // An unbound object reads as not excluded.
                return AssociationSalariePosteOrganismeInstance?.Exclus ?? false;
            }
            set
            {
                AssociationSalariePosteOrganismeInstance.Exclus = value;
            }
        }
        /// <summary>
        /// Code population de la norme DUCS
        /// </summary>
        public string CodePopulationNormeDUCS
        {
            get
            {
                // The empty string replaces null so that grids and reports never receive null.
                return AssociationSalariePosteOrganismeInstance?.CodePopulationNormeDUCS ?? "";
            }
            set
            {
                AssociationSalariePosteOrganismeInstance.CodePopulationNormeDUCS = value;
            }
        }

        #endregion

        #region Relational properties

        // SalariePoste builder.
        private SalariePosteBindingObject NewSalariePoste()
        {
            // Link targets come from SalariePosteBindingObject.CreateObject, so a new target is a
            // real model instance.
            SalariePosteBindingObject dataBindingObject = new SalariePosteBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// SalariePoste associé (exemple de nom de champs pour une liaison 1-1 sur la clé primaire.
        /// </summary>
        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
        {
            get
            {
                // Rebuilt on each read, with zero or one item, and never null.
                UbiDataBindingLinkProperty<SalariePosteBindingObject> salariePosteLink = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
                if (AssociationSalariePosteOrganismeInstance?.SalariePoste != null)
                {
                    SalariePosteBindingObject bindingSalariePoste = new SalariePosteBindingObject();
                    bindingSalariePoste.SetBusinessObject(AssociationSalariePosteOrganismeInstance.SalariePoste);
                    salariePosteLink.Add(bindingSalariePoste);
                }
                return salariePosteLink;
            }
        }

        // Organisme builder.
        private OrganismeBindingObject NewOrganisme()
        {
            // New organisme targets are created through OrganismeBindingObject.CreateObject.
            OrganismeBindingObject dataBindingObject = new OrganismeBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Organisme associé (exemple de nom de champs pour une liaison 1-1 sur la clé primaire.
        /// </summary>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
        {
            get
            {
                // Never null. It holds an item only when the model's Organisme is set. The display
                // properties above all read through this getter, so each of them builds a new
                // link.
                UbiDataBindingLinkProperty<OrganismeBindingObject> organismeLink = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);
                if (AssociationSalariePosteOrganismeInstance?.Organisme != null)
                {
                    OrganismeBindingObject bindingOrganisme = new OrganismeBindingObject();
                    bindingOrganisme.SetBusinessObject(AssociationSalariePosteOrganismeInstance.Organisme);
                    organismeLink.Add(bindingOrganisme);
                }
                return organismeLink;
            }
        }
        #endregion

        #region Méthodes UbiBindingObject

        /// <summary>
        /// Sélectionne un AssociationSalariePosteOrganisme.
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
            // Lookup uses the salaries manager. "InstanceId" must be a Guid, and a missing key has
            // already returned null.
            return PaieMainManager.SalariesManager.GetAssociationSalariePosteOrganisme(id);
        }


        /// <summary>
        /// Vérifie si la clé primaire de l'objet de liaison est contenu dans la liste fournie (No BackOffice).
        /// </summary>
        /// <param name="values">Valeurs primaires à comparer</param>
        /// <returns>True si la clef primaire correspond</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The key check comes before the cast, so a missing key returns false without
            // throwing.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Crée une instance d'objet métier correspondant à l'objet de liaison.
        /// </summary>
        /// <returns>L'instance d'objet transactionnel correspondant à l'objet de liaison.</returns>
        public override UbiTransactable CreateObject()
        {
            // New associations are created by the salaries manager.
            return PaieMainManager.SalariesManager.CreateAssociationSalariePosteOrganisme();
        }

        #endregion
    }
}
