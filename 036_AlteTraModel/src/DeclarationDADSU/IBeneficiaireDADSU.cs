/*
 * DADSU beneficiary: a third party with a SIRET provider role, flagged as a person or not by
 * IsPerson, with an activity and a RetenueSource code. It holds two fee lists, DADSUHonoraires and
 * HonorairesDADSU, each looked up by a beneficiary Guid.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
    public interface IBeneficiaireDADSU :
        ITiers, IPaieTransactable, ISiretProvider
    {
        bool IsPerson { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        string Activite { get; set; }

        RetenueSource CodeRetenueSource { get; set; }

        [Browsable(false)]
        UbiList<IDADSUHonoraire> DADSUHonoraires { get; }

        IDADSUHonoraire GetFromDADSUHonoraires(Guid idBeneficiaireDADSU);

        [Browsable(false)]
        UbiList<IHonoraireDADSU> HonorairesDADSU { get; }

        IHonoraireDADSU GetFromHonorairesDADSU(Guid idBeneficiaireDADSU);

        string Label { get; }
    }
}
