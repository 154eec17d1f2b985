/*
 * Contract for owners that keep the list of UbiBindingSource instances registered with them.
 */
using System.Collections.Generic;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    public interface IBindingSourceContainer
    {
        List<UbiBindingSource> BindingSourcesList { get; }
    }
}
