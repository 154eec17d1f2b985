/*
 * Nested filter classes hold their criteria in fields and expose one boolean match method each,
 * testing a rubrique or cotisation against those fields. The fields must be assigned before a
 * match method runs, since each method reads them without null checks.
 */
using Sage.Common.Tools;
using AlteTra.Model.Dossier;
using AlteTra.HelperSystem;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Service.ControlDsn;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationDADSU
{
    public sealed partial class SalarieDADSUObject : PaieObject, ISalarieDADSU
    {
        private sealed partial class ap
        {
            internal UbiDate dateDebut;
            internal UbiDate dateFin;
            internal ISalarieDADSU ph;

            /// <summary>
            /// Only the rubrique's end-of-validity date is tested, inclusively at both ends: with
            /// dateDebut 01/01 and dateFin 31/12, a rubrique ending 31/12 still matches. It must
            /// also belong to ph and have the value "01".
            /// </summary>
            internal bool IsCategorielCadreInPeriod(ISalarieDADSURubrique r)
            {
                return r.Numero == "CATEGORIEL_AA"
                    && dateDebut <= r.DateFinValidite
                    && dateFin >= r.DateFinValidite
                    && r.IdSalarieDADSU == ph.InstanceId
                    && r.Valeur == "01";
            }
        }

        private sealed class EtablissementFilter
        {
            public IEtablissement etablissement;

            internal bool MatchesEtablissement(ICotisationEtablissement x)
            {
                return x.IdEtablissement == etablissement.InstanceId;
            }
        }

        private sealed class CotisationCaisseFilter
        {
            public ICotisationEtablissement cotisation;
            public ICaisseExterne caisse;

            internal bool MatchesCotisationCaisse(ICotisationEtablissementDSN x)
            {
                // Both the cotisation code and the caisse id must agree.
                return x.CodeCotisation == cotisation.Code && x.IdCaisse == caisse.InstanceId;
            }
        }
    }
}
