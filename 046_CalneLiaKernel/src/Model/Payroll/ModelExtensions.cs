/*
 * Builds payroll Event records. The string overload parses the date with DateTime.Parse under the
 * current culture and forwards it to the DateTime overload, which stamps each event with the local
 * creation time in TechDateTime.
 */
namespace CalneLia.Kernel.Model.Payroll
{
    using System;
    using System.Collections.Generic;

    using CalneLia.Kernel.Core.CoalaType;

    public static class ModelExtensions
    {
        public static Event NewEvent(string dateString, EventCommandType type, string path, List<string> ids, string objectType, CoalaDictionary value)
        {
            return ModelExtensions.NewEvent(DateTime.Parse(dateString), type, path, ids, objectType, value);
        }

        public static Event NewEvent(DateTime date, EventCommandType type, string path, List<string> ids, string objectType, CoalaDictionary value)
        {
            return new Event { Path = path, Command = type, Value = value, Date = date, Ids = ids, ObjectType = objectType, TechDateTime = DateTime.Now };
        }
    }
}
