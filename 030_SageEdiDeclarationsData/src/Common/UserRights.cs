using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Enum of OpCo code.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OpCoCode : byte
    {
        /// <summary>
        /// Serialized by name; renaming a member breaks stored or exchanged JSON.
        /// </summary>
        Ciel = 1,
        PaieSaas = 2,
        SageFrance = 3,
        SageExpert = 4,
        OgaExterne = 5,
        /// <summary>
        /// Unknown is a real member, not the default; an unset OpCoCode reads as 0, which has no
        /// name and is written as the number 0.
        /// </summary>
        Unknown = 6,
        SageLive = 7,
        SageEM = 8,
        /// <summary>
        /// Underlying type is byte, so values above 255 cannot be added.
        /// </summary>
        SageActive = 9
    }

    /// <summary>
    /// Classe métier définissant les droits utilisateurs pour les flux
    /// </summary>
    public sealed class UserRights
    {
        /// <summary>
        /// Email unique de l'utilisateur
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Cryptogramme octave
        /// </summary>
        public string CodeOctave { get; set; }

        /// <summary>
        /// Droits utilisateur
        /// </summary>
        public IList<DeclarationRight> DeclarationsRight { get; set; }

        /// <summary>
        /// Identifiant unique global encapsulant l'identité de l'utilisateur
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Date de dernière modification des données utilisateur
        /// </summary>
        public DateTime LastModification { get; set; }

        /// <summary>
        /// Flag actif de l'utilisateur
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Identifiant d'authentification sur le cloud de l'utilisateur
        /// </summary>
        public string CloudId { get; set; }

        /// <summary>
        /// Type de l'identity de l'utilisateur
        /// </summary>
        public string IdentityType { get; set; }

        /// <summary>
        /// Identifiant d'un compte associé à l'identité de l'utilisateur
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// OpCoCode de l'utilisateur.
        /// </summary>
        public OpCoCode OpCoCode { get; set; }
    }
}
