/*
 * Adapts three declaration association entities for data binding:
 * AssociationCalculDonneeRubriqueRegularisation, AssociationCalculDonneeVariableRegularisation and
 * AssociationContactDeclarationEtablissement. Each has a binding object and a matching manager.
 * The manager's NewBindingObject wraps an entity with SetBusinessObject, and the binding object
 * reads it back through an interface-typed Instance property. Getters return Guid.Empty,
 * String.Empty, false, null or the enum default when no matching entity is bound. Link properties
 * wrap the related entity, if any, in a new binding object, and their factories create fresh
 * entities through CreateObject. Key-based SelectObject throws on all six types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Sage.Common.Tools;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    #region AssociationCalculDonneeRubriqueRegularisation

    /// <summary>
    /// Implements a AssociationCalculDonneeRubriqueRegularisation instance controler.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCalculDonneeRubriqueRegularisationBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCalculDonneeRubriqueRegularisation")]
    public sealed class AssociationCalculDonneeRubriqueRegularisationBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// AssociationCalculDonneeRubriqueRegularisationBindingObject constructor.
        /// </summary>
        public AssociationCalculDonneeRubriqueRegularisationBindingObject()
        {}

        /// <summary>
        /// Provides interface access to the associated business component.
        /// </summary>
        public IAssociationCalculDonneeRubriqueRegularisation AssociationCalculDonneeRubriqueRegularisationInstance
        {
            // The 'as' cast yields null when no business object is bound or when the bound one
            // does not implement IAssociationCalculDonneeRubriqueRegularisation. Every getter
            // below treats that null as "no data" and returns a default instead of throwing.
            get { return Transactable as IAssociationCalculDonneeRubriqueRegularisation; }
        }

        #region public Properties

        /// <summary>
        /// IdCalculDonneeRegularisation
        /// </summary>
        public Guid IdCalculDonneeRegularisation
        {
            // Getter and setter are asymmetric. The getter falls back to Guid.Empty when Instance
            // is null, but the setter dereferences Instance directly and throws
            // NullReferenceException if no matching entity is bound. A business object must
            // therefore be set before any property is written.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.IdCalculDonneeRegularisation ?? Guid.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.IdCalculDonneeRegularisation = value; }
        }

        /// <summary>
        /// IdRubrique
        /// </summary>
        public Guid IdRubrique
        {
            // IdRubrique follows the same rule: it reads Guid.Empty when unbound, so that value
            // alone cannot separate an unbound object from an entity whose id is empty.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.IdRubrique ?? Guid.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.IdRubrique = value; }
        }

        /// <summary>
        /// Nature
        /// </summary>
        public String Nature
        {
            // String properties give String.Empty both when nothing is bound and when the entity's
            // own value is null, so a binding consumer cannot tell those two cases apart from this
            // property.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Nature ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Nature = value; }
        }

        /// <summary>
        /// Unite
        /// </summary>
        public String Unite
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Unite ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Unite = value; }
        }

        /// <summary>
        /// Desactive
        /// </summary>
        public Boolean Desactive
        {
            // With no bound entity, Desactive reads false, the same value an active record
            // reports.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Desactive ?? false; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Desactive = value; }
        }

        /// <summary>
        /// Element
        /// </summary>
        public TypeElementCalculDonneeEnum Element
        {
            // The fallback default(TypeElementCalculDonneeEnum) is the enum's zero value. An
            // unbound object therefore reports whichever member maps to 0, or a bare 0 if no
            // member does.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Element ?? default(TypeElementCalculDonneeEnum); }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Element = value; }
        }

        /// <summary>
        /// ElementLocalizedLabel
        /// </summary>
        public string ElementLocalizedLabel
        {
            // Reads through Element rather than the instance. With no entity bound it still
            // returns a label, that of the zero enum value, instead of throwing. The text comes
            // from UbiCSharpEnum.Domain.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Element); }
        }

        /// <summary>
        /// NatureParent
        /// </summary>
        public String NatureParent
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.NatureParent ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.NatureParent = value; }
        }

        /// <summary>
        /// NatureParentDefaut
        /// </summary>
        public String NatureParentDefaut
        {
            // Read-only here, as are NatureParentOrigine and OrigineGroupeDonnee. A bound form can
            // only show these values, never write them back through this object.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.NatureParentDefaut ?? String.Empty; }
        }

        /// <summary>
        /// OrigineNatureParent
        /// </summary>
        public OrigineNatureParent NatureParentOrigine
        {
            // Unbound, this yields OrigineNatureParent's zero value, which
            // NatureParentOrigineLocalizedLabel then turns into a label.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.NatureParentOrigine ?? default(OrigineNatureParent); }
        }

        /// <summary>
        /// NatureParentOrigineLocalizedLabel
        /// </summary>
        public string NatureParentOrigineLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(NatureParentOrigine); }
        }

        /// <summary>
        /// NatureParentPaie
        /// </summary>
        public String NatureParentPaie
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.NatureParentPaie ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.NatureParentPaie = value; }
        }

        /// <summary>
        /// NatureParentSaisie
        /// </summary>
        public String NatureParentSaisie
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.NatureParentSaisie ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.NatureParentSaisie = value; }
        }

        /// <summary>
        /// DateDebutRegularisation
        /// </summary>
        public DateTime? DateDebutRegularisation
        {
            // Uses an explicit null test instead of ?. because the entity's date must go through
            // UbiDate.ToNullableDateTime. With no entity the result is null; otherwise it is
            // whatever that conversion returns for the stored value.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance == null ? default(DateTime?) : UbiDate.ToNullableDateTime(AssociationCalculDonneeRubriqueRegularisationInstance.DateDebutRegularisation); }
            // The incoming nullable DateTime, null included, is converted with
            // UbiDate.FromNullableDateTime before storing. Like the other setters, this one needs
            // a bound entity.
            set { AssociationCalculDonneeRubriqueRegularisationInstance.DateDebutRegularisation = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// DateFinRegularisation
        /// </summary>
        public DateTime? DateFinRegularisation
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance == null ? default(DateTime?) : UbiDate.ToNullableDateTime(AssociationCalculDonneeRubriqueRegularisationInstance.DateFinRegularisation); }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.DateFinRegularisation = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Sens
        /// </summary>
        public AjoutEnum Sens
        {
            // Unbound, Sens reads default(AjoutEnum), the member with value 0 if there is one.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Sens ?? default(AjoutEnum); }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Sens = value; }
        }

        /// <summary>
        /// SensLocalizedLabel
        /// </summary>
        public string SensLocalizedLabel
        {
            // Recomputed from Sens on every read with nothing cached, so the label follows any
            // change written through Sens.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

        /// <summary>
        /// Groupe
        /// </summary>
        public String Groupe
        {
            // Groupe, GroupePaie and GroupeSaisie each forward to their own entity member. This
            // binding object never derives one of them from another.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.Groupe ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.Groupe = value; }
        }

        /// <summary>
        /// GroupePaie
        /// </summary>
        public String GroupePaie
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.GroupePaie ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.GroupePaie = value; }
        }

        /// <summary>
        /// GroupeSaisie
        /// </summary>
        public String GroupeSaisie
        {
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.GroupeSaisie ?? String.Empty; }
            set { AssociationCalculDonneeRubriqueRegularisationInstance.GroupeSaisie = value; }
        }

        /// <summary>
        /// OrigineGroupe
        /// </summary>
        public OrigineGroupe OrigineGroupeDonnee
        {
            // The property is named OrigineGroupeDonnee but typed OrigineGroupe. Unbound, it
            // yields that enum's zero value.
            get { return AssociationCalculDonneeRubriqueRegularisationInstance?.OrigineGroupeDonnee ?? default(OrigineGroupe); }
        }

        /// <summary>
        /// OrigineGroupeDonneeLocalizedLabel
        /// </summary>
        public string OrigineGroupeDonneeLocalizedLabel
        {
            // The label reads through OrigineGroupeDonnee, so an unbound object still gets a
            // label, for the zero value.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(OrigineGroupeDonnee); }
        }

        #endregion

        #region public custom properties

        /// <summary>
        /// Créer un lien vers un business component CalculDonneeRegularisationBindingObject
        /// </summary>
        private CalculDonneeRegularisationBindingObject NewCalculDonneeRegularisation()
        {
            // This is the factory passed to the CalculDonneeRegularisation link property. It
            // builds a new binding object and backs it with a fresh entity from that object's own
            // CreateObject, so a newly added link target is never an empty wrapper.
            CalculDonneeRegularisationBindingObject link = new CalculDonneeRegularisationBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// CalculDonneeRegularisation
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> CalculDonneeRegularisation
        {
            get
            {
                // A new link property is built on every read, with NewCalculDonneeRegularisation
                // as its factory for new targets. Nothing is cached, so each read rebuilds from
                // the entity's current CalculDonneeRegularisation.
                var uiLink = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>(NewCalculDonneeRegularisation);

                // Null when no entity is bound or when the entity has no related
                // CalculDonneeRegularisation. In both cases the link property is returned empty;
                // otherwise it holds exactly one wrapper.
                var businessLink = AssociationCalculDonneeRubriqueRegularisationInstance?.CalculDonneeRegularisation;
                if (businessLink != null)
                {
                    // The related entity gets a new wrapper on each read, so two reads give
                    // distinct binding objects over whatever the entity returns.
                    CalculDonneeRegularisationBindingObject link = new CalculDonneeRegularisationBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        /// <summary>
        /// Créer un lien vers un business component RubriqueBindingObject
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            // Factory for new Rubrique link targets. The RubriqueBindingObject creates its own
            // entity through CreateObject before the link property receives it.
            RubriqueBindingObject link = new RubriqueBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// Rubrique
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                var uiLink = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);

                // Same zero-or-one shape as CalculDonneeRegularisation: an unbound object or a
                // missing Rubrique gives an empty link list, otherwise one RubriqueBindingObject.
                var businessLink = AssociationCalculDonneeRubriqueRegularisationInstance?.Rubrique;
                if (businessLink != null)
                {
                    RubriqueBindingObject link = new RubriqueBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sélectionner une instance pour un traitement en cascade
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Throws UbiException for any keys, including null or empty, so this binding object
            // cannot be located by key through SelectObject.
            throw new UbiException("Invalid call to AssociationCalculDonneeRubriqueRegularisationBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Permet de vérifier si une clé primaire est bien dans les valeurs.
        /// </summary>
        /// <param name="values">Les values à vérifier.</param>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        { return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId); }

        /// <summary>
        /// Créer une instance de l'entité correspondante.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Supplies the entity for a fresh binding object of this type, in the same
            // create-then-SetBusinessObject pattern that the link factories in this file use for
            // their own target types.
            return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeRubriqueRegularisation();
        }

        #endregion
    }
    #endregion

    #region AssociationCalculDonneeRubriqueRegularisationBindingManager

    /// <summary>
    /// Implemente l'objet de liaison AssociationCalculDonneeRubriqueRegularisation.
    /// </summary>
    public class AssociationCalculDonneeRubriqueRegularisationBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AssociationCalculDonneeRubriqueRegularisationBindingManager()
        { }

        #region Overrides

        /// <summary>
        /// Crée un nouvel objet de liaison à partir d'une entité.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the supplied entity. If transactable does not implement
            // IAssociationCalculDonneeRubriqueRegularisation, the result's Instance is null and
            // its getters return defaults.
            UbiDataBindingObject bindingObject = new AssociationCalculDonneeRubriqueRegularisationBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Obtenir le type de l'objet de stockage des données UI
        /// </summary>
        /// <returns>Ce type.</returns>
        public override Type DataBindingObjectType
        {
            // Reports the concrete type that NewBindingObject builds; the typed SelectObjects and
            // Select below cast to this same type.
            get { return typeof(AssociationCalculDonneeRubriqueRegularisationBindingObject); }
        }

        /// <summary>
        /// Sélectionner une instance pour un traitement catalogué.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Throws for any keys, as the binding object's override does.
            throw new UbiException("Invalid call to AssociationCalculDonneeRubriqueRegularisationBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Sélectionner l'ensemble des instances.
        /// </summary>
        /// <returns>AssociationCalculDonneeRubriqueRegularisationBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCalculDonneeRubriqueRegularisationBindingObject> SelectObjects()
        { return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item) { return (AssociationCalculDonneeRubriqueRegularisationBindingObject)item; }); }

        /// <summary>
        /// SELECT Method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCalculDonneeRubriqueRegularisationBindingObject Select(IDictionary keys)
        { return (AssociationCalculDonneeRubriqueRegularisationBindingObject)base.Select(keys); }

        #endregion
    }
    #endregion

    #region AssociationCalculDonneeVariableRegularisation

    /// <summary>
    /// Implements a AssociationCalculDonneeVariableRegularisation instance controler.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCalculDonneeVariableRegularisationBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCalculDonneeVariableRegularisation")]
    public sealed class AssociationCalculDonneeVariableRegularisationBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// AssociationCalculDonneeVariableRegularisationBindingObject constructor.
        /// </summary>
        public AssociationCalculDonneeVariableRegularisationBindingObject()
        {}

        /// <summary>
        /// Provides interface access to the associated business component.
        /// </summary>
        public IAssociationCalculDonneeVariableRegularisation AssociationCalculDonneeVariableRegularisationInstance
        {
            // This is the same null-returning cast as the rubrique association. This type carries
            // the variable side only and has no Element, Groupe or OrigineGroupeDonnee members.
            get { return Transactable as IAssociationCalculDonneeVariableRegularisation; }
        }

        #region public Properties

        /// <summary>
        /// IdCalculDonneeRegularisation
        /// </summary>
        public Guid IdCalculDonneeRegularisation
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.IdCalculDonneeRegularisation ?? Guid.Empty; }
            // Writes require a bound IAssociationCalculDonneeVariableRegularisation; otherwise the
            // direct member access throws NullReferenceException.
            set { AssociationCalculDonneeVariableRegularisationInstance.IdCalculDonneeRegularisation = value; }
        }

        /// <summary>
        /// IdVariable
        /// </summary>
        public Guid IdVariable
        {
            // IdVariable reads Guid.Empty when unbound. The Variable link property below resolves
            // the related entity independently of this id.
            get { return AssociationCalculDonneeVariableRegularisationInstance?.IdVariable ?? Guid.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.IdVariable = value; }
        }

        /// <summary>
        /// Nature
        /// </summary>
        public String Nature
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.Nature ?? String.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.Nature = value; }
        }

        /// <summary>
        /// Unite
        /// </summary>
        public String Unite
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.Unite ?? String.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.Unite = value; }
        }

        /// <summary>
        /// Desactive
        /// </summary>
        public Boolean Desactive
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.Desactive ?? false; }
            set { AssociationCalculDonneeVariableRegularisationInstance.Desactive = value; }
        }

        /// <summary>
        /// NatureParent
        /// </summary>
        public String NatureParent
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.NatureParent ?? String.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.NatureParent = value; }
        }

        /// <summary>
        /// NatureParentDefaut
        /// </summary>
        public String NatureParentDefaut
        {
            // Read-only mirror of the entity. NatureParentDefaut and NatureParentOrigine have no
            // setters in this class either.
            get { return AssociationCalculDonneeVariableRegularisationInstance?.NatureParentDefaut ?? String.Empty; }
        }

        /// <summary>
        /// OrigineNatureParent
        /// </summary>
        public OrigineNatureParent NatureParentOrigine
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.NatureParentOrigine ?? default(OrigineNatureParent); }
        }

        /// <summary>
        /// NatureParentOrigineLocalizedLabel
        /// </summary>
        public string NatureParentOrigineLocalizedLabel
        {
            // Computed from NatureParentOrigine. With no entity it is the label of
            // OrigineNatureParent's zero value, not an empty string.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(NatureParentOrigine); }
        }

        /// <summary>
        /// NatureParentPaie
        /// </summary>
        public String NatureParentPaie
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.NatureParentPaie ?? String.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.NatureParentPaie = value; }
        }

        /// <summary>
        /// NatureParentSaisie
        /// </summary>
        public String NatureParentSaisie
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.NatureParentSaisie ?? String.Empty; }
            set { AssociationCalculDonneeVariableRegularisationInstance.NatureParentSaisie = value; }
        }

        /// <summary>
        /// DateDebutRegularisation
        /// </summary>
        public DateTime? DateDebutRegularisation
        {
            // Returns null without calling UbiDate when no entity is bound. The conversion needs
            // the entity's date member, which cannot be reached through a null instance.
            get { return AssociationCalculDonneeVariableRegularisationInstance == null ? default(DateTime?) : UbiDate.ToNullableDateTime(AssociationCalculDonneeVariableRegularisationInstance.DateDebutRegularisation); }
            set { AssociationCalculDonneeVariableRegularisationInstance.DateDebutRegularisation = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// DateFinRegularisation
        /// </summary>
        public DateTime? DateFinRegularisation
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance == null ? default(DateTime?) : UbiDate.ToNullableDateTime(AssociationCalculDonneeVariableRegularisationInstance.DateFinRegularisation); }
            // Converts the value, null included, with UbiDate.FromNullableDateTime before it
            // reaches the entity.
            set { AssociationCalculDonneeVariableRegularisationInstance.DateFinRegularisation = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Sens
        /// </summary>
        public AjoutEnum Sens
        {
            get { return AssociationCalculDonneeVariableRegularisationInstance?.Sens ?? default(AjoutEnum); }
            set { AssociationCalculDonneeVariableRegularisationInstance.Sens = value; }
        }

        /// <summary>
        /// SensLocalizedLabel
        /// </summary>
        public string SensLocalizedLabel
        {
            // Label of Sens, recomputed on each read. Unbound, it labels default(AjoutEnum).
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

        #endregion

        #region public custom properties

        /// <summary>
        /// Créer un lien vers un business component CalculDonneeRegularisationBindingObject
        /// </summary>
        private CalculDonneeRegularisationBindingObject NewCalculDonneeRegularisation()
        {
            // Builds a binding object backed by a fresh entity from
            // CalculDonneeRegularisationBindingObject.CreateObject. The link property uses it when
            // a new target is requested.
            CalculDonneeRegularisationBindingObject link = new CalculDonneeRegularisationBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// CalculDonneeRegularisation
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> CalculDonneeRegularisation
        {
            get
            {
                // The link property is rebuilt on each read and carries
                // NewCalculDonneeRegularisation as its creation callback.
                var uiLink = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>(NewCalculDonneeRegularisation);

                // An unbound object or a missing related entity gives null here, which leaves the
                // returned link list empty.
                var businessLink = AssociationCalculDonneeVariableRegularisationInstance?.CalculDonneeRegularisation;
                if (businessLink != null)
                {
                    CalculDonneeRegularisationBindingObject link = new CalculDonneeRegularisationBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        /// <summary>
        /// Créer un lien vers un business component VariableBindingObject
        /// </summary>
        private VariableBindingObject NewVariable()
        {
            // Factory for new Variable link targets. The VariableBindingObject gets its own entity
            // from CreateObject before being handed over.
            VariableBindingObject link = new VariableBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// Variable
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get
            {
                var uiLink = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);

                // Empty link when unbound or when the entity has no Variable; otherwise exactly
                // one VariableBindingObject wrapping it.
                var businessLink = AssociationCalculDonneeVariableRegularisationInstance?.Variable;
                if (businessLink != null)
                {
                    VariableBindingObject link = new VariableBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sélectionner une instance pour un traitement en cascade
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Throws UbiException for every call, whatever keys are supplied.
            throw new UbiException("Invalid call to AssociationCalculDonneeVariableRegularisationBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Permet de vérifier si une clé primaire est bien dans les valeurs.
        /// </summary>
        /// <param name="values">Les values à vérifier.</param>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        { return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId); }

        /// <summary>
        /// Créer une instance de l'entité correspondante.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Creates the association entity through PaieMainManager.DeclarationsManager for a new
            // binding object of this type.
            return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeVariableRegularisation();
        }

        #endregion
    }
    #endregion

    #region AssociationCalculDonneeVariableRegularisationBindingManager

    /// <summary>
    /// Implemente l'objet de liaison AssociationCalculDonneeVariableRegularisation.
    /// </summary>
    public class AssociationCalculDonneeVariableRegularisationBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AssociationCalculDonneeVariableRegularisationBindingManager()
        { }

        #region Overrides

        /// <summary>
        /// Crée un nouvel objet de liaison à partir d'une entité.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the given entity. Instance is null unless it implements
            // IAssociationCalculDonneeVariableRegularisation.
            UbiDataBindingObject bindingObject = new AssociationCalculDonneeVariableRegularisationBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Obtenir le type de l'objet de stockage des données UI
        /// </summary>
        /// <returns>Ce type.</returns>
        public override Type DataBindingObjectType
        {
            // Must match the type NewBindingObject creates, because SelectObjects and Select cast
            // their results to it.
            get { return typeof(AssociationCalculDonneeVariableRegularisationBindingObject); }
        }

        /// <summary>
        /// Sélectionner une instance pour un traitement catalogué.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Key-based selection throws for any input.
            throw new UbiException("Invalid call to AssociationCalculDonneeVariableRegularisationBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Sélectionner l'ensemble des instances.
        /// </summary>
        /// <returns>AssociationCalculDonneeVariableRegularisationBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationCalculDonneeVariableRegularisationBindingObject> SelectObjects()
        { return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item) { return (AssociationCalculDonneeVariableRegularisationBindingObject)item; }); }

        /// <summary>
        /// SELECT Method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationCalculDonneeVariableRegularisationBindingObject Select(IDictionary keys)
        { return (AssociationCalculDonneeVariableRegularisationBindingObject)base.Select(keys); }

        #endregion
    }
    #endregion

    #region AssociationContactDeclarationEtablissement

    /// <summary>
    /// Implements a AssociationContactDeclarationEtablissement instance controler.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationContactDeclarationEtablissementBindingManager))]
    [UbiDataBindingFactoryName("IAssociationContactDeclarationEtablissement")]
    public sealed class AssociationContactDeclarationEtablissementBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// AssociationContactDeclarationEtablissementBindingObject constructor.
        /// </summary>
        public AssociationContactDeclarationEtablissementBindingObject()
        {}

        /// <summary>
        /// Provides interface access to the associated business component.
        /// </summary>
        public IAssociationContactDeclarationEtablissement AssociationContactDeclarationEtablissementInstance
        {
            // Null when nothing is bound or the bound object is not an
            // IAssociationContactDeclarationEtablissement; the getters below then return
            // Guid.Empty or an empty link.
            get { return Transactable as IAssociationContactDeclarationEtablissement; }
        }

        #region public Properties

        /// <summary>
        /// SourceContactDeclarationInstanceId
        /// </summary>
        public Guid SourceContactDeclarationInstanceId
        {
            // One end of the association, as a raw id. LinkToContactDeclaration exposes the
            // related entity separately, and this object does not compare the two.
            get { return AssociationContactDeclarationEtablissementInstance?.SourceContactDeclarationInstanceId ?? Guid.Empty; }
            // Requires a bound entity; with none, the setter throws NullReferenceException.
            set { AssociationContactDeclarationEtablissementInstance.SourceContactDeclarationInstanceId = value; }
        }

        /// <summary>
        /// TargetEtablissementInstanceId
        /// </summary>
        public Guid TargetEtablissementInstanceId
        {
            // The other end of the association, as an id; Guid.Empty when unbound.
            get { return AssociationContactDeclarationEtablissementInstance?.TargetEtablissementInstanceId ?? Guid.Empty; }
            set { AssociationContactDeclarationEtablissementInstance.TargetEtablissementInstanceId = value; }
        }

        #endregion

        #region public custom properties

        /// <summary>
        /// Créer un lien vers un business component ContactDeclarationBindingObject
        /// </summary>
        private ContactDeclarationBindingObject NewLinkToContactDeclaration()
        {
            // Factory for a new ContactDeclaration link target, backed by an entity from
            // ContactDeclarationBindingObject.CreateObject.
            ContactDeclarationBindingObject link = new ContactDeclarationBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// LinkToContactDeclaration
        /// </summary>
        public UbiDataBindingLinkProperty<ContactDeclarationBindingObject> LinkToContactDeclaration
        {
            get
            {
                // Rebuilt on every read, with NewLinkToContactDeclaration as the callback for
                // creating a target.
                var uiLink = new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>(NewLinkToContactDeclaration);

                // Null when unbound or when no contact is linked; the link list is then empty,
                // otherwise it holds one wrapper.
                var businessLink = AssociationContactDeclarationEtablissementInstance?.LinkToContactDeclaration;
                if (businessLink != null)
                {
                    ContactDeclarationBindingObject link = new ContactDeclarationBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        /// <summary>
        /// Créer un lien vers un business component EtablissementBindingObject
        /// </summary>
        private EtablissementBindingObject NewLinkToEtablissement()
        {
            // Factory for a new Etablissement link target; the EtablissementBindingObject supplies
            // its own entity through CreateObject.
            EtablissementBindingObject link = new EtablissementBindingObject();
            link.SetBusinessObject(link.CreateObject());
            return link;
        }

        /// <summary>
        /// LinkToEtablissement
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> LinkToEtablissement
        {
            get
            {
                var uiLink = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewLinkToEtablissement);

                // Same zero-or-one result as LinkToContactDeclaration: empty when unbound or when
                // no establishment is linked.
                var businessLink = AssociationContactDeclarationEtablissementInstance?.LinkToEtablissement;
                if (businessLink != null)
                {
                    // A new wrapper is made on each read, so references to previously returned
                    // wrappers are not reused.
                    EtablissementBindingObject link = new EtablissementBindingObject();
                    link.SetBusinessObject(businessLink);
                    uiLink.Add(link);
                }

                return uiLink;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sélectionner une instance pour un traitement en cascade
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Throws UbiException for any keys passed.
            throw new UbiException("Invalid call to AssociationContactDeclarationEtablissementBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Permet de vérifier si une clé primaire est bien dans les valeurs.
        /// </summary>
        /// <param name="values">Les values à vérifier.</param>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        { return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId); }

        /// <summary>
        /// Créer une instance de l'entité correspondante.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Entity source for a fresh association binding object, obtained from
            // PaieMainManager.DeclarationsManager.
            return PaieMainManager.DeclarationsManager.CreateAssociationContactDeclarationEtablissement();
        }

        #endregion
    }
    #endregion

    #region AssociationContactDeclarationEtablissementBindingManager

    /// <summary>
    /// Implemente l'objet de liaison AssociationContactDeclarationEtablissement.
    /// </summary>
    public class AssociationContactDeclarationEtablissementBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AssociationContactDeclarationEtablissementBindingManager()
        { }

        #region Overrides

        /// <summary>
        /// Crée un nouvel objet de liaison à partir d'une entité.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the supplied entity. Instance is null unless it implements
            // IAssociationContactDeclarationEtablissement.
            UbiDataBindingObject bindingObject = new AssociationContactDeclarationEtablissementBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Obtenir le type de l'objet de stockage des données UI
        /// </summary>
        /// <returns>Ce type.</returns>
        public override Type DataBindingObjectType
        {
            // The type that SelectObjects and Select cast each result to; it matches what
            // NewBindingObject builds.
            get { return typeof(AssociationContactDeclarationEtablissementBindingObject); }
        }

        /// <summary>
        /// Sélectionner une instance pour un traitement catalogué.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Throws for every call, so lookup by key is not available from this manager.
            throw new UbiException("Invalid call to AssociationContactDeclarationEtablissementBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Sélectionner l'ensemble des instances.
        /// </summary>
        /// <returns>AssociationContactDeclarationEtablissementBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationContactDeclarationEtablissementBindingObject> SelectObjects()
        { return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item) { return (AssociationContactDeclarationEtablissementBindingObject)item; }); }

        /// <summary>
        /// SELECT Method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new AssociationContactDeclarationEtablissementBindingObject Select(IDictionary keys)
        { return (AssociationContactDeclarationEtablissementBindingObject)base.Select(keys); }

        #endregion
    }
    #endregion
}
