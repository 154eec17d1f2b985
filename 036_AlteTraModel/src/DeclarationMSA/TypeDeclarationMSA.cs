/*
 * Defines the two short-backed MSA declaration types, Initiale 0 and Rectificative 1, held by
 * IMSA.TypeDeclaration.
 */
using System;

namespace AlteTra.Model.DeclarationMSA
{
    using System;
    using Sage.Shared.Core;


        [EnumOrderedMembersAttribute(true)]
        [EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(DeclarationMSABaseStrings))]
        public enum TypeDeclarationMSA : short
        {
            [EnumMemberPosition(0)]
            Initiale,
            [EnumMemberPosition(1)]
            Rectificative,
        }
    }
