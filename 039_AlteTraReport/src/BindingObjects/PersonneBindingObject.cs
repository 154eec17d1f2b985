using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Abstract base for all person kinds; instances are only created through
    /// NewConcretePersonneBindingObject, which picks the subclass.
    /// </summary>
    [UbiDataBindingManagerType(typeof(PersonneBindingManager))]
    [UbiDataBindingFactoryName("IPersonne")]
    [Serializable]
    public abstract class PersonneBindingObject : PaieDataBindingObject
    {
        protected PersonneBindingObject()
        {
        }

        public IPersonne PersonneInstance { get { return Transactable as IPersonne;} }

        #region Native Properties

        public string Code
        {
            get { return PersonneInstance?.Code ?? ""; }
            set { PersonneInstance.Code = value; }
        }

        public string Nom
        {
            get { return PersonneInstance?.Nom ?? ""; }
            set { PersonneInstance.Nom = value; }
        }

        public string Prenom
        {
            get { return PersonneInstance?.Prenom ?? ""; }
            set { PersonneInstance.Prenom = value; }
        }

        public CiviliteEnum Civilite
        {
            // Madame is only the fallback when no record is attached, so an empty row reports that
            // title rather than an unset value.
            get { return PersonneInstance != null ? PersonneInstance.Civilite : CiviliteEnum.Mme; }
            set { PersonneInstance.Civilite = value; }
        }

        public string CiviliteLocalizedLabel
        {
            // Reads through Civilite, so an empty wrapper shows the label of the fallback value,
            // not a blank.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Civilite); }
        }

        /// <summary>
        /// Read-only here: no setter is exposed, so forms cannot change it through this wrapper.
        /// </summary>
        public SexeEnum Sexe
        { 
            // Feminin is the fallback with no attached record, mirroring the Civilite default.
            get { return PersonneInstance != null ? PersonneInstance.Sexe : SexeEnum.Feminin;}
        }

        public string SexeLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sexe); }
        }
        #endregion
        #region Bindingobject properties

        /// <summary>
        /// Factory for the Adresse link; the record is attached before IdPersonne is set because
        /// that setter writes through to it.
        /// </summary>
        private PersonneAdresseBindingObject NewAdresse()
        {
            PersonneAdresseBindingObject bindingObject = new PersonneAdresseBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            bindingObject.IdPersonne = InstanceId;
            return bindingObject;
        }

        public UbiDataBindingLinkProperty<PersonneAdresseBindingObject> Adresse
        {
            get
            {
                UbiDataBindingLinkProperty<PersonneAdresseBindingObject> 
                    result = new UbiDataBindingLinkProperty<PersonneAdresseBindingObject>(NewAdresse);


                // A person has at most one address, so the link list holds zero or one item.
                IPersonneAdresse bObject = (PersonneInstance != null) ? PersonneInstance.Adresse : null;

                if (bObject != null)
                {
                    PersonneAdresseBindingObject itemBindingObject = new PersonneAdresseBindingObject();
                    itemBindingObject.SetBusinessObject(bObject);
                    result.Add(itemBindingObject);
                }

                return result;
            }
        }
        #endregion

        
        #region UbiTransactable overrides

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetPersonneByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return (values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId);
        }
        #endregion
        
        /// <summary>
        /// Checks run in order and the first assignable interface wins; if a class implemented
        /// several of these, reordering the branches would change which wrapper is built.
        /// </summary>
        public static PersonneBindingObject NewConcretePersonneBindingObject(UbiClass cls)
        {
            if (typeof(IEtablissementContact).IsAssignableFrom(cls.Type))
            {
                return new EtablissementContactBindingObject();
            }
            else if (typeof(ISalarie).IsAssignableFrom(cls.Type))
            {
                return new SalarieBindingObject();
            }
            else if (typeof(ITiersContact).IsAssignableFrom(cls.Type))
            {
                return new TiersContactBindingObject();
            }
            else if (typeof(IContactDeclaration).IsAssignableFrom(cls.Type))
            {
                return new ContactDeclarationBindingObject();
            }
            else if (typeof(IAutreContactDeclareCRM).IsAssignableFrom(cls.Type))
            {
                return new AutreContactDeclareCRMBindingObject();
            }
            else
            {
                // Any person type not listed above is rejected; adding a new person kind needs a
                // branch here and in the wrapper classes.
                throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
            }
        }

        public static PersonneBindingObject NewConcreteBindingObject(IPersonne personne)
        {
            // Throws NullReferenceException on a null person; callers check for null first.
            return NewConcretePersonneBindingObject(personne.GetFactory());
        }
    }

    /// <summary>
    /// Binding Manager Class.
    /// </summary>
    public class PersonneBindingManager : PaieDataBindingManager 
    {
        /// <summary>
        /// Constructor of the <see cref="PersonneBindingManager"/> class.
        /// </summary>
        public PersonneBindingManager() {}

        /// <summary>
        /// Creates an empty binding object from a class object.
        /// </summary>
        /// <param name="cls">A class (<see cref="UbiClass"/>) object.</param>
        /// <returns>A new binding object (<see cref="UbiDataBindingObject"/>).</returns>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Lets the framework build an empty wrapper of the right subclass without a record,
            // since the abstract base cannot be instantiated; a kind's own manager asked with no class gives its kind's.
            return cls == null ? NewBindingObject(null) : PersonneBindingObject.NewConcretePersonneBindingObject(cls);
        }

        /// <summary>
        /// Factory method to a <see cref="PersonneBindingObject"/> from a <see cref="IPersonne"/>.
        /// </summary>
        /// <param name="transactable">A <see cref="IPersonne"/> instance.</param>
        /// <returns>A <see cref="PersonneBindingObject"/> instance.</returns>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            // The direct cast throws InvalidCastException if the transactable is not an IPersonne.
            UbiDataBindingObject bindingObject = PersonneBindingObject.NewConcreteBindingObject((IPersonne)transactable);
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }        
        /// <summary>
        /// Property that stores the type of the manager's binding object.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(PersonneBindingObject); } }
        
        /// <summary>
        /// Select a <see cref="PersonneBindingObject"/> instance from a <see cref="IDictionary"/> of column values.
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IPersonne"/> instance.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) { return null; }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetPersonneByPK(id);
        }

        /// <summary>
        /// Select a list of <see cref="PersonneBindingObject"/> instances from <see cref="IPersonne"/>.
        /// </summary>
        /// <returns>A list of <see cref="IPersonne"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<PersonneBindingObject> SelectObjects()
        {
            // Unlike the other managers, these select methods are not marked as the default, so
            // designers do not pick them automatically.
            return base.SelectObjects().ConvertAll<PersonneBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return ((PersonneBindingObject)item);
                });
        }

        /// <summary>
        /// Alternative select
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IPersonne"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public PersonneBindingObject Select(IDictionary keys)
        {
            return (PersonneBindingObject) base.Select(keys);
        }       
    }
}
