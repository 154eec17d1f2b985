/*
 * Binds an IVersementOpsDSN model object for data binding. Scalar properties read through
 * VersementOpsDSNInstance and fall back when nothing is bound: Guid.Empty, false, 0, an empty
 * string, Mensuelle for Periodicite and the zero value for TypeOrganisme; nullable Guids and dates
 * read null. Setters write straight to the model. Two enum properties also get text labels from
 * UbiCSharpEnum.Domain.GetEnumLabel. Four link properties wrap related DSNAncetre,
 * DSNGroupeAncetre and association objects in new binding objects on every read. Only the
 * association link is given a factory, and that factory presets the new association's
 * IdVersementOpsDSN. VersementOpsDSNBindingManager wraps existing objects and looks them up by
 * "InstanceId" through DeclarationDSNManager.GetVersementOpsDSN.
 */
using System;
using System.Collections;

using System.ComponentModel;
using System.Data;

using System.Collections.Generic;


using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;







namespace AlteTra.Report.BindingObjects
{
#pragma warning disable

    /// <summary>
    /// Sealed, and its manager builds this type directly with no subtype dispatch.
    /// </summary>
    [System.SerializableAttribute()]
    [Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(VersementOpsDSNBindingManager))]
    [Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("IVersementOpsDSN")]
    public sealed class VersementOpsDSNBindingObject : PaieDataBindingObject
    {

        public VersementOpsDSNBindingObject()
        {
        }


        /// <summary>
        /// Null when nothing is bound or the Transactable is not an IVersementOpsDSN; the getters
        /// then return their fallbacks, and the setters throw NullReferenceException.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IVersementOpsDSN VersementOpsDSNInstance
        {
            get
            { return this.Transactable as AlteTra.Model.DeclarationDSN.IVersementOpsDSN; }
        }



        public System.Guid IdDsnOrigine
        {
            get { return this.VersementOpsDSNInstance?.IdDsnOrigine ?? System.Guid.Empty; }
            set { this.VersementOpsDSNInstance.IdDsnOrigine = value; }
        }

        public AlteTra.Model.Dossier.TypeOrganismeEnum TypeOrganisme
        {
            // default(TypeOrganismeEnum) is the enum's zero value, whichever member that is.
            get { return this.VersementOpsDSNInstance?.TypeOrganisme ?? default(TypeOrganismeEnum); }
            set { this.VersementOpsDSNInstance.TypeOrganisme = value; }
        }

        public string TypeOrganismeLocalizedLabel
        {
            // Reads the TypeOrganisme property rather than the model, so when nothing is bound the
            // label is computed from the fallback value.
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme); }
        }

        public AlteTra.Model.PlanPaie.PeriodiciteEnum Periodicite
        {
            // Unlike TypeOrganisme, the fallback here when nothing is bound is a named member,
            // Mensuelle, not the zero value.
            get { return this.VersementOpsDSNInstance?.Periodicite ?? (AlteTra.Model.PlanPaie.PeriodiciteEnum.Mensuelle); }
            set { this.VersementOpsDSNInstance.Periodicite = value; }
        }

        public string PeriodiciteLocalizedLabel
        {
            get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Periodicite); }
        }

        public string CodePopulation
        {
            get { return this.VersementOpsDSNInstance?.CodePopulation ?? ""; }
            set { this.VersementOpsDSNInstance.CodePopulation = value; }
        }

        public string CodeDelegataireGestion
        {
            get { return this.VersementOpsDSNInstance?.CodeDelegataireGestion ?? ""; }
            set { this.VersementOpsDSNInstance.CodeDelegataireGestion = value; }
        }

        public string IdOps
        {
            get { return this.VersementOpsDSNInstance?.IdOps ?? ""; }
            set { this.VersementOpsDSNInstance.IdOps = value; }
        }

        public DateTime? DebutPeriodeRattachement
        {
            // With nothing bound, the ?. chain yields null for the whole expression. Otherwise
            // ToNullableDateTime converts the model's UbiDate, and the setter converts back with
            // UbiDate.FromNullableDateTime; the other date properties follow the same pattern.
            get { return this.VersementOpsDSNInstance?.DebutPeriodeRattachement.ToNullableDateTime(); }
            set { this.VersementOpsDSNInstance.DebutPeriodeRattachement = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? FinPeriodeRattachement
        {
            get { return this.VersementOpsDSNInstance?.FinPeriodeRattachement.ToNullableDateTime(); }
            set { this.VersementOpsDSNInstance.FinPeriodeRattachement = UbiDate.FromNullableDateTime(value); }
        }

        public decimal Montant
        {
            // decimal.Parse("0") yields 0, which is the fallback when nothing is bound.
            get { return this.VersementOpsDSNInstance?.Montant ?? decimal.Parse("0"); }
            set { this.VersementOpsDSNInstance.Montant = value; }
        }

        public DateTime? DateEcheancePaiement
        {
            get { return this.VersementOpsDSNInstance?.DateEcheancePaiement.ToNullableDateTime(); }
            set { this.VersementOpsDSNInstance.DateEcheancePaiement = UbiDate.FromNullableDateTime(value); }
        }

        public System.Guid IdEtablissementPayeur
        {
            get { return this.VersementOpsDSNInstance?.IdEtablissementPayeur ?? System.Guid.Empty; }
            set { this.VersementOpsDSNInstance.IdEtablissementPayeur = value; }
        }

        public System.Guid IdEtablissementOrigine
        {
            get { return this.VersementOpsDSNInstance?.IdEtablissementOrigine ?? System.Guid.Empty; }
            set { this.VersementOpsDSNInstance.IdEtablissementOrigine = value; }
        }

        public DateTime? DateDsnOrigine
        {
            get { return this.VersementOpsDSNInstance?.DateDsnOrigine.ToNullableDateTime(); }
            set { this.VersementOpsDSNInstance.DateDsnOrigine = UbiDate.FromNullableDateTime(value); }
        }

        public System.Guid? IdSalarie
        {
            // Nullable Guid that passes the model value through, so it reads null when nothing is
            // bound, unlike the Guid.Empty fallback of IdDsnOrigine.
            get { return this.VersementOpsDSNInstance?.IdSalarie; }
            set { this.VersementOpsDSNInstance.IdSalarie = value; }
        }

        public System.Guid? IdDSNGroupeAncetreOrigine
        {
            get { return this.VersementOpsDSNInstance?.IdDSNGroupeAncetreOrigine; }
            set { this.VersementOpsDSNInstance.IdDSNGroupeAncetreOrigine = value; }
        }

        public string EntiteAffectation
        {
            get { return this.VersementOpsDSNInstance?.EntiteAffectation ?? ""; }
            set { this.VersementOpsDSNInstance.EntiteAffectation = value; }
        }

        public string ReferenceContrat
        {
            get { return this.VersementOpsDSNInstance?.ReferenceContrat ?? ""; }
            set { this.VersementOpsDSNInstance.ReferenceContrat = value; }
        }

        public string TypePopulation
        {
            get { return this.VersementOpsDSNInstance?.TypePopulation ?? ""; }
            set { this.VersementOpsDSNInstance.TypePopulation = value; }
        }

        public string CodeCotisation
        {
            get { return this.VersementOpsDSNInstance?.CodeCotisation ?? ""; }
            set { this.VersementOpsDSNInstance.CodeCotisation = value; }
        }

        public System.Guid? IdCotisationEtablissementDSN
        {
            get { return this.VersementOpsDSNInstance?.IdCotisationEtablissementDSN; }
            set { this.VersementOpsDSNInstance.IdCotisationEtablissementDSN = value; }
        }

        public DateTime? DateDeclarationCotisation
        {
            get { return this.VersementOpsDSNInstance?.DateDeclarationCotisation.ToNullableDateTime(); }
            set { this.VersementOpsDSNInstance.DateDeclarationCotisation = UbiDate.FromNullableDateTime(value); }
        }

        public System.Guid? IdEtablissementDeclarant
        {
            get { return this.VersementOpsDSNInstance?.IdEtablissementDeclarant; }
            set { this.VersementOpsDSNInstance.IdEtablissementDeclarant = value; }
        }

        public string IntituleContrat
        {
            get { return this.VersementOpsDSNInstance?.IntituleContrat ?? ""; }
            set { this.VersementOpsDSNInstance.IntituleContrat = value; }
        }

        public bool EstPASRAU
        {
            get { return this.VersementOpsDSNInstance?.EstPASRAU ?? bool.Parse("False"); }
            set { this.VersementOpsDSNInstance.EstPASRAU = value; }
        }



        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetrePayeurs
        {
            get
            {
                // Built without a factory delegate, unlike AssociationsVersementOpsDSN. An unbound
                // object or a null list gives an empty link.
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> link = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                UbiList<AlteTra.Model.DeclarationDSN.IDSNAncetre> dsnancetres = this.VersementOpsDSNInstance?.DSNAncetrePayeurs;
                if (dsnancetres != null)
                {
                    foreach (AlteTra.Model.DeclarationDSN.IDSNAncetre instance in dsnancetres)
                    {
                        // The concrete binding type is chosen from the instance first, then
                        // SetBusinessObject attaches the same instance, as
                        // SalarieEvenementDSNBindingManager.NewBindingObject does.
                        DSNAncetreBindingObject item = DSNAncetreBindingObject.NewConcreteBindingObject(instance);
                        item.SetBusinessObject(instance);
                        link.Add(item);
                    }
                }

                return link;
            }
        }




        /// <summary>
        /// Public factory for the association link: it creates a new association model object and
        /// sets its IdVersementOpsDSN to this object's InstanceId, read at call time, so the new
        /// association points back to this record.
        /// </summary>
        public AssociationVersementOpsDSNToDSNAncetreBindingObject NewAssociationsVersementOpsDSN()
        {
            AssociationVersementOpsDSNToDSNAncetreBindingObject item = new AssociationVersementOpsDSNToDSNAncetreBindingObject();
            item.SetBusinessObject(item.CreateObject());
            item.IdVersementOpsDSN = this.InstanceId;
            return item;
        }


        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject> AssociationsVersementOpsDSN
        {
            get
            {
                // Items are wrapped in plain AssociationVersementOpsDSNToDSNAncetreBindingObject
                // instances with no concrete-type dispatch, and the link is rebuilt on every read.
                UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject> link = new UbiDataBindingLinkProperty<AssociationVersementOpsDSNToDSNAncetreBindingObject>(NewAssociationsVersementOpsDSN);
                UbiList<AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre> associationversementopsdsntodsnancetres = this.VersementOpsDSNInstance?.AssociationsVersementOpsDSN;
                if (associationversementopsdsntodsnancetres != null)
                {
                    foreach (AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre instance in associationversementopsdsntodsnancetres)
                    {
                        AssociationVersementOpsDSNToDSNAncetreBindingObject item = new AssociationVersementOpsDSNToDSNAncetreBindingObject();

                        item.SetBusinessObject(instance);
                        link.Add(item);
                    }
                }

                return link;
            }
        }

        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetreDeclarant
        {
            get
            {
                // Zero or one item; NewConcreteBindingObject picks the declarant's binding
                // subclass before it is bound, and no factory is supplied.
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> link = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                AlteTra.Model.DeclarationDSN.IDSNAncetre dsnancetredeclarant = this.VersementOpsDSNInstance?.DSNAncetreDeclarant;
                if (dsnancetredeclarant != null)
                {
                    DSNAncetreBindingObject item = DSNAncetreBindingObject.NewConcreteBindingObject(dsnancetredeclarant);
                    item.SetBusinessObject(dsnancetredeclarant);
                    link.Add(item);
                }

                return link;
            }
        }

        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject> DSNGroupeAncetre
        {
            get
            {
                // Zero or one item; the group's binding subclass is chosen by
                // DSNGroupeAncetreBindingObject.NewConcreteBindingObject before SetBusinessObject
                // attaches it.
                UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject> link = new UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject>();
                AlteTra.Model.DeclarationDSN.IDSNGroupeAncetre dsngroupeancetre = this.VersementOpsDSNInstance?.DSNGroupeAncetre;
                if (dsngroupeancetre != null)
                {
                    DSNGroupeAncetreBindingObject item = DSNGroupeAncetreBindingObject.NewConcreteBindingObject(dsngroupeancetre);
                    item.SetBusinessObject(dsngroupeancetre);
                    link.Add(item);
                }

                return link;
            }
        }
        /// <summary>
        /// Resolves the key through GetVersementOpsDSN. A missing key returns null, and a non-Guid
        /// value makes the cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetVersementOpsDSN(id);
        }

        /// <summary>
        /// Short-circuits to false when the key is missing; otherwise the value must be a Guid
        /// equal to InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Supplies a new IVersementOpsDSN model object from DeclarationDSNManager when a blank
        /// binding object needs one.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateVersementOpsDSN();
        }
    }

    public class VersementOpsDSNBindingManager : PaieDataBindingManager
    {

        public VersementOpsDSNBindingManager()
        {
        }

        /// <summary>
        /// No type check is made before binding; a transactable of another type simply makes
        /// VersementOpsDSNInstance read null.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject item = new VersementOpsDSNBindingObject();
            item.SetBusinessObject(transactable);
            return item;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(VersementOpsDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetVersementOpsDSN(id);
        }

        /// <summary>
        /// The true flag marks this as the default select method for design-time data source tools.
        /// Each base item is cast, so an item of another type throws.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<VersementOpsDSNBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(
                delegate (UbiDataBindingObject item)
                {
                    return (VersementOpsDSNBindingObject)item;
                }
            );
        }

        /// <summary>
        /// Casts the single base result to this type; a null result stays null.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public VersementOpsDSNBindingObject Select(IDictionary keys)
        {
            return (VersementOpsDSNBindingObject)base.Select(keys);
        }

    }
#pragma warning restore
}
