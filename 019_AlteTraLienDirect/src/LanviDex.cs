/*
 * Drives the declaration client through late binding. ConnectCOMObject resolves the client's types
 * by ProgID, creates the adaptor manager and picks the declaration adaptor from its Adaptors list.
 * It then builds the declaration info, application info, portal info and tax debtor objects and
 * keeps them in fields. The properties read and write those objects by reflection, and
 * PostDeclaration sends a flux with them. ConnectCOMObject must succeed before any property or
 * method is used, and a property missing on the client type throws here rather than being skipped.
 */
using System;
using System.Collections;
using System.Reflection;

namespace AlteTra.LienDirect
{
    internal class LanviDex
    {
        #region types de COM Eai (DlLs utilisées)

        // Types issus de d’Eai.Shell.Adaptor.dll 
        internal static string KeyDeclarationInfo = "Eai.Services.Declarations.Protocol.DeclarationInfo";
        /// <summary>
        /// Each Key string goes to Type.GetTypeFromProgID in ConnectCOMObject, so it must match a
        /// registered ProgID; an unregistered one yields a null type.
        /// </summary>
        internal static string KeyDeclarationAdaptorManager = "Eai.Shell.Adaptor.EaiAdaptorManager";
        internal static string KeyDeclarationProductInfo = "Eai.Services.Declarations.Protocol.ProductInfo";
        internal static string KeyDeclarationTaxDebtoInfo = "Eai.Services.Declarations.Protocol.TaxDebtorInfo";
        internal static string KeyDeclarationApplicationInfo = "Eai.Shell.Adaptor.EaiApplicationInfo";
        internal static string KeyDeclarationPortalInfo = "Eai.Shell.Adaptor.EaiPortalInfo";

        // Types issus de Eai.Services.Declarations.Protocol.dll
        internal static string KeyDeclarationPeriod = "Eai.Services.Declarations.Protocol.Period";
        #endregion

        #region members
        /// <summary>
        /// Types resolved by ProgID; the properties below look members up on these types, not on
        /// the objects' runtime types.
        /// </summary>
        private Type _typeDeclarationInfo;
        private Type _typeDeclarationAdaptorManager;
        private Type _typeDeclarationAdaptor;
        private Type _typeDeclarationProductInfo;
        private Type _typeDeclarationTaxDebtoInfo;
        private Type _typeDeclarationApplicationInfo;
        private Type _typeDeclarationPortalInfo;
        private Type _typeDeclarationPeriod;

        /// <summary>
        /// Client objects filled by ConnectCOMObject and reused by every property and every post
        /// until the next connection replaces them.
        /// </summary>
        private object _declarationInfo;
        private object _declarationAdaptorManager;
        private object _declarationAdaptor;
        private object _declarationProductInfo;
        private object _applicationInfo;
        private object _portalInfo;
        private object _taxDebTor;
        #endregion

        #region Properties
        /// <summary>
        /// Set by ConnectCOMObject from CreateDeclarationInfo; LienDirectDeclaration passes it back
        /// as the declarationInfo argument of PostDeclaration.
        /// </summary>
        public object DeclarationInfo
        {
            get { return _declarationInfo; }
            set { _declarationInfo = value; }
        }

        /// <summary>
        /// Before a successful connection _typeDeclarationApplicationInfo is null, so reading or
        /// writing this property throws NullReferenceException.
        /// </summary>
        public string AIProductId
        {
            get { return _getMember(_applicationInfo, _typeDeclarationApplicationInfo, "ProductId"); }
            set { _setMember(_applicationInfo, _typeDeclarationApplicationInfo, "ProductId", value); }
        }
        public string AIProductVersion
        {
            get { return _getMember(_applicationInfo, _typeDeclarationApplicationInfo, "Version"); }
            set { _setMember(_applicationInfo, _typeDeclarationApplicationInfo, "Version", value); }

        }
        public string AIName
        {
            get { return _getMember(_applicationInfo, _typeDeclarationApplicationInfo, "Name"); }
            set { _setMember(_applicationInfo, _typeDeclarationApplicationInfo, "Name", value); }
        }
        public string AISerialNumber
        {
            get { return _getMember(_applicationInfo, _typeDeclarationApplicationInfo, "SerialNumber"); }
            set { _setMember(_applicationInfo, _typeDeclarationApplicationInfo, "SerialNumber", value); }
        }

        /// <summary>
        /// PortalName must exist on the portal info type; otherwise GetProperty returns null and
        /// the access throws.
        /// </summary>
        public string PIPortalName
        {
            get { return _getMember(_portalInfo, _typeDeclarationPortalInfo, "PortalName"); }
            set { _setMember(_portalInfo, _typeDeclarationPortalInfo, "PortalName", value); }
        }
        public string PILogin
        {
            get { return _getMember(_portalInfo, _typeDeclarationPortalInfo, "Login"); }
            set { _setMember(_portalInfo, _typeDeclarationPortalInfo, "Login", value); }
        }
        public string PIPassword
        {
            get { return _getMember(_portalInfo, _typeDeclarationPortalInfo, "Password"); }
            set { _setMember(_portalInfo, _typeDeclarationPortalInfo, "Password", value); }
        }

        public string PIEmail
        {
            get { return _getMember(_portalInfo, _typeDeclarationPortalInfo, "EMail"); }
            set { _setMember(_portalInfo, _typeDeclarationPortalInfo, "EMail", value); }
        }

        public string PIPhone
        {
            get { return _getMember(_portalInfo, _typeDeclarationPortalInfo, "Phone"); }
            set { _setMember(_portalInfo, _typeDeclarationPortalInfo, "Phone", value); }
        }

        public string DIComments
        {
            get { return _getMember(_declarationInfo, _typeDeclarationInfo, "Comments"); }
            set { _setMember(_declarationInfo, _typeDeclarationInfo, "Comments", value); }
        }

        /// <summary>
        /// Read directly instead of through _getMember, whose string cast does not fit a Period
        /// object.
        /// </summary>
        public object DIPeriod
        {
            get { return _typeDeclarationInfo.GetProperty("Period").GetValue(_declarationInfo, null); }
            set { _setMember(_declarationInfo, _typeDeclarationInfo, "Period", value); }
        }

        public string DIDescription
        {
            get { return _getMember(_declarationInfo, _typeDeclarationInfo, "Description"); }
            set { _setMember(_declarationInfo, _typeDeclarationInfo, "Description", value); }
        }

        /// <summary>
        /// The setter receives the boxed OpCoCodeEnum value produced by GetValueEnum.
        /// </summary>
        public object DIOpCoCode
        {
            get { return _getMember(_declarationInfo, _typeDeclarationInfo, "OpCoCode"); }
            set { _setMember(_declarationInfo, _typeDeclarationInfo, "OpCoCode", value); }
        }

        public string DIOutputFileName
        {
            get { return _getMember(_declarationInfo, _typeDeclarationInfo, "OutputFileName"); }
            set { _setMember(_declarationInfo, _typeDeclarationInfo, "OutputFileName", value); }
        }

        /// <summary>
        /// Filled by ConnectCOMObject through CreateTaxDebtorInfo.
        /// </summary>
        public object TaxDebtorInfo
        {
            get { return _taxDebTor; }
            set { _taxDebTor = value; }
        }

        #endregion

        #region Méthodes internes
        /// <summary>
        /// Lecture d'une propriété (string)
        /// </summary>
        private string _getMember(object obj, Type typeObj, string memberName)
        {
            // Throws NullReferenceException when typeObj is null or has no public property
            // memberName, and InvalidCastException when the value is not a string.
            var prop = typeObj.GetProperty(memberName);

            return (string)prop.GetValue(obj, null);
        }

        /// <summary>
        /// Affectation d'une propriété (string)
        /// </summary>
        private void _setMember(object obj, Type typeObj, string memberName, object value)
        {
            // The value is typed object, so the period and OpCoCode, which are not strings, go
            // through this same path.
            var prop = typeObj.GetProperty(memberName);
            prop.SetValue(obj, value, null);
        }


        /// <summary>
        /// Both dates reach the client's CreatePeriod as strings, in whatever format the caller
        /// chose.
        /// </summary>
        internal object CreatePeriod(string dateDeb, string dateFin)
        {
            var method = _typeDeclarationAdaptor.GetMethod("CreatePeriod");
            var args = new object[] { dateDeb, dateFin };
            return method.Invoke(_declarationAdaptor, args);
        }

        internal object CreateDeclarationInfo()
        {
            var method = _typeDeclarationAdaptor.GetMethod("CreateDeclarationInfo");
            return method.Invoke(_declarationAdaptor, null);
        }

        /// <summary>
        /// The properties are looked up on the created object's own type, not on a ProgID-resolved
        /// type.
        /// </summary>
        internal object CreateTaxDebtorInfo(string id, string name)
        {
            var method = _typeDeclarationAdaptor.GetMethod("CreateTaxDebtorInfo");
            var obj = method.Invoke(_declarationAdaptor, null);
            _setMember(obj, obj.GetType(), "TaxDebtorId", id);
            _setMember(obj, obj.GetType(), "TaxDebtorName", name);
            return obj;
        }

        internal object CreateDeclarationProductInfo()
        {
            var method = _typeDeclarationAdaptor.GetMethod("CreateDeclarationProductInfo");
            return method.Invoke(_declarationAdaptor, null);
        }
        /// <summary>
        /// Searches by full name in the module that holds the Period type. Example:
        /// ("Eai.Services.Declarations.Protocol.OpCoCodeEnum", "ObreVio") returns that member
        /// boxed. A wrong namespace or member name returns null, which callers pass on unchanged.
        /// </summary>
        internal object GetValueEnum(string enumName, string valEnum)
        {

            var assembly = _typeDeclarationPeriod.Module;
            if (assembly != null)
            {
                var dynEnum = assembly.GetType(enumName);
                if (dynEnum != null)
                {
                    var field = dynEnum.GetField(valEnum);
                    if (field != null)
                    {
                        return field.GetValue(null);
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Every error, including a missing method or an unknown type name, is passed on to the
        /// caller; the client's answer is dropped.
        /// </summary>
        internal void PostDeclaration(string typeDecl, object declarationInfo, object taxDebtorInfo, string strDecl)
        {
            try
            {
                // typeDecl is a TypeDeclarationEnum name such as "EdiTva", matched to the client
                // enum member of the same name; an unmatched name makes the first argument null.
                var enumeValue = GetValueEnum("Eai.Services.Declarations.Protocol.DeclarationTypeEnum", typeDecl);

                // This calls the client's plain PostDeclaration, not the V2 or V3 variants that
                // AppelDirect uses.
                var method = _typeDeclarationAdaptor.GetMethod("PostDeclaration");
                var args = new[] { enumeValue, declarationInfo, taxDebtorInfo, strDecl };
                method.Invoke(_declarationAdaptor, args);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Any exception is caught and reported only as false, so the cause is lost. Fields are
        /// assigned anew as far as each call gets.
        /// </summary>
        public bool ConnectCOMObject(string siretDeclarant, string raisonSocialeDeclarant)
        {
            bool retour = true;
            try
            {
                // GetTypeFromProgID returns null for an unregistered ProgID instead of throwing; a
                // null manager type then makes CreateInstance throw, which ends in the catch.
                _typeDeclarationInfo = Type.GetTypeFromProgID(KeyDeclarationInfo);
                _typeDeclarationAdaptorManager = Type.GetTypeFromProgID(KeyDeclarationAdaptorManager);
                _typeDeclarationProductInfo = Type.GetTypeFromProgID(KeyDeclarationProductInfo);
                _typeDeclarationTaxDebtoInfo = Type.GetTypeFromProgID(KeyDeclarationTaxDebtoInfo);
                _typeDeclarationApplicationInfo = Type.GetTypeFromProgID(KeyDeclarationApplicationInfo);
                _typeDeclarationPortalInfo = Type.GetTypeFromProgID(KeyDeclarationPortalInfo);
                _typeDeclarationPeriod = Type.GetTypeFromProgID(KeyDeclarationPeriod);

                _declarationAdaptorManager = Activator.CreateInstance(_typeDeclarationAdaptorManager);
                if (_declarationAdaptorManager != null)
                {
                    var method = _typeDeclarationAdaptorManager.GetMethod("SetOption");
                    var args = new object[] { "launchArgs", "EdiVat" };
                    method.Invoke(_declarationAdaptorManager, args);

                    PropertyInfo prop = _typeDeclarationAdaptorManager.GetProperty("Adaptors");
                    // The collection is copied into an array so it can be walked as plain objects.
                    var compdisp = (ICollection)prop.GetValue(_declarationAdaptorManager, null);
                    var items = new object[compdisp.Count];
                    compdisp.CopyTo(items, 0);
                    foreach (var item in items)
                    {
                        // The adaptor is recognised by its ToString text equalling the full type
                        // name. CompareTo is culture-sensitive, and the first match wins.
                        if (item.ToString().CompareTo("Eai.Services.Declarations.Adaptor.DeclarationAdaptor") == 0)
                        {
                            _declarationAdaptor = item;
                            break;
                        }
                    }
                    if (_declarationAdaptor != null)
                    {
                        _typeDeclarationAdaptor = _declarationAdaptor.GetType();
                        // Must follow the assignment just above, because CreateDeclarationInfo
                        // invokes its method through _typeDeclarationAdaptor.
                        _declarationInfo = CreateDeclarationInfo();

                        prop = _typeDeclarationAdaptorManager.GetProperty("ApplicationInfo");
                        _applicationInfo = prop.GetValue(_declarationAdaptorManager, null);
                        // Missing application info makes the result false, yet the remaining steps
                        // still run; portal info is read only when application info exists.
                        if (_applicationInfo != null)
                        {
                            prop = _typeDeclarationAdaptorManager.GetProperty("PortalInfo");
                            _portalInfo = prop.GetValue(_declarationAdaptorManager, null);
                        }
                        else
                        {
                            retour = false;
                        }

                        // A null product info leaves TaxDebtorInfo unset and makes the result
                        // false.
                        _declarationProductInfo = Activator.CreateInstance(_typeDeclarationProductInfo);
                        if (_declarationProductInfo != null)
                        {
                            TaxDebtorInfo = CreateTaxDebtorInfo(siretDeclarant, raisonSocialeDeclarant);
                        }
                        else
                        {
                            retour = false;
                        }
                    }
                    else
                    {
                        retour = false;
                    }
                }
                else
                {
                    retour = false;
                }

            }
            catch
            {
                retour = false;
            }

            return retour;
        }

        #endregion
    }
}
