/*
 * Stores global values by name. Registering an existing name replaces its value, and
 * EndRegistration makes the table read-only.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
    // Gestion des variables globales de l'application
    public class UbiGlobalVariableRegistry
    {
        private readonly UbiHashtable _globalValues = new UbiHashtable();

        public object GetGlobalValue(string name) => _globalValues[name];

        public void RegisterGlobalValue(string name, object value) => _globalValues[name] = value;

        public void EndRegistration() => _globalValues.SetReadOnly();
    }
}
