/*
 * Keeps screen-bound values and describes them to the binding layer. Setters in subclasses go
 * through SetValue, which raises PropertyChanged only when the value really changes.
 * GetPropertyDescriptor and GetFieldValue find a public property by name through reflection on the
 * runtime type. The descriptor reads the property's optional PaieFieldDescriptor attribute for
 * precision, scale and the mandatory flag. It keeps a reference to the source so the mandatory
 * message comes from the source's overridable MessageChampObligatoire.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Main.Binding
{
    /// <summary>
    /// Source de données liée aux écrans : notifie les changements de valeur et décrit ses champs
    /// (type, obligatoire, précision) d'après l'attribut PaieFieldDescriptor des propriétés.
    /// </summary>
    [Serializable]
    public class PaieGenericDataSource : IGenericDataSource, INotifyPropertyChanged
    {
        /// <summary>
        /// The backing field of the event is not serialized, so subscribers such as screens are not
        /// carried along with the source; a deserialized source starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Affecte la valeur au champ ; retourne vrai et notifie quand elle a changé.
        /// </summary>
        protected bool SetValue<T>(ref T champ, T valeur, string nomPropriete = null)
        {
            // The static object.Equals handles null on either side, so going from null to null
            // counts as no change: nothing is assigned and false is returned.
            if (Equals(champ, valeur))
            {
                return false;
            }
            champ = valeur;
            // With no property name the field is still updated and true is returned, but no event
            // is raised; callers must then notify themselves.
            if (nomPropriete != null)
            {
                NotifyProperty(nomPropriete);
            }
            return true;
        }

        protected void NotifyProperty(string nomPropriete)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomPropriete));
        }

        /// <summary>
        /// Message affiché quand le champ obligatoire n'est pas renseigné.
        /// </summary>
        public virtual string MessageChampObligatoire(string propertyName)
        {
            // For example, "Montant" gives " - Le champ Montant est obligatoire."; subclasses may
            // override to change the wording.
            return " - Le champ " + propertyName + " est obligatoire.";
        }

        public IGenericDataSourceFieldDescriptor GetPropertyDescriptor(string name)
        {
            // GetType() is the runtime type, so properties declared in subclasses are found; the
            // lookup is by exact, case-sensitive name, and an unknown name yields a null
            // descriptor.
            PropertyInfo propriete = GetType().GetProperty(name);
            return propriete == null ? null : new PaieGenericDataSourceFieldDescriptor(this, propriete);
        }

        public object GetFieldValue(string name)
        {
            // An unknown name yields null instead of throwing, which looks the same as a property
            // whose value is null.
            return GetType().GetProperty(name)?.GetValue(this, null);
        }
    }

    /// <summary>
    /// Description d'une propriété d'une PaieGenericDataSource.
    /// </summary>
    public class PaieGenericDataSourceFieldDescriptor : IGenericDataSourceFieldDescriptor
    {
        private readonly PaieGenericDataSource _source;
        private readonly PropertyInfo _propriete;
        private readonly PaieFieldDescriptorAttribute _attribut;

        public PaieGenericDataSourceFieldDescriptor(PaieGenericDataSource source, PropertyInfo propriete)
        {
            _source = source;
            _propriete = propriete;
            // The attribute is optional; when it is absent _attribut stays null, and every member
            // below falls back to a default (0, nullable, not mandatory).
            _attribut = (PaieFieldDescriptorAttribute)Attribute.GetCustomAttribute(propriete, typeof(PaieFieldDescriptorAttribute));
        }

        /// <summary>
        /// Nullable wrappers are unwrapped, so an int? property reports int.
        /// </summary>
        public Type DataType => System.Nullable.GetUnderlyingType(_propriete.PropertyType) ?? _propriete.PropertyType;

        public string DisplayName => _propriete.Name;

        /// <summary>
        /// CanWrite is true as soon as a set accessor exists, even a non-public one, so only
        /// getter-only properties are read-only.
        /// </summary>
        public bool IsReadOnly => !_propriete.CanWrite;

        /// <summary>
        /// Always 0, whatever the attribute says.
        /// </summary>
        public int Length => 0;

        public int Precision => _attribut?.Precision ?? 0;

        public int Scale => _attribut?.Scale ?? 0;

        public bool Nullable => !(_attribut?.Mandatory ?? false);

        /// <summary>
        /// A new validation element is built on each read; it is null for non-mandatory fields and
        /// for properties without the attribute.
        /// </summary>
        public UbiValidateElement MandatoryElement => (_attribut?.Mandatory ?? false) ? new UbiValidateElement(_propriete.Name, UbiValidateElement.ValidationTypeEnum.Mandatory, MandatoryMessage()) : null;

        public string MandatoryMessage()
        {
            // Asks the owning source, so an override of MessageChampObligatoire in a subclass is
            // used here.
            return _source.MessageChampObligatoire(_propriete.Name);
        }
    }
}
