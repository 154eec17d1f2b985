/*
 * Diagnosis severity, where only Error makes CompilationContext.HasErrors true.
 */
using System;

namespace Valdera.Script.Interface
{
    [Serializable]
    public enum Severity 
    {
        Error, Warning, Information
    }
}
