/*
 * Exposes an ISalarieEvenementDSN model object to data binding and picks the concrete binding
 * subclass for each event interface. Every property reads through SalarieEvenementDSNInstance, a
 * soft cast of the bound Transactable. Reads fall back to Guid.Empty, false or an empty string
 * when nothing of that type is bound, while setters write straight to the model.
 * SalarieEvenementDSNBindingManager creates binding objects through the static factory, which
 * tests the model class against four event interfaces, and then attaches the model object with
 * SetBusinessObject. Lookups by the "InstanceId" key go to
 * DeclarationDSNManager.GetSalarieEvenementDSNByPK.
 */
using System;
using System.Collections;

using System.ComponentModel;
using System.Data;

using System.Collections.Generic;


using AlteTra.Model.DeclarationDSN;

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
    /// Abstract, so instances come only from the subclasses returned by
    /// NewConcreteSalarieEvenementDSNBindingObject; the attributes name the manager type and the
    /// interface string for this binding.
    /// </summary>
    [System.SerializableAttribute()]
    [Valdera.Kernel.DataBinding.UbiDataBindingManagerTypeAttribute(typeof(SalarieEvenementDSNBindingManager))]
    [Valdera.Kernel.DataBinding.UbiDataBindingFactoryNameAttribute("ISalarieEvenementDSN")]
    public abstract class SalarieEvenementDSNBindingObject : PaieDataBindingObject
    {

        protected SalarieEvenementDSNBindingObject()
        {
        }


        /// <summary>
        /// Null when nothing is bound or the Transactable does not implement ISalarieEvenementDSN;
        /// every getter below uses this null to choose its fallback.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN SalarieEvenementDSNInstance
        {
            get
            { return this.Transactable as AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN; }
        }



        public System.Guid IdSalarieDadsu
        {
            get { return this.SalarieEvenementDSNInstance?.IdSalarieDadsu ?? System.Guid.Empty; }
            // Setters dereference the instance without a check, so assigning while nothing of this
            // type is bound throws NullReferenceException.
            set { this.SalarieEvenementDSNInstance.IdSalarieDadsu = value; }
        }

        public bool Exclu
        {
            get { return this.SalarieEvenementDSNInstance?.Exclu ?? bool.Parse("False"); }
            set { this.SalarieEvenementDSNInstance.Exclu = value; }
        }



        public string LabelNomPrenomSalarie
        {
            get { return this.SalarieEvenementDSNInstance?.LabelNomPrenomSalarie ?? ""; }
        }



        public string LabelMatriculeSalarie
        {
            get { return this.SalarieEvenementDSNInstance?.LabelMatriculeSalarie ?? ""; }
        }

        public bool NePasSignaler
        {
            get { return this.SalarieEvenementDSNInstance?.NePasSignaler ?? bool.Parse("False"); }
            set { this.SalarieEvenementDSNInstance.NePasSignaler = value; }
        }



        public string NomSalarie
        {
            get { return this.SalarieEvenementDSNInstance?.NomSalarie ?? ""; }
        }



        public string PrenomSalarie
        {
            get { return this.SalarieEvenementDSNInstance?.PrenomSalarie ?? ""; }
        }



        /// <summary>
        /// Factory handed to the SalarieDADSU link: it builds a fresh binding object and binds it
        /// to a new model object from that object's own CreateObject.
        /// </summary>
        private SalarieDADSUBindingObject NewSalarieDADSU()
        {
            SalarieDADSUBindingObject item = new SalarieDADSUBindingObject();
            item.SetBusinessObject(item.CreateObject());

            return item;
        }

        public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
        {
            get
            {
                // The link holds zero or one item, the related ISalarieDADSU wrapped in a new
                // binding object, and it is rebuilt on every read of the property.
                UbiDataBindingLinkProperty<SalarieDADSUBindingObject> link = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
                AlteTra.Model.DeclarationDADSU.ISalarieDADSU salariedadsu = this.SalarieEvenementDSNInstance?.SalarieDADSU;
                if (salariedadsu != null)
                {
                    SalarieDADSUBindingObject item = new SalarieDADSUBindingObject();

                    item.SetBusinessObject(salariedadsu);
                    link.Add(item);
                }

                return link;
            }
        }



        /// <summary>
        /// Returns null when the key is absent; a present value must be a boxed Guid, otherwise the
        /// unboxing cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetSalarieEvenementDSNByPK(id);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so a missing key gives false before any cast; a present
        /// key must hold a Guid equal to this object's InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Tests cls.Type against the four interfaces in order and returns the first match, so a
        /// class implementing several gets the earliest one listed. For example, a type
        /// implementing ISalarieFinContratDSN yields a SalarieFinContratDSNBindingObject with no
        /// business object attached yet.
        /// </summary>
        public static SalarieEvenementDSNBindingObject NewConcreteSalarieEvenementDSNBindingObject(UbiClass cls)
        {

            if (typeof(ISalarieArretTravailDSN).IsAssignableFrom(cls.Type))
            {
                return new SalarieArretTravailDSNBindingObject();
            }

            if (typeof(ISalarieFinContratDSN).IsAssignableFrom(cls.Type))
            {
                return new SalarieFinContratDSNBindingObject();
            }

            if (typeof(ISalarieChomageSansRuptureDSN).IsAssignableFrom(cls.Type))
            {
                return new SalarieChomageSansRuptureDSNBindingObject();
            }

            if (typeof(ISalarieAmorcageDonneesVariablesDSN).IsAssignableFrom(cls.Type))
            {
                return new SalarieAmorcageDonneesVariablesDSNBindingObject();
            }


            // Any other class ends here, including one that implements only ISalarieEvenementDSN.
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }

        public static SalarieEvenementDSNBindingObject NewConcreteBindingObject(AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN salarieEvenementDSN)
        {
            return NewConcreteSalarieEvenementDSNBindingObject(salarieEvenementDSN.GetFactory());
        }

    }

    public class SalarieEvenementDSNBindingManager : PaieDataBindingManager
    {

        public SalarieEvenementDSNBindingManager()
        {
        }

        /// <summary>
        /// Blank objects are still typed by the requested class, so an unsupported class throws
        /// UbiException here as well.
        /// </summary>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            return SalarieEvenementDSNBindingObject.NewConcreteSalarieEvenementDSNBindingObject(cls);
        }

        /// <summary>
        /// Two steps are needed because the factory only picks the concrete type and
        /// SetBusinessObject then attaches the model object; the cast throws if the transactable is
        /// not an ISalarieEvenementDSN.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject item = SalarieEvenementDSNBindingObject.NewConcreteBindingObject((AlteTra.Model.DeclarationDSN.ISalarieEvenementDSN)transactable);
            item.SetBusinessObject(transactable);
            return item;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(SalarieEvenementDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid id = (System.Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetSalarieEvenementDSNByPK(id);
        }

        /// <summary>
        /// Narrows the base list to this type, and any item of another type makes the cast throw.
        /// This method is not flagged as the default select method.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
        public List<SalarieEvenementDSNBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(
                delegate (UbiDataBindingObject item)
                {
                    return (SalarieEvenementDSNBindingObject)item;
                }
            );
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
        public SalarieEvenementDSNBindingObject Select(IDictionary keys)
        {
            return (SalarieEvenementDSNBindingObject)base.Select(keys);
        }

    }
#pragma warning restore
}
