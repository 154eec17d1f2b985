/*
 * Keeps a process-wide list of weighted custom properties and uses it to pick, from a linked list
 * of UbiCustomizable variants, the one that best fits a selector. Each property on which a variant
 * disagrees with the selector adds a penalty, and the lowest total wins. The automatic
 * AddProperties overloads hand out weights as falling powers of two, so properties registered
 * earlier dominate later ones.
 */
namespace Valdera.Kernel.Util
{
    using System;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;

    public class UbiCustomizableManager
    {
        private UbiArrayList _availableProperties;

        static UbiCustomizableManager _customizableManager;
        private int _pow;

        private UbiCustomizableManager()
        {
            this._availableProperties = new UbiArrayList();
            // Starts at 1048576 (2^20) and halves with each plain addition, so with automatic
            // weights every property outweighs the sum of all later ones. From the 22nd plain
            // addition on, the weight is 0.
            this._pow = 1 << 20;
        }

        public static UbiCustomizableManager Instance
        {
            get
            {
                if (_customizableManager == null)
                    _customizableManager = new UbiCustomizableManager();
                return _customizableManager;
            }
        }

        public void Freeze()
        {
            // Makes the current list read-only; ClearProperties replaces the list, which also
            // lifts the freeze.
            this._availableProperties.SetReadOnly();
        }
        public void ClearProperties()
        {
            this._availableProperties = new UbiArrayList();
            this._pow = 1 << 20;
        }
        public void AddProperties(string name)
        {
            this.AddProperties(name, this._pow);
            this._pow >>= 1;
        }

        /// <summary>
        /// After one plain addition on a fresh manager this gives weight 524288 and default weight
        /// 262144, and the next weight is 131072. Skipping a step keeps the default weight below
        /// the full weight but above all later weights.
        /// </summary>
        public void AddProperties(string name, string def)
        {
            this.AddProperties(name, this._pow, def, this._pow >> 1);
            this._pow >>= 2;
        }

        public void AddProperties(string name, int weight)
        {
            CustomProperty property = new CustomProperty(name, weight, null, weight);
            this._availableProperties.Add(property);
        }

        public void AddProperties(string name, int weight, string def, int weightDef)
        {
            CustomProperty property = new CustomProperty(name, weight, def, weightDef);
            this._availableProperties.Add(property);
        }

        /// <summary>
        /// Sums weights over the properties the source defines. A value equal to the default,
        /// ignoring case, adds the default weight, any other value adds the full weight, and an
        /// undefined property adds nothing.
        /// </summary>
        public int GetVariantWeight(UbiCustomizable source)
        {
            int sourceWeight = 0;

            for (int i = 0; i < this._availableProperties.Count; i++)
            {
                CustomProperty p = (CustomProperty)this._availableProperties[i];
                string name = p.Name;
                string def = p.Default;
                int weight = p.Weight;
                int defWeight = p.DefWeight;
                string sourceProp = source.GetProperties(name);
                if (sourceProp != null)
                {
                    if (def != null && sourceProp.Equals(def, StringComparison.InvariantCultureIgnoreCase))
                        sourceWeight += defWeight;
                    else
                        sourceWeight += weight;
                }
            }
            return sourceWeight;
        }
        /// <summary>
        /// Returns null when there are no variants, and the first variant when there is only one or
        /// no selector. Otherwise each variant is scored by its mismatches; the inner loop stops
        /// once a score reaches the best so far, a score of 0 returns at once, and ties keep the
        /// earlier variant.
        /// </summary>
        public object GetCurrentVariant(UbiCustomizableSelector selector, UbiCustomizable firstVariante, object selectorParam)
        {
            if (firstVariante == null)
            {
                return null;
            }
            else if (firstVariante.NextNode == null)
            {
                return firstVariante;
            }
            else if (selector == null)
            {
                return firstVariante;
            }
            else
            {
                int weightToUse = UbiInteger.MaxValue;
                UbiCustomizable result = null;

                for (UbiCustomizable current = firstVariante; current != null; current = (UbiCustomizable)current.NextNode)
                {
                    int currentWeight = 0;
                    for (int j = 0; j < this._availableProperties.Count && currentWeight < weightToUse; j++)
                    {
                        CustomProperty p = (CustomProperty)this._availableProperties[j];
                        string propertyName = p.Name;
                        string def = p.Default;
                        int weight = p.Weight;
                        int defWeight = p.DefWeight;

                        string selectorProperties = selector.GetProperties(propertyName, selectorParam);
                        string properties = current.GetProperties(propertyName);

                        if (!_equals(selectorProperties, properties))
                        {
                            // A mismatch costs only the default weight when the variant holds the
                            // default value, compared case-sensitively here, or when both the
                            // variant's value and the default are null.
                            if ((properties != null && def != null && properties.Equals(def)) || ((properties == null && def == null)))
                                currentWeight += defWeight;
                            else
                                currentWeight += weight;
                        }
                    }

                    if (currentWeight == 0)
                    {
                        return current;
                    }

                    if (currentWeight < weightToUse)
                    {
                        weightToUse = currentWeight;
                        result = current;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Treats two nulls as equal and compares non-null strings ignoring case under the current
        /// culture.
        /// </summary>
        private static bool _equals(string s1, string s2)
        {
            if (s1 == null && s2 == null)
                return true;
            else if (s1 == null && s2 != null)
                return false;
            else if (s1 != null && s2 == null)
                return false;
            else
                return String.Compare(s1, s2, true) == 0;
        }

        /// <summary>
        /// Immutable record of one property's name, default value and the two weights used when
        /// scoring.
        /// </summary>
        internal class CustomProperty
        {
            private string _name;
            private string _def;
            private int _weight;
            private int _weightDef;

            internal CustomProperty(string name, int weight, string def, int weigthDef)
            {
                this._name = name;
                this._weight = weight;
                this._def = def;
                _weightDef = weigthDef;
            }

            public string Name
            {
                get
                {
                    return _name;
                }
            }
            public int Weight
            {
                get
                {
                    return _weight;
                }
            }
            public int DefWeight
            {
                get
                {
                    return _weightDef;
                }
            }
            public string Default
            {
                get
                {
                    return _def;
                }
            }
        }
    }
}
