/*
 * Defines the three short-backed MSA declaration statuses, EnCours 0, Envoyee 1 and Historique 2,
 * whose positions match their values.
 */
using System;

namespace AlteTra.Model.DeclarationMSA
{
    using System;
    using Sage.Shared.Core;


        [EnumOrderedMembersAttribute(true)]
        [EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(DeclarationMSABaseStrings))]
        public enum StatutMSA : short
        {
            [EnumMemberPositionAttribute(0)]
            EnCours,
            [EnumMemberPosition(1)]
            Envoyee,
            [EnumMemberPosition(2)]
            Historique = 2,
        }
    }
