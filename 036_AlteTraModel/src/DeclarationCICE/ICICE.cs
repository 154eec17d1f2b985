/*
 * Describes a CICE declaration identified by exercice and titre. It is a transactable record that
 * owns two child lists, employee lines (ICICESalarie) and establishment lines
 * (ICICEEtablissement). Each list has a lookup by instance Guid and a delete-all. The Libelle
 * properties are get-only, and Browsable(false) hides the child lists from property grids.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ICICE : IPaieTransactable, IDeclarationSuivi
    {
        int Exercice { get; set; }

        string Titre { get; set; }

        UbiDate DernierMoisRealise { get; set; }

        UbiDate MoisReferenceProjection { get; set; }

        UbiDate DateDerniereConsultation { get; set; }

        UbiTime HeureDerniereConsultation { get; set; }

        string LibelleDernierMoisRealise { get; }

        string LibelleMoisReferenceProjection { get; }

        bool Initialisee { get; set; }

        [Browsable(false)]
        UbiList<ICICESalarie> CICESalaries { get; }

        ICICESalarie GetFromCICESalaries(Guid instanceId);

        void DeleteAllCICESalaries();

        [Browsable(false)]
        UbiList<ICICEEtablissement> CICEEtablissements { get; }

        ICICEEtablissement GetFromCICEEtablissements(Guid instanceId);

        void DeleteAllCICEEtablissements();
    }
}
