using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représente un agent métier de type <see cref="IAssociationEcritureCumul"/>.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (AssociationEcritureCumulBindingManager))]
    [UbiDataBindingFactoryName("IAssociationEcritureCumul")]
    public sealed class AssociationEcritureCumulBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Contructor for serialization.
        /// </summary>
        public AssociationEcritureCumulBindingObject() { }

        /// <summary>Retrieves the IAssociationEcritureCumul instance</summary>
        public IAssociationEcritureCumul AssociationEcritureCumulInstance => Transactable as IAssociationEcritureCumul;
        /// <summary>Gets the NumeroEcriture property</summary>
        public long NumeroEcriture => AssociationEcritureCumulInstance?.NumeroEcriture ?? 0;
        /// <summary>Gets the CodeCumul property</summary>
        public string CodeCumul => AssociationEcritureCumulInstance?.CodeCumul ?? "";
        /// <summary>Gets or sets the Ajout property</summary>
        public AjoutEnum Ajout
        {
            // Enum default when no model is wrapped, and AjoutLocalizedLabel then shows that
            // default's label.
            get => AssociationEcritureCumulInstance?.Ajout ?? default(AjoutEnum);
            set => AssociationEcritureCumulInstance.Ajout = value;
        }
        /// <summary>Gets the AjoutLocalizedLabel property</summary>
        public string AjoutLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(Ajout);
        /// <summary>Gets or sets the IdEcriture property</summary>
        public Guid IdEcriture
        {
            // Guid.Empty marks "no accounting entry" when the model is absent; the setter needs a
            // model.
            get => AssociationEcritureCumulInstance?.IdEcriture ?? Guid.Empty;
            set => AssociationEcritureCumulInstance.IdEcriture = value;
        }
        /// <summary>Gets or sets the IdCumul property</summary>
        public Guid IdCumul
        {
            // Guid.Empty marks "no payroll total" when the model is absent; the setter needs a
            // model.
            get => AssociationEcritureCumulInstance?.IdCumul ?? Guid.Empty;
            set => AssociationEcritureCumulInstance.IdCumul = value;
        }

        /// <summary>
        /// Factory for the Ecriture link; the created entry is not tied to this association, and
        /// IdEcriture stays as it is.
        /// </summary>
        private EcritureBindingObject NewEcriture()
        {
            var item = new EcritureBindingObject();
            item.SetBusinessObject(item.CreateObject()); 
            return item;
        }

        /// <summary>Retrieves the Ecriture property</summary>
        public UbiDataBindingLinkProperty<EcritureBindingObject> Ecriture
        {
            get
            {
                // Link property with zero or one entry; it is rebuilt on each read, so changes to
                // a previously returned list are not kept here.
                var list = new UbiDataBindingLinkProperty<EcritureBindingObject>(NewEcriture);
                var item = AssociationEcritureCumulInstance?.Ecriture;
                if (item != null)
                {
                    var bindingObject = new EcritureBindingObject();
                    // The entry must derive from UbiTransactable; another implementation makes
                    // this cast throw.
                    bindingObject.SetBusinessObject(item);
                    list.Add(bindingObject);
                }
                return list;
            }
        }

        /// <summary>
        /// Factory for the Cumul link; as with NewEcriture, IdCumul is not set on the new total.
        /// </summary>
        private CumulBindingObject NewCumul()
        {
            var item = new CumulBindingObject();
            item.SetBusinessObject(item.CreateObject()); 
            return item;
        }

        /// <summary>Retrieves the Cumul property</summary>
        public UbiDataBindingLinkProperty<CumulBindingObject> Cumul
        {
            get
            {
                // Zero or one total, rebuilt on every read.
                var list = new UbiDataBindingLinkProperty<CumulBindingObject>(NewCumul);
                var item = AssociationEcritureCumulInstance?.Cumul;
                if (item != null)
                {
                    var bindingObject = new CumulBindingObject();
                    bindingObject.SetBusinessObject(item);
                    list.Add(bindingObject);
                }
                return list;
            }
        }
    

        /// <summary>
        /// Cherche une instance de l’objet métier représenté par l’agent dans la source de données.
        /// </summary>
        /// <param name="keys">
        /// La liste des clefs attendues par la source de données pour sélectionner 
        /// l’objet métier.
        /// </param>
        /// <returns>L’objet métier est retourné s’il est trouvé; sinon, null est retourné.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Lookup goes through the accounting manager by primary key; without InstanceId it
            // returns null.
            if(!keys.Contains("InstanceId")) return null;
            var key = (Guid) keys["InstanceId"];
            return PaieMainManager.ComptabiliteManager.GetAssociationEcritureCumulByPK(key);
        }

        /// <summary>
        /// Confirme si l'argument <paramref name="values"/> représente une instance
        /// de l’objet métier de l'agent.
        /// </summary>
        /// <param name="values">
        /// Valeurs à analyser
        /// </param>
        /// <returns>Vrai si <paramref name="values"/> représente une instance de l’objet; sinon, Faux</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Matches only on InstanceId; any other values in the dictionary are ignored.
            return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
        }

        /// <summary>
        /// Crée un objet métier
        /// </summary>
        /// <returns>Instance de l'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // New associations come from the accounting manager, not from a plain constructor, so
            // they start out registered with it.
            return PaieMainManager.ComptabiliteManager.CreateAssociationEcritureCumul();
        }
    }
    



    #region AssociationEcritureCumulBindingManager

    /// <summary>
    /// Implémentation de l'agent métier <see cref="AssociationEcritureCumulBindingObject"/>.
    /// </summary>
    public class AssociationEcritureCumulBindingManager:PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur de AssociationEcritureCumulBindingManager.
        /// </summary>
        public AssociationEcritureCumulBindingManager()
        {
        }

        /// <summary>
        /// Crée un agent métier à partir d'un agent métier fourni.
        /// </summary>
        /// <param name="transactable">Agent métier servant de modèle.</param>
        /// <returns>L'agent métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var obj = new AssociationEcritureCumulBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        /// <summary>
        /// Type de l'agent métier contrôlé par ce gestionnaire.
        /// </summary>
        public override Type DataBindingObjectType => typeof (AssociationEcritureCumulBindingObject);

        /// <summary>
        /// Cherche une instance de l’objet métier représenté par l’agent métier dans la source de données.
        /// </summary>
        /// <param name="keys">
        /// La liste des clefs attendues par la source de données pour sélectionner 
        /// l’objet métier.
        /// </param>
        /// <returns>L’objet métier est retourné s’il est trouvé; sinon, null est retourné.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup rule as the binding object: InstanceId only, null when it is absent.
            if(! keys.Contains("InstanceId")) return null;
            var key = (Guid) keys["InstanceId"];
            return PaieMainManager.ComptabiliteManager.GetAssociationEcritureCumulByPK(key);
        }

        /// <summary>
        /// Instancie l’agent métier à partir de sa source de données.
        /// </summary>
        /// <returns>L’agent métier instancié</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationEcritureCumulBindingObject> SelectObjects()
        {
            // Each base result is cast to this binding type and throws if another type is present.
            return base.SelectObjects().ConvertAll(item => (AssociationEcritureCumulBindingObject) item);
        }

        /// <summary>
        /// Cherche une instance de l’agent métier dans la source de données.
        /// </summary>
        /// <param name="keys">
        /// La liste des clefs attendues par la source de données pour sélectionner 
        /// l’objet métier.
        /// </param>
        /// <returns>L’agent métier instancié.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationEcritureCumulBindingObject Select(IDictionary keys)
        {
            // Typed Select for designers; a null base result stays null.
            return (AssociationEcritureCumulBindingObject) base.Select(keys);
        }
    }
    #endregion
}
