using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représente un agent métier de type <see cref="IRegularisation"/>.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (RegularisationBindingManager))]
    [UbiDataBindingFactoryName("IRegularisation")]
    public sealed class RegularisationBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Contructor for serialization.
        /// </summary>
        public RegularisationBindingObject() { }

        /// <summary>Retrieves the IRegularisation instance</summary>
        public IRegularisation RegularisationInstance => Transactable as IRegularisation;
        /// <summary>Gets or sets the DebutPeriodeRegularisation property</summary>
        public DateTime? DebutPeriodeRegularisation
        {
            // Dates are converted from the framework date type to a nullable DateTime; a missing
            // model and a missing date both come out as null.
            get => RegularisationInstance == null ? null : UbiDate.ToNullableDateTime(RegularisationInstance.DebutPeriodeRegularisation);
            // The setter converts a null DateTime back through FromNullableDateTime and needs a
            // wrapped model, otherwise it throws.
            set => RegularisationInstance.DebutPeriodeRegularisation = UbiDate.FromNullableDateTime(value);
        }
        /// <summary>Gets or sets the FinPeriodeRegularisation property</summary>
        public DateTime? FinPeriodeRegularisation
        {
            get => RegularisationInstance == null ? null : UbiDate.ToNullableDateTime(RegularisationInstance.FinPeriodeRegularisation);
            set => RegularisationInstance.FinPeriodeRegularisation = UbiDate.FromNullableDateTime(value);
        }
        /// <summary>Gets or sets the MoisPaie property</summary>
        public MoisEnum MoisPaie
        {
            // Month falls back to the enum default when no model is wrapped, and
            // MoisPaieLocalizedLabel then shows that default's label.
            get => RegularisationInstance?.MoisPaie ?? default(MoisEnum);
            set => RegularisationInstance.MoisPaie = value;
        }
        /// <summary>Gets the MoisPaieLocalizedLabel property</summary>
        public string MoisPaieLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(MoisPaie);
        /// <summary>Gets or sets the AnneePaie property</summary>
        public short AnneePaie
        {
            // Year reads 0 without a model, which is not a valid pay year and can serve to spot an
            // unbound row.
            get => RegularisationInstance?.AnneePaie ?? 0;
            set => RegularisationInstance.AnneePaie = value;
        }
        /// <summary>Gets or sets the IdRubrique property</summary>
        public Guid IdRubrique
        {
            get => RegularisationInstance?.IdRubrique ?? Guid.Empty;
            set => RegularisationInstance.IdRubrique = value;
        }
        /// <summary>Gets or sets the EstRegularisationPas property</summary>
        public bool EstRegularisationPas
        {
            get => RegularisationInstance?.EstRegularisationPas ?? false;
            set => RegularisationInstance.EstRegularisationPas = value;
        }

        /// <summary>
        /// Factory handed to the link property so the report can create a new linked pay item; the
        /// pay item comes from RubriqueBindingObject.CreateObject and is not attached to this
        /// adjustment here.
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
                // Link property holding at most one element: empty when the adjustment has no pay
                // item, otherwise one wrapper around it.
                var list = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                var item = RegularisationInstance?.Rubrique;
                if (item != null)
                {
                    var bindingObject = new RubriqueBindingObject();
                    // The pay item must be a UbiTransactable; the cast throws if the model returns
                    // another implementation.
                    bindingObject.SetBusinessObject(item);
                    list.Add(bindingObject);
                }
                return list;
            }
        }
        /// <summary>
        /// Instantie un objet de type BulletinRegularisationBindingObject.
        /// </summary>
        public BulletinRegularisationBindingObject NewBulletinRegularisations()
        {
            // Unlike NewRubrique, the created payslip link gets IdRegularisation set to this
            // adjustment's InstanceId, so the new child points to its parent.
            var item = new BulletinRegularisationBindingObject();
            item.SetBusinessObject(item.CreateObject()); 
            item.IdRegularisation = InstanceId;
            return item;
        }

        /// <summary>Retrieves the BulletinRegularisations property</summary>
        public UbiDataBindingLinkProperty<BulletinRegularisationBindingObject> BulletinRegularisations
        {
            get
            {
                // A new wrapper list is built on every read, so binding objects are not shared
                // between two reads of the property.
                var list = new UbiDataBindingLinkProperty<BulletinRegularisationBindingObject>(NewBulletinRegularisations);
                var items = RegularisationInstance?.BulletinRegularisations;
                if (items != null)
                {
                    // Each payslip link is wrapped in order; an empty collection gives an empty
                    // list, and a null collection or no model does too.
                    foreach(var item in items)
                    {
                        var bindingObject = new BulletinRegularisationBindingObject();
                        bindingObject.SetBusinessObject(item);
                        list.Add(bindingObject);
                    }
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
            // Only the InstanceId key is used; without it the lookup returns null and does not
            // throw, but a non-Guid value under that key makes the cast throw.
            if(!keys.Contains("InstanceId")) return null;
            var key = (Guid) keys["InstanceId"];
            return PaieMainManager.BulletinsManager.GetRegularisation(key);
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
            // Evaluation stops at the missing key, so the cast runs only when InstanceId is
            // present; a present key with a non-Guid value throws.
            return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
        }

        /// <summary>
        /// Crée un objet métier
        /// </summary>
        /// <returns>Instance de l'objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.BulletinsManager.CreateRegularisation();
        }
    }
    



    #region RegularisationBindingManager

    /// <summary>
    /// Implémentation de l'agent métier <see cref="RegularisationBindingObject"/>.
    /// </summary>
    public class RegularisationBindingManager:PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur de RegularisationBindingManager.
        /// </summary>
        public RegularisationBindingManager()
        {
        }

        /// <summary>
        /// Crée un agent métier à partir d'un agent métier fourni.
        /// </summary>
        /// <param name="transactable">Agent métier servant de modèle.</param>
        /// <returns>L'agent métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var obj = new RegularisationBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        /// <summary>
        /// Type de l'agent métier contrôlé par ce gestionnaire.
        /// </summary>
        public override Type DataBindingObjectType => typeof (RegularisationBindingObject);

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
            // Same rule as the binding object's SelectObject: lookup by InstanceId only, null when
            // the key is absent.
            if(! keys.Contains("InstanceId")) return null;
            var key = (Guid) keys["InstanceId"];
            return PaieMainManager.BulletinsManager.GetRegularisation(key);
        }

        /// <summary>
        /// Instancie l’agent métier à partir de sa source de données.
        /// </summary>
        /// <returns>L’agent métier instancié</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RegularisationBindingObject> SelectObjects()
        {
            // Each item returned by the base class is cast; an item of another binding type would
            // throw InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (RegularisationBindingObject) item);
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
        public new RegularisationBindingObject Select(IDictionary keys)
        {
            // Hides the base Select to give report designers a typed result; a null base result
            // passes through the cast as null.
            return (RegularisationBindingObject) base.Select(keys);
        }
    }
    #endregion
}
