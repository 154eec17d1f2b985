using System;
using System.Reflection;
using System.Xml;
using AlteTra.Orchestra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using static AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Classe métier correspondant au modèle Preference.
    /// </summary>
    [Serializable]
    public sealed class PreferenceObject : PaieOrchestraObject, IPreference
    {
        /// <summary>
        /// Built only through Factory.NewInstance, which hands over its own model as the factory.
        /// </summary>
        private PreferenceObject(AlteTra.Orchestra.Model.Administration.PreferenceModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété Key.
        /// </summary>
        public string Key
        {
            get
            {
                return this.StringPropertyValue(Model.KeyProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.KeyProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété ClassType.
        /// </summary>
        public string ClassType
        {
            get
            {
                return this.StringPropertyValue(Model.ClassTypeProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.ClassTypeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété Value.
        /// </summary>
        public string Value
        {
            get
            {
                return this.StringPropertyValue(Model.ValueProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.ValueProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété XmlValue.
        /// </summary>
        public XmlDocument XmlValue
        {
            get
            {
                // Every read parses Value again into a new document. A null or malformed Value
                // makes LoadXml throw.
                return XmlValueImplementation;
            }
            // Assignments are ignored here, so the stored XML can only be changed through Value.
            set
            {
                XmlValueImplementation = value;
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété TypeEnum.
        /// </summary>
        public TypePreference? TypeEnum
        {
            get
            {
                return (TypePreference?)this.EnumPropertyValue(Model.TypeEnumProperty);
            }
            set
            {
                this.SetEnumPropertyValue(Model.TypeEnumProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété Label.
        /// </summary>
        public string Label
        {
            get
            {
                return this.StringPropertyValue(Model.LabelProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.LabelProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété SubType.
        /// </summary>
        public string SubType
        {
            get
            {
                return this.StringPropertyValue(Model.SubTypeProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.SubTypeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture de la propriété SubTypeFriendlyName.
        /// </summary>
        public string SubTypeFriendlyName
        {
            // A label computed from TypeEnum and SubType. It is never stored.
            get
            {
                return SubTypeFriendlyNameImplementation;
            }
        }

        /// <summary>
        /// Accesseur en lecture du modèle.
        /// </summary>
        private AlteTra.Orchestra.Model.Administration.PreferenceModel Model
        {
            get
            {
                return (AlteTra.Orchestra.Model.Administration.PreferenceModel)GetFactory();
            }
        }

        /// <summary>
        /// Accesseur en lecture du contexte de la fabrique.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get
            {
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }

        /// <summary>
        /// Fonction correspondant au code à éxécuter dans le constructeur.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Maps a sub type to a readable label only for Import and Comptabilité. For any other
        /// type, or an unknown sub type, the raw subType is returned, and a null TypeEnum returns
        /// it unchanged.
        /// </summary>
        private string GetIntituleSelonTypePreference(TypePreference? typeEnum, string subType)
        {
            string result = subType;
            if (typeEnum.HasValue)
            {
                switch (typeEnum.Value)
                {
                    case TypePreference.Import:
                    case TypePreference.Comptabilité:
                        {
                            // Labels are matched against the names of the ClassToImport enum. For
                            // example, Associes and Beneficiaire both show as "Salarié", and
                            // Honoraire and Gratification both show as "Honoraire".
                            if (subType == ClassToImport.Preparation.ToString())
                                result = "Bénéficiaire";
                            else if (subType == ClassToImport.Honoraire.ToString())
                                result = "Honoraire";
                            else if (subType == ClassToImport.Gratification.ToString())
                                result = "Honoraire";
                            else if (subType == ClassToImport.Associes.ToString() || subType == ClassToImport.Beneficiaire.ToString())
                                result = "Salarié";
                            else if (subType == ClassToImport.Etablissement.ToString() || subType == ClassToImport.Referentiel.ToString())
                                result = "Etablissement";
                        }
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        private string SubTypeFriendlyNameImplementation
        {
            get { return GetIntituleSelonTypePreference(TypeEnum, SubType); }
        }
      
        private XmlDocument XmlValueImplementation
        {
            get
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(Value);

                return xmlDoc;
            }
            set
            {
            }
        }

        /// <summary>
        /// Rebuilds the stored object from ClassType and the XML in Value. Returns null when the
        /// type cannot be resolved in any of the three places tried.
        /// </summary>
        public UbiSerializableObject GetComplexObjPreference()
        {
            // Type.GetType only resolves names that are not assembly-qualified from the calling
            // assembly or mscorlib, hence the two fallbacks below.
            Type typePreference = Type.GetType(ClassType);

            if (typePreference == null)
                typePreference = Assembly.GetCallingAssembly().GetType(ClassType);

            if (typePreference == null)
                typePreference = Assembly.GetExecutingAssembly().GetType(ClassType);

            // The cast assumes the resolved type produces a UbiSerializableObject. A type that
            // does not causes an InvalidCastException.
            if (typePreference != null)
                return (UbiSerializableObject)UbiDomain.ForType(typePreference).CreateFromXmlDocument(null, XmlValue);

            return null;
        }

        /// <summary>
        /// Classe de construction d'instance.
        /// </summary>
        [Serializable]
        public sealed class Factory : PreferenceModel
        {
            /// <summary>
            /// The context is created here so that every instance of this factory shares one
            /// FactoryContext.
            /// </summary>
            internal Factory(PaieOrchestraModel model) : base(model, typeof(PreferenceObject), "IPreference") 
            {
                this.Context = new FactoryContext(this);
            }

            /// <summary>
            /// Permet de construire une instance de la classe Preference.
            /// </summary>
            /// <param name="mainManager">Référence au gestionnaire d'entités</param>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new PreferenceObject(this, mainManager);
            }

            /// <summary>
            /// Classe contenant des informations partagées entre toutes les instances de la fabrique.
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// Shared per factory, not per instance.
                /// </summary>
                internal FactoryContext(PreferenceModel model)
                  : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Accesseur en lecture du modèle.
                /// </summary>
                public PreferenceModel Model
                {
                    get
                    {
                        return (PreferenceModel)base.Model;
                    }
                }

                /// <summary>
                /// Fonction correspondant au code à éxécuter dans le constructeur du contexte de fabrique.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {

                }
            }

        }
    }
}
