using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// Invoice-scanning settings; Clone gives a copy whose per-key view dictionary can change
    /// independently.
    /// </summary>
    public class InvoiceConfig
    {
        /// <summary>
        /// Is AssetDetection activated
        /// </summary>
        public bool AssetDetectionEnabled { get; set; }
        /// <summary>
        /// Asset Detection threshold
        /// </summary>
        public double? AssetDetectionThreshold { get; set; }

        /// <summary>
        /// Can see original picture
        /// </summary>
        public bool AssetOriginalInvoiceView { get; set; }

        /// <summary>
        /// Automatisation Mode Activated
        /// </summary>
        public bool AutomatisationModeActivated { get; set; }

        /// <summary>
        ///  Automation Special Folder
        /// </summary>
        public string AutomationSpecialFolder { get; set; }

        public Dictionary<string, bool> AssetOriginalInvoiceViewDico { get; set; }

        public System.DateTime? SettingsFileLastWriteTime { get; set; }

        public InvoiceConfig()
        {
            AssetOriginalInvoiceViewDico = new Dictionary<string, bool>();
            SettingsFileLastWriteTime = null;
        }

        /// <summary>
        /// Clone cette instance
        /// </summary>
        /// <returns></returns>
        public InvoiceConfig Clone()
        {
            var clone = (InvoiceConfig)MemberwiseClone();
            // MemberwiseClone shares the dictionary, so a new one is filled here; a null
            // dictionary in the source becomes an empty one in the clone.
            clone.AssetOriginalInvoiceViewDico = new Dictionary<string, bool>();
            if (AssetOriginalInvoiceViewDico != null)
            {
                foreach (var item in AssetOriginalInvoiceViewDico)
                {
                    clone.AssetOriginalInvoiceViewDico.Add(item.Key, item.Value);
                }
            }
            return clone;
        }
    }
}
