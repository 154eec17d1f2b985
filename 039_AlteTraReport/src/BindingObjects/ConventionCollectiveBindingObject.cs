/*
 * Wraps a collective agreement business object so report data binding can read and edit its fields
 * and move to its related objects. ConventionCollectiveBindingManager.NewBindingObject builds an
 * instance and hands it a business object through SetBusinessObject. Every property then reads
 * through ConventionCollectiveInstance, which is null when nothing of type IConventionCollective
 * is bound. In that case getters fall back to empty strings, false or default values, while
 * setters write straight to the instance and so need one bound. Each link property builds new
 * wrappers around the related business objects on every read.
 */
namespace AlteTra.Report.BindingObjects
{
    #region using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using AlteTra.Model;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Meta;

    #endregion
    #region ConventionCollective bindingObject

    /// <summary>
    /// The manager attribute ties this class to ConventionCollectiveBindingManager, whose
    /// DataBindingObjectType returns this type; the factory name is the same string as the
    /// interface the instance is cast to.
    /// </summary>
    [UbiDataBindingManagerType(typeof(ConventionCollectiveBindingManager))]
    [UbiDataBindingFactoryName("IConventionCollective")]
    [Serializable]
    public sealed class ConventionCollectiveBindingObject : PaieDataBindingObject
    {
        #region Constructor

        public ConventionCollectiveBindingObject()
        {
        }

        #endregion

        #region Transactable

        /// <summary>
        /// The as-cast gives null rather than throwing when no object is bound or it is not an
        /// IConventionCollective, and every getter below checks for that null.
        /// </summary>
        public IConventionCollective ConventionCollectiveInstance
        {
            get { return Transactable as IConventionCollective; }
        }
        #endregion

        #region properties

        public string Code
        {
            // The getter never returns null: an empty string comes back both when no instance is
            // bound and when the instance's Code is null.
            get { return ConventionCollectiveInstance?.Code ?? ""; }
            set { ConventionCollectiveInstance.Code = value; }
        }

        public string Libelle
        {
            get { return ConventionCollectiveInstance?.Libelle ?? ""; }
            set { ConventionCollectiveInstance.Libelle = value; }
        }

        public string CodeBrochure
        {
            get { return ConventionCollectiveInstance?.CodeBrochure ?? ""; }
            set { ConventionCollectiveInstance.CodeBrochure = value; }
        }

        public string CodeIDCC
        {
            get { return ConventionCollectiveInstance?.CodeIDCC ?? ""; }
            set { ConventionCollectiveInstance.CodeIDCC = value; }
        }

        public bool Utilisee
        {
            // Reads as false with no instance; the setter dereferences
            // ConventionCollectiveInstance unchecked, so it needs a bound instance.
            get { return (ConventionCollectiveInstance == null ? false : ConventionCollectiveInstance.Utilisee); }
            set { ConventionCollectiveInstance.Utilisee = value; }
        }

        public string Description
        {
            get { return ConventionCollectiveInstance?.Description ?? ""; }
            set { ConventionCollectiveInstance.Description = value; }
        }

        public TypeConventionEnum Type
        {
            // With no instance this yields default(TypeConventionEnum), the enum's zero value, and
            // TypeLocalizedLabel then labels that value.
            get { return (ConventionCollectiveInstance == null ? default(TypeConventionEnum) : ConventionCollectiveInstance.Type); }
            set { ConventionCollectiveInstance.Type = value; }
        }

        public string TypeLocalizedLabel
        {
            // Read-only: passes the current Type, including the default when nothing is bound, to
            // UbiCSharpEnum.Domain.GetEnumLabel.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Type); }
        }

        public Guid? IdGroupeConvention
        {
            // Null here means either no group id or no bound instance; the two cases are not told
            // apart.
            get { return (ConventionCollectiveInstance == null ? default(Guid?) : ConventionCollectiveInstance.IdGroupeConvention); }
            set { ConventionCollectiveInstance.IdGroupeConvention = value; }
        }

        public bool Desactivee
        {
            // ConventionCollectiveBindingManager.SelectConventionsActives keeps only conventions
            // whose Desactivee is false.
            get { return (ConventionCollectiveInstance == null ? false : ConventionCollectiveInstance.Desactivee); }
            set { ConventionCollectiveInstance.Desactivee = value; }
        }

        public string CodeCiBTP
        {
            get { return ConventionCollectiveInstance?.CodeCiBTP ?? ""; }
            set { ConventionCollectiveInstance.CodeCiBTP = value; }
        }

        public bool GrilleSalaireGeree
        {
            get { return (ConventionCollectiveInstance == null ? false : ConventionCollectiveInstance.GrilleSalaireGeree); }
            set { ConventionCollectiveInstance.GrilleSalaireGeree = value; }
        }


        #endregion properties
        #region One to One

        /// <summary>
        /// SetBusinessObject must run before IdConventionCollective is assigned, because that
        /// setter writes through the bound instance; the assignment then points the new profile at
        /// this convention's InstanceId.
        /// </summary>
        private ConventionCollectiveProfilBindingObject NewConventionCollectiveProfil()
        {
            ConventionCollectiveProfilBindingObject bindingInstance = new ConventionCollectiveProfilBindingObject();
            bindingInstance.SetBusinessObject(bindingInstance.CreateObject());
            bindingInstance.IdConventionCollective = this.InstanceId;
            return bindingInstance;
        }

        public UbiDataBindingLinkProperty<ConventionCollectiveProfilBindingObject> ConventionCollectiveProfil
        {
            get
            {
                // Built afresh on each read, with NewConventionCollectiveProfil passed to the
                // constructor; it holds at most one wrapper and stays empty when there is no
                // instance or no profile.
                UbiDataBindingLinkProperty<ConventionCollectiveProfilBindingObject> linkProperty = new UbiDataBindingLinkProperty<ConventionCollectiveProfilBindingObject>(NewConventionCollectiveProfil);
                IConventionCollectiveProfil item = ConventionCollectiveInstance == null ? null : ConventionCollectiveInstance.ConventionCollectiveProfil;
                if (item != null)
                {
                    ConventionCollectiveProfilBindingObject bindingInstance = new ConventionCollectiveProfilBindingObject();
                    bindingInstance.SetBusinessObject(item);
                    linkProperty.Add(bindingInstance);
                }
                return linkProperty;
            }
        }

        #endregion

        #region One to Many
        public UbiDataBindingLinkProperty<StatutConventionnelBindingObject> StatutsConventionnels
        {
            get
            {
                // Unlike the other link properties, this one gets no factory method. Each status
                // is wrapped in collection order; a missing instance or a null collection gives an
                // empty link property.
                UbiDataBindingLinkProperty<StatutConventionnelBindingObject> linkProperty = new UbiDataBindingLinkProperty<StatutConventionnelBindingObject>();
                UbiList<IStatutConventionnel> collection = ConventionCollectiveInstance == null ? null : ConventionCollectiveInstance.StatutsConventionnels;
                if (collection != null)
                {
                    foreach (IStatutConventionnel item in collection)
                    {
                        StatutConventionnelBindingObject bindingInstance = new StatutConventionnelBindingObject();
                        bindingInstance.SetBusinessObject(item);
                        linkProperty.Add(bindingInstance);
                    }
                }
                return linkProperty;
            }
        }

        #endregion

        #region Many to Many
        /// <summary>
        /// Public, unlike the other factories here. It binds a newly created association first,
        /// then stamps it with this convention's InstanceId.
        /// </summary>
        public AssociationConventionStatutBindingObject NewAssociationsConventionStatut()
        {
            AssociationConventionStatutBindingObject bindingInstance = new AssociationConventionStatutBindingObject();
            bindingInstance.SetBusinessObject(bindingInstance.CreateObject());
            bindingInstance.IdConventionCollective = this.InstanceId;
            return bindingInstance;
        }

        public UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject> AssociationsConventionStatut
        {
            get
            {
                // Every association gets a new wrapper on each read; wrappers are not kept between
                // reads.
                UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject> linkProperty = new UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject>(NewAssociationsConventionStatut);
                UbiList<IAssociationConventionStatut> collection = ConventionCollectiveInstance == null ? null : ConventionCollectiveInstance.AssociationsConventionStatut;
                if (collection != null)
                {
                    foreach (IAssociationConventionStatut item in collection)
                    {
                        AssociationConventionStatutBindingObject bindingInstance = new AssociationConventionStatutBindingObject();
                        bindingInstance.SetBusinessObject(item);
                        linkProperty.Add(bindingInstance);
                    }
                }
                return linkProperty;
            }
        }

        #endregion

        #region One way links
        /// <summary>
        /// No id is set on the new group; this convention holds the reference through
        /// IdGroupeConvention.
        /// </summary>
        private GroupeConventionBindingObject NewGroupeConvention()
        {
            GroupeConventionBindingObject bindingInstance = new GroupeConventionBindingObject();
            bindingInstance.SetBusinessObject(bindingInstance.CreateObject());
            return bindingInstance;
        }

        public UbiDataBindingLinkProperty<GroupeConventionBindingObject> GroupeConvention
        {
            get
            {
                // At most one wrapper, and empty when no instance is bound or GroupeConvention is
                // null.
                UbiDataBindingLinkProperty<GroupeConventionBindingObject> linkProperty = new UbiDataBindingLinkProperty<GroupeConventionBindingObject>(NewGroupeConvention);
                IGroupeConvention item = ConventionCollectiveInstance == null ? null : ConventionCollectiveInstance.GroupeConvention;
                if (item != null)
                {
                    GroupeConventionBindingObject bindingInstance = new GroupeConventionBindingObject();
                    bindingInstance.SetBusinessObject(item);
                    linkProperty.Add(bindingInstance);
                }
                return linkProperty;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Select the business object corresponding to the specified keys.
        /// </summary>
        /// <param name="keys">The primary_key(s).</param>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing InstanceId key yields null, not an error, so callers must check the
            // result.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // The value must be a boxed Guid; a value of another type, or null, makes this
            // unboxing cast throw.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetConventionCollectiveByPK(id);
        }

        /// <summary>
        /// Determines whether the specified primary_key is in the values.
        /// </summary>
        /// <param name="values">The values.</param> 
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key is present; for example, a
            // dictionary without InstanceId gives false.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // ConventionCollectiveProfilBindingObject.NewConventionCollective calls this on a
            // fresh wrapper and binds the result to it.
            return PaieMainManager.InfosGlobalesManager.CreateConventionCollective();
        }

		#endregion
	}
	#endregion ConventionCollective bindingObject
}
