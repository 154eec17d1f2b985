using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// adapteur pour sélection des libellés pour les fenêtres de saisies
    /// Adaptateur classe
    /// </summary>
    internal class ImportTextToRowWrapper : ICustomTypeDescriptor, IDataErrorInfo
    {
        /// Champ qui contient le dictionnaire de données sous forme d'objets FieldRowData
        private readonly IDictionary<string, ImportWizardHandler.FieldRowData> _DataDictionary;

        /// <summary>
        /// Initialise une nouvelle instance de la classe avec un dictionnaire de données.
        /// </summary>
        public ImportTextToRowWrapper(IDictionary<string, ImportWizardHandler.FieldRowData> dictionary)
        {
            // The dictionary is held by reference, not copied, so later changes to it show up in
            // both the property list and the values read by the grid.
            _DataDictionary = dictionary;
        }

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// Retourne les attributs de la classe (collection vide dans cette implémentation).
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            // Empty attribute, event and null metadata results keep the binding layer from
            // treating this row as anything but a plain bag of properties.
            return new AttributeCollection(null);
        }

        /// <summary>
        /// Retourne le nom de la classe (null car non renseigné).
        /// </summary>
        public string GetClassName()
        {
            return null;
        }

        /// <summary>
        /// Retourne le nom du composant (null car non renseigné).
        /// </summary>
        public string GetComponentName()
        {
            return null;
        }

        /// <summary>
        /// Retourne le convertisseur de type (null car non renseigné).
        /// </summary>
        public TypeConverter GetConverter()
        {
            return null;
        }

        /// <summary>
        /// Retourne l'événement par défaut (null car non renseigné).
        /// </summary>
        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        /// <summary>
        /// Retourne la propriété par défaut (null car non renseigné).
        /// </summary>
        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        /// <summary>
        /// Retourne l'éditeur associé au type donné (null car non renseigné).
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        /// <summary>
        /// Retourne la liste des événements (collection vide car non renseigné).
        /// </summary>
        public EventDescriptorCollection GetEvents()
        {
            return new EventDescriptorCollection(null);
        }

        /// <summary>
        /// Retourne la liste des événements avec des attributs (collection vide car non renseigné).
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        /// <summary>
        /// Retourne la liste des propriétés de l'objet.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Appelle la méthode surchargée avec des attributs nuls
            return GetProperties(null);
        }

        /// <summary>
        /// Retourne la liste des propriétés avec des attributs donnés.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Crée un tableau de descripteurs de propriétés string
            PropertyDescriptor[] properties = new PropertyDescriptor[_DataDictionary.Count];
            // One descriptor is built per dictionary entry, in enumeration order, which gives the
            // column order when the grid generates its columns.
            var idx = 0;
            // Parcourt les entrées du dictionnaire pour créer une propriété string pour chaque champ
            foreach (KeyValuePair<string, ImportWizardHandler.FieldRowData> keyvalue in _DataDictionary)
            {
                // The descriptor captures the FieldRowData object at this moment, but GetValue
                // reads the dictionary again by name, so displayed values are always current.
                properties[idx] = new StringPropertyDescriptor(keyvalue.Key, keyvalue.Value);
                idx++;
            }
            // Retourne la collection des propriétés
            return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// Retourne l'objet propriétaire du descripteur de propriété donné.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor belongs to this wrapper, so GetValue can cast its component
            // argument to ImportTextToRowWrapper.
            return this;
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Retourne un message d'erreur (vide ici).
        /// </summary>
        public string Error
        {
            // Returning an empty string tells the grid there is never an error on the row or on
            // any column.
            get { return ""; }
        }

        /// <summary>
        /// Retourne un message d'erreur pour une colonne donnée (vide ici).
        /// </summary>
        public string this[string columnName]
        {
            get { return ""; }
        }
        #endregion

        #region Inner Class - "StringPropertyDescriptor"

        /// <summary>
        /// Descripteur de propriété pour les valeurs de type string dans le dictionnaire.
        /// </summary>
        private class StringPropertyDescriptor : PropertyDescriptor
        {
            /// Nom de la propriété
            protected readonly string _Name;
            /// Valeur associée à la propriété
            protected readonly object _Value;

            /// <summary>
            /// Initialise une nouvelle instance du descripteur.
            /// </summary>
            public StringPropertyDescriptor(string name, Object val)
                : base(name, new Attribute[0])
            {
                _Name = name;
                _Value = val;
            }

            /// <summary>
            /// Indique si la valeur peut être réinitialisée (toujours false).
            /// </summary>
            public override Boolean CanResetValue(Object component)
            {
                return false;
            }

            /// <summary>
            /// Réinitialise la valeur (aucun effet).
            /// </summary>
            public override void ResetValue(Object component)
            {
            }

            /// <summary>
            /// Indique si la valeur doit être sérialisée (toujours false).
            /// </summary>
            public override Boolean ShouldSerializeValue(object component)
            {
                return false;
            }

            public override bool IsReadOnly
            {
                get
                {
                    // Reported as editable, yet SetValue discards the value, so cell edits are
                    // silently lost.
                    return false;
                }
            }

            public override Type ComponentType
            {
                get { return typeof(ImportTextToRowWrapper); }
            }

            public override Type PropertyType
            {
                get
                {
                    // With no captured value the column is typed string, matching the empty string
                    // that GetValue returns for missing data.
                    if (_Value == null)
                    {
                        return typeof(string);
                    }
                    else
                    {
                        // The type reported here is that of the captured FieldRowData object, not
                        // of the string that GetValue returns.
                        return _Value.GetType();
                    }
                }
            }

            public override Object GetValue(Object component)
            {
                string val = null;

                // A name missing from the dictionary yields an empty string instead of throwing,
                // so a row lacking a field still displays.
                if (((ImportTextToRowWrapper)component)._DataDictionary.ContainsKey(_Name))
                {
                    val = ((ImportTextToRowWrapper)component)._DataDictionary[_Name].Value;
                }

                if (val == null)
                {
                    return "";
                }
                else
                {
                    return val;
                }
            }

            public override void SetValue(Object component, Object value)
            {
            }

            /// <summary>
            /// Descriptors are equal by property name only, so two wrappers with the same field
            /// names expose matching columns; GetHashCode hashes the same name to stay consistent.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is StringPropertyDescriptor)
                {
                    return ((StringPropertyDescriptor)obj)._Name == this._Name;
                }
                else
                {
                    return base.Equals(obj);
                }
            }

            public override int GetHashCode()
            {
                return (_Name.GetHashCode());
            }
        }
        #endregion
    }
}
