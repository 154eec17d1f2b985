/*
 * Wraps one analytical section for data binding. Code, Libelle and Active read through to the
 * business object, SalariePostes lists its posts, and AssoiationSalariePosteSectionAnalytiques
 * lists its association rows. Association rows created through that link get IdSectionAnalytique
 * set to this section's InstanceId, which ties them to the section. Loading by key and creation go
 * through PaieMainManager.ComptabiliteManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using Sage.Common.Tools;
using AlteTra.Model.Salaries;


namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(SectionAnalytiqueBindingManager))]
    [UbiDataBindingFactoryName("ISectionAnalytique")]
    public sealed class SectionAnalytiqueBindingObject : PaieDataBindingObject
    {
        // -------------------------
        // Instance/Interface
        // -------------------------
        #region INSTANCE/INTERFACE

        public ISectionAnalytique SectionAnalytiqueInstance
        {
            get { return Transactable as ISectionAnalytique; }
        }

        public string Code
        {
            get
            {
                ISectionAnalytique osp = SectionAnalytiqueInstance;
                // Returns "" rather than null when nothing is bound. Libelle does the same.
                return osp != null ? osp.Code : "";
            }
            set { SectionAnalytiqueInstance.Code = value; }
        }

        public string Libelle
        {
            get
            {
                ISectionAnalytique osp = SectionAnalytiqueInstance;
                return osp != null ? osp.Libelle : "";
            }
            set { SectionAnalytiqueInstance.Libelle = value; }
        }

        public bool Active
        {
            get
            {
                ISectionAnalytique osp = SectionAnalytiqueInstance;
                // Defaults to true when nothing is bound, so an unbound section reads as active.
                return osp != null ? osp.Active : true;
            }
            set
            {
                // This setter requires a bound instance. With none, it throws
                // NullReferenceException, as do the Code and Libelle setters.
                SectionAnalytiqueInstance.Active = value;
            }
        }

        #endregion INSTANCE/INTERFACE

        #region inner member access

        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePostes
        {
            get
            {
                // Built with the parameterless constructor, so, unlike the association list, no
                // factory for new SalariePoste objects is supplied.
                UbiDataBindingLinkProperty<SalariePosteBindingObject> retour = new UbiDataBindingLinkProperty<SalariePosteBindingObject>();

                // A null instance or a null list gives an empty result. Otherwise each post is
                // wrapped in a new SalariePosteBindingObject.
                UbiList<ISalariePoste> lst = this.SectionAnalytiqueInstance != null ? this.SectionAnalytiqueInstance.SalariePostes : null;
                if (lst != null)
                {
                    foreach (ISalariePoste obj in lst)
                    {
                        SalariePosteBindingObject dataBindingObject = new SalariePosteBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        retour.Add(dataBindingObject);
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// CreateObject must run before IdSectionAnalytique is set, because that setter writes to
        /// the new business object. With InstanceId g, the new association's IdSectionAnalytique
        /// reads back as g.
        /// </summary>
        public AssociationSalariePosteSectionAnalytiqueBindingObject NewAssoiationSalariePosteSectionAnalytiques()
        {
            AssociationSalariePosteSectionAnalytiqueBindingObject obj = new AssociationSalariePosteSectionAnalytiqueBindingObject();

            obj.SetBusinessObject(obj.CreateObject());

            obj.IdSectionAnalytique = this.InstanceId;

            return obj;
        }
        public UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject> AssoiationSalariePosteSectionAnalytiques
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject> retour = new UbiDataBindingLinkProperty<AssociationSalariePosteSectionAnalytiqueBindingObject>(this.NewAssoiationSalariePosteSectionAnalytiques);

                // A null instance or a null list both give an empty result. Each read wraps every
                // element in a new binding object.
                UbiList<IAssociationSalariePosteSectionAnalytique> lst = this.SectionAnalytiqueInstance != null ? this.SectionAnalytiqueInstance.AssoiationSalariePosteSectionAnalytiques : null;
                if (lst != null)
                {
                    foreach (IAssociationSalariePosteSectionAnalytique obj in lst)
                    {
                        AssociationSalariePosteSectionAnalytiqueBindingObject dataBindingObject = new AssociationSalariePosteSectionAnalytiqueBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        retour.Add(dataBindingObject);
                    }
                }
                return retour;
            }
        }

        #endregion inner member access

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if (keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                // Same lookup as SectionAnalytiqueBindingManager.SelectObject: a missing key gives
                // null, and a non-Guid value throws InvalidCastException.
                transactableRetour = PaieMainManager.ComptabiliteManager.GetSectionAnalytiqueByPK(instanceId);
            }

            return transactableRetour;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits on a missing key, so no cast is tried.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Called by AssociationSalariePosteSectionAnalytiqueBindingObject.NewSectionAnalytique
            // before SetBusinessObject.
            return PaieMainManager.ComptabiliteManager.CreateSectionAnalytique();
        }
    }
}
