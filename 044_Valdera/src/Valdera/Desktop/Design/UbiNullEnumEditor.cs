/*
 * Obsolete enum editor whose only change is turning on the base editor's null-value option.
 */
using System;

namespace Valdera.Desktop.Design
{
    [Obsolete("Cet éditeur n'est plus utile, il faut utiliser le Converter UbiNullEnumConverter.")]
    public class UbiNullEnumEditor : UbiEnumEditor
    {
        public UbiNullEnumEditor() : base()
        {
            this.AddNullValue = true;
        }
    }
}
