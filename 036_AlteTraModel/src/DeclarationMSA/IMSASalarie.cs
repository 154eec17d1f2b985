/*
 * Declares an employee that takes part in an MSA declaration. It holds a code and names, the Guid
 * ids of the employee, its MSA establishment and its declaration, and the MSA navigation property.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationMSA
{
    public interface IMSASalarie : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        string Code { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }
        System.Guid IdSalarie { get; set; }
        System.Guid IdMSAEtablissement { get; set; }
        System.Guid IdMSA { get; set; }
        AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }
        /// <summary>
        /// CodeEtablissement is get-only, unlike the settable ids around it.
        /// </summary>
        string CodeEtablissement { get; }

        [System.ComponentModel.BrowsableAttribute(false)]
        AlteTra.Model.DeclarationMSA.IMSA MSA { get; set; }

        #endregion
    }
}
