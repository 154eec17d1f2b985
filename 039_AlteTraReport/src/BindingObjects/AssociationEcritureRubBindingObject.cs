using System;
using System.Collections;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représente un agent métier de type <see cref="IAssociationEcritureRub"/>.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (AssociationEcritureRubBindingManager))]
    [UbiDataBindingFactoryName("IAssociationEcritureRub")]
    public sealed class AssociationEcritureRubBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Contructor for serialization.
        /// </summary>
        public AssociationEcritureRubBindingObject() { }
        /// <summary>Retrieves the LabelRubrique property</summary>
        public string LabelRubrique => Rubrique.SingleItem.Label;
        /// <summary>Retrieves the IAssociationEcritureRub instance</summary>
        public IAssociationEcritureRub AssociationEcritureRubInstance => Transactable as IAssociationEcritureRub;
        /// <summary>Gets the NumeroEcriture property</summary>
        public long NumeroEcriture => AssociationEcritureRubInstance?.NumeroEcriture ?? 0;
        /// <summary>Gets the CodeRubrique property</summary>
        public string CodeRubrique => AssociationEcritureRubInstance?.CodeRubrique ?? "";
        /// <summary>Gets or sets the Ajout property</summary>
        public AjoutEnum Ajout
        {
            // Enum default when no model is wrapped; the setter needs a model.
            get => AssociationEcritureRubInstance?.Ajout ?? default(AjoutEnum);
            set => AssociationEcritureRubInstance.Ajout = value;
        }
        /// <summary>Gets the AjoutLocalizedLabel property</summary>
        public string AjoutLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(Ajout);
        /// <summary>Gets or sets the MontantRubrique property</summary>
        public MontantRubriqueEnum MontantRubrique
        {
            // Which amount of the pay item is used; reads as the enum default without a model, and
            // MontantRubriqueLocalizedLabel follows it.
            get => AssociationEcritureRubInstance?.MontantRubrique ?? default(MontantRubriqueEnum);
            set => AssociationEcritureRubInstance.MontantRubrique = value;
        }
        /// <summary>Gets the MontantRubriqueLocalizedLabel property</summary>
        public string MontantRubriqueLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(MontantRubrique);
        /// <summary>Gets or sets the IdEcriture property</summary>
        public Guid IdEcriture
        {
            // Guid.Empty when the model is absent.
            get => AssociationEcritureRubInstance?.IdEcriture ?? Guid.Empty;
            set => AssociationEcritureRubInstance.IdEcriture = value;
        }
        /// <summary>Gets or sets the IdRubrique property</summary>
        public Guid IdRubrique
        {
            // Guid.Empty when the model is absent; LabelRubrique goes through the Rubrique link
            // rather than through this id.
            get => AssociationEcritureRubInstance?.IdRubrique ?? Guid.Empty;
            set => AssociationEcritureRubInstance.IdRubrique = value;
        }

        /// <summary>
        /// Factory for the Ecriture link; the created entry is not tied to this association.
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
                // Zero or one entry, rebuilt on each read.
                var list = new UbiDataBindingLinkProperty<EcritureBindingObject>(NewEcriture);
                var item = AssociationEcritureRubInstance?.Ecriture;
                if (item != null)
                {
                    var bindingObject = new EcritureBindingObject();
                    bindingObject.SetBusinessObject(item);
                    list.Add(bindingObject);
                }
                return list;
            }
        }

        /// <summary>
        /// Factory for the Rubrique link; IdRubrique is not set on the new pay item.
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            var item = new RubriqueBindingObject();
            item.SetBusinessObject(item.CreateObject()); 
            return item;
        }

        /// <summary>Retrieves the Rubrique property</summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                // Zero or one pay item; LabelRubrique reads SingleItem from this list, so it
                // depends on the pay item being present.
                var list = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                var item = AssociationEcritureRubInstance?.Rubrique;
                if (item != null)
                {
                    var bindingObject = new RubriqueBindingObject();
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
            // Lookup by primary key through the accounting manager; null without InstanceId.
            if(!keys.Contains("InstanceId")) return null;
            var key = (Guid) keys["InstanceId"];
            return PaieMainManager.ComptabiliteManager.GetAssociationEcritureRubByPK(key);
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
            // Matches only on InstanceId; a non-Guid value under that key throws.
            return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
        }

        /// <summary>
        /// Crée un objet métier
        /// </summary>
        /// <returns>Instance de l'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // New associations come from the accounting manager, not from a plain constructor.
            return PaieMainManager.ComptabiliteManager.CreateAssociationEcritureRub();
        }
    }
    
}
