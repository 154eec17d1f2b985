/*
 * Abstract base for binding objects over an etablissement's declaration parameter sets. A static
 * factory maps the business object's class to one concrete subclass for the DADSU, DUCS, DSN, DSIJ
 * or MSA parameter kinds, and the manager uses it so the right subclass wraps each business
 * object. Shared properties expose the flags that choose which etablissement or declaring third
 * party to use, along with their ids. The fixed etablissement is exposed as a link property.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Declarations;
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    [UbiDataBindingFactoryName("IParametrageDeclarationEtablissement"), UbiDataBindingManagerType(typeof(ParametrageDeclarationEtablissementBindingManager)), Serializable]
    public abstract class ParametrageDeclarationEtablissementBindingObject : PaieDataBindingObject
    {
        protected ParametrageDeclarationEtablissementBindingObject()
        {
        }

        /// <summary>
        /// Callback given to the EtablissementFixe link property. It creates and attaches a new
        /// etablissement business object.
        /// </summary>
        private EtablissementBindingObject NewEtablissementFixe()
        {
            EtablissementBindingObject objA = new EtablissementBindingObject();
            objA.SetBusinessObject(objA.CreateObject());
            return objA;
        }

        /// <summary>
        /// Takes the concrete subclass from the business object's factory class (GetFactory), so
        /// callers with an instance and callers with only a UbiClass share one mapping. It does not
        /// attach the business object; the manager calls SetBusinessObject afterwards.
        /// </summary>
        public static ParametrageDeclarationEtablissementBindingObject NewConcreteBindingObject(IParametrageDeclarationEtablissement parametrageDeclarationEtablissement)
        {
            return NewConcreteParametrageDeclarationEtablissementBindingObject(parametrageDeclarationEtablissement.GetFactory());
        }

        /// <summary>
        /// Tests cls.Type against each parameter interface in a fixed order and returns the first
        /// match, so a type implementing several of them gets the earliest listed subclass. For
        /// example, a class implementing IParametrageDSNIdentiteBancaire maps to
        /// ParametrageDSNIdentiteBancaireBindingObject before the
        /// IParametrageDSNIdentiteBancaireSpecifique test is reached. A new kind needs its own
        /// branch before the final throw.
        /// </summary>
        public static ParametrageDeclarationEtablissementBindingObject NewConcreteParametrageDeclarationEtablissementBindingObject(UbiClass cls)
        {
            if (typeof(AlteTra.Model.DeclarationDADSU.IParametrageDADSUEmetteur).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDADSUEmetteurBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDADSU.IParametrageDADSUDeclarant).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDADSUDeclarantBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDADSUResultatBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDUCSRedacteurBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSN.IParametrageDSNEmetteur).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSNEmetteurBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaire).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSNIdentiteBancaireBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSNIdentiteBancaireSpecifiqueBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmetteur).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSIJEmetteurBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSIJEmployeurBindingObject();
            }
            if (typeof(AlteTra.Model.DeclarationDSIJ.IParametrageDSIJDestinataireReglement).IsAssignableFrom(cls.Type))
            {
                return new ParametrageDSIJDestinataireReglementBindingObject();
            }
            // The MSA emitter test is inverted, so a class matching none of the listed interfaces
            // ends in an UbiException naming the class instead of returning null.
            if (!typeof(AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur).IsAssignableFrom(cls.Type))
            {
                throw new Valdera.Kernel.Core.UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
            }
            return new ParametrageMSAEmetteurBindingObject();
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DeclarationsManager.GetParametrageDeclarationEtablissementBySK((Guid) keys["InstanceId"]);
        }

        public bool UI_PrendreEtablissementFixe
        {
            // The four flag getters return false with no business object attached. Their setters
            // are not guarded and throw NullReferenceException in that state.
            get => 
                ((this.ParametrageDeclarationEtablissementInstance != null) && this.ParametrageDeclarationEtablissementInstance.UI_PrendreEtablissementFixe);
            set => 
                this.ParametrageDeclarationEtablissementInstance.UI_PrendreEtablissementFixe = value;
        }

        public bool PrendreEtablissementPrincipal
        {
            get => 
                ((this.ParametrageDeclarationEtablissementInstance != null) && this.ParametrageDeclarationEtablissementInstance.PrendreEtablissementPrincipal);
            set => 
                this.ParametrageDeclarationEtablissementInstance.PrendreEtablissementPrincipal = value;
        }

        public bool PrendreEtablissementSalarie
        {
            get => 
                ((this.ParametrageDeclarationEtablissementInstance != null) && this.ParametrageDeclarationEtablissementInstance.PrendreEtablissementSalarie);
            set => 
                this.ParametrageDeclarationEtablissementInstance.PrendreEtablissementSalarie = value;
        }

        public bool UI_PrendreTiersDeclarant
        {
            get => 
                ((this.ParametrageDeclarationEtablissementInstance != null) && this.ParametrageDeclarationEtablissementInstance.UI_PrendreTiersDeclarant);
            set => 
                this.ParametrageDeclarationEtablissementInstance.UI_PrendreTiersDeclarant = value;
        }

        /// <summary>
        /// Matches only when "InstanceId" is present and equal to this instance's id; a non-Guid
        /// value throws on the cast.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values) => 
            (values.Contains("InstanceId") && (((Guid) values["InstanceId"]) == base.InstanceId));

        public UbiDataBindingLinkProperty<EtablissementBindingObject> EtablissementFixe
        {
            get
            {
                // A new link property is built on every read. It holds no item without a business
                // object or a fixed etablissement, and one item otherwise.
                UbiDataBindingLinkProperty<EtablissementBindingObject> property1 = new UbiDataBindingLinkProperty<EtablissementBindingObject>(new UbiDataBindingLinkProperty<EtablissementBindingObject>.NewDataBindingObject(this.NewEtablissementFixe));
                if (this.ParametrageDeclarationEtablissementInstance?.EtablissementFixe != null)
                {
                    EtablissementBindingObject item = new EtablissementBindingObject();
                    item.SetBusinessObject(this.ParametrageDeclarationEtablissementInstance.EtablissementFixe);
                    property1.Add(item);
                }
                return property1;
            }
        }

        public Guid? IdEtablissementFixe
        {
            get
            {
                // A null result means either that no business object is attached or that no fixed
                // etablissement id is set; the getter does not tell these apart. IdTiersDeclarant
                // behaves the same way.
                if (this.ParametrageDeclarationEtablissementInstance == null)
                {
                    return null;
                }
                return this.ParametrageDeclarationEtablissementInstance.IdEtablissementFixe;
            }
            set
            {
                this.ParametrageDeclarationEtablissementInstance.IdEtablissementFixe = value;
            }
        }

        public Guid? IdTiersDeclarant
        {
            get
            {
                if (this.ParametrageDeclarationEtablissementInstance == null)
                {
                    return null;
                }
                return this.ParametrageDeclarationEtablissementInstance.IdTiersDeclarant;
            }
            set
            {
                this.ParametrageDeclarationEtablissementInstance.IdTiersDeclarant = value;
            }
        }

        /// <summary>
        /// The as cast yields null for an unset or mismatched Transactable, which every getter
        /// checks.
        /// </summary>
        public IParametrageDeclarationEtablissement ParametrageDeclarationEtablissementInstance =>
            (base.Transactable as IParametrageDeclarationEtablissement);
    }
}
