/*
 * Wraps one association business object so that data-bound controls can read and write its section
 * id, its SalariePoste id and its Cle. It also exposes the linked SectionAnalytique and
 * SalariePoste as link properties that hold at most one element each. Getters fall back to
 * Guid.Empty or 0 when no transactable is bound, but setters write straight through to it, so a
 * business object must be bound before any assignment. Loading by key and creation both go through
 * PaieMainManager.ComptabiliteManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Comptabilite;
using Sage.Common.Tools;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationSalariePosteSectionAnalytiqueBindingManager))]
    [UbiDataBindingFactoryName("IAssociationSalariePosteSectionAnalytique")]
    public sealed class AssociationSalariePosteSectionAnalytiqueBindingObject : PaieDataBindingObject
    {

        public AssociationSalariePosteSectionAnalytiqueBindingObject()
        { }

        #region INSTANCE / INTERFACE

        public IAssociationSalariePosteSectionAnalytique AssociationSalariePosteSectionAnalytiqueInstance
        {
            // The 'as' cast means a transactable of another type gives null here, and every getter
            // then returns its default value.
            get { return Transactable as IAssociationSalariePosteSectionAnalytique; }
        }

        public Guid IdSectionAnalytique
        {
            get
            {
                IAssociationSalariePosteSectionAnalytique oasp = this.AssociationSalariePosteSectionAnalytiqueInstance;
                return oasp != null ? oasp.IdSectionAnalytique : Guid.Empty;
            }
            set
            {
                // This setter requires a bound instance. With none, the assignment throws
                // NullReferenceException. The same holds for the other setters in this class.
                this.AssociationSalariePosteSectionAnalytiqueInstance.IdSectionAnalytique = value;
            }
        }

        public Guid IdSalariePoste
        {
            get
            {
                IAssociationSalariePosteSectionAnalytique oasp = this.AssociationSalariePosteSectionAnalytiqueInstance;
                return oasp != null ? oasp.IdSalariePoste : Guid.Empty;
            }
            set
            {
                this.AssociationSalariePosteSectionAnalytiqueInstance.IdSalariePoste = value;
            }
        }

        public decimal Cle
        {
            get
            {
                IAssociationSalariePosteSectionAnalytique oasp = this.AssociationSalariePosteSectionAnalytiqueInstance;
                // Returns 0 when nothing is bound, which a caller cannot tell apart from a stored
                // Cle of 0.
                return oasp != null ? oasp.Cle : 0M;
            }
            set
            {
                this.AssociationSalariePosteSectionAnalytiqueInstance.Cle = value;
            }
        }

        #endregion INSTANCE / INTERFACE

        #region inner member access

        /// <summary>
        /// Factory given to the SectionAnalytique link property. The new section is created through
        /// its own CreateObject and gets no reference back to this association.
        /// </summary>
        private SectionAnalytiqueBindingObject NewSectionAnalytique()
        {
            SectionAnalytiqueBindingObject obj = new SectionAnalytiqueBindingObject();
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }
        public UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject> SectionAnalytique
        {
            get
            {
                // The list holds at most one element: the current SectionAnalytique when the
                // association has one. Otherwise it stays empty.
                UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject> retour = new UbiDataBindingLinkProperty<SectionAnalytiqueBindingObject>(this.NewSectionAnalytique);

                // A missing instance and an instance with no section both leave the list empty.
                ISectionAnalytique obj = this.AssociationSalariePosteSectionAnalytiqueInstance != null ? this.AssociationSalariePosteSectionAnalytiqueInstance.SectionAnalytique : null;
                if (obj != null)
                {
                    SectionAnalytiqueBindingObject dataBindingObject = new SectionAnalytiqueBindingObject();
                    dataBindingObject.SetBusinessObject(obj);
                    retour.Add(dataBindingObject);
                }

                return retour;
            }
        }

        /// <summary>
        /// Factory for the SalariePoste link. Like NewSectionAnalytique, it sets no id on this
        /// association.
        /// </summary>
        private SalariePosteBindingObject NewSalariePoste()
        {
            SalariePosteBindingObject obj = new SalariePosteBindingObject();
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }
        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
        {
            get
            {
                UbiDataBindingLinkProperty<SalariePosteBindingObject> retour = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(this.NewSalariePoste);

                // A null instance or a null SalariePoste gives an empty list. Otherwise the list
                // holds exactly one wrapper.
                ISalariePoste obj = this.AssociationSalariePosteSectionAnalytiqueInstance != null ? this.AssociationSalariePosteSectionAnalytiqueInstance.SalariePoste : null;
                if (obj != null)
                {
                    SalariePosteBindingObject dataBindingObject = new SalariePosteBindingObject();
                    dataBindingObject.SetBusinessObject(obj);
                    retour.Add(dataBindingObject);
                }

                return retour;
            }
        }

        #endregion inner member access

        /// <summary>
        /// Same lookup as the manager's SelectObject: a missing "InstanceId" gives null, and a
        /// non-Guid value throws InvalidCastException.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if (keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.ComptabiliteManager.GetAssociationSalariePosteSectionAnalytique(instanceId);
            }

            return transactableRetour;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so values without "InstanceId" return false before the Guid
            // cast is tried. For example, { InstanceId = this.InstanceId } returns true.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Called by
            // SectionAnalytiqueBindingObject.NewAssoiationSalariePosteSectionAnalytiques, which
            // sets IdSectionAnalytique on the result afterwards.
            return PaieMainManager.ComptabiliteManager.CreateAssociationSalariePosteSectionAnalytique();
        }
    }
}
