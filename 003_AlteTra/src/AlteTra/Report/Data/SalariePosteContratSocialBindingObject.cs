/*
 * Binds an ISalariePosteContratSocial business object for reports. Its ids and nullable head
 * counts are read through SalariePosteContratSocialInstance, with defaults when nothing is bound.
 * The related dossier contract, employee post and history entries are exposed as link lists of new
 * wrappers. Single relations yield lists of zero or one item, while the history factory stamps
 * each new entry with this object's InstanceId as IdObjetPaie. Lookups and creation go through
 * PaieMainManager.SalariesManager, and SalariePosteContratSocialBindingManager wraps transactables
 * and offers typed Select methods keyed on InstanceId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Report.Data
{
    #region class SalariePosteContratSocialBindingObject
    /// <summary>
    /// Sealed wrapper built on ContratSocialBindingObject and tied by its attributes to
    /// SalariePosteContratSocialBindingManager.
    /// </summary>
    [Serializable]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingManagerType(typeof(SalariePosteContratSocialBindingManager))]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("ISalariePosteContratSocial")]
    public sealed class SalariePosteContratSocialBindingObject : AlteTra.Report.Data.ContratSocialBindingObject
    {
        #region constructor

        public SalariePosteContratSocialBindingObject() : base()
        {
        }
        #endregion

        #region properties

#pragma warning disable 109
        /// <summary>
        /// Typed cast of Transactable; null when unbound or when the bound object is of another
        /// type.
        /// </summary>
        public new AlteTra.Model.Salaries.ISalariePosteContratSocial SalariePosteContratSocialInstance
        {
            get { return this.Transactable as AlteTra.Model.Salaries.ISalariePosteContratSocial; }
        }
#pragma warning restore

        /// <summary>
        /// Reads Guid.Empty when no object is bound. This setter and the other setters write to the
        /// instance without a null check, so they need a bound object.
        /// </summary>
        public System.Guid IdSalariePoste
        {
            get { return this.SalariePosteContratSocialInstance?.IdSalariePoste ?? System.Guid.Empty; }
            set { SalariePosteContratSocialInstance.IdSalariePoste = value; }
        }

        public System.Guid IdDossierContratSocial
        {
            get { return this.SalariePosteContratSocialInstance?.IdDossierContratSocial ?? System.Guid.Empty; }
            set { SalariePosteContratSocialInstance.IdDossierContratSocial = value; }
        }

        /// <summary>
        /// Each count reads null both when nothing is bound and when the bound object holds no
        /// value, so a null here does not tell the two cases apart.
        /// </summary>
        public System.Int32? NombreAdultes
        {
            get { return this.SalariePosteContratSocialInstance?.NombreAdultes ?? null; }
            set { SalariePosteContratSocialInstance.NombreAdultes = value; }
        }

        public System.Int32? NombreAutres
        {
            get { return this.SalariePosteContratSocialInstance?.NombreAutres ?? null; }
            set { SalariePosteContratSocialInstance.NombreAutres = value; }
        }

        public System.Int32? NombreEnfants
        {
            get { return this.SalariePosteContratSocialInstance?.NombreEnfants ?? null; }
            set { SalariePosteContratSocialInstance.NombreEnfants = value; }
        }

        public System.Int32? NombreAyantsDroitCalculCotisation
        {
            get { return this.SalariePosteContratSocialInstance?.NombreAyantsDroitCalculCotisation ?? null; }
            set { SalariePosteContratSocialInstance.NombreAyantsDroitCalculCotisation = value; }
        }

        /// <summary>
        /// Factory for a wrapper around a new dossier contract; unlike
        /// NewSalariePosteContratSocialHistoriques, it sets no link back to this object.
        /// </summary>
        private DossierContratSocialBindingObject NewDossierContratSocial()
        {
            DossierContratSocialBindingObject bindingObj = new DossierContratSocialBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.DossierContratSocialBindingObject> DossierContratSocial
        {
            get
            {
                // Passes NewDossierContratSocial as the link's NewDataBindingObject delegate, then
                // adds a wrapper only when the instance has a DossierContratSocial, which gives a
                // list of zero or one item.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.DossierContratSocialBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.DossierContratSocialBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.DossierContratSocialBindingObject>.NewDataBindingObject(this.NewDossierContratSocial));
                global::AlteTra.Model.Dossier.IDossierContratSocial item = this.SalariePosteContratSocialInstance?.DossierContratSocial ?? null;
                if (item != null)
                {
                    DossierContratSocialBindingObject bindingObj = new DossierContratSocialBindingObject();
                    bindingObj.SetBusinessObject(item);
                    linkList.Add(bindingObj);
                }
                return linkList;
            }
        }

        /// <summary>
        /// Creates a history business object through its wrapper's CreateObject and sets
        /// IdObjetPaie to this InstanceId, attaching the entry to this contract. It is public,
        /// unlike the two single-link factories.
        /// </summary>
        public AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject NewSalariePosteContratSocialHistoriques()
        {
            SalariePosteContratSocialHistoriqueBindingObject bindingObj = new SalariePosteContratSocialHistoriqueBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            bindingObj.IdObjetPaie = this.InstanceId;
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject> SalariePosteContratSocialHistoriques
        {
            get
            {
                // Rebuilt on every read, with a new wrapper for each history entry; a null
                // collection or an unbound object gives an empty list.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteContratSocialHistoriqueBindingObject>.NewDataBindingObject(this.NewSalariePosteContratSocialHistoriques));
                global::Valdera.Kernel.Collections.UbiList<AlteTra.Model.Salaries.ISalariePosteContratSocialHistorique> list = this.SalariePosteContratSocialInstance?.SalariePosteContratSocialHistoriques;
                if (list != null)
                {
                    foreach(AlteTra.Model.Salaries.ISalariePosteContratSocialHistorique item in list)
                    {
                         SalariePosteContratSocialHistoriqueBindingObject bindingObj = new SalariePosteContratSocialHistoriqueBindingObject();
                        bindingObj.SetBusinessObject(item);
                        linkList.Add(bindingObj);
                    }
                }
                return linkList;
            }
        }

        /// <summary>
        /// Private factory for a SalariePoste wrapper around a new business object, with no key set
        /// back to this object.
        /// </summary>
        private SalariePosteBindingObject NewSalariePoste()
        {
            SalariePosteBindingObject bindingObj = new SalariePosteBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteBindingObject> SalariePoste
        {
            get
            {
                // Holds zero or one SalariePoste wrapper, built the same way as
                // DossierContratSocial.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.SalariePosteBindingObject>.NewDataBindingObject(this.NewSalariePoste));
                global::AlteTra.Model.Salaries.ISalariePoste item = this.SalariePosteContratSocialInstance?.SalariePoste ?? null;
                if (item != null)
                {
                    SalariePosteBindingObject bindingObj = new SalariePosteBindingObject();
                    bindingObj.SetBusinessObject(item);
                    linkList.Add(bindingObj);
                }
                return linkList;
            }
        }
        #endregion

        /// <summary>
        /// Looks the object up by "InstanceId" through GetSalariePosteContratSocialByPk. A missing
        /// key gives null, and a value that is not a Guid makes the unboxing cast throw.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains ("InstanceId")) return null;
            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.SalariesManager.GetSalariePosteContratSocialByPk(instanceIdKey);

        }
        /// <summary>
        /// Compares against this wrapper's own InstanceId and returns false when the key is absent.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Also serves the history binding's NewSalariePosteContratSocial, which calls it on a new
        /// wrapper to get a fresh business object.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable CreateObject ()
        {
            return PaieMainManager.SalariesManager.CreateSalariePosteContratSocial();
        }
    }
    #endregion

    #region BindingManager SalariePosteContratSocialBindingManager
    /// <summary>
    /// Provide method to manage SalariePosteContratSocialBindingObject implementation<br />
    /// Description : a class that contains information about salaried's contributions for a payroll slip
    /// </summary>
    public class SalariePosteContratSocialBindingManager : AlteTra.Report.Data.ContratSocialBindingManager
    {
        public SalariePosteContratSocialBindingManager()
            : base()
        {
        }

        /// <summary>
        /// Wraps the given transactable without checking its type.
        /// </summary>
        public override  global::Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(global::Valdera.Kernel.Meta.UbiTransactable transactable )
        {
            SalariePosteContratSocialBindingObject bindingObject = new SalariePosteContratSocialBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(global::AlteTra.Report.Data.SalariePosteContratSocialBindingObject); }
        }

        /// <summary>
        /// Richieval d'un SalariePosteContratSocialBindingObject par la clef
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {

            // Same key rule as the binding object's SelectObject.
            if (!keys.Contains ("InstanceId")) return null;

            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.SalariesManager.GetSalariePosteContratSocialByPk(instanceIdKey);

        }

        /// <summary>
        /// Récuperation de tous les SalariePosteContratSocial
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<SalariePosteContratSocialBindingObject> SelectObjects()
        {
            // Each item from base.SelectObjects is cast, so an item of another type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (SalariePosteContratSocialBindingObject)item);
        }

        /// <summary>
        /// Récupération d'un SalariePosteContratSocial par la clef
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new SalariePosteContratSocialBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null from base.Select passes through the cast unchanged.
            return (SalariePosteContratSocialBindingObject)base.Select(keys);
        }
    }
    #endregion
}
