/*
 * Shared binding base for MSA declaration lines. It exposes the common fields, the link to the
 * parent MSA and the lookup by "InstanceId". Because the class is abstract, a static factory
 * chooses the concrete binding class from the business object's class: entreprise, établissement
 * or salarié lines, with salarié lines sent on to their own factory. The manager sends both empty
 * and wrapping creation through that factory, so selects return concrete subclasses typed as this
 * base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    [Serializable()]
    [UbiDataBindingManagerType(typeof(LigneMSAAncetreBindingManager))]
    [UbiDataBindingFactoryName("ILigneMSAAncetre")]
    public abstract class LigneMSAAncetreBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Protected, so only the concrete line binding objects can be built. The factory below
        /// creates them.
        /// </summary>
        protected LigneMSAAncetreBindingObject()
        { }

        /// <summary>
        /// Instance de l'objet métier courant
        /// </summary>
        public ILigneMSAAncetre LigneMSAAncetreInstance { get { return Transactable as ILigneMSAAncetre; } }

         /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        public string IdentifiantEntreprise
        {
            // Reads "" for a missing line or a null value; the setter needs an attached line.
            get { return LigneMSAAncetreInstance?.IdentifiantEntreprise ?? ""; }
            set { LigneMSAAncetreInstance.IdentifiantEntreprise = value; }
        }

        /// <summary>
        /// Identifiant de la MSA
        /// </summary>
        public Guid IdMSA
        {
            // A missing line reads as Guid.Empty.
            get { return LigneMSAAncetreInstance == null ? Guid.Empty : LigneMSAAncetreInstance.IdMSA; }
            set { LigneMSAAncetreInstance.IdMSA = value; }
        }

        /// <summary>
        /// Guid identifiant du code MSA Etablissement
        /// </summary>
        public Guid? IdMSAEntite
        {
            // Nullable link to the MSA entity: null both when no line is attached and when the
            // link is unset.
            get { return LigneMSAAncetreInstance == null ? null : LigneMSAAncetreInstance.IdMSAEntite; }
            set { LigneMSAAncetreInstance.IdMSAEntite = value; }
        }

        /// <summary>
        /// Identifiant de l'entreprise initial
        /// </summary>
        public string IdentifiantEntrepriseInitial
        {
            get { return LigneMSAAncetreInstance?.IdentifiantEntrepriseInitial ?? ""; }
            set { LigneMSAAncetreInstance.IdentifiantEntrepriseInitial = value; }
        }

        #region Navigation Properties

        /// <summary>
        /// Factory given to the MSA link property. It creates a new MSA business object through
        /// MSABindingObject.CreateObject and wraps it.
        /// </summary>
        private MSABindingObject NewMSA()
        {
            MSABindingObject LinkDataBindingObject = new MSABindingObject();
            LinkDataBindingObject.SetBusinessObject(LinkDataBindingObject.CreateObject());
            return LinkDataBindingObject;
        }

        public UbiDataBindingLinkProperty<MSABindingObject> MSA
        {
            get
            {
                // Built on every read: zero items without a line or a parent MSA, otherwise one
                // MSABindingObject wrapping the parent.
                UbiDataBindingLinkProperty<MSABindingObject> LinkProperty = new UbiDataBindingLinkProperty<MSABindingObject>(NewMSA);
                IMSA LinkTransactable = LigneMSAAncetreInstance == null ? null : LigneMSAAncetreInstance.MSA;
                if (LinkTransactable != null)
                {
                    MSABindingObject LinkDataBindingObject = new MSABindingObject();
                    LinkDataBindingObject.SetBusinessObject(LinkTransactable);
                    LinkProperty.Add(LinkDataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            // Looks up through the ancestor-level getter, so any line kind can come back.
            // Subclasses such as the entreprise line override this with their own getter.
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAAncetreByPK(keyInstanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

/// <summary>
/// The checks run in order and the first match wins: entreprise, then établissement, then salarié.
/// A type implementing more than one of these interfaces gets the earliest one. For example, a
/// class whose Type implements ILigneMSAEtablissement but not ILigneMSAEntreprise yields a
/// LigneMSAEtablissementBindingObject. A type matching none of them throws UbiException with the
/// class name.
/// </summary>
public static LigneMSAAncetreBindingObject NewConcreteLigneMSAAncetreBindingObject(UbiClass cls) 
        { 
            if(typeof(ILigneMSAEntreprise).IsAssignableFrom(cls.Type))
                return new LigneMSAEntrepriseBindingObject();
            if(typeof(ILigneMSAEtablissement).IsAssignableFrom(cls.Type))
                return new LigneMSAEtablissementBindingObject();
            if(typeof(ILigneMSASalarie).IsAssignableFrom(cls.Type))
                return LigneMSASalarieBindingObject.NewConcreteLigneMSASalarieBindingObject(cls);
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object."); 
        }

        public static LigneMSAAncetreBindingObject NewConcreteBindingObject(ILigneMSAAncetre ligneMSAAncetre)
        {
            // Uses the class returned by the business object's GetFactory, so the concrete binding
            // type follows the runtime class, not the declared interface.
            return NewConcreteLigneMSAAncetreBindingObject(ligneMSAAncetre.GetFactory());
        }
    }

    #region Binding Manager
    public class LigneMSAAncetreBindingManager : PaieDataBindingManager
    {
        public LigneMSAAncetreBindingManager()
        { }
        
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls) 
        { 
            // The base type is abstract, so empty binding objects must also come from the
            // concrete-type factory.
            return LigneMSAAncetreBindingObject.NewConcreteLigneMSAAncetreBindingObject(cls);
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // First picks the concrete binding class, then attaches the transactable. The cast
            // throws if the transactable is not an ILigneMSAAncetre.
            UbiDataBindingObject DataBindingObject = LigneMSAAncetreBindingObject.NewConcreteBindingObject((ILigneMSAAncetre)transactable);
            DataBindingObject.SetBusinessObject(transactable);
            return DataBindingObject;
        }

        /// <summary>
        /// Reports the abstract base type, even though the instances are always concrete
        /// subclasses.
        /// </summary>
        public override Type DataBindingObjectType { get { return typeof(LigneMSAAncetreBindingObject); } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAAncetreByPK(keyInstanceId);
        }

        /// <summary>
        /// Marked as a select method without the default flag that the concrete managers set.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public new List<LigneMSAAncetreBindingObject> SelectObjects()
        {
            // All items are subclasses of this type, so each cast succeeds for items from this
            // hierarchy.
            return base.SelectObjects().ConvertAll<LigneMSAAncetreBindingObject>(item => (LigneMSAAncetreBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public new LigneMSAAncetreBindingObject Select(IDictionary keys)
        {
            return (LigneMSAAncetreBindingObject)base.Select(keys);
        }
    }
    #endregion
}
