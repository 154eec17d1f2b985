namespace CalneLia.BusinessCloud.Organisation.Models
{
    using System;

    /// <summary>
    /// Base setting.
    /// </summary>
    public class BaseSetting
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        public string OwnerId { get; set; }

        /// <summary>
        /// Gets or sets the read mode.
        /// </summary>
        public SettingsReadWriteMode ReadMode { get; set; }

        /// <summary>
        /// Gets or sets the write mode.
        /// </summary>
        public SettingsReadWriteMode WriteMode { get; set; }

        /// <summary>
        /// Gets or sets the schema.
        /// </summary>
        public string Schema { get; set; }

        /// <summary>
        /// Gets or sets the creation time.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or sets who created this id.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the time when the setting was last updated.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Gets or sets who last updated.
        /// </summary>
        public string UpdatedBy { get; set; }
    }
}
