/*
 * Contract for string settings in two scopes, plain and global, with int helpers for the global
 * scope only and a per-module visibility flag.
 */
using System;

namespace CalneLia.MireVan.Services.Interfaces
{
    public interface ISettingsManager
    {
        String GetValue(String key);
        void SetValue(String key, String value);
        String GetGlobalValue(String key);
        int GetIntGlobalValue(String key, int defaultValue);
        void SetGlobalValue(String key, String value);
        void SetIntGlobalValue(String key, int value);
        Boolean GetModuleVisibility(String moduleId);
    }
}
