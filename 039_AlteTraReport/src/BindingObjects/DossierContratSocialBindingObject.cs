/*
 * Concrete contract binding for IDossierContratSocial business objects, adding a display label, a
 * cotisation-declaration flag and four link properties on top of ContratSocialBindingObject. The
 * link properties for associations, payment settings and employee-position contracts each have a
 * factory that creates a new business object and sets its IdDossierContratSocial to this
 * contract's InstanceId. The payment-settings factory also pre-fills both establishments when the
 * dossier has exactly one. DossierContratSocialBindingManager derives from
 * ContratSocialBindingManager but always builds this concrete type, and its select methods cast
 * the base manager's results down to it.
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
    [UbiDataBindingManagerType(typeof(DossierContratSocialBindingManager))]
    [UbiDataBindingFactoryName("IDossierContratSocial")]
    public sealed class DossierContratSocialBindingObject : ContratSocialBindingObject
    {
        /// <summary>
        /// Le contructeur
        /// </summary>
        public DossierContratSocialBindingObject()
        { }
        
        /// <summary>
        /// IntituleReference
        /// </summary>
        public string IntituleReference
        {
            get
            {
                // Both parts come from base getters that return "" when no contract is set. For
                // example, Intitule "Mutuelle" and Reference "M01" give "Mutuelle (M01)", while no
                // contract gives " ()".
                return Intitule + " (" + Reference + ")";
            }
        }

        /// <summary>
        /// Description : Propriété pour récupérer l'objet métier associé à cet objet Binding
        /// </summary>
        public IDossierContratSocial DossierContratSocialInstance
        {
            get
            {
                // The result is null when the business object is not an IDossierContratSocial,
                // even if ContratSocialInstance in the base class is not null.
                return Transactable as IDossierContratSocial;
            }
        }
        
        public Boolean AdeclarerDansCotisationEtablissement
        {
            get
            {
                // Reads false without a dossier contract. The setter throws NullReferenceException
                // in that case.
                return DossierContratSocialInstance == null ? false : DossierContratSocialInstance.AdeclarerDansCotisationEtablissement;
            }
            set
            {
                DossierContratSocialInstance.AdeclarerDansCotisationEtablissement = value;
            }
        }
        
        #region Link Properties & Member Functions
        /// <summary>
        /// Description : LinkProperty de l'association 'Rubriquem appartenir ContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
        {
            get
            {
                // Built with no new-item delegate, unlike the other link properties in this class.
                // Otherwise it wraps each rubrique of the dossier contract in collection order.
                UbiDataBindingLinkProperty<RubriqueBindingObject> linker = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
                UbiList<IRubrique> managedCollection = DossierContratSocialInstance == null ? null : DossierContratSocialInstance.Rubriques;
                if (managedCollection != null)
                {
                    foreach (IRubrique item in managedCollection)
                    {
                        var newBindingObject = new RubriqueBindingObject();
                        newBindingObject.SetBusinessObject(item);

                        linker.Add(newBindingObject);
                    }
                }
                return linker;
            }
        }
        
        /// <summary>
        /// Description : Créer une nouvelle instance de AssociationDossierContratSocialRubriqueBindingObject.
        /// <br />Elle peut ensuite être ajoutée au LinkProperty correspondant.
        /// </summary>
        public AssociationDossierContratSocialRubriqueBindingObject NewAssociationsDossierContratSocialRubrique()
        {
            // Serves as the new-item delegate of AssociationsDossierContratSocialRubrique. The
            // business object is created before IdDossierContratSocial is assigned, so the id is
            // written to the new association.
            AssociationDossierContratSocialRubriqueBindingObject newBindingObject = new AssociationDossierContratSocialRubriqueBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDossierContratSocial = InstanceId; //lien actif donc on met à jour l'identifiant
            return newBindingObject;
        }

        /// <summary>
        /// Description : LinkProperty de l'association 'AssociationDossierContratSocialRubriquem appartenir ContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject> AssociationsDossierContratSocialRubrique
        {
            get
            {
                // One new wrapper is built per association on each read. The linker is empty when
                // there is no dossier contract or when its collection is null.
                UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject> linker = new UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject>(new UbiDataBindingLinkProperty<AssociationDossierContratSocialRubriqueBindingObject>.NewDataBindingObject(NewAssociationsDossierContratSocialRubrique));
                UbiList<IAssociationDossierContratSocialRubrique> managedCollection = DossierContratSocialInstance == null ? null : DossierContratSocialInstance.AssociationsDossierContratSocialRubrique;
                if (managedCollection != null)
                {
                    foreach (IAssociationDossierContratSocialRubrique item in managedCollection)
                    {
                        var newBindingObject = new AssociationDossierContratSocialRubriqueBindingObject();
                        newBindingObject.SetBusinessObject(item);

                        linker.Add(newBindingObject);
                    }
                }
                return linker;
            }
        }
        
        /// <summary>
        /// Description : Créer une nouvelle instance de ParametrageVersementContratSocialBindingObject.
        /// <br />Elle peut ensuite être ajoutée au LinkProperty correspondant.
        /// </summary>
        public ParametrageVersementContratSocialBindingObject NewParametrageVersementContratSocials()
        {
            // Serves as the new-item delegate of ParametrageVersementContratSocials and follows
            // the same create-then-link order as the other factories.
            ParametrageVersementContratSocialBindingObject newBindingObject = new ParametrageVersementContratSocialBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDossierContratSocial = InstanceId; //lien actif donc on met à jour l'identifiant

            IDossierManager mgr = PaieMainManager.DossierManager;
            // The defaults apply only when GetAllEtablissements returns exactly one item. For
            // example, a count of 1 sets both Etablissement and EtablissementPayeur to
            // Societe.EtablissementPrincipal, while a count of 0 or 2 leaves both unset for the
            // user to choose.
            if (mgr.GetAllEtablissements().Count == 1)
            {
                IEtablissement etablissement = mgr.Societe.EtablissementPrincipal;
                newBindingObject.ParametrageVersementContratSocialInstance.Etablissement = etablissement;
                newBindingObject.ParametrageVersementContratSocialInstance.EtablissementPayeur = etablissement;
            }
            return newBindingObject;
        }

        /// <summary>
        /// Description : LinkProperty de l'association 'ParametrageVersementContratSocialm composer ContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject> ParametrageVersementContratSocials
        {
            get
            {
                // Wraps each payment setting of the dossier contract in a new binding object. The
                // linker is empty when there is no contract or when the collection is null.
                UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject> linker = new UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject>(new UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject>.NewDataBindingObject(NewParametrageVersementContratSocials));
                UbiList<IParametrageVersementContratSocial> managedCollection = DossierContratSocialInstance == null ? null : DossierContratSocialInstance.ParametrageVersementContratSocials;
                if (managedCollection != null)
                {
                    foreach (IParametrageVersementContratSocial item in managedCollection)
                    {
                        var newBindingObject = new ParametrageVersementContratSocialBindingObject();
                        newBindingObject.SetBusinessObject(item);

                        linker.Add(newBindingObject);
                    }
                }
                return linker;
            }
        }
        
        /// <summary>
        /// Description : Créer une nouvelle instance de SalariePosteContratSocialBindingObject.
        /// <br />Elle peut ensuite être ajoutée au LinkProperty correspondant.
        /// </summary>
        public SalariePosteContratSocialBindingObject NewSalariePosteContratsSociaux()
        {
            // Creates the employee-position contract directly as its concrete binding type, and
            // sets IdDossierContratSocial after its business object exists so the new contract
            // points to this dossier contract.
            SalariePosteContratSocialBindingObject newBindingObject = new SalariePosteContratSocialBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDossierContratSocial = InstanceId; //lien actif donc on met à jour l'identifiant
            return newBindingObject;
        }

        /// <summary>
        /// Description : LinkProperty de l'association 'SalariePosteContratSocialm appartenir DossierContratSocial'
        /// </summary>
        public UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> SalariePosteContratsSociaux
        {
            get
            {
                // Builds one wrapper per employee-position contract in collection order. The
                // linker is empty when there is no dossier contract or when the collection is
                // null.
                UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject> linker = new UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject>(new UbiDataBindingLinkProperty<SalariePosteContratSocialBindingObject>.NewDataBindingObject(NewSalariePosteContratsSociaux));
                UbiList<ISalariePosteContratSocial> managedCollection = DossierContratSocialInstance == null ? null : DossierContratSocialInstance.SalariePosteContratsSociaux;
                if (managedCollection != null)
                {
                    foreach (ISalariePosteContratSocial item in managedCollection)
                    {
                        var newBindingObject = new SalariePosteContratSocialBindingObject();
                        newBindingObject.SetBusinessObject(item);

                        linker.Add(newBindingObject);
                    }
                }
                return linker;
            }
        }
        #endregion Link Properties & Member Functions

        /// <summary>
        /// Unlike the base class, this lookup uses GetDossierContratSocialByPK, so it only finds
        /// dossier-level contracts. A missing key gives null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                return PaieMainManager.DossierManager.GetDossierContratSocialByPK(InstanceId);
            }
        }
        
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Same key comparison as the base class: the "InstanceId" key must be present and hold
            // this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        public override UbiTransactable CreateObject()
        {
            // This concrete class provides CreateObject through the dossier manager, which the
            // factories of this and other binding objects call before SetBusinessObject.
            return PaieMainManager.DossierManager.CreateDossierContratSocial();
        }
    }

    public class DossierContratSocialBindingManager : ContratSocialBindingManager
    {
        public DossierContratSocialBindingManager() { }
        
        /// <summary>
        /// Overrides the base manager's type dispatch and always builds a
        /// DossierContratSocialBindingObject without checking the transactable's type.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new DossierContratSocialBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(DossierContratSocialBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid InstanceId = (Guid)keys["InstanceId"];
                // Same dossier-specific lookup as the binding object's SelectObject, with null
                // returned when "InstanceId" is missing.
                return PaieMainManager.DossierManager.GetDossierContratSocialByPK(InstanceId);
            }
        }
	
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<DossierContratSocialBindingObject> SelectObjects()
        {
            // base.SelectObjects here is ContratSocialBindingManager's hiding method, which
            // already returns ContratSocialBindingObject items. Each one is cast again, so a
            // SalariePoste item would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<DossierContratSocialBindingObject>(delegate(ContratSocialBindingObject item) { return (DossierContratSocialBindingObject)item; });
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new DossierContratSocialBindingObject Select(IDictionary keys)
        {
            // The result of the base manager's Select is cast to the dossier type and would throw
            // for any other concrete contract type.
            return (DossierContratSocialBindingObject)base.Select(keys);
        }
    }
}
