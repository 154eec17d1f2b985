/*
 * Gives abstract binding access to IContratSocial business objects, whose values mostly come in
 * pairs: a current value and a "Stocke"/"Stockee" counterpart, plus DSN variants. Every getter
 * returns "", null or false when no contract is set, while setters write straight through. Two
 * static factories pick the concrete subclass, DossierContratSocialBindingObject or
 * SalariePosteContratSocialBindingObject, from the business object's class, and
 * ContratSocialBindingManager uses them for both empty and wrapped binding objects. Link
 * properties expose the contract's Organisme (at most one item) and its CotisationsEtablissement
 * collection. Their factories create new business objects, and new cotisations are tied to this
 * contract's InstanceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Gestion du bindingobject et du DabindingManager
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(ContratSocialBindingManager))]
    [UbiDataBindingFactoryName("IContratSocial")]
    public abstract class ContratSocialBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Le contructeur
        /// </summary>
        protected ContratSocialBindingObject()
        { }
        
        /// <summary>
        /// Description : Propriété pour récupérer l'objet métier associé à cet objet Binding
        /// </summary>
        public IContratSocial ContratSocialInstance
        {
            get
            {
                // The result is null when no business object is set or when it does not implement
                // IContratSocial. Every getter in this class guards against that null.
                return Transactable as IContratSocial;
            }
        }
        
        public string CodeOptionRetenue
        {
            get
            {
                // The ?. and ?? pair returns "" both for a missing contract and for a null code.
                // The same pattern is repeated by the other string getters in this class.
                return ContratSocialInstance?.CodeOptionRetenue ?? "";
            }
            // The setters dereference ContratSocialInstance without a check, so writing any
            // property before a business object is set throws NullReferenceException.
            set
            {
                ContratSocialInstance.CodeOptionRetenue = value;
            }
        }
        
        public string CodeOptionRetenueStocke
        {
            get
            {
                return ContratSocialInstance?.CodeOptionRetenueStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodeOptionRetenueStocke = value;
            }
        }
        
        public string CodePopulationRattachement
        {
            get
            {
                return ContratSocialInstance?.CodePopulationRattachement ?? "";
            }
            set
            {
                ContratSocialInstance.CodePopulationRattachement = value;
            }
        }
        
        public string CodePopulationRattachementStocke
        {
            get
            {
                return ContratSocialInstance?.CodePopulationRattachementStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodePopulationRattachementStocke = value;
            }
        }
        
        public Nullable<DateTime> DateAffiliation
        {
            get
            {
                // The kernel date is converted to DateTime? for binding. Without a contract the
                // getter returns null instead of calling ToNullableDateTime.
                return ContratSocialInstance == null ? null : ContratSocialInstance.DateAffiliation.ToNullableDateTime();
            }
            set
            {
                ContratSocialInstance.DateAffiliation = value.FromNullableDateTime();
            }
        }
        
        public Nullable<DateTime> DateAffiliationStockee
        {
            get
            {
                return ContratSocialInstance == null ? null : ContratSocialInstance.DateAffiliationStockee.ToNullableDateTime();
            }
            set
            {
                ContratSocialInstance.DateAffiliationStockee = value.FromNullableDateTime();
            }
        }
        
        public Nullable<DateTime> DateResiliation
        {
            get
            {
                return ContratSocialInstance == null ? null : ContratSocialInstance.DateResiliation.ToNullableDateTime();
            }
            set
            {
                ContratSocialInstance.DateResiliation = value.FromNullableDateTime();
            }
        }
        
        public Nullable<DateTime> DateResiliationStockee
        {
            get
            {
                return ContratSocialInstance == null ? null : ContratSocialInstance.DateResiliationStockee.ToNullableDateTime();
            }
            set
            {
                ContratSocialInstance.DateResiliationStockee = value.FromNullableDateTime();
            }
        }
        
        public Nullable<Guid> IdOrganisme
        {
            get
            {
                // Unlike the string properties, a null id is passed through rather than replaced.
                // Null therefore means either no contract or no organisme id.
                Nullable<Guid> tmpValue = ContratSocialInstance == null ? null : ContratSocialInstance.IdOrganisme;
                return tmpValue;
            }
            set
            {
                ContratSocialInstance.IdOrganisme = value;
            }
        }
        
        public string Intitule
        {
            get
            {
                return ContratSocialInstance?.Intitule ?? "";
            }
            set
            {
                ContratSocialInstance.Intitule = value;
            }
        }
        
        public string IntituleStocke
        {
            get
            {
                return ContratSocialInstance?.IntituleStocke ?? "";
            }
            set
            {
                ContratSocialInstance.IntituleStocke = value;
            }
        }
        
        public string Reference
        {
            get
            {
                return ContratSocialInstance?.Reference ?? "";
            }
            set
            {
                ContratSocialInstance.Reference = value;
            }
        }
        
        public string ReferenceStockee
        {
            get
            {
                return ContratSocialInstance?.ReferenceStockee ?? "";
            }
            set
            {
                ContratSocialInstance.ReferenceStockee = value;
            }
        }
        
        public Nullable<Guid> IdOrganismeStocke
        {
            get
            {
                Nullable<Guid> tmpValue = ContratSocialInstance == null ? null : ContratSocialInstance.IdOrganismeStocke;
                return tmpValue;
            }
            set
            {
                ContratSocialInstance.IdOrganismeStocke = value;
            }
        }
        
        public string CodeDelegataireDeGestion
        {
            get
            {
                return ContratSocialInstance?.CodeDelegataireDeGestion ?? "";
            }
            set
            {
                ContratSocialInstance.CodeDelegataireDeGestion = value;
            }
        }
        
        public string CodeDelegataireDeGestionStocke
        {
            get
            {
                return ContratSocialInstance?.CodeDelegataireDeGestionStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodeDelegataireDeGestionStocke = value;
            }
        }
        
        public Boolean NePasDeclarer
        {
            get
            {
                // Reads false when there is no contract, which looks the same as an explicit false
                // on the business object.
                return ContratSocialInstance == null ? false : ContratSocialInstance.NePasDeclarer;
            }
            set
            {
                ContratSocialInstance.NePasDeclarer = value;
            }
        }
        
        public string ReferenceDSNStockee
        {
            get
            {
                return ContratSocialInstance?.ReferenceDSNStockee ?? "";
            }
            set
            {
                ContratSocialInstance.ReferenceDSNStockee = value;
            }
        }
        
        public string ReferenceDSN
        {
            get
            {
                return ContratSocialInstance?.ReferenceDSN ?? "";
            }
            set
            {
                ContratSocialInstance.ReferenceDSN = value;
            }
        }
        
        public string CodePopulationRattachementDSN
        {
            get
            {
                return ContratSocialInstance?.CodePopulationRattachementDSN ?? "";
            }
            set
            {
                ContratSocialInstance.CodePopulationRattachementDSN = value;
            }
        }
        
        public string CodePopulationRattachementDSNStocke
        {
            get
            {
                return ContratSocialInstance?.CodePopulationRattachementDSNStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodePopulationRattachementDSNStocke = value;
            }
        }
        
        public string CodeOptionRetenueDSN
        {
            get
            {
                return ContratSocialInstance?.CodeOptionRetenueDSN ?? "";
            }
            set
            {
                ContratSocialInstance.CodeOptionRetenueDSN = value;
            }
        }
        
        public string CodeOptionRetenueDSNStocke
        {
            get
            {
                return ContratSocialInstance?.CodeOptionRetenueDSNStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodeOptionRetenueDSNStocke = value;
            }
        }
        
        public string CodeDelegataireDeGestionDSN
        {
            get
            {
                return ContratSocialInstance?.CodeDelegataireDeGestionDSN ?? "";
            }
            set
            {
                ContratSocialInstance.CodeDelegataireDeGestionDSN = value;
            }
        }
        
        public string CodeDelegataireDeGestionDSNStocke
        {
            get
            {
                return ContratSocialInstance?.CodeDelegataireDeGestionDSNStocke ?? "";
            }
            set
            {
                ContratSocialInstance.CodeDelegataireDeGestionDSNStocke = value;
            }
        }
        
        public Boolean NePasDeclarerDADSU
        {
            get
            {
                // Same fallback to false as NePasDeclarer, applied to the separate DADSU flag.
                return ContratSocialInstance == null ? false : ContratSocialInstance.NePasDeclarerDADSU;
            }
            set
            {
                ContratSocialInstance.NePasDeclarerDADSU = value;
            }
        }
        
        #region Link Properties & Member Functions
        /// <summary>
        /// Description : Créer une nouvelle instance de OrganismeBindingObject.
        /// <br />Elle peut ensuite être ajoutée au LinkProperty correspondant.
        /// </summary>
        private OrganismeBindingObject NewOrganisme()
        {
            // Serves as the new-item delegate of the Organisme link property. The new organisme is
            // created through OrganismeBindingObject.CreateObject and is not linked to this
            // contract here.
            OrganismeBindingObject newBindingObject = new OrganismeBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        /// <summary>
        /// Description : LinkProperty de l'association 'Organismem composer ContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
        {
            get
            {
                // Each read builds a new linker holding at most one wrapper, for the contract's
                // current Organisme. The linker is empty when there is no contract or no
                // organisme.
                UbiDataBindingLinkProperty<OrganismeBindingObject> linker = new UbiDataBindingLinkProperty<OrganismeBindingObject>(new UbiDataBindingLinkProperty<OrganismeBindingObject>.NewDataBindingObject(NewOrganisme));
                IOrganisme managedTransactable = ContratSocialInstance == null ? null : ContratSocialInstance.Organisme;
                if (managedTransactable != null)
                {
                    var newBindingObject = new OrganismeBindingObject();
                    newBindingObject.SetBusinessObject(managedTransactable);

                    linker.Add(newBindingObject);
                }
                return linker;
            }
        }
        
        /// <summary>
        /// Description : Créer une nouvelle instance de CotisationEtablissementBindingObject.
        /// <br />Elle peut ensuite être ajoutée au LinkProperty correspondant.
        /// </summary>
        public CotisationEtablissementBindingObject NewCotisationsEtablissement()
        {
            // This public method is also passed as the new-item delegate of
            // CotisationsEtablissement. It creates the business object first, so the
            // IdContratSocial assignment applies to a freshly created cotisation.
            CotisationEtablissementBindingObject newBindingObject = new CotisationEtablissementBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdContratSocial = InstanceId; //lien actif donc on met à jour l'identifiant
            return newBindingObject;
        }

        /// <summary>
        /// Description : LinkProperty de l'association 'CotisationEtablissementm composer ContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<CotisationEtablissementBindingObject> CotisationsEtablissement
        {
            get
            {
                // One new wrapper is made per cotisation, in the order of the contract's
                // collection. The linker is empty when there is no contract or when the collection
                // is null.
                UbiDataBindingLinkProperty<CotisationEtablissementBindingObject> linker = new UbiDataBindingLinkProperty<CotisationEtablissementBindingObject>(new UbiDataBindingLinkProperty<CotisationEtablissementBindingObject>.NewDataBindingObject(NewCotisationsEtablissement));
                UbiList<ICotisationEtablissement> managedCollection = ContratSocialInstance == null ? null : ContratSocialInstance.CotisationsEtablissement;
                if (managedCollection != null)
                {
                    foreach (ICotisationEtablissement item in managedCollection)
                    {
                        var newBindingObject = new CotisationEtablissementBindingObject();
                        newBindingObject.SetBusinessObject(item);

                        linker.Add(newBindingObject);
                    }
                }
                return linker;
            }
        }
        #endregion Link Properties & Member Functions

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Looks up a contract of either concrete kind through GetContratSocialByPk. A missing
            // "InstanceId" key gives null, and a non-Guid value fails the cast.
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                return PaieMainManager.DossierManager.GetContratSocialByPk(InstanceId);
            }
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when the "InstanceId" key is present and equals this object's InstanceId.
            // The && prevents the cast when the key is missing.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// The type tests run in order, so a class assignable to both interfaces yields a
        /// DossierContratSocialBindingObject. Any other class throws UbiException with the class
        /// name. The returned object has no business object set yet.
        /// </summary>
        public static ContratSocialBindingObject NewConcreteContratSocialBindingObject(UbiClass cls)
        {
            if (typeof(IDossierContratSocial).IsAssignableFrom(cls.Type))
            {
                return new DossierContratSocialBindingObject();
            }
            else if (typeof(ISalariePosteContratSocial).IsAssignableFrom(cls.Type))
            {
                return new SalariePosteContratSocialBindingObject();
            }
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }
        
        public static ContratSocialBindingObject NewConcreteBindingObject(IContratSocial contratSocial)
        {
            // Resolves the class of an existing contract through GetFactory, then delegates to the
            // class-based factory. A null contratSocial throws before any choice is made.
            return NewConcreteContratSocialBindingObject(contratSocial.GetFactory());
        }
    }

    public class ContratSocialBindingManager : PaieDataBindingManager
    {
        public ContratSocialBindingManager() { }
        
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Unlike most managers, this one cannot instantiate the abstract binding type itself,
            // so empty objects are delegated to the class-based factory.
            return ContratSocialBindingObject.NewConcreteContratSocialBindingObject(cls);
        }
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The cast throws InvalidCastException for a transactable that is not an
            // IContratSocial. The concrete subclass is chosen from the transactable's own class
            // before it is wrapped.
            UbiDataBindingObject bindingObject = ContratSocialBindingObject.NewConcreteBindingObject((IContratSocial)transactable);
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                // Reports the abstract base type, while the objects actually built are always one
                // of the two subclasses.
                return typeof(ContratSocialBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                return PaieMainManager.DossierManager.GetContratSocialByPk(InstanceId);
            }
        }

        /// <summary>
        /// No isDefault argument is given here, so this method is not marked as a default Select,
        /// unlike the subclass manager's.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
        public new List<ContratSocialBindingObject> SelectObjects()
        {
            // Each item is cast to the abstract type, which both concrete subclasses satisfy.
            return base.SelectObjects().ConvertAll<ContratSocialBindingObject>(delegate(UbiDataBindingObject item) { return (ContratSocialBindingObject)item; });
        }
        
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
        public new ContratSocialBindingObject Select(IDictionary keys)
        {
            return (ContratSocialBindingObject)base.Select(keys);
        }


    }
}
