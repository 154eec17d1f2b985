namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Text.Json.Nodes;
    using System.Text.RegularExpressions;
    using Sage.CloudID.OAuthClient.Extensions;

    /// <summary>
    /// OAuth options to control how an OAuth process should behave.
    /// </summary>
    public class OAuthOptions
    {
        /// <summary>
        /// Gets the default options.
        /// </summary>
        public static OAuthOptions Default => new OAuthOptions();

        /// <summary>
        /// Applies only to an explicitly set DeviceName; the automatic name derived from the
        /// machine is not truncated.
        /// </summary>
        private const int MaximumMachineNameLength = 20;

        /// <summary>
        /// Removes everything except ASCII letters, digits, '_' and '-'; IgnoreCase lets a-z cover
        /// uppercase too. For example, "MY PC.local" becomes "MYPClocal".
        /// </summary>
        private static readonly Regex _machineNameRegex = new Regex("[^a-z0-9_-]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private string? _deviceName;
        private JsonObject? _contextHintObject;

        private static string AutomaticDeviceName
        {
            get
            {
                var machineName = _machineNameRegex.Replace(Environment.MachineName, string.Empty);
                // A machine name made only of removed characters falls back to the fixed default
                // name.
                if (!string.IsNullOrWhiteSpace(machineName))
                {
                    return machineName;
                }

                return "Desktop (Default)";
            }
        }

        /// <summary>
        /// Gets or sets the device name to split the refresh and access tokens up by.
        /// This is used as part of the storage identifier.
        /// </summary>
        public string? DeviceName
        {
            get
            {
                // An empty or whitespace-only value falls back to the automatic name, so this
                // getter never returns null.
                if (!string.IsNullOrWhiteSpace(this._deviceName))
                {
                    return this._deviceName;
                }

                return AutomaticDeviceName;
            }

            set
            {
                // Truncation happens on set, before the getter's whitespace check; null stays
                // null.
                this._deviceName = value.Truncate(MaximumMachineNameLength);
            }
        }

        /// <summary>
        /// Gets or sets a value which determines whether specific user interaction
        /// should be presented to fetch a renewed access token.
        /// </summary>
        public bool ForceUserInteraction { get; set; }

        /// <summary>
        /// Gets or sets a value which determines whether user interaction should be suppressed, allowing only
        /// silent authentication to renew access tokens.
        /// </summary>
        public bool SupressUserInteraction { get; set; }

        /// <summary>
        /// Gets or sets the storage partition.
        /// </summary>
        public string? StoragePartition { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the UI locales, as a space-delimited and properly URL encoded string of <see href="http://tools.ietf.org/html/rfc5646">BCP 47</see> language tags.
        /// </summary>
        /// <remarks>For example: "fr-FR en-US".</remarks>
        public string? UILocales { get; set; }

        /// <summary>
        /// Gets or sets the login hint which is used to specify the default login identifier.
        /// </summary>
        public string? LoginHint { get; set; }

        /// <summary>
        /// Gets or sets the named connection to use.
        /// </summary>
        public string? Connection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the authorisation result should include an ID token that identifies the
        /// current user on the client device.
        /// </summary>
        public bool RequestAuthorisationIdentity { get; set; }

        /// <summary>
        /// Gets or sets the context hint, a 'well known' object.
        /// </summary>
        public string? ContextHint { get; set; }

        /// <summary>
        /// Gets or sets the context hint object.
        /// </summary>
        public JsonObject? ContextHintObject
        {
            get => this._contextHintObject;
            set
            {
                // Setting null clears only the object, and ContextHint keeps its last value.
                // Encoding throws when the result exceeds 500 characters, after the object has
                // already been stored.
                this._contextHintObject = value;
                if (this._contextHintObject != null)
                {
                    this.ContextHint = value!.EncodeForContextHint();
                }
            }
        }
    }
}
