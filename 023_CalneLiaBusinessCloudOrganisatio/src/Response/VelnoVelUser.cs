namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;
    using CalneLia.BusinessCloud.Organisation.Models;

    /// <summary>
    /// Represents a SBC+ user.
    /// </summary>
    public class VelnoVelUser
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the initials.
        /// </summary>
        public string Initials { get; set; }

        /// <summary>
        /// Gets or sets the locale.
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// Gets or sets the external id.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the external source.
        /// </summary>
        public string ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets the platform.
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// Gets or sets the creation time.
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }

        /// <summary>
        /// Gets or sets who created this id.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the time when the user was last updated.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Gets or sets who last updated the user.
        /// </summary>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets user settings.
        /// </summary>
        public ICollection<UserSetting> UserSettings { get; set; } = Array.Empty<UserSetting>();

        /// <summary>
        /// Gets or sets User Auth details.
        /// </summary>
        public ICollection<UserAuth> UserAuth { get; set; } = Array.Empty<UserAuth>();

        /// <summary>
        /// Returns the cloudId user auth of the user, if any available.
        /// </summary>
        /// <returns>A CloudId <see cref="UserAuth"/> or null if not found.</returns>
        public UserAuth GetCloudIdAuth()
        {
            // The provider name is compared with ordinal, case-sensitive string equality. If
            // UserAuth has been set to null, this throws instead of returning null.
            return this.UserAuth.FirstOrDefault(x => x.ProviderType == "CloudId");
        }

        /// <summary>
        /// Creates a new instance of <see cref="VelnoVelUser"/> from a 
        /// <see cref="V2GetUserByIdResponseModel"/>.
        /// </summary>
        /// <param name="user">The webclient response.</param>
        /// <returns>A user.</returns>
        internal static VelnoVelUser From(V2GetUserByIdResponseModel user)
        {
            // The settings and auths are copied into new arrays. If either collection on the model
            // is null, Select throws.
            return new VelnoVelUser
            {
                Id = user.Id,
                Email = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Initials = user.Initials,
                Locale = user.Locale,
                ExternalId = user.ExternalId,
                ExternalSource = user.ExternalSource,
                Platform = user.Platform,
                CreatedAt = user.CreatedAt,
                CreatedBy = user.CreatedBy,
                UpdatedAt = user.UpdatedAt,
                UpdatedBy = user.UpdatedBy,
                UserSettings = user.UserSettings.Select(UserSetting.From).ToArray(),
                UserAuth = user.UserAuths.Select(Models.UserAuth.From).ToArray()
            };
        }

        /// <summary>
        /// Creates a new instance of <see cref="VelnoVelUser"/> from a 
        /// <see cref="Anonymous14"/>.
        /// </summary>
        /// <param name="user">The webclient response.</param>
        /// <returns>A user.</returns>
        internal static VelnoVelUser From(Anonymous14 user)
        {
            // This model carries no settings or auths, so both keep their empty-array defaults and
            // never become null.
            return new VelnoVelUser
            {
                Id = user.Id,
                Email = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Initials = user.Initials,
                Locale = user.Locale,
                ExternalId = user.ExternalId,
                ExternalSource = user.ExternalSource,
                Platform = user.Platform,
                CreatedAt = user.CreatedAt,
                CreatedBy = user.CreatedBy,
                UpdatedAt = user.UpdatedAt,
                UpdatedBy = user.UpdatedBy
            };
        }

        /// <summary>
        /// Creates a new instance of <see cref="VelnoVelUser"/> from a 
        /// <see cref="V1RecordUserLoginByJWTResponseModel"/>.
        /// </summary>
        /// <param name="user">The webclient response.</param>
        /// <returns>A user.</returns>
        internal static VelnoVelUser From(V1RecordUserLoginByJWTResponseModel user)
        {
            // If User is missing, Id becomes Guid.Empty and the other fields become null. In that
            // case UserSettings is also set to null, which overrides the empty-array default. When
            // User is present but its UserSettings is null, Select still throws, because the ?.
            // only guards User. UserAuth keeps its empty default.
            return new VelnoVelUser
            {
                Id = user.User?.Id ?? Guid.Empty,
                Email = user.User?.Email,
                FirstName = user.User?.FirstName,
                LastName = user.User?.LastName,
                Initials = user.User?.Initials,
                Locale = user.User?.Locale,
                ExternalId = user.User?.ExternalId,
                ExternalSource = user.User?.ExternalSource,
                Platform = user.User?.Platform,
                CreatedAt = user.User?.CreatedAt,
                CreatedBy = user.User?.CreatedBy,
                UpdatedAt = user.User?.UpdatedAt,
                UpdatedBy = user.User?.UpdatedBy,
                UserSettings = user.User?.UserSettings.Select(UserSetting.From).ToArray()
            };
        }
    }
}
