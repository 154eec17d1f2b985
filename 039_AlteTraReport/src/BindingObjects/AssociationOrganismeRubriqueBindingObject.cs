/*
 * Wraps an organisme–rubrique association business object so reports and data-bound controls can
 * read and edit it. Scalar properties read through the typed instance taken from Transactable.
 * When there is no instance they fall back to Guid.Empty, null, an empty string or false, while
 * setters write straight to the instance. Organisme, Rubrique and CodeDUCS each build a new link
 * list holding zero or one wrapped binding object, and the label properties read through those
 * lists. Loading by key and creating a new association go through
 * PaieMainManager.DeclarationDUCSManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes name AssociationOrganismeRubriqueBindingManager as the query manager for this
    /// type and give IAssociationOrganismeRubrique as its factory name for the data-binding
    /// framework.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationOrganismeRubriqueBindingManager))]
    [UbiDataBindingFactoryName("IAssociationOrganismeRubrique")]
    public sealed class AssociationOrganismeRubriqueBindingObject : PaieDataBindingObject
    {
        #region Constructors

        public AssociationOrganismeRubriqueBindingObject()
            : base()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Libellé du Rubrique associé.
        /// </summary>
        public string LibelleRubrique { get { return Rubrique.SingleItem.Libelle; } }
        /// <summary>
        /// Label du Rubrique associé.
        /// </summary>
        public string LabelRubrique { get { return Rubrique.SingleItem.Label; } }

        /// <summary>
        /// Raison sociale du Organisme associé.
        /// </summary>
        public string RaisonSocialeOrganisme { get { return Organisme.SingleItem.RaisonSociale; } }

        /// <summary>
        /// The as cast yields null both when no business object is attached and when it is not an
        /// IAssociationOrganismeRubrique. The ?. fallbacks in the properties below rely on that
        /// null.
        /// </summary>
        public IAssociationOrganismeRubrique AssociationOrganismeRubriqueInstance
        {
            get { return Transactable as IAssociationOrganismeRubrique; }
        }

        public Guid IdOrganisme
        {
            get { return AssociationOrganismeRubriqueInstance?.IdOrganisme ?? Guid.Empty; }
            // Setters dereference the instance with no null check. A business object must be
            // attached first, for example through SetBusinessObject, or a NullReferenceException
            // is thrown.
            set { AssociationOrganismeRubriqueInstance.IdOrganisme = value; }
        }

        public Guid IdRubrique
        {
            get { return AssociationOrganismeRubriqueInstance?.IdRubrique ?? Guid.Empty; }
            set { AssociationOrganismeRubriqueInstance.IdRubrique = value; }
        }

        public Guid? IdCodeDUCS
        {
            // A missing instance and an unset DUCS code both read as null, so a caller cannot tell
            // the two apart from this value.
            get { return AssociationOrganismeRubriqueInstance?.IdCodeDUCS ?? null; }
            set { AssociationOrganismeRubriqueInstance.IdCodeDUCS = value; }
        }

        /// <summary>
        /// There is no setter, so bound controls can only display this value; it reads as an empty
        /// string when no instance is attached.
        /// </summary>
        public string CodeOrganisme
        {
            get { return AssociationOrganismeRubriqueInstance?.CodeOrganisme ?? ""; }
        }

        public string CodeRubrique
        {
            get { return AssociationOrganismeRubriqueInstance?.CodeRubrique ?? ""; }
        }

        public string CodePopulationNormeDUCS
        {
            get { return AssociationOrganismeRubriqueInstance?.CodePopulationNormeDUCS ?? ""; }
            set { AssociationOrganismeRubriqueInstance.CodePopulationNormeDUCS = value; }
        }

        public string CodePopulationInstitutionDUCS
        {
            get { return AssociationOrganismeRubriqueInstance?.CodePopulationInstitutionDUCS ?? ""; }
            set { AssociationOrganismeRubriqueInstance.CodePopulationInstitutionDUCS = value; }
        }

        public string CodeAssietteDUCS
        {
            get { return AssociationOrganismeRubriqueInstance?.CodeAssietteDUCS ?? ""; }
            set { AssociationOrganismeRubriqueInstance.CodeAssietteDUCS = value; }
        }

        public string CodeConditionSpecialeCotisationDUCS
        {
            get { return AssociationOrganismeRubriqueInstance?.CodeConditionSpecialeCotisationDUCS ?? ""; }
            set { AssociationOrganismeRubriqueInstance.CodeConditionSpecialeCotisationDUCS = value; }
        }

        public string QualifiantAssietteDUCS
        {
            get { return AssociationOrganismeRubriqueInstance?.QualifiantAssietteDUCS ?? ""; }
            set { AssociationOrganismeRubriqueInstance.QualifiantAssietteDUCS = value; }
        }

        /// <summary>
        /// Reads as false both when the flag is false on the instance and when no instance is
        /// attached.
        /// </summary>
        public bool CPNPrioritaire
        {
            get { return AssociationOrganismeRubriqueInstance?.CPNPrioritaire ?? false; }
            set { AssociationOrganismeRubriqueInstance.CPNPrioritaire = value; }
        }

        /// <summary>
        /// This is the creation callback handed to the Organisme link list. It gets a new business
        /// object from OrganismeBindingObject.CreateObject and attaches it to that same binding
        /// object, in that order, since the wrapper has nothing to hold until SetBusinessObject is
        /// called.
        /// </summary>
        private OrganismeBindingObject NewOrganisme()
        {
            OrganismeBindingObject bindingObectNewLink = new OrganismeBindingObject();
            bindingObectNewLink.SetBusinessObject(bindingObectNewLink.CreateObject());
            return bindingObectNewLink;
        }

        /// <summary>
        /// The list is rebuilt on every read, so each access returns a new list with new wrapper
        /// objects. It holds one item when the association has a linked organisme and none
        /// otherwise.
        /// </summary>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
        {
            get
            {
                UbiDataBindingLinkProperty<OrganismeBindingObject> dataBindingList =
                new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);
                // When the instance itself is missing, ?. gives null and an empty list is returned
                // instead of an exception being thrown.
                IOrganisme linkedBusObj = AssociationOrganismeRubriqueInstance?.Organisme;
                if (linkedBusObj != null)
                {
                    OrganismeBindingObject bindingObj = new OrganismeBindingObject();
                    bindingObj.SetBusinessObject(linkedBusObj);
                    dataBindingList.Add(bindingObj);
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Uses the same create-then-attach order as NewOrganisme, for the rubrique link.
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            RubriqueBindingObject bindingObectNewLink = new RubriqueBindingObject();
            bindingObectNewLink.SetBusinessObject(bindingObectNewLink.CreateObject());
            return bindingObectNewLink;
        }

        /// <summary>
        /// This list backs LibelleRubrique and LabelRubrique, which read its SingleItem. Like
        /// Organisme, it is rebuilt with new wrappers on each read.
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                UbiDataBindingLinkProperty<RubriqueBindingObject> dataBindingList =
                new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                IRubrique linkedBusObj = AssociationOrganismeRubriqueInstance?.Rubrique;
                if (linkedBusObj != null)
                {
                    RubriqueBindingObject bindingObj = new RubriqueBindingObject();
                    bindingObj.SetBusinessObject(linkedBusObj);
                    dataBindingList.Add(bindingObj);
                }
                return dataBindingList;
            }
        }

        private CodeDUCSBindingObject NewCodeDUCS()
        {
            CodeDUCSBindingObject bindingObectNewLink = new CodeDUCSBindingObject();
            bindingObectNewLink.SetBusinessObject(bindingObectNewLink.CreateObject());
            return bindingObectNewLink;
        }

        /// <summary>
        /// Same shape as Organisme: zero or one wrapped DUCS code, with NewCodeDUCS as the creation
        /// callback.
        /// </summary>
        public UbiDataBindingLinkProperty<CodeDUCSBindingObject> CodeDUCS
        {
            get
            {
                UbiDataBindingLinkProperty<CodeDUCSBindingObject> dataBindingList =
                new UbiDataBindingLinkProperty<CodeDUCSBindingObject>(NewCodeDUCS);
                ICodeDUCS linkedBusObj = AssociationOrganismeRubriqueInstance?.CodeDUCS;
                if (linkedBusObj != null)
                {
                    CodeDUCSBindingObject bindingObj = new CodeDUCSBindingObject();
                    bindingObj.SetBusinessObject(linkedBusObj);
                    dataBindingList.Add(bindingObj);
                }
                return dataBindingList;
            }
        }
        #endregion Properties

        #region UbiDataBindingObject implementation
        /// <summary>
        /// Loads the association by its primary key and returns null when the dictionary has no
        /// InstanceId entry. The entry must hold a boxed Guid: unboxing throws InvalidCastException
        /// for any other type and NullReferenceException for null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && stops before the cast when InstanceId is absent, so a missing key gives false
            // rather than an exception. Otherwise the result is true only when the stored Guid
            // equals this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Asks the DUCS declaration manager for a new association business object. Callers wrap it
        /// with SetBusinessObject, the same way NewOrganisme does for organismes.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDUCSManager.CreateAssociationOrganismeRubrique();
        }
        #endregion UbiDataBindingObject implementation
    }
}
