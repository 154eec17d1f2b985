/*
 * Binds a DSN establishment group business object for reports. It exposes the DSN and
 * establishment identifiers, Declare with a localized label, read-only CodeEtablissement and
 * RaisonSocialeEtablissement, and links to the declaration groups, the parent DSN and the DADSU
 * establishment. Getters read through DSNGroupeEtablissementInstance and return neutral values
 * when nothing is bound, while setters need a bound object. Declaration groups are wrapped through
 * DSNGroupeDeclarationBindingObject.NewConcreteBindingObject because that wrapper is abstract.
 * CreateObject and SelectObject both go through PaieMainManager.DeclarationDSNManager.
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
    ///Classe fonctionnelle / métier gérant : DSNGroupeEtablissement
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeEtablissementBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeEtablissement")]
    public sealed class DSNGroupeEtablissementBindingObject : DSNGroupeAncetreBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public DSNGroupeEtablissementBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        public IDSNGroupeEtablissement DSNGroupeEtablissementInstance
        {
            get
            {
                // The as cast gives null both when nothing is bound and when the bound object is
                // of another type.
                return Transactable as IDSNGroupeEtablissement;
            }
        }
        
        /// <summary>
        /// Identifiant de la DSN.
        /// </summary>
        public System.Guid IdDSN
        {
            get
            {
                // Returns Guid.Empty when nothing is bound; setting requires a bound object.
                return DSNGroupeEtablissementInstance == null ? System.Guid.Empty : DSNGroupeEtablissementInstance.IdDSN;
            }
            set
            {
                DSNGroupeEtablissementInstance.IdDSN = value;
            }
        }
        
        /// <summary>
        /// Identifiant de l'établissement.
        /// </summary>
        public System.Guid IdEtablissementDADSU
        {
            get
            {
                // Uses the same fallback as IdDSN: Guid.Empty when nothing is bound, and the
                // setter throws NullReferenceException on an unbound wrapper.
                return DSNGroupeEtablissementInstance == null ? System.Guid.Empty : DSNGroupeEtablissementInstance.IdEtablissementDADSU;
            }
            set
            {
                DSNGroupeEtablissementInstance.IdEtablissementDADSU = value;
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
                return (DSNGroupeEtablissementInstance == null ? default(DeclareEnum) : DSNGroupeEtablissementInstance.Declare);
            }
            set
            {
                DSNGroupeEtablissementInstance.Declare = value;
            }
        }
        
        public string DeclareLocalizedLabel
        {
            get
            {
                // Recomputed on each read from Declare, so it follows any change made through the
                // Declare setter.
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Declare);
            }
        }
        
        /// <summary>
        /// Code de l'établissement.
        /// </summary>
        public string CodeEtablissement
        {
            get
            {
                // Read-only. The ?? operator turns both an unbound object and a null code into an
                // empty string, so reports never receive null here.
                return (DSNGroupeEtablissementInstance == null ? null : DSNGroupeEtablissementInstance.CodeEtablissement) ?? "";
            }
        }
        
        /// <summary>
        /// Raison sociale l'établissement.
        /// </summary>
        public string RaisonSocialeEtablissement
        {
            get
            {
                // Follows the same null-to-empty rule as CodeEtablissement.
                return (DSNGroupeEtablissementInstance == null ? null : DSNGroupeEtablissementInstance.RaisonSocialeEtablissement) ?? "";
            }
        }
        #endregion
        
        #region Links
        
        /// <summary>
        /// aggrégation de DSNGroupeEtablissement vers DSNGroupeDeclaration
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> DSNGroupesDeclarations
        {
            get
            {
                // Built anew on each read, and empty when nothing is bound or the collection is
                // null.
                UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> result = new UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject>();
                UbiList<IDSNGroupeDeclaration> link = (DSNGroupeEtablissementInstance == null ? null : DSNGroupeEtablissementInstance.DSNGroupesDeclarations);
                if ((link != null))
                {
                    foreach (IDSNGroupeDeclaration item in link)
                    {
                        // DSNGroupeDeclarationBindingObject is abstract, so the concrete subclass
                        // is chosen from each item's factory class. An item whose class matches
                        // none of the known interfaces makes this getter throw UbiException.
                        DSNGroupeDeclarationBindingObject bindingObject = DSNGroupeDeclarationBindingObject.NewConcreteBindingObject(item);
                        bindingObject.SetBusinessObject(item);
                        result.Add(bindingObject);
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// aggrégation de DSNGroupeEtablissement vers DSNAncetre
        /// </summary>
        public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSN
        {
            get
            {
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> result = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                IDSNAncetre link = (DSNGroupeEtablissementInstance == null ? null : DSNGroupeEtablissementInstance.DSN);
                if ((link != null))
                {
                    // Picks a polymorphic DSN wrapper from the business object; the list holds at
                    // most one entry.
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
        private EtablissementDADSUBindingObject NewEtablissementDADSU()
        {
            // Passed to the EtablissementDADSU link list as its constructor argument. It binds a
            // fresh business object from CreateObject without linking it to this group.
            EtablissementDADSUBindingObject result = new EtablissementDADSUBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        
        /// <summary>
        /// Getter on association.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementDADSU
        {
            get
            {
                // A single-valued association presented as a list of zero or one wrapper.
                UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> result = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>(NewEtablissementDADSU);
                IEtablissementDADSU link = (DSNGroupeEtablissementInstance == null ? null : DSNGroupeEtablissementInstance.EtablissementDADSU);
                if ((link != null))
                {
                    EtablissementDADSUBindingObject bindingObject = new EtablissementDADSUBindingObject();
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
            // A missing InstanceId key gives null; a present value must be a boxed Guid.
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeEtablissementByPK(instanceId);
        }
        
        /// <summary>
        /// Implémentation de methode IsPrimaryKeyInValues.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False when the key is missing; otherwise a Guid comparison with this object's
            // InstanceId.
            return ((values.Contains("InstanceId") == true) 
                        && (((System.Guid)(values["InstanceId"])) == InstanceId));
        }
        
        /// <summary>
        /// Implémentation de la méthode CreateObject
        /// </summary>
		public override UbiTransactable CreateObject()
        {
            // Returns an unbound business object for the caller to bind with SetBusinessObject.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeEtablissement();
        }
    }
}
