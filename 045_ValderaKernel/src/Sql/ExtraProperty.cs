/*
 * Builds and holds an ordered chain of UbiProperty entries, from the first step to the last. A
 * chain can come from a dotted path resolved through factories, from properties given directly, or
 * from a nested composition expression. The composition walk collects properties last step first,
 * so Create reverses them. The final property and the one before it are exposed separately.
 */
using System.Collections.Generic;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
    class ExtraProperty
    {

        /// <summary>
        /// Ordered from the first step to the last; LastProperty and LinkProperty index from its
        /// end.
        /// </summary>
        internal readonly UbiProperty[] Properties;

        // Property chain starting from 'factory'.
        internal ExtraProperty(UbiBaseObject.Factory factory, string path)
        {
            // Each dot-separated segment is resolved on the current factory, and the factory for
            // the next segment comes from the resolved property's DeclaringClass; for example,
            // "A.B" yields two entries.
            string[] properties = path.Split('.');
            Properties = new UbiProperty[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {
                UbiProperty property = factory.GetPropertyByName(properties[i]);
                Properties[i] = property;
                factory = (UbiBaseObject.Factory) property.DeclaringClass;
            }
        }


  

        internal ExtraProperty(UbiProperty propLink, UbiProperty prop)
        {
            Properties = new UbiProperty[2] { propLink, prop };
        }

        internal ExtraProperty(UbiProperty prop)
        {
            Properties = new UbiProperty[1] { prop };

        }

        /// <summary>
        /// Copies the array, so later writes to the caller's array don't change this chain; Create
        /// relies on this when it reuses its buffer.
        /// </summary>
        internal ExtraProperty(UbiProperty[] props)
        {
            Properties = new UbiProperty[props.Length];
            props.CopyTo(Properties, 0);
        }

        /// <summary>
        /// Leaves every slot null for Create to fill.
        /// </summary>
        private ExtraProperty(int n)
        {
            Properties = new UbiProperty[n];
        }
        /// <summary>
        /// Needs at least one entry; an empty chain throws IndexOutOfRangeException.
        /// </summary>
        internal UbiProperty LastProperty
        {
            get
            {
                return Properties[Properties.Length-1];
            }
        }
        /// <summary>
        /// Returns null for a one-property chain, so callers must handle a chain without a link.
        /// </summary>
        internal UbiProperty LinkProperty
        {
            get
            {
                if (Properties.Length < 2)
                {
                    return null;
                }
                return Properties[Properties.Length-2];
            }
        }
        /// <summary>
        /// Records Expression2's property before descending into Expression1, so the list comes out
        /// last step first: for Comp(Comp(A, B), C) it holds C, B, A. A non-composition Expression1
        /// ends the walk, and the casts throw if either side is not a property expression.
        /// </summary>
        private static  void FillJoinInfosRec(UbiCompositionExpression compositionExpression, List<UbiProperty> list)
        {
            list.Add(((UbiPropertyExpression)compositionExpression.Expression2).Property);
            if (compositionExpression.Expression1 != null)
            {
                if (compositionExpression.Expression1 is UbiCompositionExpression)
                {
                    FillJoinInfosRec(compositionExpression.Expression1 as UbiCompositionExpression, list);
                }
                else
                {
                    list.Add(((UbiPropertyExpression)compositionExpression.Expression1).Property);
                }
            }
        }

        internal static ExtraProperty Create(UbiCompositionExpression compExp)
        {
            List<UbiProperty> l = new List<UbiProperty>();
            FillJoinInfosRec(compExp, l); 

            ExtraProperty extraProperty = new ExtraProperty(l.Count);
            for (int n = 0; n < l.Count; n++)
            {
                // Reverses the collected list into chain order, so C, B, A becomes A, B, C.
                extraProperty.Properties[n] = l[l.Count - n - 1];
            }
            return extraProperty;
        }
        internal static ExtraProperty[] Create(UbiBaseObject.Factory factory, string path, UbiProperty[] props)
        {
            ExtraProperty[] extraProperties = new ExtraProperty[props.Length];
            // With a null or empty path, each property becomes its own one-entry chain.
            if (string.IsNullOrEmpty(path))
            {
                for (int i = 0; i < props.Length; i++)
                {
                    extraProperties[i] = new ExtraProperty(props[i]);
                }
            }
            else
            {
                string[] ppath = path.Split('.');
                // One extra slot after the resolved path holds the final property, which changes
                // on each pass.
                UbiProperty[] uppath = new UbiProperty[ppath.Length + 1];
                for (int i = 0; i < ppath.Length; i++)
                {
                    UbiProperty property = factory.GetPropertyByName(ppath[i]);
                    uppath[i] = property;
                    factory = (UbiBaseObject.Factory)property.DeclaringClass;
                }
                for (int i = 0; i < props.Length; i++)
                {
                    // The same buffer is reused for every property, and the copying constructor
                    // keeps the results independent: path "A.B" with props x and y gives the
                    // chains A, B, x and A, B, y.
                    uppath[uppath.Length - 1] = props[i];
                    extraProperties[i] = new ExtraProperty(uppath);
                }

            }
            return extraProperties;
        }

    }
}
