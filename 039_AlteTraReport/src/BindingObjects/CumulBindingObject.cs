/*
 * Wraps an ICumul business object so that reports and bound controls can read and edit a cumul.
 * Scalar properties forward to the instance reached through Transactable: getters fall back to a
 * default when no instance is attached, and setters write straight through. Link properties build
 * a new UbiDataBindingLinkProperty on each read and wrap every related business item in a new
 * binding object. The Association collections also receive a New... factory that creates an
 * association business object and stores this cumul's InstanceId in the matching key.
 * SelectObject, IsPrimaryKeyInValues and CreateObject let the binding layer load a cumul by
 * "InstanceId", match a key dictionary against this object and create a new cumul through
 * PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.PlanPaie;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Declarations;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Implémentation des objets accédés par bindings pour la table Cumul.
    /// Il s'agit d'un objet lié, dont la logique est factorisée dans une classe de base.
    /// Ne pas modifier les en-têtes de propriété commençant par //##MAGICDATA_ car ils seront regénérés.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerTypeAttribute(typeof(CumulBindingManager))]
    [UbiDataBindingFactoryNameAttribute("ICumul")]
    public sealed class CumulBindingObject : CalculBindingObject
    {
        /// <summary>
        /// Construit une instance CumulBindingObject.
        /// </summary>
        public CumulBindingObject()
        {
        }

        /// <summary>
        /// Read-only display text joining the inherited Code and Libelle with " - ". For example,
        /// Code "C01" and Libelle "Brut" give "C01 - Brut". C# concatenation treats a null part as
        /// empty, so a missing Libelle gives "C01 - ".
        /// </summary>
        public string Label
        {
            get{return this.Code + " - " + this.Libelle;}
        }

        /// <summary>
        /// Accès à l'instance métier IBO associée.
        /// </summary>
        public ICumul CumulInstance
        {
            // The as cast gives null when no transactable is set or it is not an ICumul, which is
            // why every getter below tests CumulInstance before using it.
            get {return this.Transactable as ICumul;}
        }

        //##MAGICDATA_BEGIN BUSINESSVALUE
        public TypeScaleEnum TypeCumul
        {
            // With no instance the getter returns the enum's default value, the member with
            // numeric value zero. The setter has no such test, so a business object must be
            // attached before any assignment.
            get { return CumulInstance == null ? default(TypeScaleEnum) : CumulInstance.TypeCumul; }
            set { CumulInstance.TypeCumul = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        public string TypeCumulLocalizedLabel
        {
            // The label is always computed from the TypeCumul getter, so a detached object yields
            // the label of the default enum value rather than an empty string.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeCumul); }
        }
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public SensEnum Sens
        {
            get { return CumulInstance == null ? default(SensEnum) : CumulInstance.Sens; }
            set { CumulInstance.Sens = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        public string SensLocalizedLabel
        {
            // Follows the TypeCumul label pattern: the text is derived each time from the current
            // Sens value.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Sens); }
        }
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public bool RecalculAutorise
        {
            // A detached object reads as false, so a bound checkbox shows unchecked instead of
            // failing.
            get { return CumulInstance == null ? false : CumulInstance.RecalculAutorise; }
            set { CumulInstance.RecalculAutorise = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public NatureCumul NatureCumul
        {
            // Same null fallback as the other enum properties: a detached object reports
            // default(NatureCumul).
            get { return CumulInstance == null ? default(NatureCumul) : CumulInstance.NatureCumul; }
            set { CumulInstance.NatureCumul = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        public string NatureCumulLocalizedLabel
        {
            // The label is resolved through the same enum domain as the other localized labels,
            // starting from the possibly defaulted NatureCumul.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.NatureCumul); }
        }
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public string Description
        {
            // Both a missing instance and a null description come back as "", so bound controls
            // never receive null. The setter passes the value through unchanged, including null.
            get { return CumulInstance == null ? "" : (CumulInstance.Description ?? ""); }
            set { CumulInstance.Description = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public bool NonStocke
        {
            // Like the other boolean properties, the getter falls back to false and the setter
            // needs an attached instance.
            get { return CumulInstance == null ? false : CumulInstance.NonStocke; }
            set { CumulInstance.NonStocke = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        //##MAGICDATA_BEGIN BUSINESSVALUE
        public bool EstFiscal
        {
            get { return CumulInstance == null ? false : CumulInstance.EstFiscal; }
            set { CumulInstance.EstFiscal = value; }
        }
        //##MAGICDATA_END BUSINESSVALUE
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<RubriqueBindingObject> RubriquesAssociees
        {
            get
            {
                // Each read builds a new collection of new wrappers, so two reads never return the
                // same objects. A missing instance or a null list gives an empty collection rather
                // than null.
                UbiDataBindingLinkProperty<RubriqueBindingObject> links = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
                UbiList<IRubrique> items = CumulInstance == null ? null : CumulInstance.RubriquesAssociees;
                if (items != null)
                {
                    foreach (IRubrique item in items)
                    {
                        RubriqueBindingObject link = new RubriqueBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationCumulRubBindingObject NewAssociationsCumulRub()
        {
            // Creates a new association row already tied to this cumul: the binding object asks
            // for its own business object and attaches it, then receives this cumul's key.
            AssociationCumulRubBindingObject instance = new AssociationCumulRubBindingObject();
            // SetBusinessObject runs before IdCumul is assigned, so the key is set on a wrapper
            // that already holds its business instance.
            instance.SetBusinessObject(instance.CreateObject());
            instance.IdCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> AssociationsCumulRub
        {
            get
            {
                // Unlike RubriquesAssociees, this collection is built with the
                // NewAssociationsCumulRub method passed as a delegate, tying the collection to the
                // factory that keys new rows to this cumul.
                UbiDataBindingLinkProperty<AssociationCumulRubBindingObject> links = new UbiDataBindingLinkProperty<AssociationCumulRubBindingObject>(this.NewAssociationsCumulRub);
                UbiList<IAssociationCumulRub> items = CumulInstance == null ? null : CumulInstance.AssociationsCumulRub;
                if (items != null)
                {
                    foreach (IAssociationCumulRub item in items)
                    {
                        AssociationCumulRubBindingObject link = new AssociationCumulRubBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<CumulBindingObject> SousCumulsAssocies
        {
            get
            {
                UbiDataBindingLinkProperty<CumulBindingObject> links = new UbiDataBindingLinkProperty<CumulBindingObject>();
                // Sub-cumuls are wrapped as CumulBindingObject, so each one exposes these same
                // link properties. Walking the hierarchy therefore goes one level per property
                // read, and nothing is cached between reads.
                UbiList<ICumul> items = CumulInstance == null ? null : CumulInstance.SousCumulsAssocies;
                if (items != null)
                {
                    foreach (ICumul item in items)
                    {
                        CumulBindingObject link = new CumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationCumulSousCumulBindingObject NewAssociationsCumulSousCumul()
        {
            AssociationCumulSousCumulBindingObject instance = new AssociationCumulSousCumulBindingObject();
            instance.SetBusinessObject(instance.CreateObject());
            // Setting IdCumul puts this cumul on the parent side of the cumul/sub-cumul
            // association.
            instance.IdCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> AssociationsCumulSousCumul
        {
            get
            {
                // The two association collections over IAssociationCumulSousCumul differ only in
                // which instance list they read and which factory they receive: this one treats
                // this cumul as parent.
                UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> links = new UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject>(this.NewAssociationsCumulSousCumul);
                UbiList<IAssociationCumulSousCumul> items = CumulInstance == null ? null : CumulInstance.AssociationsCumulSousCumul;
                if (items != null)
                {
                    foreach (IAssociationCumulSousCumul item in items)
                    {
                        AssociationCumulSousCumulBindingObject link = new AssociationCumulSousCumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<CumulBindingObject> Cumuls
        {
            get
            {
                UbiDataBindingLinkProperty<CumulBindingObject> links = new UbiDataBindingLinkProperty<CumulBindingObject>();
                // Cumuls reads a list of ICumul separate from SousCumulsAssocies and wraps its
                // items the same way.
                UbiList<ICumul> items = CumulInstance == null ? null : CumulInstance.Cumuls;
                if (items != null)
                {
                    foreach (ICumul item in items)
                    {
                        CumulBindingObject link = new CumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationCumulSousCumulBindingObject NewAssociationsSousCumulCumul()
        {
            AssociationCumulSousCumulBindingObject instance = new AssociationCumulSousCumulBindingObject();
            instance.SetBusinessObject(instance.CreateObject());
            // Same association type as NewAssociationsCumulSousCumul, but this cumul's id goes
            // into IdSousCumul, placing it on the child side of the link.
            instance.IdSousCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> AssociationsSousCumulCumul
        {
            get
            {
                // Mirror of AssociationsCumulSousCumul: the rows come from
                // AssociationsSousCumulCumul, and new rows are created by
                // NewAssociationsSousCumulCumul.
                UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject> links = new UbiDataBindingLinkProperty<AssociationCumulSousCumulBindingObject>(this.NewAssociationsSousCumulCumul);
                UbiList<IAssociationCumulSousCumul> items = CumulInstance == null ? null : CumulInstance.AssociationsSousCumulCumul;
                if (items != null)
                {
                    foreach (IAssociationCumulSousCumul item in items)
                    {
                        AssociationCumulSousCumulBindingObject link = new AssociationCumulSousCumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<EcritureBindingObject> Ecritures
        {
            get
            {
                UbiDataBindingLinkProperty<EcritureBindingObject> links = new UbiDataBindingLinkProperty<EcritureBindingObject>();
                // Ecritures follows the plain link pattern: no factory delegate, and an empty
                // collection when there is no instance or list.
                UbiList<IEcriture> items = CumulInstance == null ? null : CumulInstance.Ecritures;
                if (items != null)
                {
                    foreach (IEcriture item in items)
                    {
                        EcritureBindingObject link = new EcritureBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationEcritureCumulBindingObject NewAssociationsEcritureCumul()
        {
            AssociationEcritureCumulBindingObject instance = new AssociationEcritureCumulBindingObject();
            instance.SetBusinessObject(instance.CreateObject());
            // A new écriture association is keyed on this cumul through IdCumul. The écriture side
            // is left for the caller to set.
            instance.IdCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject> AssociationsEcritureCumul
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject> links = new UbiDataBindingLinkProperty<AssociationEcritureCumulBindingObject>(this.NewAssociationsEcritureCumul);
                UbiList<IAssociationEcritureCumul> items = CumulInstance == null ? null : CumulInstance.AssociationsEcritureCumul;
                if (items != null)
                {
                    foreach (IAssociationEcritureCumul item in items)
                    {
                        AssociationEcritureCumulBindingObject link = new AssociationEcritureCumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculsDonnees
        {
            get
            {
                UbiDataBindingLinkProperty<CalculDonneeBindingObject> links = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                UbiList<ICalculDonnee> items = CumulInstance == null ? null : CumulInstance.CalculsDonnees;
                if (items != null)
                {
                    foreach (ICalculDonnee item in items)
                    {
                        // Unlike the other links, the wrapper comes from
                        // CalculDonneeBindingObject.NewConcreteBindingObject, which receives the
                        // item and so can return a subtype chosen from it; a plain new of the base
                        // type could not do that.
                        CalculDonneeBindingObject link = CalculDonneeBindingObject.NewConcreteBindingObject(item);
                        // SetBusinessObject is still called on the factory's result, so every
                        // wrapper is attached the same way as in the other link properties.
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationCalculDonneeCumulBindingObject NewAssociationsCalculDonneeCumul()
        {
            AssociationCalculDonneeCumulBindingObject instance = new AssociationCalculDonneeCumulBindingObject();
            instance.SetBusinessObject(instance.CreateObject());
            // Same keying rule as the other factories: the new calcul-donnée association gets this
            // cumul's InstanceId as IdCumul.
            instance.IdCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject> AssociationsCalculDonneeCumul
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject> links = new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject>(this.NewAssociationsCalculDonneeCumul);
                UbiList<IAssociationCalculDonneeCumul> items = CumulInstance == null ? null : CumulInstance.AssociationsCalculDonneeCumul;
                if (items != null)
                {
                    foreach (IAssociationCalculDonneeCumul item in items)
                    {
                        AssociationCalculDonneeCumulBindingObject link = new AssociationCalculDonneeCumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupes
        {
            get
            {
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> links = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
                // Groupes wraps each IGroupeVariable with new GroupeVariableBindingObject
                // instances, rebuilt on each read.
                UbiList<IGroupeVariable> items = CumulInstance == null ? null : CumulInstance.Groupes;
                if (items != null)
                {
                    foreach (IGroupeVariable item in items)
                    {
                        GroupeVariableBindingObject link = new GroupeVariableBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS
        //##MAGICDATA_BEGIN LINKS
        public AssociationGroupeCumulBindingObject NewAssociationsGroupeCumul()
        {
            AssociationGroupeCumulBindingObject instance = new AssociationGroupeCumulBindingObject();
            instance.SetBusinessObject(instance.CreateObject());
            // The group association is keyed on this cumul through IdCumul, and the group side is
            // left unset.
            instance.IdCumul = this.InstanceId;
            return instance;
        }

        public UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject> AssociationsGroupeCumul
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject> links = new UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject>(this.NewAssociationsGroupeCumul);
                UbiList<IAssociationGroupeCumul> items = CumulInstance == null ? null : CumulInstance.AssociationsGroupeCumul;
                if (items != null)
                {
                    foreach (IAssociationGroupeCumul item in items)
                    {
                        AssociationGroupeCumulBindingObject link = new AssociationGroupeCumulBindingObject();
                        link.SetBusinessObject(item);
                        links.Add(link);
                    }
                }
                return links;
            }
        }
        //##MAGICDATA_END LINKS

        //##MAGICDATA_BEGIN METHOD_SELECT
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without "InstanceId" returns null instead of throwing. A value that is
            // not a boxed Guid makes the cast throw, and a null value throws when it is unboxed to
            // Guid.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            // Loading by primary key is handed to the plan-de-paie manager, the same call
            // CumulBindingManager.SelectObject makes.
            return PaieMainManager.PlanPaieManager.GetCumulByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when "InstanceId" is present and equals this object's InstanceId. The &&
            // short-circuits, so a missing key gives false without attempting the cast. For
            // example, {InstanceId: this id} gives true, and any other Guid gives false.
            return  values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        //##MAGICDATA_END METHOD_SELECT

        //##MAGICDATA_BEGIN METHOD_CREATE_OBJECT
        public override UbiTransactable CreateObject()
        {
            // A new cumul business object is created by the plan-de-paie manager. The association
            // factories above call the CreateObject of their own binding types in the same way.
            return PaieMainManager.PlanPaieManager.CreateCumul();
        }
        //##MAGICDATA_END METHOD_CREATE_OBJECT
    }
}
