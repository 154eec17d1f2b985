/*
 * Wraps a DSN declaration group business object for data binding in reports. It exposes the
 * group's identifiers, its Declare value with a localized label, and its links to employee groups,
 * association rows, the parent DSN and the establishment group, each as a list of binding objects.
 * Every property reads through DSNGroupeDeclarationInstance, so getters fall back to neutral
 * values when nothing is bound, while setters need a bound object. The class is abstract: the two
 * static factories pick the concrete subclass from the business object's class, and callers then
 * attach the business object with SetBusinessObject, as the link properties here do.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    ///Classe fonctionnelle / métier gérant : DSNGroupeDeclaration
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeDeclarationBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeDeclaration")]
    public abstract class DSNGroupeDeclarationBindingObject : DSNGroupeAncetreBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		protected DSNGroupeDeclarationBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        /// <summary>
        /// Typed view of the bound business object. The as cast yields null both when nothing is
        /// bound and when the bound object does not implement IDSNGroupeDeclaration, and every
        /// getter below tests for that null.
        /// </summary>
        public IDSNGroupeDeclaration DSNGroupeDeclarationInstance
        {
            get
            {
                return Transactable as IDSNGroupeDeclaration;
            }
        }
        
        /// <summary>
        /// Identifiant de la DSN.
        /// </summary>
        public System.Guid IdDSN
        {
            get
            {
                // Returns Guid.Empty rather than throwing when no declaration group is bound, so a
                // report can read the property on an unbound wrapper.
                return DSNGroupeDeclarationInstance == null ? System.Guid.Empty : DSNGroupeDeclarationInstance.IdDSN;
            }
            set
            {
                // There is no null check here: setting requires a bound IDSNGroupeDeclaration,
                // otherwise the access throws NullReferenceException.
                DSNGroupeDeclarationInstance.IdDSN = value;
            }
        }
        
        /// <summary>
        /// Identifiant du groupe établissement.
        /// </summary>
        public System.Guid? IdDSNGroupeEtablissement
        {
            get
            {
                // Null means either that nothing is bound or that the group has no establishment
                // group, and the value alone does not tell these apart.
                return DSNGroupeDeclarationInstance == null ? null : DSNGroupeDeclarationInstance.IdDSNGroupeEtablissement;
            }
            set
            {
                DSNGroupeDeclarationInstance.IdDSNGroupeEtablissement = value;
            }
        }
        
        /// <summary>
        /// Déclare
        /// </summary>
        public DeclareEnum Declare
        {
            get
            {
                // Falls back to default(DeclareEnum), the enum's zero value, when nothing is
                // bound.
                return (DSNGroupeDeclarationInstance == null ? default(DeclareEnum) : DSNGroupeDeclarationInstance.Declare);
            }
            set
            {
                DSNGroupeDeclarationInstance.Declare = value;
            }
        }
        
        public string DeclareLocalizedLabel
        {
            get
            {
                // The label is computed on each read from the current Declare, so an unbound
                // wrapper yields the label of default(DeclareEnum).
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Declare);
            }
        }
        #endregion
        
        #region Links
        
        /// <summary>
        /// Getter on association.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> DSNGroupesSalaries
        {
            get
            {
                // A fresh list is built on each read, and an unbound object or a null collection
                // yields an empty list rather than null.
                UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>();
                UbiList<IDSNGroupeSalarie> link = (DSNGroupeDeclarationInstance == null ? null : DSNGroupeDeclarationInstance.DSNGroupesSalaries);
                if ((link != null))
                {
                    foreach (IDSNGroupeSalarie item in link)
                    {
                        // Each employee group gets a new wrapper, in the order of the underlying
                        // UbiList, so two reads return distinct wrapper instances over the same
                        // business objects.
                        DSNGroupeSalarieBindingObject bindingObject = new DSNGroupeSalarieBindingObject();
                        bindingObject.SetBusinessObject(item);
                        result.Add(bindingObject);
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Crée un nouvel object rattaché à ce groupe.
        ///</summary>
        public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject NewAssociationsDSNGroupeDeclarationDSNGroupeSalarie()
        {
            // Creates the business object through the wrapper's own CreateObject and binds it. It
            // then stamps this group's InstanceId into IdDSNGroupeDeclaration, so the new
            // association row points back at this group.
            AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject result = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdDSNGroupeDeclaration = InstanceId;
            return result;
        }
        
        /// <summary>
        /// Getter on association.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> AssociationsDSNGroupeDeclarationDSNGroupeSalarie
        {
            get
            {
                // Unlike DSNGroupesSalaries, this link list is constructed with
                // NewAssociationsDSNGroupeDeclarationDSNGroupeSalarie as its argument; the loop
                // that fills it follows the same pattern.
                UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> result = new UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject>(NewAssociationsDSNGroupeDeclarationDSNGroupeSalarie);
                UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> link = (DSNGroupeDeclarationInstance == null ? null : DSNGroupeDeclarationInstance.AssociationsDSNGroupeDeclarationDSNGroupeSalarie);
                if ((link != null))
                {
                    foreach (IAssociationDSNGroupeDeclarationDSNGroupeSalarie item in link)
                    {
                        AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject bindingObject = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject();
                        bindingObject.SetBusinessObject(item);
                        result.Add(bindingObject);
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// aggrégation de DSNGroupeDeclaration vers DSNAncetre
        /// </summary>
        public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSN
        {
            get
            {
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> result = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                IDSNAncetre link = (DSNGroupeDeclarationInstance == null ? null : DSNGroupeDeclarationInstance.DSN);
                if ((link != null))
                {
                    // The DSN side is polymorphic, so the concrete wrapper is chosen from the
                    // business object through DSNAncetreBindingObject.NewConcreteBindingObject
                    // before binding; the list holds at most one entry.
                    DSNAncetreBindingObject bindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(link);
                    bindingObject.SetBusinessObject(link);
                    result.Add(bindingObject);
                }
                return result;
            }
        }
        
        /// <summary>
        /// Crée un nouvel object.
        ///</summary>
        private DSNGroupeEtablissementBindingObject NewDSNGroupeEtablissement()
        {
            // Passed as the constructor argument of the DSNGroupeEtablissement link list. The new
            // wrapper is bound to a fresh business object from CreateObject and, unlike the
            // association creator, gets no reference to this group.
            DSNGroupeEtablissementBindingObject result = new DSNGroupeEtablissementBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        
        /// <summary>
        /// Getter on association.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject> DSNGroupeEtablissement
        {
            get
            {
                // A single-valued association exposed as a link list holding zero or one wrapper.
                UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject>(NewDSNGroupeEtablissement);
                IDSNGroupeEtablissement link = (DSNGroupeDeclarationInstance == null ? null : DSNGroupeDeclarationInstance.DSNGroupeEtablissement);
                if ((link != null))
                {
                    DSNGroupeEtablissementBindingObject bindingObject = new DSNGroupeEtablissementBindingObject();
                    bindingObject.SetBusinessObject(link);
                    result.Add(bindingObject);
                }
                return result;
            }
        }
        #endregion
        
        /// <summary>
        /// Implémentation methode SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an InstanceId key there is nothing to look up, so null is returned. A
            // present value must be a boxed Guid, otherwise the cast throws.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            // Concrete subclasses override this method with their own typed lookup by primary key.
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeDeclarationByPK(instanceId);
        }
        
        /// <summary>
        /// Implémentation de methode IsPrimaryKeyInValues.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when the key is present and equals this object's InstanceId. For example,
            // values holding a different Guid give false, and a missing key short-circuits to
            // false before the cast is attempted.
            return ((values.Contains("InstanceId") == true) 
                        && (((System.Guid)(values["InstanceId"])) == InstanceId));
        }
        
        /// <summary>
        /// Crée l'objet de liaison concret correspondant à la classe.
        /// </summary>
        public static DSNGroupeDeclarationBindingObject NewConcreteDSNGroupeDeclarationBindingObject(UbiClass cls)
        {
            // Interfaces are tested in a fixed order and the first match wins, so a class
            // implementing several of them gets the earliest listed wrapper. For example, a class
            // whose Type implements only IDSNGroupeFinContrat fails the first two checks and
            // returns a DSNGroupeFinContratBindingObject.
            if (typeof(IDSNGroupeMensuelle).IsAssignableFrom(cls.Type))
            {
                return new DSNGroupeMensuelleBindingObject();
            }
            if (typeof(IDSNGroupeArretTravail).IsAssignableFrom(cls.Type))
            {
                return new DSNGroupeArretTravailBindingObject();
            }
            if (typeof(IDSNGroupeFinContrat).IsAssignableFrom(cls.Type))
            {
                return new DSNGroupeFinContratBindingObject();
            }
            if (typeof(IDSNGroupeChomageSansRupture).IsAssignableFrom(cls.Type))
            {
                return new DSNGroupeChomageSansRuptureBindingObject();
            }
            if (typeof(IDSNGroupeAmorcageDonnees).IsAssignableFrom(cls.Type))
            {
                return new DSNGroupeAmorcageDonneesBindingObject();
            }
            // Any class matching none of these five interfaces, including one that implements only
            // IDSNGroupeDeclaration, ends in an UbiException naming the class.
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }
        
        /// <summary>
        /// Crée l'objet de liaison concret correspondant à l'objet métier.
        /// </summary>
        public static DSNGroupeDeclarationBindingObject NewConcreteBindingObject(IDSNGroupeDeclaration dSNGroupeDeclaration)
        {
            // Resolves the concrete wrapper from the business object's factory class. The returned
            // wrapper is not yet bound, so callers follow with SetBusinessObject.
            return NewConcreteDSNGroupeDeclarationBindingObject(dSNGroupeDeclaration.GetFactory());
        }
    }
}
