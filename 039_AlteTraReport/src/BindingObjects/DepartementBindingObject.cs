/*
 * Wraps a departement business object, held by the base class as Transactable, and exposes its
 * Code and Libelle as bindable strings. CreateObject and SelectObject get that business object
 * from the dossier manager. IsPrimaryKeyInValues tells whether a value dictionary refers to this
 * instance.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    [UbiDataBindingFactoryName("IDepartement"), UbiDataBindingManagerType(typeof(DepartementBindingManager)), Serializable]
    public sealed class DepartementBindingObject : PaieDataBindingObject
    {
        public DepartementBindingObject()
        {
        }

        public override UbiTransactable CreateObject() => 
            PaieMainManager.DossierManager.CreateDepartement();

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetDepartementByPK((Guid) keys["InstanceId"]);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values) => 
            (values.Contains("InstanceId") && (((Guid) values["InstanceId"]) == base.InstanceId));

        public string Code
        {
            get
            {
                // With no departement attached the getter returns an empty string rather than
                // null. The setter has no such check and throws NullReferenceException in that
                // state; Libelle behaves the same way.
                if (this.DepartementInstance != null)
                {
                    return this.DepartementInstance.Code;
                }
                return "";
            }
            set
            {
                this.DepartementInstance.Code = value;
            }
        }

        /// <summary>
        /// The as cast gives null when Transactable is unset or of another type, and the getters
        /// test for that null.
        /// </summary>
        public IDepartement DepartementInstance =>
            (base.Transactable as IDepartement);

        public string Libelle
        {
            get
            {
                if (this.DepartementInstance != null)
                {
                    return this.DepartementInstance.Libelle;
                }
                return "";
            }
            set
            {
                this.DepartementInstance.Libelle = value;
            }
        }
    }
}
