/*
 * Captures an establishment's instance id, code and corporate name when constructed, so the report
 * keeps them fixed afterwards, and sorts establishments by code.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEEtablissement : RapportCICEBase
    {
        private RapportCICE _rapport;

        private RapportCICEEtablissement() { }

        public RapportCICEEtablissement(RapportCICE rapport, ICICEEtablissement ciceEtablissement)
        {
            _rapport = rapport;
            IdCICEEtablissement = ciceEtablissement.InstanceId;
            Code = ciceEtablissement.Code;
            RaisonSociale = ciceEtablissement.RaisonSociale;
        }

        public Guid IdCICEEtablissement { get; private set; }
        public string Code { get; private set; }
        public string RaisonSociale { get; private set; }

        public override int CompareTo(object other)
        {
            // Uses string.CompareTo, which follows the current culture's ordering, so the order of
            // codes can depend on culture settings.
            return this.Code.CompareTo((other as RapportCICEEtablissement).Code);
        }
    }
}
