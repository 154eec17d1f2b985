/*
 * Wraps a payroll cumul business object (ICumulVariable) so it can be bound to report data
 * sources. The sealed binding object reads the model through the instance cast from Transactable.
 * Its getters fall back to defaults, false or empty strings when nothing is bound, and its setters
 * write straight to the model. Related model lists are re-wrapped on every read. The New...
 * methods create a bound association and stamp this cumul's InstanceId on one of its keys. The
 * manager wraps any transactable in this binding object and resolves the "InstanceId" key through
 * PaieMainManager.PlanPaieManager.GetCumulVariableByPK, the same lookup the binding object uses.
 * Its typed Select methods cast what the base selection returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingObject associé à l'objet métier CumulVariable
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(CumulVariableBindingManager))]
    [UbiDataBindingFactoryNameAttribute("ICumulVariable")]
    public sealed class CumulVariableBindingObject : CalculBindingObject
    {
        public CumulVariableBindingObject() { }
        /// <summary>
        /// Joins the inherited Code and Libelle with " - ": Code "C12" and Libelle "Brut" give "C12
        /// - Brut". Because string concatenation writes a null part as empty, a missing Libelle
        /// gives "C12 - ".
        /// </summary>
        public string Label
        {
            get { return Code + " - " + Libelle; }
        }
        #region instance
        /// <summary>
        /// Accès a l'instance représentant l'objet métier dans le BindingObject (ou null si l'objet n'est pas valorisé)
        /// </summary>
        public AlteTra.Model.PlanPaie.ICumulVariable CumulVariableInstance
        {
            // The as-cast yields null both when nothing is bound and when the bound transactable
            // is not an ICumulVariable. Every getter below treats that null as "no value" and
            // returns a default instead of throwing.
            get { return Transactable as AlteTra.Model.PlanPaie.ICumulVariable; }
        }
        #endregion
        #region properties
        /// <summary>
        /// TypeCumul
        /// </summary>
        public TypeScaleEnum TypeCumul
        {
            // With no instance the getter returns the enum's default (zero) value. The setter has
            // no such guard, so writing needs a bound instance.
            get { return CumulVariableInstance == null ? default(TypeScaleEnum) : CumulVariableInstance.TypeCumul; }
            set { CumulVariableInstance.TypeCumul = value; }
        }
        /// <summary>
        /// TypeCumul
        /// </summary>
        public string TypeCumulLocalizedLabel
        {
            // The label is looked up from the current TypeCumul, so with no instance it is the
            // label of the default enum value, not an empty string.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeCumul); }
        }
        /// <summary>
        /// RecalculAutorise
        /// </summary>
        public bool RecalculAutorise
        {
            get { return CumulVariableInstance == null ? false : CumulVariableInstance.RecalculAutorise; }
            set { CumulVariableInstance.RecalculAutorise = value; }
        }
        /// <summary>
        /// NatureCumul
        /// </summary>
        public NatureCumul NatureCumul
        {
            // Same fallback as TypeCumul: the default NatureCumul when unbound, and the setter
            // needs a bound instance.
            get { return CumulVariableInstance == null ? default(NatureCumul) : CumulVariableInstance.NatureCumul; }
            set { CumulVariableInstance.NatureCumul = value; }
        }
        /// <summary>
        /// NatureCumul
        /// </summary>
        public string NatureCumulLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.NatureCumul); }
        }
        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            // A null description and an unbound object both read as "", so bound controls get a
            // string rather than null. Writing "" stores an empty string.
            get { return CumulVariableInstance?.Description ?? ""; }
            set { CumulVariableInstance.Description = value; }
        }
        /// <summary>
        /// NonStocke
        /// </summary>
        public bool NonStocke
        {
            get { return CumulVariableInstance == null ? false : CumulVariableInstance.NonStocke; }
            set { CumulVariableInstance.NonStocke = value; }
        }
        /// <summary>
        /// EstFiscal
        /// </summary>
        public bool EstFiscal
        {
            get { return CumulVariableInstance == null ? false : CumulVariableInstance.EstFiscal; }
            set { CumulVariableInstance.EstFiscal = value; }
        }
        /// <summary>
        /// Accès aux instances des VariablesAssociees de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> VariablesAssociees
        {
            get
            {
                // Each read builds a new list and a new VariableBindingObject per related
                // variable, so two reads return distinct wrapper instances. No instance or a null
                // model list yields an empty list.
                UbiDataBindingLinkProperty<VariableBindingObject> l = new UbiDataBindingLinkProperty<VariableBindingObject>();
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.IVariable> data = CumulVariableInstance.VariablesAssociees;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.IVariable instancesdatamodel in data)
                        {
                            VariableBindingObject o = new VariableBindingObject();
                            // Binds each wrapper to its model variable, keeping the order of the
                            // model list.
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AssociationCumulVariableBindingObject"/> qui pourra être rajouté à <see cref="AssociationsCumulVariable"/>
        /// </summary>
        /// <returns></returns>
        public AssociationCumulVariableBindingObject NewAssociationsCumulVariable()
        {
            // The association's model object comes from the association binding object's own
            // CreateObject and is bound before IdCumulVariable is set. That way the id is written
            // to the new model row, giving it this cumul's InstanceId.
            AssociationCumulVariableBindingObject asscumulvar = new AssociationCumulVariableBindingObject();
            asscumulvar.SetBusinessObject(asscumulvar.CreateObject());
            asscumulvar.IdCumulVariable = InstanceId;
            return asscumulvar;
        }
        /// <summary>
        /// Accès aux instances des AssociationsCumulVariable de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject> AssociationsCumulVariable
        {
            get
            {
                // Unlike VariablesAssociees, this list is constructed with
                // NewAssociationsCumulVariable, pairing the collection with the method that makes
                // association rows keyed to this cumul.
                UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject> l = new UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject>(NewAssociationsCumulVariable);
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariable> data = CumulVariableInstance.AssociationsCumulVariable;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariable instancesdatamodel in data)
                        {
                            AssociationCumulVariableBindingObject o = new AssociationCumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Accès aux instances des SousCumulVariablesAssocies de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> SousCumulVariablesAssocies
        {
            get
            {
                // Sub-cumuls are wrapped in new CumulVariableBindingObject instances. Their own
                // link properties are built only when those getters are read, so nesting does not
                // expand the whole tree at once.
                UbiDataBindingLinkProperty<CumulVariableBindingObject> l = new UbiDataBindingLinkProperty<CumulVariableBindingObject>();
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.ICumulVariable> data = CumulVariableInstance.SousCumulVariablesAssocies;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.ICumulVariable instancesdatamodel in data)
                        {
                            CumulVariableBindingObject o = new CumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AssociationCumulVariableSousCumulVariableBindingObject"/> qui pourra être rajouté à <see cref="AssociationsSousCumulVariableCumulVariable"/>
        /// </summary>
        /// <returns></returns>
        public AssociationCumulVariableSousCumulVariableBindingObject NewAssociationsSousCumulVariableCumulVariable()
        {
            AssociationCumulVariableSousCumulVariableBindingObject asscumulvarsouscumulvar = new AssociationCumulVariableSousCumulVariableBindingObject();
            asscumulvarsouscumulvar.SetBusinessObject(asscumulvarsouscumulvar.CreateObject());
            // This factory puts the current cumul on the sub-cumul side of the link
            // (IdSousCumulVariable). NewAssociationsCumulVariableSousCumulVariable builds the same
            // association type but puts it on the parent side (IdCumulVariable).
            asscumulvarsouscumulvar.IdSousCumulVariable = InstanceId;
            return asscumulvarsouscumulvar;
        }
        /// <summary>
        /// Accès aux instances des AssociationsSousCumulVariableCumulVariable de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject> AssociationsSousCumulVariableCumulVariable
        {
            get
            {
                // Passing NewAssociationsSousCumulVariableCumulVariable ties this collection to
                // the factory that fills IdSousCumulVariable.
                UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject> l = new UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject>(NewAssociationsSousCumulVariableCumulVariable);
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> data = CumulVariableInstance.AssociationsSousCumulVariableCumulVariable;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable instancesdatamodel in data)
                        {
                            AssociationCumulVariableSousCumulVariableBindingObject o = new AssociationCumulVariableSousCumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Accès aux instances des CumulVariables de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariables
        {
            get
            {
                // Same wrapping as SousCumulVariablesAssocies, but over the instance's
                // CumulVariables list.
                UbiDataBindingLinkProperty<CumulVariableBindingObject> l = new UbiDataBindingLinkProperty<CumulVariableBindingObject>();
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.ICumulVariable> data = CumulVariableInstance.CumulVariables;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.ICumulVariable instancesdatamodel in data)
                        {
                            CumulVariableBindingObject o = new CumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AssociationCumulVariableSousCumulVariableBindingObject"/> qui pourra être rajouté à <see cref="AssociationsCumulVariableSousCumulVariable"/>
        /// </summary>
        /// <returns></returns>
        public AssociationCumulVariableSousCumulVariableBindingObject NewAssociationsCumulVariableSousCumulVariable()
        {
            AssociationCumulVariableSousCumulVariableBindingObject asscumulvarsouscumulvar = new AssociationCumulVariableSousCumulVariableBindingObject();
            asscumulvarsouscumulvar.SetBusinessObject(asscumulvarsouscumulvar.CreateObject());
            // Only IdCumulVariable, the parent side, is set here. The sub-cumul id is left as
            // CreateObject produced it.
            asscumulvarsouscumulvar.IdCumulVariable = InstanceId;
            return asscumulvarsouscumulvar;
        }
        /// <summary>
        /// Accès aux instances des AssociationsCumulVariableSousCumulVariable de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject> AssociationsCumulVariableSousCumulVariable
        {
            get
            {
                // Paired with NewAssociationsCumulVariableSousCumulVariable, so rows created
                // through this collection carry this cumul as parent.
                UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject> l = new UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableBindingObject>(NewAssociationsCumulVariableSousCumulVariable);
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable> data = CumulVariableInstance.AssociationsCumulVariableSousCumulVariable;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable instancesdatamodel in data)
                        {
                            AssociationCumulVariableSousCumulVariableBindingObject o = new AssociationCumulVariableSousCumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Accès aux instances des CalculsDonnees de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculsDonnees
        {
            get
            {
                UbiDataBindingLinkProperty<CalculDonneeBindingObject> l = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.Declarations.ICalculDonnee> data = CumulVariableInstance.CalculsDonnees;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.Declarations.ICalculDonnee instancesdatamodel in data)
                        {
                            // The wrapper comes from
                            // CalculDonneeBindingObject.NewConcreteBindingObject, called with the
                            // model object, instead of a plain constructor. It is then bound to
                            // that same object.
                            CalculDonneeBindingObject o = CalculDonneeBindingObject.NewConcreteBindingObject(instancesdatamodel);
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AssociationCalculDonneeCumulVariableBindingObject"/> qui pourra être rajouté à <see cref="AssociationsCalculDonneeCumulVariable"/>
        /// </summary>
        /// <returns></returns>
        public AssociationCalculDonneeCumulVariableBindingObject NewAssociationsCalculDonneeCumulVariable()
        {
            AssociationCalculDonneeCumulVariableBindingObject asscaldoncumvar = new AssociationCalculDonneeCumulVariableBindingObject();
            asscaldoncumvar.SetBusinessObject(asscaldoncumvar.CreateObject());
            // Only IdCumulVariable is stamped; the calculation side of the association keeps
            // whatever CreateObject gave it.
            asscaldoncumvar.IdCumulVariable = InstanceId;
            return asscaldoncumvar;
        }
        /// <summary>
        /// Accès aux instances des AssociationsCalculDonneeCumulVariable de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject> AssociationsCalculDonneeCumulVariable
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject> l = new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject>(NewAssociationsCalculDonneeCumulVariable);
                if (CumulVariableInstance != null)
                {
                    UbiList<AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable> data = CumulVariableInstance.AssociationsCalculDonneeCumulVariable;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable instancesdatamodel in data)
                        {
                            AssociationCalculDonneeCumulVariableBindingObject o = new AssociationCalculDonneeCumulVariableBindingObject();
                            o.SetBusinessObject(instancesdatamodel);
                            l.Add(o);
                        }
                    }
                }
                return l;
            }
        }
        #endregion
        /// <summary>
        /// Retourne l'instance de l'objet métier correspondant à la clé passée en paramètre
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing key returns null instead of throwing. The value under "InstanceId" must be
            // a boxed Guid: null or another type makes the unboxing cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid id = (Guid)keys["InstanceId"];

            // This is the same PlanPaieManager lookup that
            // CumulVariableBindingManager.SelectObject performs.
            return PaieMainManager.PlanPaieManager.GetCumulVariableByPK(id);
        }
        /// <summary>
        /// Retourne true si la <see cref="CumulVariableInstance"/> créé à partir de <paramref name="values"/> correspond à la clé primaire du BindingObject
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key exists. Values
            // without "InstanceId" give false, and a Guid equal to this object's InstanceId gives
            // true.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AlteTra.Model.PlanPaie.ICumulVariable"/>
        /// </summary>
        /// <returns></returns>
        public override UbiTransactable CreateObject()
        {
            // Creates a model cumul through PlanPaieManager without binding it. Callers bind the
            // result themselves, the same pattern the New... methods follow with their association
            // types.
            return PaieMainManager.PlanPaieManager.CreateCumulVariable();
        }
    }
    /// <summary>
    /// <see cref="UbiDataBindingManager"/> correspondant à <see cref="CumulVariableBindingObject"/>
    /// </summary>
    public class CumulVariableBindingManager : CalculBindingManager
    {
        #region UbiDataBindingManager Membres
        /// <summary>
        /// Création d'un binding object
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every transactable is wrapped in the concrete CumulVariableBindingObject with no
            // type check. If the transactable is not a cumul, the wrapper's getters fall back to
            // defaults because of the as-cast.
            UbiDataBindingObject o = new CumulVariableBindingObject();
            o.SetBusinessObject(transactable);
            return o;
        }
        /// <summary>
        /// Type du bindingobject
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(CumulVariableBindingObject); }
        }
        /// <summary>
        /// Rechercher un enregistrement correspondant à la clé
        ///  - Les clés possibles sur ce 
        ///     1: "InstanceId"
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Only "InstanceId" is recognised; any other keys in the dictionary are ignored, and a
            // dictionary lacking it yields null.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid _InstanceId = (Guid)keys["InstanceId"];

            return PaieMainManager.PlanPaieManager.GetCumulVariableByPK(_InstanceId);
        }
        #endregion UbiDataBindingManager membres

        #region DataObjectMethods (utilisées par SageDataSource)
        public static string KeyIdCumul = "IdCumul";
        /// <summary>
        /// Retourne une collection de DataBindingObject correspondant au filtre envoyé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<CumulVariableBindingObject> SelectObjects()
        {
            // Each item from the base selection is cast to CumulVariableBindingObject, so an item
            // of another binding type would throw InvalidCastException inside ConvertAll.
            return base.SelectObjects().ConvertAll(item => { return (CumulVariableBindingObject)item; });
        }
        /// <summary>
        /// Retourne un DataBindingObject correspondant à la clé primaire transmise
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CumulVariableBindingObject Select(IDictionary keys)
        {
            // A direct cast: a null base result stays null, and a result of another type throws.
            return (CumulVariableBindingObject)base.Select(keys);
        }
        #endregion DataObjectMethods
    }
}
