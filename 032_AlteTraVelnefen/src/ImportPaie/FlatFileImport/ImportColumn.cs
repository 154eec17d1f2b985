/*
 * Describes one column of a flat-file import model: the rubrique or property it feeds, its display
 * texts, its mandatory and key flags, and its position and length. It is serializable through the
 * Ubi object framework under the name "Column". Childs expands a column tagged with a group into
 * columns for that group's direct children, which GridDonneeHelper uses when searching nested
 * columns. Equality depends on Property and PropertyMember only.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class ImportColumn : UbiSerializableObject
    {
        /// <summary>
        /// The factory declares which properties take part in serialization.
        /// </summary>
        public static readonly UbiSerializableObject.Factory FACTORY = new ColumnFactory();

        public ImportColumn(object parent) : base(FACTORY, parent)
        {
        }

        public string Property { get; set; }

        public string PropertyMember { get; set; }

        public bool Mandatory { get; set; }

        public bool PrimaryKey { get; set; }

        public bool IsEnum { get; set; }

	    public bool UnAncetreEstGroupeAjoutSuppression { get; set; }

	    public string PropertyValueTranslator { get; set; }
        
        public string TitleKey { get; set; }

        public string Label { get; set; }
        
        public int? Position { get; set; }
        
        public int Length { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Computed on every read and never stored. A group tag yields a new list with one column
        /// per direct child, built with no grid so nothing is excluded or flagged mandatory; any
        /// other tag gives null.
        /// </summary>
        public UbiList<ImportColumn> Childs
        {
            get
            {
                SxxGroupe group = Tag as SxxGroupe;
                if (group != null)
                {
                    return GridDonneeHelper.GetColumnsFromGroup(group, null, false);
                }
                return null;
            }
        }

        /// <summary>
        /// Holds the item the column was built from. Like IsEnum and
        /// UnAncetreEstGroupeAjoutSuppression, it is not declared in ColumnFactory.
        /// </summary>
        public Object Tag { get; set; }

        /// <summary>
        /// Two columns are equal when both have the same non-empty Property and, if the other
        /// column has a PropertyMember, the members also match. Example: A with Property "X" equals
        /// B with Property "X" and no member, and C with Property "X" and member "m" equals A, but
        /// A does not equal C. A column with an empty Property equals no column, itself included.
        /// </summary>
        public override bool Equals(object obj)
        {
            ImportColumn column = obj as ImportColumn;
            Boolean identique = false;

            if (column == null)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(column.Property) && !string.IsNullOrEmpty(this.Property) && column.Property == this.Property)
            {
                identique = true;
            }
            if (identique && !string.IsNullOrEmpty(column.PropertyMember) && column.PropertyMember != this.PropertyMember)
            {
                identique = false;
            }
            return identique;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Shows only Label and Position, for example Label:'Nom' Position:'' when Position is
            // null.
            return string.Format("Label:'{0}' Position:'{1}'", Label, Position);
        }

        internal class ColumnFactory : UbiSerializableObject.Factory
        {
            private readonly UbiProperty _propertyProperty;
            private readonly UbiProperty _propertyMemberProperty;
            private readonly UbiProperty _propertyValueTranslatorProperty;

            private readonly UbiProperty _mandatoryProperty;
            private readonly UbiProperty _primaryKeyProperty;
            private readonly UbiProperty _titleKeyProperty;
            private readonly UbiProperty _labelProperty;
            private readonly UbiProperty _positionProperty;
            private readonly UbiProperty _lengthProperty;
            private readonly UbiProperty _commentProperty;

            /// <summary>
            /// Registers each serialized property under its name and value domain. Position uses a
            /// nullable 32-bit domain, while Length uses a 16-bit integer domain.
            /// </summary>
            public ColumnFactory() : base("Column", typeof(ImportColumn))
            {
                _propertyProperty = new UbiProperty(this, "Property", UbiString.DefaultDomain);
                _propertyMemberProperty = new UbiProperty(this, "PropertyMember", UbiString.DefaultDomain);
                _propertyValueTranslatorProperty = new UbiProperty(this, "PropertyValueTranslator", UbiString.DefaultDomain);

                _mandatoryProperty = new UbiProperty(this, "Mandatory", UbiBoolean.DefaultDomain);
                _primaryKeyProperty = new UbiProperty(this, "PrimaryKey", UbiBoolean.DefaultDomain);
                _titleKeyProperty = new UbiProperty(this, "TitleKey", UbiString.DefaultDomain);
                _labelProperty = new UbiProperty(this, "Label", UbiString.DefaultDomain);
                _positionProperty = new UbiProperty(this, "Position", UbiInteger.NullableInt32Domain);
                _lengthProperty = new UbiProperty(this, "Length", UbiInteger.Int16Domain);
                _commentProperty = new UbiProperty(this, "Comment", UbiString.DefaultDomain);
            }

            /// <summary>
            /// Creates a column attached to the given parent for the serialization framework.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new ImportColumn(parent);
            }
        }
    }
}
