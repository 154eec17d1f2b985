/*
 * Wraps one IDSIJSalarie model object so its string, Guid and date fields can be bound as plain
 * properties. Every getter goes through an as-cast of Transactable and returns Guid.Empty, null or
 * string.Empty when nothing of that type is attached. Every setter writes straight to the model,
 * so it needs an attached object. Date fields pass through ToNullableDateTime and
 * FromNullableDateTime, and the DSIJ link exposes the parent declaration as a DSIJBindingObject
 * that is built fresh on each read. The attributes tie the class to the factory name IDSIJSalarie
 * and to DSIJSalarieBindingManager.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryNameAttribute("IDSIJSalarie")]
    [UbiDataBindingManagerTypeAttribute(typeof(DSIJSalarieBindingManager))]
    public sealed class DSIJSalarieBindingObject : PaieDataBindingObject
    {
        public DSIJSalarieBindingObject()
        { }
        
        /// <summary>
        /// The private and public accessors return the same cast, and both are re-evaluated on each
        /// access.
        /// </summary>
        AlteTra.Model.DeclarationDSIJ.IDSIJSalarie _dSIJSalarie
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJSalarie; }
        }
        
        public AlteTra.Model.DeclarationDSIJ.IDSIJSalarie DSIJSalarieInstance
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJSalarie; }
        }

        public string NoSS
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.NoSS; }
            // Setting any property with no IDSIJSalarie attached throws NullReferenceException,
            // since no setter checks _dSIJSalarie.
            set { _dSIJSalarie.NoSS = value; }
        }

        public System.Guid IdDSIJ
        {
            // A detached wrapper reports Guid.Empty here rather than a missing value.
            get { return _dSIJSalarie == null ? System.Guid.Empty : _dSIJSalarie.IdDSIJ; }
            set { _dSIJSalarie.IdDSIJ = value; }
        }
        public string Code
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.Code; }
            set { _dSIJSalarie.Code = value; }
        }
        public string NomVoie
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.NomVoie; }
            set { _dSIJSalarie.NomVoie = value; }
        }
        public string MentionDistribution
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.MentionDistribution; }
            set { _dSIJSalarie.MentionDistribution = value; }
        }
        public string NomPays
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.NomPays; }
            set { _dSIJSalarie.NomPays = value; }
        }
        public string Civilite
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.Civilite; }
            set { _dSIJSalarie.Civilite = value; }
        }
        public string NomUsage
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.NomUsage; }
            set { _dSIJSalarie.NomUsage = value; }
        }
        public string Prenom
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.Prenom; }
            set { _dSIJSalarie.Prenom = value; }
        }
        public string NomFamille
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.NomFamille; }
            set { _dSIJSalarie.NomFamille = value; }
        }
        public string AttributProf
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.AttributProf; }
            set { _dSIJSalarie.AttributProf = value; }
        }

        public System.Nullable<System.DateTime> DateNaissanceEnfant
        {
            // A detached wrapper gives null; an attached one gives whatever ToNullableDateTime
            // makes of the model's date. Assigning null hands null to FromNullableDateTime.
            get { return _dSIJSalarie == null ? null : _dSIJSalarie.DateNaissanceEnfant.ToNullableDateTime(); }
            set { _dSIJSalarie.DateNaissanceEnfant = value.FromNullableDateTime(); }
        }
        public string StatutActivite
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.StatutActivite; }
            set { _dSIJSalarie.StatutActivite = value; }
        }

        public System.Nullable<System.DateTime> DateEmbauche
        {
            get { return _dSIJSalarie == null ? null : _dSIJSalarie.DateEmbauche.ToNullableDateTime(); }
            set { _dSIJSalarie.DateEmbauche = value.FromNullableDateTime(); }
        }
        public string CodePostal
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.CodePostal; }
            set { _dSIJSalarie.CodePostal = value; }
        }
        public string Ville
        {
            get { return _dSIJSalarie == null ? string.Empty : _dSIJSalarie.Ville; }
            set { _dSIJSalarie.Ville = value; }
        }
        
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // Each read allocates a new link list with at most one entry, the wrapped parent
                // DSIJ; _newDSIJ is passed as the delegate that makes a fresh DSIJ binding object.
                var ObjList = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
                if (_dSIJSalarie != null && _dSIJSalarie.DSIJ != null)
                {
                    DSIJBindingObject objDataBinding = new DSIJBindingObject();
                    objDataBinding.SetBusinessObject(_dSIJSalarie.DSIJ);
                    ObjList.Add(objDataBinding);
                }
                return ObjList;
            }
        }
        DSIJBindingObject _newDSIJ()
        {
            var obj = new DSIJBindingObject();
            // CreateObject is called on the still-empty wrapper and its result is attached to that
            // same wrapper, so the wrapper ends up holding the new model object.
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleDSIJSalarie = (System.Guid)(keys["InstanceId"]);
            // This is the same lookup as DSIJSalarieBindingManager.SelectObject: no InstanceId key
            // means null; otherwise the Guid is fetched by primary key.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalarieByPK(guidcleDSIJSalarie);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Example: values {InstanceId: G} return true only when G equals this wrapper's
            // InstanceId, and values lacking the key return false with no cast.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Returns a model object from CreateDSIJSalarie, not a binding wrapper.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJSalarie();
        }
    }
}
