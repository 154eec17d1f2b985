/*
 * Declares an establishment that takes part in an MSA declaration. It is linked to its declaration
 * both by the Guid IdMSA and by the MSA navigation property, and to an establishment record by
 * IdEtablissement.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationMSA
{
    public interface IMSAEtablissement : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties
        System.Guid IdMSA { get; set; }

        string Code { get; set; }

        string RaisonSociale { get; set; }
        string IdentifiantMSA { get; set; }
        System.Guid IdEtablissement { get; set; }
        /// <summary>
        /// Declare reuses DeclareEnum from the DADSU declaration model.
        /// </summary>
        AlteTra.Model.DeclarationDADSU.DeclareEnum Declare { get; set; }

        [System.ComponentModel.BrowsableAttribute(false)]
        AlteTra.Model.DeclarationMSA.IMSA MSA { get; set; }

        #endregion
    }
}
