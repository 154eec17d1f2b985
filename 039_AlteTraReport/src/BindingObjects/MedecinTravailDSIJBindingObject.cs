/*
 * Exposes one IMedecinTravailDSIJ model object as bindable properties, with a link back to its
 * EtablissementDSIJ. Getters read through an as-cast of Transactable and return Guid.Empty or
 * string.Empty when no matching object is attached, while setters assign to the model without a
 * check. The parent is tracked both as the IdEtablissementDSIJ Guid and as the EtablissementDSIJ
 * link property, which wraps the establishment in its own binding object.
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
    [UbiDataBindingFactoryNameAttribute("IMedecinTravailDSIJ")]
    [UbiDataBindingManagerTypeAttribute(typeof(MedecinTravailDSIJBindingManager))]
    public sealed class MedecinTravailDSIJBindingObject : PaieDataBindingObject
    {
        public MedecinTravailDSIJBindingObject()
        { }
        /// <summary>
        /// Re-cast on every access, so it follows whatever SetBusinessObject attached last;
        /// MedecinTravailDSIJInstance returns the same value publicly.
        /// </summary>
        AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ _medecinTravailDSIJ
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ; }
        }
        public AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ MedecinTravailDSIJInstance
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ; }
        }

        public System.Guid IdEtablissementDSIJ
        {
            get { return _medecinTravailDSIJ == null ? System.Guid.Empty : _medecinTravailDSIJ.IdEtablissementDSIJ; }
            // Every setter in this class needs an attached IMedecinTravailDSIJ; with none, the
            // assignment throws NullReferenceException.
            set { _medecinTravailDSIJ.IdEtablissementDSIJ = value; }
        }

        public string NomVoie
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.NomVoie; }
            set { _medecinTravailDSIJ.NomVoie = value; }
        }
        public string MentionDistribution
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.MentionDistribution; }
            set { _medecinTravailDSIJ.MentionDistribution = value; }
        }
        public string NomPays
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.NomPays; }
            set { _medecinTravailDSIJ.NomPays = value; }
        }
        public string Civilite
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.Civilite; }
            set { _medecinTravailDSIJ.Civilite = value; }
        }
        public string NomFamille
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.NomFamille; }
            set { _medecinTravailDSIJ.NomFamille = value; }
        }
        public string Prenom
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.Prenom; }
            set { _medecinTravailDSIJ.Prenom = value; }
        }
        public string CodePostal
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.CodePostal; }
            set { _medecinTravailDSIJ.CodePostal = value; }
        }
        public string Ville
        {
            get { return _medecinTravailDSIJ == null ? string.Empty : _medecinTravailDSIJ.Ville; }
            set { _medecinTravailDSIJ.Ville = value; }
        }

        public UbiDataBindingLinkProperty<EtablissementDSIJBindingObject> EtablissementDSIJ
        {
            get
            {
                // A new link list is built on each read. It holds the wrapped establishment if the
                // model has one and nothing otherwise, and _newEtablissementDSIJ is passed as the
                // delegate that makes a fresh establishment wrapper.
                var ObjList = new UbiDataBindingLinkProperty<EtablissementDSIJBindingObject>(_newEtablissementDSIJ);
                if (_medecinTravailDSIJ != null && _medecinTravailDSIJ.EtablissementDSIJ != null)
                {
                    EtablissementDSIJBindingObject objDataBinding = new EtablissementDSIJBindingObject();
                    objDataBinding.SetBusinessObject(_medecinTravailDSIJ.EtablissementDSIJ);
                    ObjList.Add(objDataBinding);
                }
                return ObjList;
            }
        }
        EtablissementDSIJBindingObject _newEtablissementDSIJ()
        {
            var obj = new EtablissementDSIJBindingObject();
            // The empty wrapper's own CreateObject supplies the model object it is then bound to.
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // No InstanceId key means null without a query; otherwise the unboxed Guid is looked
            // up by primary key.
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleMedecinTravailDSIJ = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJByPK(guidcleMedecinTravailDSIJ);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Example: values {InstanceId: G} give true only when G equals this InstanceId, and a
            // missing key gives false before the Guid cast runs.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Hands back a new model object from CreateMedecinTravailDSIJ, unwrapped.
            return PaieMainManager.DeclarationDSIJManager.CreateMedecinTravailDSIJ();
        }
    }
}
