using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper over an IFormatChaine. Getters return "" or false when no record is
    /// attached, but setters dereference the record directly, so writing before SetBusinessObject
    /// throws a NullReferenceException.
    /// </summary>
    [UbiDataBindingManagerType(typeof(FormatChaineBindingManager))]
    [UbiDataBindingFactoryName("IFormatChaine")]
    [Serializable]
    public sealed class FormatChaineBindingObject : PaieDataBindingObject 
    {
        public FormatChaineBindingObject()
        {
        }

        /// <summary>
        /// Null both when no business object is set and when the attached transactable is not an
        /// IFormatChaine; every getter below relies on this to fall back to a default.
        /// </summary>
        public IFormatChaine FormatChaineInstance { get { return Transactable as IFormatChaine;} }

        public string NomEntite
        {
            get { return FormatChaineInstance?.NomEntite ?? ""; }
            set { FormatChaineInstance.NomEntite = value; }
        }

        public string NomPropriete
        {
            get { return FormatChaineInstance?.NomPropriete ?? ""; }
            set { FormatChaineInstance.NomPropriete = value; }
        }
        public bool Incrementation
        {
            // False is the default shown when no record is attached, so an empty row cannot be
            // told apart from a record whose flag is off.
            get { return FormatChaineInstance != null ? FormatChaineInstance.Incrementation : false; }
            set { FormatChaineInstance.Incrementation = value; }
        }

        public string Formatage
        {
            get { return FormatChaineInstance?.Formatage ?? ""; }
            set { FormatChaineInstance.Formatage = value; }
        }
        public string DerniereValeur
        {
            get { return FormatChaineInstance?.DerniereValeur ?? ""; }
            set { FormatChaineInstance.DerniereValeur = value; }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing key yields null rather than an exception, so callers must handle a null
            // selection.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

		    // The explicit cast throws InvalidCastException if the value is a string or any
		    // non-Guid, and NullReferenceException if it is null; the key must hold a boxed Guid.
		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetFormatChaineByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key check comes first so the cast only runs when the entry exists; a missing key
            // means "not this object" rather than an error.
            return (values.Contains("InstanceId") && (Guid) values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.OutilsManager.CreateFormatChaine();            
        }        
    }

    /// <summary>
    /// Binding Manager Class.
    /// </summary>
    public class FormatChaineBindingManager : PaieDataBindingManager 
    {
        /// <summary>
        /// Constructor of the <see cref="FormatChaineBindingManager"/> class.
        /// </summary>
        public FormatChaineBindingManager() {}
        
        /// <summary>
        /// Factory method to a <see cref="FormatChaineBindingObject"/> from a <see cref="IFormatChaine"/>.
        /// </summary>
        /// <param name="transactable">A <see cref="IFormatChaine"/> instance.</param>
        /// <returns>A <see cref="FormatChaineBindingObject"/> instance.</returns>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            // The wrapper is created empty and attached afterwards, so its getters return defaults
            // until SetBusinessObject runs.
            UbiDataBindingObject bindingObject = new FormatChaineBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Property that stores the type of the manager's binding object.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(FormatChaineBindingObject); } }
        
        /// <summary>
        /// Select a <see cref="FormatChaineBindingObject"/> instance from a <see cref="IDictionary"/> of column values.
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IFormatChaine"/> instance.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as the binding object's SelectObject; the two must stay in step so the
            // manager and the object resolve the same key to the same record.
            if (!keys.Contains("InstanceId")) { return null; }

		    Guid id = (Guid) keys["InstanceId"];
    		
            return PaieMainManager.OutilsManager.GetFormatChaineByPK(id);
        }

        /// <summary>
        /// Select a list of <see cref="FormatChaineBindingObject"/> instances from <see cref="IFormatChaine"/>.
        /// </summary>
        /// <returns>A list of <see cref="IFormatChaine"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<FormatChaineBindingObject> SelectObjects()
        {
            // The cast assumes the base list only contains objects built by NewBindingObject
            // above; any other wrapper type would throw InvalidCastException here.
            return base.SelectObjects().ConvertAll<FormatChaineBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return ((FormatChaineBindingObject) item);
                });
        }

        /// <summary>
        /// Alternative select
        /// </summary>
        /// <param name="keys">Dictionary containing a column names and their associated value.</param>
        /// <returns>A <see cref="IFormatChaine"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public FormatChaineBindingObject Select(IDictionary keys)
        {
            return (FormatChaineBindingObject) base.Select(keys);
        }       
    }
}
