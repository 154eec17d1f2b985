using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de binding de l'autre contact à déclarer à l'URSSAF.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AutreContactDeclareCRMBindingManager))]
    [UbiDataBindingFactoryName("IAutreContactDeclareCRM")]
    public sealed class AutreContactDeclareCRMBindingObject : PersonneBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AutreContactDeclareCRMBindingObject()
            : base()
        { }

        /// <summary>
        /// Display text for the establishment column: "Tous" when the contact applies to every
        /// establishment, otherwise the codes of its linked establishments joined by commas with no
        /// spaces, e.g. codes A1 and B2 give "A1,B2".
        /// </summary>
        public string ListeEtablissementsEditable
        {
            get
            {
                // Also returned when ToutEtablissement is false but the list is null, so "Tous"
                // does not by itself prove that every establishment applies. An empty non-null
                // list gives an empty string instead.
                string value = "Tous";
                if (!this.ToutEtablissement)
                {
                    UbiList<IEtablissement> etablissements = this.AutreContactDeclareCRMInstance.Etablissements;
                    if(etablissements != null)
                    {
                        for (int i = 0; i < etablissements.Count; i++)
                        {
                            IEtablissement etab = etablissements[i];
                            // The first code replaces "Tous" rather than being appended to it, so
                            // the default never leaks into a non-empty list.
                            if(i == 0)
                            {
                                value = etab.Code;
                            }
                            else
                            {
                                value += "," + etab.Code;
                            }
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Display text for the contact-type column: "Tous" when every type applies, otherwise the
        /// stored TypesContactDeclare string as is, which is empty when the instance is missing.
        /// </summary>
        public string TypesContactDeclareEditable
        {
            get
            {
                string value = "Tous";
                if (!this.ToutTypeContactDeclare)
                {
                    value = this.TypesContactDeclare;
                }
                return value;
            }
        }

        /// <summary>
        /// Display text for the active flag, as "Oui" or "Non". With no business object, Active
        /// defaults to true, so this shows "Oui".
        /// </summary>
        public string ActiveEditable
        {
            get
            {
                if (!Active)
                {
                    return "Non";
                }
                else
                {
                    return "Oui";
                }
            }
        }
        /// <summary>
        /// Instance du autre contact à déclarer à l'URSSAF
        /// </summary>
        public IAutreContactDeclareCRM AutreContactDeclareCRMInstance
        {
            get
            {
                // Null when no business object is set or when it is of another type. Every getter
                // below guards against that null, but every setter dereferences it and throws.
                return base.Transactable as IAutreContactDeclareCRM;
            }
        }

        /// <summary>
        /// Indique si tout les établissements
        /// </summary>
        public bool ToutEtablissement
        {
            get
            {
                // Defaults to true without an instance, which agrees with the "Tous" default of
                // ListeEtablissementsEditable.
                return (bool)(this.AutreContactDeclareCRMInstance != null ? AutreContactDeclareCRMInstance.ToutEtablissement : (object)true);
            }
            set { this.AutreContactDeclareCRMInstance.ToutEtablissement = value; }
        }

        /// <summary>
        /// Indique si tout les types
        /// </summary>
        public bool ToutTypeContactDeclare
        {
            get
            {
                // Defaults to false without an instance, unlike ToutEtablissement.
                // TypesContactDeclareEditable then shows the empty TypesContactDeclare, not
                // "Tous".
                return (bool)(this.AutreContactDeclareCRMInstance != null ? AutreContactDeclareCRMInstance.ToutTypeContactDeclare : (object)false);
            }
            set { this.AutreContactDeclareCRMInstance.ToutTypeContactDeclare = value; }
        }

        /// <summary>
        /// Determine si le bloc signalétique est actif dans la DSN
        /// </summary>
        public bool Active
        {
            get
            {
                return (bool)(this.AutreContactDeclareCRMInstance != null ? AutreContactDeclareCRMInstance.Active : (object)true);
            }
            set { this.AutreContactDeclareCRMInstance.Active = value; }
        }

        /// <summary>
        /// Types de contact déclarés
        /// </summary>
        public string TypesContactDeclare
        {
            get
            {
                return this.AutreContactDeclareCRMInstance?.TypesContactDeclare ?? "";
            }
            set { this.AutreContactDeclareCRMInstance.TypesContactDeclare = value; }
        }
        /// <summary>
        /// Id du paramétrage DSN contact déclarés
        /// </summary>
        public System.Guid IdParametrageDSNContactDeclare
        {
            get
            {
                // Guid.Empty stands for "no instance" and is not a real link.
                return this.AutreContactDeclareCRMInstance != null ? this.AutreContactDeclareCRMInstance.IdParametrageDSNContactDeclare : Guid.Empty;
            }
            set { this.AutreContactDeclareCRMInstance.IdParametrageDSNContactDeclare = value; }
        }
        /// <summary>
        /// Liste des Établissements concernés
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissements
        {
            get
            {
                // A fresh wrapper list is built on every read, so items added to it are not
                // written back to the instance's Etablissements. No factory delegate is passed
                // here, unlike the association list below.
                UbiDataBindingLinkProperty<EtablissementBindingObject> listEtablissements = new UbiDataBindingLinkProperty<EtablissementBindingObject>();
                UbiList<IEtablissement> list = this.AutreContactDeclareCRMInstance != null ? this.AutreContactDeclareCRMInstance.Etablissements : null;
                if (list != null)
                {
                    foreach (IEtablissement item in list)
                    {
                        EtablissementBindingObject bindingObject = new EtablissementBindingObject();
                        bindingObject.SetBusinessObject(item);
                        listEtablissements.Add(bindingObject);
                    }
                }
                return listEtablissements;
            }
        }

        /// <summary>
        /// Crée un nouvel association autre contact a déclarer a l'urssaf etablissement 
        /// </summary>
        public AssociationAutreContactDeclareCRMEtablissementBindingObject NewAssociationAutreContactDeclareCRMEtablissement()
        {
            // Order matters: the business object must exist before its source id can be set,
            // because the setter writes through to it.
            AssociationAutreContactDeclareCRMEtablissementBindingObject assoAutreContactEtablissement = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
            assoAutreContactEtablissement.SetBusinessObject(assoAutreContactEtablissement.CreateObject());
            // Links the new association to this contact through InstanceId. On a contact that was
            // itself just created, this is the id of the new, unsaved instance.
            assoAutreContactEtablissement.SourceAutreContactDeclareCRMInstanceId = this.InstanceId;
            return assoAutreContactEtablissement;
        }

        /// <summary>
        /// Association autre contact a déclarer a l'urssaf etablissement 
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject> AssociationAutreContactDeclareCRMEtablissement
        {
            get
            {
                // The factory delegate lets a bound grid create new rows through
                // NewAssociationAutreContactDeclareCRMEtablissement, so each new row is already
                // linked to this contact.
                UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject> assoAutreContactEtablissements = new UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject>(new UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject>.NewDataBindingObject(this.NewAssociationAutreContactDeclareCRMEtablissement));
                UbiList<IAssociationAutreContactDeclareCRMEtablissement> list = this.AutreContactDeclareCRMInstance != null ? this.AutreContactDeclareCRMInstance.AssociationAutreContactDeclareCRMEtablissement : null;
                if (list != null)
                {
                    foreach (IAssociationAutreContactDeclareCRMEtablissement item in list)
                    {
                        AssociationAutreContactDeclareCRMEtablissementBindingObject bindingObject = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
                        bindingObject.SetBusinessObject(item);
                        assoAutreContactEtablissements.Add(bindingObject);
                    }
                }
                return assoAutreContactEtablissements;
            }
        }

        /// <summary>
        /// Crée un nouveau paramétrage DSN contact déclarés 
        /// </summary>
        private ParametrageDSNContactDeclareBindingObject NewParametrageDSNContactDeclare()
        {
            ParametrageDSNContactDeclareBindingObject paramDSNContactDeclare = new ParametrageDSNContactDeclareBindingObject();
            paramDSNContactDeclare.SetBusinessObject(paramDSNContactDeclare.CreateObject());
            return paramDSNContactDeclare;
        }

        /// <summary>
        /// Paramétrage DSN contact déclarés 
        /// </summary>
        public UbiDataBindingLinkProperty<ParametrageDSNContactDeclareBindingObject> ParametrageDSNContactDeclare
        {
            get
            {
                // The business object holds at most one setting, so the link list holds zero or
                // one item. The factory lets a new one be created from the binding.
                UbiDataBindingLinkProperty<ParametrageDSNContactDeclareBindingObject> paramDSNContactDeclares = new UbiDataBindingLinkProperty<ParametrageDSNContactDeclareBindingObject>(new UbiDataBindingLinkProperty<ParametrageDSNContactDeclareBindingObject>.NewDataBindingObject(this.NewParametrageDSNContactDeclare));
                IParametrageDSNContactDeclare item = this.AutreContactDeclareCRMInstance != null ? this.AutreContactDeclareCRMInstance.ParametrageDSNContactDeclare : null;
                if (item != null)
                {
                    ParametrageDSNContactDeclareBindingObject bindingObject = new ParametrageDSNContactDeclareBindingObject();
                    bindingObject.SetBusinessObject(item);
                    paramDSNContactDeclares.Add(bindingObject);
                }
                return paramDSNContactDeclares;
            }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire de clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" yields null rather than an exception. A value there
            // that is not a Guid throws InvalidCastException when it is unboxed.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid guid = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareCRM(guid);
        }

        /// <summary>
        ///  Méthode de vérification de la concordance entre un dictionnaire de valeurs et les valeurs de l'objet métier sous-jacent.
        /// </summary>
        /// <param name="values">Dictionnaire de valeurs.</param>
        /// <returns>True si les valeurs du dictionnaire sont identiques à celles de l'objet métier sous-jacent, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit: the cast is reached only when the key is present. A non-Guid value
            // still throws.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Méthode de création d'un objet du métier.
        /// </summary>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateAutreContactDeclareCRM();
        }
    }

    /// <summary>
    /// Classe "manager" de binding de l'autre contact à déclarer à l'URSSAF.
    /// </summary>
    public class AutreContactDeclareCRMBindingManager : PersonneBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AutreContactDeclareCRMBindingManager()
            : base()
        { }

        /// <summary>
        /// Méthode de création d'un objet binding.
        /// </summary>
        /// <param name="transactable">Objet métier cible</param>
        /// <returns>Objet binding correspondant à l'objet métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dataBindingObject = new AutreContactDeclareCRMBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Méthode donnant le type du binding associé à ce "manager".
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(AutreContactDeclareCRMBindingObject); }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // On teste la présence de la clef "InstanceId"
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid guid = (Guid)keys["InstanceId"];

            // Recherche de l'objet par le manager métier
            return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareCRM(guid);
        }

        /// <summary>
        /// Méthode de sélection de l'ensemble des bindings.
        /// </summary>
        /// <returns>Liste des bindings.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<AutreContactDeclareCRMBindingObject> SelectObjects()
        {
            // Each item is cast directly, so an item of another binding type makes the conversion
            // throw.
            return base.SelectObjects().ConvertAll(item => (AutreContactDeclareCRMBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection du binding à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance du binding.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AutreContactDeclareCRMBindingObject Select(IDictionary keys)
        {
            // Direct cast: a base result of another type throws, while a null result stays null.
            return (AutreContactDeclareCRMBindingObject)base.Select(keys);
        }
    }
}
