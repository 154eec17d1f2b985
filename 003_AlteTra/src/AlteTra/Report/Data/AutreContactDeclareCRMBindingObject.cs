/*
 * Exposes an IAutreContactDeclareCRM business object, taken from the inherited Transactable, to
 * report data binding as flat properties and as link lists of wrapped related objects.
 * AutreContactDeclareCRMBindingManager wraps transactables and finds them by InstanceId. Scalar
 * properties read through AutreContactDeclareCRMInstance and fall back to a default when no object
 * is bound, while their setters write straight to it. The *Editable properties turn flags and
 * lists into display text such as "Tous", "Oui" or a comma-joined code list. Each link property
 * builds a fresh list of new binding wrappers on every read, and lookups and creation go through
 * PaieMainManager.DeclarationDSNManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Report.Data
{
    #region class AutreContactDeclareCRMBindingObject
    /// <summary>
    /// Sealed binding wrapper whose attributes tie it to AutreContactDeclareCRMBindingManager and
    /// to the factory name "IAutreContactDeclareCRM".
    /// </summary>
    [Serializable]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingManagerType(typeof(AutreContactDeclareCRMBindingManager))]
    [global::Valdera.Kernel.DataBinding.UbiDataBindingFactoryName("IAutreContactDeclareCRM")]
    public sealed class AutreContactDeclareCRMBindingObject : AlteTra.Report.Data.PersonneBindingObject
    {
        #region constructor

        public AutreContactDeclareCRMBindingObject() : base()
        {
        }
        #endregion

        #region properties

        /// <summary>
        /// Yields "Tous" when ToutEtablissement is true, and otherwise the establishment codes
        /// joined by commas: codes A1 and B2 give "A1,B2". A null or empty list leaves the result
        /// at "Tous".
        /// </summary>
        public System.String ListeEtablissementsEditable
        {
            get {
                System.String retour = "Tous";

                // ToutEtablissement reads true when no business object is bound, so this branch
                // only runs with an instance present, and the unguarded access below cannot meet a
                // null instance.
                if (!this.ToutEtablissement)
                {
                    var listeEtablissness = this.AutreContactDeclareCRMInstance.Etablissements;
                    if (listeEtablissness != null)
                    {
                        for (int i = 0; i < listeEtablissness.Count; i++)
                        {
                            var unEtablissement = listeEtablissness[i];
                            // The first code replaces "Tous" and each later one is appended after
                            // a comma, so the text never starts with a separator.
                            if (i == 0)
                            {
                                retour = unEtablissement.Code;
                            }
                            else
                            {
                                retour = retour + "," + unEtablissement.Code;
                            }
                        }
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Returns "Tous" when ToutTypeContactDeclare is set, and otherwise the raw
        /// TypesContactDeclare text. With no bound object the flag reads false, so the result is an
        /// empty string.
        /// </summary>
        public System.String TypesContactDeclareEditable
        {
            get
            {
                String retour = "Tous";
                if(!ToutTypeContactDeclare){
                    retour = TypesContactDeclare;
                }
                return retour;
            }
        }
        /// <summary>
        /// Renders Active as "Oui" or "Non"; an unbound wrapper reads Active as true and shows
        /// "Oui".
        /// </summary>
        public System.String ActiveEditable
        {
            get
            {
                return (this.Active) ? "Oui" : "Non";
            }
        }

#pragma warning disable 109
        /// <summary>
        /// Typed view of the bound transactable. It is null when nothing is bound or when the bound
        /// object does not implement IAutreContactDeclareCRM, which is why the getters below use ?.
        /// with defaults.
        /// </summary>
        public new AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM AutreContactDeclareCRMInstance
        {
            get { return this.Transactable as AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM; }
        }
#pragma warning restore

        /// <summary>
        /// The getter defaults to true without a bound object. This setter and the setters that
        /// follow dereference the instance directly, so they need a bound object and throw
        /// NullReferenceException otherwise.
        /// </summary>
        public System.Boolean ToutEtablissement
        {
            get { return this.AutreContactDeclareCRMInstance?.ToutEtablissement ?? true; }
            set { AutreContactDeclareCRMInstance.ToutEtablissement = value; }
        }

        /// <summary>
        /// Defaults to false when unbound, unlike ToutEtablissement, and that default decides what
        /// TypesContactDeclareEditable returns.
        /// </summary>
        public System.Boolean ToutTypeContactDeclare
        {
            get { return this.AutreContactDeclareCRMInstance?.ToutTypeContactDeclare ?? false; }
            set { AutreContactDeclareCRMInstance.ToutTypeContactDeclare = value; }
        }

        public System.Boolean Active
        {
            get { return this.AutreContactDeclareCRMInstance?.Active ?? true; }
            set { AutreContactDeclareCRMInstance.Active = value; }
        }

        public System.String TypesContactDeclare
        {
            get { return this.AutreContactDeclareCRMInstance?.TypesContactDeclare ?? ""; }
            set { AutreContactDeclareCRMInstance.TypesContactDeclare = value; }
        }

        /// <summary>
        /// Reads Guid.Empty when nothing is bound.
        /// </summary>
        public System.Guid IdParametrageDSNContactDeclare
        {
            get { return this.AutreContactDeclareCRMInstance?.IdParametrageDSNContactDeclare ?? System.Guid.Empty; }
            set { AutreContactDeclareCRMInstance.IdParametrageDSNContactDeclare = value; }
        }

        /// <summary>
        /// Wraps each establishment of the bound object in a new EtablissementBindingObject. Unlike
        /// the other link lists, this one is built without a creation delegate.
        /// </summary>
        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.EtablissementBindingObject> Etablissements
        {
            get
            {
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.EtablissementBindingObject> linkList = new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.EtablissementBindingObject>();
                global::Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissement> list = this.AutreContactDeclareCRMInstance?.Etablissements;
                if (list != null)
                {
                    foreach(AlteTra.Model.Dossier.IEtablissement item in list)
                    {
                         EtablissementBindingObject bindingObj = new EtablissementBindingObject();
                        bindingObj.SetBusinessObject(item);
                        linkList.Add(bindingObj);
                    }
                }
                return linkList;
            }
        }

        /// <summary>
        /// Creates a new association business object through the wrapper's own CreateObject and
        /// wraps it. It then sets SourceAutreContactDeclareCRMInstanceId to this contact's
        /// InstanceId, so the new item is tied to this contact.
        /// </summary>
        public AlteTra.Report.Data.AssociationAutreContactDeclareCRMEtablissementBindingObject NewAssociationAutreContactDeclareCRMEtablissement()
        {
            AssociationAutreContactDeclareCRMEtablissementBindingObject bindingObj = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            bindingObj.SourceAutreContactDeclareCRMInstanceId = this.InstanceId;
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.AssociationAutreContactDeclareCRMEtablissementBindingObject> AssociationAutreContactDeclareCRMEtablissement
        {
            get
            {
                // The link property receives NewAssociationAutreContactDeclareCRMEtablissement as
                // its NewDataBindingObject delegate and is then filled with one wrapper per
                // existing association. A null collection or an unbound object leaves it empty.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.AssociationAutreContactDeclareCRMEtablissementBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.AssociationAutreContactDeclareCRMEtablissementBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.AssociationAutreContactDeclareCRMEtablissementBindingObject>.NewDataBindingObject(this.NewAssociationAutreContactDeclareCRMEtablissement));
                global::Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement> list = this.AutreContactDeclareCRMInstance?.AssociationAutreContactDeclareCRMEtablissement;
                if (list != null)
                {
                    foreach(AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement item in list)
                    {
                         AssociationAutreContactDeclareCRMEtablissementBindingObject bindingObj = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
                        bindingObj.SetBusinessObject(item);
                        linkList.Add(bindingObj);
                    }
                }
                return linkList;
            }
        }

        /// <summary>
        /// Creates a settings wrapper around a new business object; unlike the association factory,
        /// it sets no key pointing back to this contact.
        /// </summary>
        private ParametrageDSNContactDeclareBindingObject NewParametrageDSNContactDeclare()
        {
            ParametrageDSNContactDeclareBindingObject bindingObj = new ParametrageDSNContactDeclareBindingObject();
            bindingObj.SetBusinessObject(bindingObj.CreateObject());
            return bindingObj;
        }

        public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.ParametrageDSNContactDeclareBindingObject> ParametrageDSNContactDeclare
        {
            get
            {
                // Exposes a single related object as a link list holding zero or one wrapper,
                // depending on whether the instance has a ParametrageDSNContactDeclare.
                global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.ParametrageDSNContactDeclareBindingObject> linkList = new  global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.ParametrageDSNContactDeclareBindingObject>(new global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AlteTra.Report.Data.ParametrageDSNContactDeclareBindingObject>.NewDataBindingObject(this.NewParametrageDSNContactDeclare));
                global::AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare item = this.AutreContactDeclareCRMInstance?.ParametrageDSNContactDeclare ?? null;
                if (item != null)
                {
                    ParametrageDSNContactDeclareBindingObject bindingObj = new ParametrageDSNContactDeclareBindingObject();
                    bindingObj.SetBusinessObject(item);
                    linkList.Add(bindingObj);
                }
                return linkList;
            }
        }
        #endregion

        /// <summary>
        /// Returns null when the keys lack "InstanceId". A present value must be a boxed Guid,
        /// because the unboxing cast throws for any other type and for null.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains ("InstanceId")) return null;
            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareCRM(instanceIdKey);

        }
        /// <summary>
        /// True only when "InstanceId" is present and equal to this wrapper's own InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Obtains a new business object from DeclarationDSNManager instead of building one
        /// locally.
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable CreateObject ()
        {
            return PaieMainManager.DeclarationDSNManager.CreateAutreContactDeclareCRM();
        }
    }
    #endregion

    #region BindingManager AutreContactDeclareCRMBindingManager
    /// <summary>
    /// Provide method to manage AutreContactDeclareCRMBindingObject implementation<br />
    /// Description : Une personne morale ou physique - Autre contac pour declaration social
    /// </summary>
    public class AutreContactDeclareCRMBindingManager : AlteTra.Report.Data.PersonneBindingManager
    {
        public AutreContactDeclareCRMBindingManager()
            : base()
        {
        }

        /// <summary>
        /// Wraps the given transactable without checking its type; an object of another type leaves
        /// AutreContactDeclareCRMInstance null, and the getters then return their defaults.
        /// </summary>
        public override  global::Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(global::Valdera.Kernel.Meta.UbiTransactable transactable )
        {
            AutreContactDeclareCRMBindingObject bindingObject = new AutreContactDeclareCRMBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Reports the wrapper type that this manager produces.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(global::AlteTra.Report.Data.AutreContactDeclareCRMBindingObject); }
        }

        /// <summary>
        /// Richieval d'un AutreContactDeclareCRMBindingObject par la clef
        /// </summary>
        public override global::Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {

            // Same lookup as the binding object's SelectObject: a missing key gives null, and the
            // key value must unbox as a Guid.
            if (!keys.Contains ("InstanceId")) return null;

            System.Guid instanceIdKey = ((System.Guid) keys["InstanceId"]);
            return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareCRM(instanceIdKey);

        }

        /// <summary>
        /// Récuperation de tous les AutreContactDeclareCRM
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<AutreContactDeclareCRMBindingObject> SelectObjects()
        {
            // Hides the base method with a typed list and is marked as the default Select method
            // for data source designers. Each item from the base call is cast, so an item of
            // another type throws InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (AutreContactDeclareCRMBindingObject)item);
        }

        /// <summary>
        /// Récupération d'un AutreContactDeclareCRM par la clef
        /// </summary>
        [global::System.ComponentModel.DataObjectMethod(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public new AutreContactDeclareCRMBindingObject Select(System.Collections.IDictionary keys)
        {
            // Typed form of base.Select; when the base returns null, the cast passes null through.
            return (AutreContactDeclareCRMBindingObject)base.Select(keys);
        }
    }
    #endregion
}
