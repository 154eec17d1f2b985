/*
 * Wraps a base PropertyDescriptor for property grids. Value access passes straight through to the
 * wrapped descriptor. Display name, category and description are localized through the owning
 * UbiClass's GetLocalizedString, falling back to the base text when no translation exists. A
 * force-read-only flag, set at construction or later through ForceReadOnlyFlag, is added to the
 * base read-only status and hides the editor. NeedToForceReadOnlyStatus is a static helper that
 * computes such a flag from a DynamicReadOnlyAttribute on the base descriptor. With the
 * name-and-attributes constructor, BaseDescriptor must be assigned before most members are used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

using SSha = Sage.Shared;

namespace Valdera
{
    namespace Kernel
    {
        namespace Meta
        {
            /// <summary>
            /// Provide information about an UbiOneProperty, such as its name or type.  
            /// </summary>
            /// 
            /// <remarks> 
            /// Background for UbiClassDescriptor.
            /// </remarks>
            /// 
            public class UbiPropertyDescriptor : PropertyDescriptor
            {
                #region Ctors

                /// <summary>
                /// Name-and-attributes form: no base descriptor is stored. Until BaseDescriptor is
                /// assigned, DisplayName returns null and IsReadOnly is true, while Category,
                /// Description, the editor and value members all read _basePropertyDescriptor
                /// directly.
                /// </summary>
                public UbiPropertyDescriptor(UbiClass clas, String name, Attribute[] attrs, bool forceReadOnlyFlag)
                    : base(name, attrs)
                {
                    _clas = clas;
                    _forceReadOnlyFlag = forceReadOnlyFlag;
                }

                /// <summary>
                /// Wrapping form: the PropertyDescriptor copy constructor takes the base's name and
                /// attributes, and the descriptor itself is kept for delegation.
                /// </summary>
                public UbiPropertyDescriptor(UbiClass clas, PropertyDescriptor baseDescriptor, bool forceReadOnlyFlag)
                    : base(baseDescriptor)
                {
                    _basePropertyDescriptor = baseDescriptor;
                    _clas = clas;
                    _forceReadOnlyFlag = forceReadOnlyFlag;
                }

                #endregion

                #region UbiPropertyDescriptor: special interface

                /// <summary>
                /// set the underlying descriptor
                /// </summary>
                public PropertyDescriptor BaseDescriptor {
                    // Replaces the wrapped descriptor for all later localization and value calls;
                    // the name and attributes fixed at construction do not change.
                    set {
                        _basePropertyDescriptor = value;
                    }
                }
                /// <summary>
                /// Returns true only when the descriptor carries a DynamicReadOnlyAttribute whose
                /// IsDynamic is set and whose IsReadOnly reports the named property read-only for
                /// the given owner. When there is no such attribute, the result is false.
                /// </summary>
                public static bool NeedToForceReadOnlyStatus(PropertyDescriptor baseDescriptor, object propertyOwner) {
                    // Try to find a DynamicReadOnlyAttribute for the property
                    SSha.Core.DynamicReadOnlyAttribute dynamicReadOnlyAttribute = (SSha.Core.DynamicReadOnlyAttribute)baseDescriptor.Attributes[typeof(SSha.Core.DynamicReadOnlyAttribute)];

                    // If there's one and it determines it's dynamically readonly,
                    // determine if the field is readonly (taking into account whether the field is editable)
                    return dynamicReadOnlyAttribute != null && dynamicReadOnlyAttribute.IsDynamic && dynamicReadOnlyAttribute.IsReadOnly(baseDescriptor.Name, propertyOwner);
                }
                #endregion

                #region Overrides to PropertyDescriptor, with localization (see UbiPropertyFilter for fancy attribute filtering)

                public override string DisplayName
                {
                    get
                    {
                        try
                        {
                            // A missing base gives a null display name rather than an exception.
                            if (_basePropertyDescriptor == null)
                                return null;

                            string baseName = _basePropertyDescriptor.DisplayName;
                            // A null lookup keeps the base text, so an untranslated name falls
                            // back to it; for example, base "Amount" with no entry returns
                            // "Amount".
                            string normalizedName = _clas.GetLocalizedString(baseName);
                            if (normalizedName != null)
                                baseName = normalizedName;

                            return baseName;
                        }
                        catch (Exception e)
                        {
                            // Any failure, including a null _clas, surfaces as UbiException with
                            // the original exception attached.
                            throw new UbiException(e, "fail to localized grid name");
                        }
                    }
                }

                public override string Category
                {
                    get
                    {
                        try
                        {
                            string baseName = _basePropertyDescriptor.Category;
                            // Uses the same null-means-untranslated fallback as DisplayName,
                            // applied to the category text.
                            string normalizedName = _clas.GetLocalizedString(baseName);
                            if (normalizedName != null)
                                baseName = normalizedName;

                            return baseName;
                        }
                        catch (Exception e)
                        {
                            throw new UbiException(e, "fail to localized grid category");
                        }
                    }
                }


                public override string Description
                {
                    get
                    {
                        try
                        {
                            string descriptionValue = _basePropertyDescriptor.Description;
                            // The key is the unlocalized base display name plus "Description"; for
                            // example, "Amount" looks up "AmountDescription". With no entry, the
                            // base description is kept.
                            string normalizedDescription = _clas.GetLocalizedString(_basePropertyDescriptor.DisplayName + "Description");
                            if (normalizedDescription != null)
                                descriptionValue = normalizedDescription;
                            return descriptionValue;
                        }
                        catch (Exception e)
                        {
                            throw new UbiException(e, "fail to localized grid desc");
                        }

                    }
                }

                public override Type ComponentType
                {
                    get
                    {
                        return _basePropertyDescriptor.ComponentType;
                    }
                }

                public override bool IsReadOnly
                {
                    get
                    {
                        // The property is read-only with no base descriptor, with a read-only
                        // base, or when forced. The flag can only add read-only status, never
                        // remove it.
                        return _basePropertyDescriptor == null || _basePropertyDescriptor.IsReadOnly || _forceReadOnlyFlag;
                    }
                }


                /// <summary>
                /// force read only flag
                /// </summary>
                ///
                /// <param name="forceReadOnlyFlag"></param>
                ///
                internal void ForceReadOnlyFlag(bool forceReadOnlyFlag)
                {
                    // Takes effect on the next read of IsReadOnly or GetEditor; no derived state
                    // is cached.
                    _forceReadOnlyFlag = forceReadOnlyFlag;
                }



                /// <summary>
                /// Only the forced flag hides the editor; a descriptor that is read-only through
                /// its base still returns the base editor.
                /// </summary>
                public override object GetEditor(Type editorBaseType)
                {
                    // ignore entirely the editor if we think that this is read only
                    if (_forceReadOnlyFlag)
                        return null;

                    return _basePropertyDescriptor.GetEditor(editorBaseType);
                }

                public override Type PropertyType
                {
                    get
                    {
                        return _basePropertyDescriptor.PropertyType;
                    }
                }

                /// <summary>
                /// The value members delegate unchanged to the base descriptor. The forced flag
                /// affects only IsReadOnly and GetEditor, not these calls.
                /// </summary>
                public override bool CanResetValue(object component)
                {
                    return _basePropertyDescriptor.CanResetValue(component);
                }

                public override object GetValue(object component)
                {
                    return _basePropertyDescriptor.GetValue(component);
                }

                public override void ResetValue(object component)
                {
                    _basePropertyDescriptor.ResetValue(component);
                }

                public override void SetValue(object component, object val)
                {
                    _basePropertyDescriptor.SetValue(component, val);
                }

                public override bool ShouldSerializeValue(object component)
                {
                    return _basePropertyDescriptor.ShouldSerializeValue(component);
                }

                #endregion

                /// <summary>
                /// Null only after the name-and-attributes constructor, until BaseDescriptor is
                /// set.
                /// </summary>
                PropertyDescriptor _basePropertyDescriptor;
                readonly UbiClass _clas;
                /// <summary>
                /// Set by both constructors and by ForceReadOnlyFlag, then ORed into IsReadOnly and
                /// checked by GetEditor.
                /// </summary>
                bool _forceReadOnlyFlag;
            }
        }
    }
}
