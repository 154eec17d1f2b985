/*
 * Describes one bound property for ASP.NET data-source schemas. Each answer comes from the
 * UbiProperty metadata when one was supplied, and otherwise from the PropertyDescriptor or a fixed
 * default. When a business object is supplied, its own values refine scale, constraints, parsing
 * and numeric detection. The read-only flag and the mandatory constraint are computed once and
 * cached, and both can be replaced through their setters.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.DataBinding {
	public class UbiDataSourceFieldSchema : IDataSourceFieldSchema {

        private readonly UbiProperty _ubiProp;

        public bool IsVisible { get; set; } = true;
        private readonly PropertyDescriptor _baseDesc;
	    private readonly UbiTransactable _transactable;

		/// <summary>
		/// ubiProp and transactable may be null; baseDesc backs every fallback and IsEditable.
		/// </summary>
		public UbiDataSourceFieldSchema(PropertyDescriptor baseDesc, UbiProperty ubiProp, UbiTransactable transactable)
	    {
			_ubiProp = ubiProp;
			_baseDesc = baseDesc;
		    _transactable = transactable;
		}
        public Type DataType
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.DataType;
                return _baseDesc.PropertyType;
            }
        }

        public string DisplayName
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.DisplayName;
                return _baseDesc.DisplayName;
            }
        }

        public bool Identity
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Identity;
                return false;
            }
        }

        private bool _isReadOnlyInitialized;
        private bool _isReadOnly;

        /// <summary>
        /// Reads the flag from the metadata on every call; IsReadOnly caches this value and lets
        /// callers override it.
        /// </summary>
        public bool IsReadOnlyInCache
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.IsReadOnly;
                return _baseDesc.IsReadOnly;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // The first read copies IsReadOnlyInCache; after that, or after any set, the
                // metadata is no longer consulted.
                if (!_isReadOnlyInitialized)
                {
                    _isReadOnly = IsReadOnlyInCache;
                    _isReadOnlyInitialized = true;
                }
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                _isReadOnlyInitialized = true;
            }
        }

        public bool IsUnique
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.IsUnique;
                return false;
            }
        }

        public int Length
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Length;
                return -1;
            }
        }

        public string Name
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Name;
                return _baseDesc.Name;
            }
        }

        /// <summary>
        /// Without metadata, a field counts as nullable and has no precision, scale, key or
        /// uniqueness flag.
        /// </summary>
        public bool Nullable
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Nullable;
                return true;
            }
        }

        public int Precision
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Precision;
                return 0;
            }
        }

        public bool PrimaryKey
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.PrimaryKey;
                return false;
            }
        }

        public int Scale
        {
            get
            {
                if (_ubiProp != null)
                    return _ubiProp.Scale;
                return 0;
            }
        }
        public int ScaleToUse
        {
            get
            {

                // Only a decimal domain with a bound instance gives a scale, which may depend on
                // that instance; otherwise the result is -1.
                if (this._ubiProp != null && this._transactable != null )
                {
                    UbiDecimal.Domain domain = this._ubiProp.Domain as UbiDecimal.Domain;
                    if (domain != null)
                    {
                        return domain.GetScaleToUse(_transactable);
                    }
                }
                return -1;
            }
        }



        public UbiValidateConstraints Constraints
        {
            get
            {
                // Builds a new collection on every read. Instance constraints come through the
                // business object when there is one, class constraints through the declaring class
                // otherwise, and there are none without metadata.
                UbiValidateConstraints constraints = new UbiValidateConstraints();
                if (_ubiProp != null)
                {
                    if (_transactable != null)
                    {
                        _transactable.AddPropertyConstraints(null, _ubiProp.Expression, _ubiProp.Name, constraints);
                    }
                    else _ubiProp.DeclaringClass.AddPropertyConstraints(null, null, _ubiProp.Expression, _ubiProp.Name, constraints);
                }
                return constraints;
            }
        }

        public object EditParse(string value)
        {
            // The domain parses using the instance and the property name. Without metadata,
            // Convert.ChangeType is used, so "12" with DataType int gives 12 and "x" throws.
            if (_ubiProp != null)
                return _ubiProp.Domain.EditParse(this._transactable, _ubiProp.Name, value, null);

            return Convert.ChangeType(value, DataType);
        }

        public string EditFormat(object value)
        {
            if (_ubiProp != null)
                return _ubiProp.Domain.EditFormat(value);
            // Without metadata, the value is converted to a string through Convert.ChangeType.
            return (string)Convert.ChangeType(value, typeof(string));
        }

        public Boolean IsEnum
        {
            get { return UbiType.IsEnum(DataType); }
        }

        public Boolean IsDBMandatory
        {
            get
            {
                if (this._ubiProp != null)
                    return this._ubiProp.IsMandatory;
                return false;
            }
        }

        public Boolean IsPassWord
        {
            get {
                // True only for a string domain marked as a password.
                return (this._ubiProp != null && typeof(UbiString.Domain).IsAssignableFrom(this._ubiProp.Domain.GetType())
                    && ((UbiString.Domain)this._ubiProp.Domain).IsPassword); }
        }

        public Boolean IsNumeric
        {
            get
            {
                // Without metadata the CLR type decides; otherwise a numeric edit format on the
                // domain settles it at once.
                if (this._ubiProp == null)
                    return UbiType.IsNumeric(DataType);
                if (_ubiProp.Domain.IsEditFormatNumeric)
                    return true;
                // For a variant, the answer depends on the domain of the value the instance
                // currently holds. For UbiBaseObject instances it is read through the UbiProperty,
                // otherwise by reflection on the property with the same name. A missing instance,
                // value or descriptor gives false.
                if (_ubiProp.DataType == typeof(UbiVariant))
                {
                    if (_transactable != null)
                    {

                        UbiBaseObject baseObj = this._transactable as UbiBaseObject;
                        if (baseObj != null)
                        {
                            if (_ubiProp.GetInstanceValue(_transactable) != null
                                && ((UbiVariant)_ubiProp.GetInstanceValue(_transactable)).DomainDescriptor != null)
                                return ((UbiVariant)_ubiProp.GetInstanceValue(_transactable)).DomainDescriptor.DomainForRawValue.IsEditFormatNumeric;
                        }
                        else
                        {
                            UbiVariant obj = this._transactable.GetType().GetProperty(this._ubiProp.Name)?.GetValue(this._transactable, null) as UbiVariant;
                            if (obj != null && obj.DomainDescriptor != null)
                                return obj.DomainDescriptor.DomainForRawValue.IsEditFormatNumeric;
                        }
                    }
                    return false;
                }
                return false;
            }
        }

        public Boolean IsEditable()
        {
            // Follows the descriptor's Browsable flag, so properties marked [Browsable(false)]
            // report as not editable.
            return _baseDesc.IsBrowsable;
        }

	    private UbiValidateElement _mandatoryElement;

	    private UbiValidateElement InitMandatoryElement()
	    {
	        // Returns the first Mandatory element, reading Constraints once per search.
	        foreach (UbiValidateElement element in this.Constraints)
	        {
	            if (element.ValidationType == UbiValidateElement.ValidationTypeEnum.Mandatory)
	                return element;
	        }
	        return null;
	    }

	    private Boolean _checkMandatoryInConstraints;

	    public UbiValidateElement MandatoryElement
	    {
	        get
	        {
	            // Searches at most once: the flag stops a repeat search when none was found, so a
	            // field without a mandatory constraint returns null every time without rebuilding
	            // Constraints. A value given through the setter is returned as it is, and setting
	            // null after the search keeps null.
	            if (_mandatoryElement == null && _checkMandatoryInConstraints==false)
	            {
	                _mandatoryElement = InitMandatoryElement();
	                _checkMandatoryInConstraints = true;
	            }

	            return _mandatoryElement;
	        }
	        set { _mandatoryElement = value; }
    }

	    public Boolean NeedAutoPostback { get; set; }

	    public UbiEnumDataSource EnumDataSource { get; set; }

	    public UbiDomain Domain
	    {
	       
	        get{
	            // Null without metadata.
	            if (_ubiProp == null)
	                return null;
	            return _ubiProp.Domain;
	        }
	    }
	}
}
