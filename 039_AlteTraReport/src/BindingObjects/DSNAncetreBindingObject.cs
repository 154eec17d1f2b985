/*
 * Exposes a DSN ancestor business object (IDSNAncetre) to the binding layer as flat, bindable
 * properties and link properties. Scalar getters read through DSNAncetreInstance, the inherited
 * Transactable cast to IDSNAncetre, and fall back to a default when nothing is bound. Setters
 * write straight through, so they need a bound object. Date, time and timestamp values are
 * converted between the kernel's types and DateTime?. Related objects are wrapped in new binding
 * objects on each read, and the static factories at the end pick the concrete subclass that
 * DSNAncetreBindingManager instantiates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Security;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The manager attribute ties this class to DSNAncetreBindingManager, whose
    /// NewEmptyBindingObject and NewBindingObject both route back to the static factories below.
    /// Since the class is abstract, instances come only from those factories or from subclasses.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNAncetreBindingManager))]
    [UbiDataBindingFactoryName("IDSNAncetre")]
    public abstract class DSNAncetreBindingObject
        : PaieDataBindingObject
    {
        protected DSNAncetreBindingObject()
        {
        }

        #region DSNAncetreInstance

        /// <summary>
        /// The property getters below read the business object through this cast. If nothing is
        /// bound, or the bound transactable is not an IDSNAncetre, the `as` cast yields null and
        /// the getters return their fallback values.
        /// </summary>
        public IDSNAncetre DSNAncetreInstance
        {
            get
            {
                return Transactable as IDSNAncetre;
            }
        }

        #endregion

        #region Nature

        /// <summary>
        /// When unbound, the getter returns default(NatureDSN), the enum's zero value. The setter
        /// has no null guard and dereferences DSNAncetreInstance directly, so it needs a bound
        /// business object; the other scalar setters here work the same way.
        /// </summary>
        public NatureDSN Nature
        {
            get
            {
                return DSNAncetreInstance?.Nature
                    ?? default(NatureDSN)
;
            }
            set
            {
                DSNAncetreInstance.Nature = value;
            }
        }

        #endregion

        #region NatureLocalizedLabel

        public string NatureLocalizedLabel
        {
            get
            {
                // The label comes from the kernel's enum domain for the current Nature value, so
                // an unbound object gets the label of default(NatureDSN).
                return UbiCSharpEnum.Domain.GetEnumLabel(Nature);
            }
        }

        #endregion

        #region Date

        /// <summary>
        /// Unbound yields null. When bound, UbiDate converts the stored kernel date to DateTime?,
        /// and the setter converts back the same way, so a null DateTime? is passed to
        /// UbiDate.FromNullableDateTime instead of being rejected here.
        /// </summary>
        public DateTime? Date
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiDate.ToNullableDateTime(DSNAncetreInstance.Date);
            }
            set
            {
                DSNAncetreInstance.Date = UbiDate.FromNullableDateTime(value);
            }
        }

        #endregion

        #region TypeDeclaration

        public TypeDeclarationDSN TypeDeclaration
        {
            get
            {
                return DSNAncetreInstance?.TypeDeclaration
                    ?? default(TypeDeclarationDSN)
;
            }
            set
            {
                DSNAncetreInstance.TypeDeclaration = value;
            }
        }

        #endregion

        #region TypeDeclarationLocalizedLabel

        public string TypeDeclarationLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(TypeDeclaration);
            }
        }

        #endregion

        #region NumeroOrdre

        /// <summary>
        /// Unbound returns 0. For example, a binding object with no Transactable shows NumeroOrdre
        /// 0, just as a bound declaration whose order number is 0 does, so 0 alone does not tell
        /// the two apart.
        /// </summary>
        public long NumeroOrdre
        {
            get
            {
                return DSNAncetreInstance?.NumeroOrdre
                    ?? 0;
            }
            set
            {
                DSNAncetreInstance.NumeroOrdre = value;
            }
        }

        #endregion

        #region HeureCreation

        /// <summary>
        /// Time-of-day values are converted with UbiTime rather than UbiDate, unlike Date and
        /// DateEnvoi. HeureModification and HeureEnvoi follow the same pattern.
        /// </summary>
        public DateTime? HeureCreation
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiTime.ToNullableDateTime(DSNAncetreInstance.HeureCreation);
            }
            set
            {
                // A null value is handed to UbiTime.FromNullableDateTime. Like the other setters,
                // this one needs a bound object because DSNAncetreInstance is dereferenced without
                // a check.
                DSNAncetreInstance.HeureCreation = UbiTime.FromNullableDateTime(value);
            }
        }

        #endregion

        #region HeureModification

        public DateTime? HeureModification
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiTime.ToNullableDateTime(DSNAncetreInstance.HeureModification);
            }
            set
            {
                DSNAncetreInstance.HeureModification = UbiTime.FromNullableDateTime(value);
            }
        }

        #endregion

        #region DateEnvoi

        public DateTime? DateEnvoi
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiDate.ToNullableDateTime(DSNAncetreInstance.DateEnvoi);
            }
            set
            {
                DSNAncetreInstance.DateEnvoi = UbiDate.FromNullableDateTime(value);
            }
        }

        #endregion

        #region HeureEnvoi

        public DateTime? HeureEnvoi
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiTime.ToNullableDateTime(DSNAncetreInstance.HeureEnvoi);
            }
            set
            {
                DSNAncetreInstance.HeureEnvoi = UbiTime.FromNullableDateTime(value);
            }
        }

        #endregion

        #region Initialisee

        public Boolean Initialisee
        {
            get
            {
                // An unbound object reports false, the same as a bound declaration that is not
                // initialised.
                return DSNAncetreInstance?.Initialisee
                    ?? false;
            }
            set
            {
                DSNAncetreInstance.Initialisee = value;
            }
        }

        #endregion

        #region Statut

        /// <summary>
        /// Unlike the other enum properties, the unbound fallback here is StatutDSN.EnCours rather
        /// than the enum's default value. StatutLocalizedLabel reads this getter, so an unbound
        /// object is labelled as EnCours.
        /// </summary>
        public StatutDSN Statut
        {
            get
            {
                return DSNAncetreInstance?.Statut
                    ?? StatutDSN.EnCours
;
            }
            set
            {
                DSNAncetreInstance.Statut = value;
            }
        }

        #endregion

        #region StatutLocalizedLabel

        public string StatutLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(Statut);
            }
        }

        #endregion

        #region Version

        public VersionDSN Version
        {
            get
            {
                return DSNAncetreInstance?.Version
                    ?? default(VersionDSN)
;
            }
            set
            {
                DSNAncetreInstance.Version = value;
            }
        }

        #endregion

        #region VersionLocalizedLabel

        public string VersionLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(Version);
            }
        }

        #endregion

        #region VersionInterne

        public Int32 VersionInterne
        {
            get
            {
                return DSNAncetreInstance?.VersionInterne
                    ?? 0;
            }
            set
            {
                DSNAncetreInstance.VersionInterne = value;
            }
        }

        #endregion

        #region IdDSNPrecedente

        public Guid? IdDSNPrecedente
        {
            get
            {
                // The nullable Guid passes through unchanged, and `?? null` adds nothing. Both an
                // unbound object and a bound one with no previous declaration give null.
                return DSNAncetreInstance?.IdDSNPrecedente
                    ?? null;
}
            set
            {
                DSNAncetreInstance.IdDSNPrecedente = value;
            }
        }

        #endregion

        #region Libelle

        /// <summary>
        /// This property is read-only, with no setter. An unbound object and a null label both give
        /// an empty string, never null.
        /// </summary>
        public string Libelle
        {
            get
            {
                return DSNAncetreInstance?.Libelle
                    ?? "";
            }
        }

        #endregion

        #region UI_Nouvelle

        public bool UI_Nouvelle
        {
            get
            {
                return DSNAncetreInstance?.UI_Nouvelle
                    ?? false;
            }
            set
            {
                DSNAncetreInstance.UI_Nouvelle = value;
            }
        }

        #endregion

        #region UI_Terminee

        public bool UI_Terminee
        {
            get
            {
                return DSNAncetreInstance?.UI_Terminee
                    ?? false;
            }
            set
            {
                DSNAncetreInstance.UI_Terminee = value;
            }
        }

        #endregion

        #region Regime

        public RegimeDeclarationDSN Regime
        {
            get
            {
                return DSNAncetreInstance?.Regime
                    ?? default(RegimeDeclarationDSN);
            }
            set
            {
                DSNAncetreInstance.Regime = value;
            }
        }

        #endregion

        #region RegimeLocalizedLabel

        public string RegimeLocalizedLabel
        {
            get
            {
                // The label reflects the fallback default(RegimeDeclarationDSN) when nothing is
                // bound.
                return UbiCSharpEnum.Domain.GetEnumLabel(Regime);
            }
        }

        #endregion

        #region LibelleForEsp

        public string LibelleForEsp
        {
            get
            {
                return DSNAncetreInstance?.LibelleForEsp
                    ?? "";
            }
        }

        #endregion

        #region DateDernierControl

        /// <summary>
        /// Timestamp fields go through UbiTimestamp, the third conversion helper besides UbiDate
        /// and UbiTime. DateDernierControlAvertissementDS uses the same one.
        /// </summary>
        public DateTime? DateDernierControl
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiTimestamp.ToNullableDateTime(DSNAncetreInstance.DateDernierControl);
            }
            set
            {
                DSNAncetreInstance.DateDernierControl = UbiTimestamp.FromNullableDateTime(value);
            }
        }

        #endregion

        #region NbAnomalie

        public Int32 NbAnomalie
        {
            get
            {
                // NbAnomalie and NbAnomalieNonBloquante are plain ints with 0 as the unbound
                // fallback, so 0 cannot separate "no object" from "no anomalies".
                return DSNAncetreInstance?.NbAnomalie
                    ?? 0;
            }
            set
            {
                DSNAncetreInstance.NbAnomalie = value;
            }
        }

        #endregion

        #region DateDernierControlAvertissementDS

        public DateTime? DateDernierControlAvertissementDS
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiTimestamp.ToNullableDateTime(DSNAncetreInstance.DateDernierControlAvertissementDS);
            }
            set
            {
                DSNAncetreInstance.DateDernierControlAvertissementDS = UbiTimestamp.FromNullableDateTime(value);
            }
        }

        #endregion

        #region NbAvertissementDS

        public Int32? NbAvertissementDS
        {
            get
            {
                // Unlike NbAnomalie, this count is nullable, so both an unbound object and a
                // missing count show as null rather than 0.
                return DSNAncetreInstance?.NbAvertissementDS
                    ?? null;
}
            set
            {
                DSNAncetreInstance.NbAvertissementDS = value;
            }
        }

        #endregion

        #region ControlDsnVal

        public Boolean ControlDsnVal
        {
            get
            {
                return DSNAncetreInstance?.ControlDsnVal
                    ?? false;
            }
            set
            {
                DSNAncetreInstance.ControlDsnVal = value;
            }
        }

        #endregion

        #region VersionGeneration

        public Int32 VersionGeneration
        {
            get
            {
                return DSNAncetreInstance?.VersionGeneration
                    ?? 0;
            }
            set
            {
                DSNAncetreInstance.VersionGeneration = value;
            }
        }

        #endregion

        #region NumeroOrdreAffichage

        public Int64? NumeroOrdreAffichage
        {
            get
            {
                return DSNAncetreInstance?.NumeroOrdreAffichage
                    ?? null;
}
            set
            {
                DSNAncetreInstance.NumeroOrdreAffichage = value;
            }
        }

        #endregion

        #region NbAnomalieNonBloquante

        public Int32 NbAnomalieNonBloquante
        {
            get
            {
                return DSNAncetreInstance?.NbAnomalieNonBloquante
                    ?? 0;
            }
            set
            {
                DSNAncetreInstance.NbAnomalieNonBloquante = value;
            }
        }

        #endregion

        #region DateDerniereGeneration

        public DateTime? DateDerniereGeneration
        {
            get
            {
                if (DSNAncetreInstance == null)
                {
                    return null;
                }

                return UbiDate.ToNullableDateTime(DSNAncetreInstance.DateDerniereGeneration);
            }
            set
            {
                DSNAncetreInstance.DateDerniereGeneration = UbiDate.FromNullableDateTime(value);
            }
        }

        #endregion

        #region DSNGroupeEnvoi (link property)

        /// <summary>
        /// This is the link property's creation delegate. It builds a fresh business object through
        /// CreateObject, binds it to a new wrapper, then sets IdDSN to this object's InstanceId so
        /// the new item refers back to this declaration.
        /// </summary>
        private DSNGroupeEnvoiBindingObject NewDSNGroupeEnvoi()
        {
            var newBindingObject = new DSNGroupeEnvoiBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDSN = this.InstanceId;
            return newBindingObject;
        }

        /// <summary>
        /// The link property is built anew on each read and holds zero or one wrapper, because the
        /// underlying link is single-valued. When there is no DSNGroupeEnvoi, or nothing is bound,
        /// the result is empty but still carries the NewDSNGroupeEnvoi delegate.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeEnvoiBindingObject> DSNGroupeEnvoi
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<DSNGroupeEnvoiBindingObject>
                        (new UbiDataBindingLinkProperty<DSNGroupeEnvoiBindingObject>.NewDataBindingObject(NewDSNGroupeEnvoi));

                // The `?.` makes an unbound binding object yield an empty link property instead of
                // throwing.
                var localBindingObjectTarget = this.DSNAncetreInstance?.DSNGroupeEnvoi;

                if (localBindingObjectTarget != null)
                {
                    var itm = new DSNGroupeEnvoiBindingObject();
                    itm.SetBusinessObject(localBindingObjectTarget);
                    linkProperty.Add(itm);
                }

                return linkProperty;
            }
        }

        #endregion

        #region DSNGroupesSalaries (link collection)

        /// <summary>
        /// This is the creation delegate for DSNGroupesSalaries. It follows the same steps as
        /// NewDSNGroupeEnvoi, with IdDSN set to this declaration's InstanceId.
        /// </summary>
        public DSNGroupeSalarieBindingObject NewDSNGroupesSalaries()
        {
            var newBindingObject = new DSNGroupeSalarieBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDSN = this.InstanceId;
            return newBindingObject;
        }

        /// <summary>
        /// Each read wraps every element of the business collection in a new
        /// DSNGroupeSalarieBindingObject, in enumeration order. For example, three groups give a
        /// link property of three wrappers, and a second read gives three different wrapper
        /// instances over the same three business objects.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> DSNGroupesSalaries
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>
                        (new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>.NewDataBindingObject(NewDSNGroupesSalaries));

                var localBindingObject = this.DSNAncetreInstance?.DSNGroupesSalaries;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new DSNGroupeSalarieBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region DSNGroupesEtablissements (link collection)

        /// <summary>
        /// This is the creation delegate for DSNGroupesEtablissements, and it links the new item
        /// back through IdDSN.
        /// </summary>
        public DSNGroupeEtablissementBindingObject NewDSNGroupesEtablissements()
        {
            var newBindingObject = new DSNGroupeEtablissementBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDSN = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject> DSNGroupesEtablissements
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject>
                        (new UbiDataBindingLinkProperty<DSNGroupeEtablissementBindingObject>.NewDataBindingObject(NewDSNGroupesEtablissements));

                var localBindingObject = this.DSNAncetreInstance?.DSNGroupesEtablissements;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new DSNGroupeEtablissementBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region DSNGroupesDeclarations (target collection)

        /// <summary>
        /// This is a target collection, so the link property is built without a creation delegate,
        /// unlike the link collections. Each element's wrapper comes from
        /// DSNGroupeDeclarationBindingObject.NewConcreteBindingObject, so its concrete type follows
        /// that element's own class.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> DSNGroupesDeclarations
        {
            get
            {
                var linkProperty = new UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject>();

                var localBindingObject = this.DSNAncetreInstance?.DSNGroupesDeclarations;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = DSNGroupeDeclarationBindingObject.NewConcreteBindingObject(itemList);
                        // These are the same two steps as
                        // DSNAncetreBindingManager.NewBindingObject: construct the concrete
                        // wrapper, then bind the element to it.
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region VersementOpsDSNDeclares (link collection)

        /// <summary>
        /// The back-reference set here is IdDsnOrigine, not IdDSN, so items created through
        /// VersementOpsDSNDeclares point to this declaration as their origin.
        /// </summary>
        public VersementOpsDSNBindingObject NewVersementOpsDSNDeclares()
        {
            var newBindingObject = new VersementOpsDSNBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDsnOrigine = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<VersementOpsDSNBindingObject> VersementOpsDSNDeclares
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<VersementOpsDSNBindingObject>
                        (new UbiDataBindingLinkProperty<VersementOpsDSNBindingObject>.NewDataBindingObject(NewVersementOpsDSNDeclares));

                var localBindingObject = this.DSNAncetreInstance?.VersementOpsDSNDeclares;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new VersementOpsDSNBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region RapportControleDsn (link property)

        /// <summary>
        /// This is the creation delegate for RapportControleDsn. On this binding object the
        /// back-reference property is spelled IdDsn.
        /// </summary>
        private RapportControleDsnBindingObject NewRapportControleDsn()
        {
            var newBindingObject = new RapportControleDsnBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdDsn = this.InstanceId;
            return newBindingObject;
        }

        /// <summary>
        /// Like DSNGroupeEnvoi, this is single-valued: the result has one wrapper when the business
        /// object holds a report and none otherwise.
        /// </summary>
        public UbiDataBindingLinkProperty<RapportControleDsnBindingObject> RapportControleDsn
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<RapportControleDsnBindingObject>
                        (new UbiDataBindingLinkProperty<RapportControleDsnBindingObject>.NewDataBindingObject(NewRapportControleDsn));

                var localBindingObjectTarget = this.DSNAncetreInstance?.RapportControleDsn;

                if (localBindingObjectTarget != null)
                {
                    var itm = new RapportControleDsnBindingObject();
                    itm.SetBusinessObject(localBindingObjectTarget);
                    linkProperty.Add(itm);
                }

                return linkProperty;
            }
        }

        #endregion

        #region DSNGroupeBeneficiaires (link collection)

        public DSNGroupeBeneficiaireBindingObject NewDSNGroupeBeneficiaires()
        {
            var newBindingObject = new DSNGroupeBeneficiaireBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            // The new beneficiary group is linked back through IdDSN, like the other group
            // collections.
            newBindingObject.IdDSN = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<DSNGroupeBeneficiaireBindingObject> DSNGroupeBeneficiaires
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<DSNGroupeBeneficiaireBindingObject>
                        (new UbiDataBindingLinkProperty<DSNGroupeBeneficiaireBindingObject>.NewDataBindingObject(NewDSNGroupeBeneficiaires));

                var localBindingObject = this.DSNAncetreInstance?.DSNGroupeBeneficiaires;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new DSNGroupeBeneficiaireBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region IdentifiantsEnvois (link collection)

        public IdentifiantEnvoiBindingObject NewIdentifiantsEnvois()
        {
            var newBindingObject = new IdentifiantEnvoiBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            // On this binding object the back-reference is named InstanceIdDSN.
            newBindingObject.InstanceIdDSN = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<IdentifiantEnvoiBindingObject> IdentifiantsEnvois
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<IdentifiantEnvoiBindingObject>
                        (new UbiDataBindingLinkProperty<IdentifiantEnvoiBindingObject>.NewDataBindingObject(NewIdentifiantsEnvois));

                var localBindingObject = this.DSNAncetreInstance?.IdentifiantsEnvois;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new IdentifiantEnvoiBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region VersementOpsDSNPayes (target collection)

        /// <summary>
        /// The element type is the same as VersementOpsDSNDeclares, but this is a target
        /// collection. No creation delegate is supplied, and each element is wrapped in a plain
        /// VersementOpsDSNBindingObject rather than through a concrete-type factory.
        /// </summary>
        public UbiDataBindingLinkProperty<VersementOpsDSNBindingObject> VersementOpsDSNPayes
        {
            get
            {
                var linkProperty = new UbiDataBindingLinkProperty<VersementOpsDSNBindingObject>();

                var localBindingObject = this.DSNAncetreInstance?.VersementOpsDSNPayes;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new VersementOpsDSNBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region AssociationsDSNAncetre (link collection)

        public AssociationVersementOpsDSNToDSNAncetreBindingObject NewAssociationsDSNAncetre()
        {
            var newBindingObject = new AssociationVersementOpsDSNToDSNAncetreBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            // The association is tied to this declaration through IdDSNAncetre.
            newBindingObject.IdDSNAncetre = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject> AssociationsDSNAncetre
        {
            get
            {
                var linkProperty =
                    new UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject>
                        (new UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject>.NewDataBindingObject(NewAssociationsDSNAncetre));

                var localBindingObject = this.DSNAncetreInstance?.AssociationsDSNAncetre;
                if (localBindingObject != null)
                {
                    foreach (var itemList in localBindingObject)
                    {
                        var itm = new AssociationVersementOpsDSNToDSNAncetreBindingObject();
                        itm.SetBusinessObject(itemList);
                        linkProperty.Add(itm);
                    }
                }

                return linkProperty;
            }
        }

        #endregion

        #region Virtual methods implementation

        /// <summary>
        /// Resolves an object by key through DeclarationDSNManager.GetDSNAncetreByPK, in the same
        /// way as DSNAncetreBindingManager.SelectObject. A dictionary without InstanceId gives
        /// null, and a non-Guid value under that key throws InvalidCastException at the unboxing
        /// cast.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid instanceId;
            instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(instanceId);
        }

        /// <summary>
        /// Only the InstanceId entry is compared. For example, values {InstanceId = g} on an object
        /// whose InstanceId is g returns true, any other Guid returns false, and a dictionary
        /// without the key returns false. A non-Guid value under the key throws at the cast.
        /// </summary>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            if (!values.Contains("InstanceId"))
            {
                return false;
            }

            return ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        #endregion

        /// <summary>
        /// Picks the concrete subclass from the class metadata's Type. IDSNMensuelle is tested
        /// first and gets a DSNMensuelleBindingObject directly, so it wins for a type implementing
        /// both interfaces. IDSNSignalementAncetre types are passed to that class's own factory for
        /// a further choice, and any other type throws UbiException naming the class. The returned
        /// object is unbound, and callers such as the manager's NewBindingObject bind it
        /// afterwards.
        /// </summary>
        public static DSNAncetreBindingObject NewConcreteDSNAncetreBindingObject(UbiClass cls)
        {
            if (typeof(AlteTra.Model.DeclarationDSN.IDSNMensuelle).IsAssignableFrom(cls.Type))
            {
                return new DSNMensuelleBindingObject();
            }
            else if (typeof(AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre).IsAssignableFrom(cls.Type))
            {
                return DSNSignalementAncetreBindingObject.NewConcreteDSNSignalementAncetreBindingObject(cls);
            }
            else
            {
                throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
            }
        }

        /// <summary>
        /// Uses the business object's own factory class from GetFactory as the UbiClass, so the
        /// chosen subclass matches the object's class rather than a declared type.
        /// </summary>
        public static DSNAncetreBindingObject NewConcreteBindingObject(IDSNAncetre dSNAncetre)
        {
            return NewConcreteDSNAncetreBindingObject(dSNAncetre.GetFactory());
        }

    }
}
