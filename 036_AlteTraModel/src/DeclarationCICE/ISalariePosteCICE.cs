/*
 * CICE settings attached to an ISalariePoste through IdSalariePoste: an ExcluCICE value, contract
 * nature and title, and a list of ISalariePosteCICEHistorique rows.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE
{
    public interface ISalariePosteCICE : IPaieTransactable
    {
        Guid IdSalariePoste { get; set; }

        ExcluCICE Exclu { get; set; }

        string NatureContratTravail { get; set; }

        string IntituleContratTravail { get; set; }

        [Browsable(false)]
        UbiList<ISalariePosteCICEHistorique> SalariePosteCICEHistoriques { get; }

        /// <summary>
        /// Looks up a history row by property name and end-of-validity date.
        /// </summary>
        ISalariePosteCICEHistorique GetFromSalariePosteCICEHistoriques(string nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        ISalariePoste SalariePoste { get; set; }
    }
}
