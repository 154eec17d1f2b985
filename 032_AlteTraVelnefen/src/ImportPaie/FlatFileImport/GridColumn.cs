/*
 * Describes one serializable grid column. Numero identifies an entry in the technical list of a
 * DADSUBase, Property names a mapped object property, and Label and Mandatory are read from
 * configuration. MandatoryInEdition combines the mapping and the flag. The two lookup methods
 * search ListeRubriquesCahierTechnique by Numero on each call, without caching. GridColumnFactory
 * declares the four serialized properties and creates instances while the grid is being read.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class GridColumn : UbiSerializableObject
    {
        public static readonly UbiSerializableObject.Factory FACTORY = new GridColumnFactory();

        public GridColumn(object parent)
            : base(FACTORY, parent)
        {
        }

        public string Numero { get; set; }
        public string Property { get; set; }
        public string Label { get; set; }
        public bool Mandatory { get; set; }
        public bool MandatoryInEdition
        {
            get
            {
                // A column with a mapped Property is always required. For example, Property "Nom"
                // with Mandatory false still gives true.
                return !string.IsNullOrEmpty(Property) || Mandatory;
            }
        }
        public SxxBase GetSxxBase(DADSUBase dadsuBase)
        {
            return dadsuBase.ListeRubriquesCahierTechnique.FindByNumero(Numero);
        }
        public SxxDonnee GetSxxDonnee(DADSUBase dadsuBase)
        {
            // A null result stays null, but a found entry that is not an SxxDonnee makes the cast
            // throw InvalidCastException.
            return (SxxDonnee)dadsuBase.ListeRubriquesCahierTechnique.FindDonneeByNumero(Numero);
        }

        internal class GridColumnFactory : Factory
        {
            private readonly UbiProperty _numeroProperty;
            private readonly UbiProperty _propertyProperty;
            private readonly UbiProperty _labelProperty;
            private readonly UbiProperty _mandatoryProperty;

            /// <summary>
            /// Registers Numero, Property, Label and Mandatory as serialized properties of the
            /// GridColumn type.
            /// </summary>
            public GridColumnFactory()
                : base("GridColumn", typeof(GridColumn))
            {
                _numeroProperty = new UbiProperty(this, "Numero", UbiString.DefaultDomain);
                _propertyProperty = new UbiProperty(this, "Property", UbiString.DefaultDomain);
                _labelProperty = new UbiProperty(this, "Label", UbiString.DefaultDomain);
                _mandatoryProperty = new UbiProperty(this, "Mandatory", UbiBoolean.DefaultDomain);
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new GridColumn(parent);
            }
        }
    }
}
