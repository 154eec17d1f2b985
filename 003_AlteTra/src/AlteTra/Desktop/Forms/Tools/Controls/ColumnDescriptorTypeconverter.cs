/*
 * Turns a ColumnDescriptor into an InstanceDescriptor, which describes the object as a call to its
 * public five-argument constructor with its current property values; any other conversion goes to
 * the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    internal class ColumnDescriptorTypeconverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) ||
                   base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ColumnDescriptor columnDescriptor = value as ColumnDescriptor;
            if (columnDescriptor != null && destinationType == typeof(InstanceDescriptor))
            {
                // LoadDataSource is not passed, so the described constructor call leaves that
                // delegate null.
                return new InstanceDescriptor(typeof(ColumnDescriptor).GetConstructor(new[] { typeof(string), typeof(object), typeof(string), typeof(Type), typeof(ColumnDescriptor.ControlTypeEnum) }),
                                              new object[] { columnDescriptor.PropertyName, columnDescriptor.DataSource, columnDescriptor.DataMember, columnDescriptor.ObjectType, columnDescriptor.ControlType });
            }
            // Reached when the value is not a ColumnDescriptor, including null, or when another
            // target type is asked for.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
