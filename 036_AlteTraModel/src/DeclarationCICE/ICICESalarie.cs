/*
 * Employee line of a CICE declaration, linked to its parent by IdCICE and CICE and to an
 * establishment line by IdCICEEtablissement. It owns bulletin rows, keyed by five values, and
 * periods, keyed by their start and end dates. Each of the two lists has a lookup and a
 * delete-all.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ICICESalarie : IPaieTransactable
    {
        Guid IdCICE { get; set; }

        /// <summary>
        /// Nullable, unlike IdCICE, so a line can exist with no employee Guid set.
        /// </summary>
        Guid? IdSalarie { get; set; }

        string Code { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        Guid IdCICEEtablissement { get; set; }

        DeclareEnum Declare { get; set; }

        bool ExclusionCICE { get; set; }

        string MotifExclusionCICE { get; set; }

        bool DecalagePaieDebut { get; set; }

        bool DecalagePaieFin { get; set; }

        UbiDate DernierMoisPaie { get; set; }

        string NatureContratTravail { get; set; }

        string IntituleContratTravail { get; set; }

        string LibelleDernierMoisPaie { get; }

        bool CotisationsBTP { get; set; }

        UbiDate MoisReferenceProjection { get; set; }

        string LibelleMoisReferenceProjection { get; }

        [Browsable(false)]
        UbiList<ICICESalarieBulletin> CICESalarieBulletins { get; }

        /// <summary>
        /// Matches a row on the same five fields that the manager's GetCICESalarieBulletinBySK
        /// takes after the employee-line Guid; numeroBulletin may be null.
        /// </summary>
        ICICESalarieBulletin GetFromCICESalarieBulletins(UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateValiditeBulletin, int? numeroBulletin, TypeValeurCICE typeValeur);

        void DeleteAllCICESalarieBulletins();

        [Browsable(false)]
        UbiList<ICICESalariePeriode> CICESalariePeriodes { get; }

        ICICESalariePeriode GetFromCICESalariePeriodes(UbiDate dateDebut, UbiDate dateFin);

        void DeleteAllCICESalariePeriodes();

        [Browsable(false)]
        ICICE CICE { get; set; }
    }
}
