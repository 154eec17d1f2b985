/*
 * Declares the header of an MSA declaration. It holds send date and time, declaration type and
 * status, internal version, creation and modification times, the covered period, a company
 * identifier and an establishment id, plus three child lists. Lines, establishments and employees
 * are read-only UbiList properties hidden from property browsers, and each list is paired with a
 * GetFrom method taking a Guid instanceId. Besides the settable Statut, status changes have their
 * own method, FlagueStatut.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationMSA
{
    public interface IMSA : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateEnvoi { get; set; }

        Valdera.Kernel.DateTime.UbiTime HeureEnvoi { get; set; }
        TypeDeclarationMSA TypeDeclaration { get; set; }

        StatutMSA Statut { get; set; }
        /// <summary>
        /// Libelle and LibelleEmetteur are get-only, so callers cannot assign them through this
        /// interface.
        /// </summary>
        string Libelle { get; }
        int VersionInterne { get; set; }

        bool Initialisee { get; set; }
        Valdera.Kernel.DateTime.UbiTime HeureCreation { get; set; }
        Valdera.Kernel.DateTime.UbiTime HeureModification { get; set; }

        bool LUCEA { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateDebut { get; set; }

        Valdera.Kernel.DateTime.UbiDate DateFin { get; set; }
        string LibelleEmetteur { get; }
        string IdentifiantEntreprise { get; set; }
        int NumeroOrdre { get; set; }
        System.Guid IdEtablissement { get; set; }

        #endregion
        /// <summary>
        /// The list is typed on ILigneMSAAncetre, so it can hold any line kind declared in this
        /// namespace, whether establishment or salarie.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        Valdera.Kernel.Collections.UbiList<ILigneMSAAncetre> LignesMSAAncetre { get; }
        ILigneMSAAncetre GetFromLignesMSAAncetre(System.Guid instanceId);
        [System.ComponentModel.BrowsableAttribute(false)]
        Valdera.Kernel.Collections.UbiList<IMSAEtablissement> MSAEtablissements { get; }
        IMSAEtablissement GetFromMSAEtablissements(System.Guid instanceId);
        [System.ComponentModel.BrowsableAttribute(false)]
        Valdera.Kernel.Collections.UbiList<IMSASalarie> MSASalaries { get; }
        IMSASalarie GetFromMSASalaries(System.Guid instanceId);

        void FlagueStatut(StatutMSA nouveauStatut, bool avecEnvoiFlux);
    }
}
