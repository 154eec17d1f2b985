namespace Valdera.Security.Model.Core {
using System;
using Valdera.Kernel.Core;

    /// <summary>
    /// définit l'interface de la classe SecurityOperatingCompagny
    /// </summary>
    public interface SecurityOperatingCompagny {

        // Attributes :

        String Code { get; set;}
    }
}
