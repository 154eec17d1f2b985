/*
 * Extension helpers for enums. They list an enum's member names sorted by an optional
 * EnumOrderAttribute, and map between the environment enums used for configuration, Azure and
 * identity. The name listing is a lazy LINQ query over reflected fields. The mappings are plain
 * switches whose default branches decide where unknown values land.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.OAuthProviders.Contracts;
using Sage.EdiPostFront.Settings.Model;

namespace Sage.EdiPostFront
{

    /// <summary>
    /// One order per enum member. Members without it sort as order 0.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumOrderAttribute : Attribute
    {
        public int Order { get; set; }
    }


    public static class EnumExtenstions
    {
        private struct FieldInfoAttributes
        {
            public FieldInfo field;
            public EnumOrderAttribute attribute;

            public FieldInfoAttributes(FieldInfo field, EnumOrderAttribute attribute)
            {
                this.field = field;
                this.attribute = attribute;
            }
        }

        private struct FieldInfoOrder
        {
            public string name;
            public int order;

            public FieldInfoOrder(string name, int order)
            {
                this.name = name;
                this.order = order;
            }
        }

        public static IEnumerable<string> GetNamesByOrder(this Enum enumVal)
        {
            return GetNamesByOrder(enumVal.GetType());
        }

        public static IEnumerable<string> GetNamesByOrder(this Type type)
        {
            // This check runs at call time, while the query below only runs when enumerated.
            if (!type.IsEnum)
            {
                throw new ArgumentException("Type must be an enum");
            }

            // GetFields also returns an enum's instance value__ field, which the IsStatic filter
            // drops. OrderBy is stable, so ties keep the GetFields order: A without the attribute,
            // B with Order -1 and C with Order 2 give B, A, C.
            return type.GetFields()
                .Where(field => field.IsStatic)
                .Select(field => new FieldInfoAttributes(field, field.GetCustomAttribute<EnumOrderAttribute>()))
                .Select(fieldInfo => new FieldInfoOrder(fieldInfo.field.Name, fieldInfo.attribute != null ? fieldInfo.attribute.Order : 0))
                .OrderBy(field => field.order)
                .Select(field => field.name);
        }

        public static bool IsPlatform(this IdentityMode mode)
        {
            // Only M2M counts as platform; every other mode is a user mode.
            return mode == IdentityMode.M2M;
        }

        public static AzEnvironment ToAzEnvironment(this enEnvironement environment)
        {
            switch (environment)
            {
                case enEnvironement.Localhost:
                    return AzEnvironment.Localhost;
                case enEnvironement.PreProd:
                    return AzEnvironment.Staging;
                case enEnvironement.Dev:
                    return AzEnvironment.Dev;
                case enEnvironement.Qa:
                    return AzEnvironment.Qa;
                default:
                    // Prod and any value not listed map to Prod; PreProd maps to Staging.
                    return AzEnvironment.Prod;
            }
        }
        

        public static CloudEnvironment ToCloudIdEnvironment(this enEnvironement environment)
        {
            switch (environment)
            {
                case enEnvironement.Prod:
                    return CloudEnvironment.Prod;
                case enEnvironement.PreProd:
                case enEnvironement.Dev:
                case enEnvironement.Localhost:
                case enEnvironement.Qa:
                default:
                    // Only Prod maps to Prod. Every other value maps to Shadow, and nothing here
                    // yields Preview.
                    return CloudEnvironment.Shadow;
            }
        }

        public static IdentityEnvironment ToIdentityEnvironment(this CloudEnvironment environment)
        {
            switch (environment)
            {
                case CloudEnvironment.Prod:
                    return IdentityEnvironment.Prod;
                case CloudEnvironment.Preview:
                    return IdentityEnvironment.Preview;
                case CloudEnvironment.Shadow:
                default:
                    // Shadow and any unlisted value map to Shadow.
                    return IdentityEnvironment.Shadow;
            }
        }
    }
}
