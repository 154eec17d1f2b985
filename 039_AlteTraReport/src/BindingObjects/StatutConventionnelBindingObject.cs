/*
 * Wraps an IStatutConventionnel business object, held as the base class's Transactable, so it can
 * be bound and edited. Scalar properties read through StatutConventionnelInstance and fall back to
 * defaults when no object is attached, but their setters write straight through and need one. Link
 * properties rebuild wrapper lists on each read. The profile and association lists also get
 * factories that create a child through its own CreateObject and stamp this object's InstanceId as
 * the parent key. Loading, key matching and creation all go through
 * PaieMainManager.InfosGlobalesManager and the "InstanceId" key.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Décrit un binding d'objet de type IStatutConventionnel.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(StatutConventionnelBindingManager))]
    [UbiDataBindingFactoryName("IStatutConventionnel")]
    public sealed class StatutConventionnelBindingObject : PaieDataBindingObject
    {
        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public StatutConventionnelBindingObject() 
        {
        }
        #endregion

        #region Proriétés

        /// <summary>
        /// Overrides the base rule with a constant true, so edit commands are allowed whatever
        /// state the wrapped object is in.
        /// </summary>
        public override bool IsEditCommandValid
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Propriété d'accès strong-typé à l'immuable.
        /// </summary>
        public IStatutConventionnel StatutConventionnelInstance
        {
            get
            {
                // The as cast yields null both when no business object is attached and when the
                // attached one is of another type; every getter below tests for that null.
                return this.Transactable as IStatutConventionnel;
            }
        }

        /// <summary>
        /// identifiant unique.
        /// </summary>
        public string Code
        {
            get
            {
                // Returns an empty string when there is no instance or when its Code is null. The
                // setter below has no such guard and throws NullReferenceException if no business
                // object was set.
                return this.StatutConventionnelInstance?.Code ?? "";
            }
            set  
            {
                this.StatutConventionnelInstance.Code = value;
            }
        }

        /// <summary>
        /// Libelle du statut conventionnel.
        /// </summary>
        public string Libelle
        {
            get
            {
                // Same fallback as Code: no instance or a null label gives "".
                return this.StatutConventionnelInstance?.Libelle ?? "";
            }
            set  
            {
                this.StatutConventionnelInstance.Libelle = value;
            }
        }

        /// <summary>
        /// Catégorie du statut.
        /// </summary>
        public TypeStatutConventionnelEnum TypeStatutConventionnel
        {
            get
            {
                // Without an instance this reports Cadres rather than an empty value, so an
                // unattached object looks like a Cadres status to the binding and to
                // TypeStatutConventionnelLocalizedLabel.
                return this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.TypeStatutConventionnel : TypeStatutConventionnelEnum.Cadres;
            }
            set  
            {
                this.StatutConventionnelInstance.TypeStatutConventionnel = value;
            }
        }

        /// <summary>
        /// Retourne le libelle de affiché en fonction de la langue du campus utilisateur de la categorie courante.
        /// </summary>
        public string TypeStatutConventionnelLocalizedLabel
        {
            get
            {
                // Reads through the property above rather than the instance, so the Cadres
                // fallback also applies to the label when no business object is attached.
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.TypeStatutConventionnel);
            }
        }

        /// <summary>
        /// Fabrique imbriquée permettant de renvoyer
        /// le StatutConventionnelProfilInstance de la collection StatutConventionnelProfils
        /// </summary>
        private StatutConventionnelProfilBindingObject NewStatutConventionnelProfil()
        {
            StatutConventionnelProfilBindingObject result = new StatutConventionnelProfilBindingObject();
            // The business object must be attached before IdStatutConventionnel is set. That
            // setter writes into the wrapped instance and would dereference null if the order were
            // swapped.
            result.SetBusinessObject(result.CreateObject());
            // Links the new profile to this status by its InstanceId; if this object has no saved
            // identity yet, the profile gets whatever InstanceId currently holds.
            result.IdStatutConventionnel = this.InstanceId;

            return result;
        }

        /// <summary>
        /// Renvoi le  StatutConventionnelProfilInstance de la collection StatutConventionnelProfils
        /// </summary>
        public UbiDataBindingLinkProperty<StatutConventionnelProfilBindingObject> StatutConventionnelProfil
        {
            get
            {
                // A new link property is built on every read, so it reflects the wrapped object's
                // current state. The factory is passed so the binding layer can create a profile
                // already tied to this status.
                UbiDataBindingLinkProperty<StatutConventionnelProfilBindingObject> result = new UbiDataBindingLinkProperty<StatutConventionnelProfilBindingObject>(NewStatutConventionnelProfil);
                // The status holds at most one profile, so the list returned has zero or one
                // element.
                IStatutConventionnelProfil statutConventionnelProfilInstance = (this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.StatutConventionnelProfil : null);

                if (statutConventionnelProfilInstance != null)
                {
                    StatutConventionnelProfilBindingObject newStatutConventionnelProfil = new StatutConventionnelProfilBindingObject();
                    newStatutConventionnelProfil.SetBusinessObject(statutConventionnelProfilInstance);
                    result.Add(newStatutConventionnelProfil);
                }

                return result;
            }
        }

        /// <summary>
        /// Boucle sur la collection Rubriques
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
        {
            get
            {
                // Unlike the profile and association lists, this link property gets no factory, so
                // no creation delegate is passed for rubriques from here.
                UbiDataBindingLinkProperty<RubriqueBindingObject> result = new UbiDataBindingLinkProperty<RubriqueBindingObject>();

                UbiList<AlteTra.Model.PlanPaie.IRubrique> rubriquesColl = (this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.Rubriques : null);
                if (rubriquesColl != null)
                {
                    // Each rubrique gets its own fresh binding wrapper, in the order the UbiList
                    // enumerates them. A null collection, or no instance at all, leaves the list
                    // empty.
                    foreach (AlteTra.Model.PlanPaie.IRubrique rubriqueData in rubriquesColl)
                    {
                        RubriqueBindingObject newRubrique = new RubriqueBindingObject();
                        newRubrique.SetBusinessObject(rubriqueData);
                        result.Add(newRubrique);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Fabrique de l'objet lié AssociationsStatutRubrique.
        /// </summary>
        /// <returns>Instance de l'objet lié.</returns>
        public AssociationStatutRubriqueBindingObject NewAssociationsStatutRubrique()
        {
            AssociationStatutRubriqueBindingObject result = new AssociationStatutRubriqueBindingObject();
            // Same order as NewStatutConventionnelProfil: attach the new association object first,
            // then set the foreign key that writes into it.
            result.SetBusinessObject(result.CreateObject());
            // Ties the new association to this status; the rubrique side is left for the caller to
            // fill in.
            result.IdStatutConventionnel = this.InstanceId;

            return result;
        }

        /// <summary>
        /// Boucle sur la collection AssociationsStatutRubrique.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject> AssociationsStatutRubrique
        {
            get
            {
                // The public factory above is passed in, so rows created through this link start
                // out pointing at this status.
                UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject> result = new UbiDataBindingLinkProperty<AssociationStatutRubriqueBindingObject>(NewAssociationsStatutRubrique);

                UbiList<IAssociationStatutRubrique> associationsStatutRubriqueColl = (this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.AssociationsStatutRubrique : null);
                if (associationsStatutRubriqueColl != null)
                {
                    foreach (IAssociationStatutRubrique associationStatutRubriqueData in associationsStatutRubriqueColl)
                    {
                        AssociationStatutRubriqueBindingObject newAssociationStatutRubrique = new AssociationStatutRubriqueBindingObject();
                        newAssociationStatutRubrique.SetBusinessObject(associationStatutRubriqueData);
                        result.Add(newAssociationStatutRubrique);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Boucle sur la collection ConventionsCollectives
        /// </summary>
        public UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> ConventionsCollectives
        {
            get
            {
                // Built without a factory, like Rubriques, while AssociationsConventionStatut
                // below gets one.
                UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> result = new UbiDataBindingLinkProperty<ConventionCollectiveBindingObject>();

                UbiList<AlteTra.Model.InfosGlobales.IConventionCollective> conventionsCollectivesColl = (this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.ConventionsCollectives : null);
                if (conventionsCollectivesColl != null)
                {
                    // One wrapper per convention linked to this status. Example: a status shared
                    // by two conventions yields a two-element list on each read.
                    foreach (AlteTra.Model.InfosGlobales.IConventionCollective conventionCollectiveData in conventionsCollectivesColl)
                    {
                        ConventionCollectiveBindingObject newConventionCollective = new ConventionCollectiveBindingObject();
                        newConventionCollective.SetBusinessObject(conventionCollectiveData);
                        result.Add(newConventionCollective);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Fabrique de l'objet lié AssociationsConventionStatut.
        /// </summary>
        /// <returns>Instance de l'objet lié.</returns>
        public AssociationConventionStatutBindingObject NewAssociationsConventionStatut()
        {
            AssociationConventionStatutBindingObject result = new AssociationConventionStatutBindingObject();
            // Attaches a freshly created association object before setting its
            // IdStatutConventionnel, which would fail on a null instance.
            result.SetBusinessObject(result.CreateObject());
            result.IdStatutConventionnel = this.InstanceId;

            return result;
        }

        /// <summary>
        /// Boucle sur la collection AssociationsConventionStatut.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject> AssociationsConventionStatut
        {
            get
            {
                // Paired with NewAssociationsConventionStatut so created rows already carry this
                // status's id.
                UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject> result = new UbiDataBindingLinkProperty<AssociationConventionStatutBindingObject>(NewAssociationsConventionStatut);

                UbiList<IAssociationConventionStatut> associationsConventionStatutColl = (this.StatutConventionnelInstance != null ? this.StatutConventionnelInstance.AssociationsConventionStatut : null);
                if (associationsConventionStatutColl != null)
                {
                    foreach (IAssociationConventionStatut associationConventionStatutData in associationsConventionStatutColl)
                    {
                        AssociationConventionStatutBindingObject newAssociationConventionStatut = new AssociationConventionStatutBindingObject();
                        newAssociationConventionStatut.SetBusinessObject(associationConventionStatutData);
                        result.Add(newAssociationConventionStatut);
                    }
                }

                return result;
            }
        }
        #endregion

        #region Méthodes de la classe UbiDataBindingObject

        /// <summary>
        /// Renvoie le transactable correspondant à la clé primaire en paramètre
        /// </summary>
        /// <param name="keys">Collection contenant la clé du transactable à charger</param>
        /// <returns>Le transactable chargé</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A dictionary without "InstanceId" yields null instead of throwing. This is the same
            // lookup the manager's SelectObject performs.
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing requires the stored value to be a boxed Guid. A string or other type throws
            // InvalidCastException, and a null value throws NullReferenceException.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetStatutConventionnelByPK(instanceId);
        }

        /// <summary>
        /// Cette méthode est implémentée dans les classe dérrivées afin de comparer si la clé primaire du transactable contenue dans this est bien la même que values
        /// </summary>
        /// <param name="values">Collection contenant les informations de la clé primaire</param>
        /// <returns>True si la clé du transactable dans this est la même que values</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so the cast is skipped when the key is absent. Example: with
            // {"InstanceId": G} and InstanceId equal to G the result is true; with an empty
            // dictionary it is false.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Créé une nouvelle instance du transactable utilisé dans this
        /// </summary>
        /// <returns>Une nouvelle instance d'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // The nested factories above call this to get a blank business object before they
            // attach it and set its foreign key.
            return PaieMainManager.InfosGlobalesManager.CreateStatutConventionnel();
        }

        #endregion
    }
}
