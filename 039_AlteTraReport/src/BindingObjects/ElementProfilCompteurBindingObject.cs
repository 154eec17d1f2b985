/*
 * Wraps a payroll profile-counter element (IElementProfilCompteur) for report data binding.
 * Getters read through the instance cast from Transactable and fall back to "", Guid.Empty, enum
 * defaults or null when nothing is bound; setters write straight to the model. Single references
 * (current version, profile, counter) are exposed as lists of zero or one wrapper, and Versions is
 * a full list whose new entries come from NewVersions. The manager wraps transactables, resolves
 * "InstanceId" through PlanPaieManager.GetElementProfilCompteurByPK, and casts base selection
 * results to the concrete type.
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
using AlteTra.Model.PlanPaie;
namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingObject associé à l'objet métier ElementProfilCompteur
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(ElementProfilCompteurBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IElementProfilCompteur")]
    public sealed class ElementProfilCompteurBindingObject : PaieDataBindingObject
    {
        public ElementProfilCompteurBindingObject() { }
        #region instance
        /// <summary>
        /// Accès a l'instance représentant l'objet métier dans le BindingObject (ou null si l'objet n'est pas valorisé)
        /// </summary>
        public AlteTra.Model.PlanPaie.IElementProfilCompteur ElementProfilCompteurInstance
        {
            // Null when nothing is bound or when the transactable is not an
            // IElementProfilCompteur; every getter below checks for that case.
            get { return Transactable as AlteTra.Model.PlanPaie.IElementProfilCompteur; }
        }
        #endregion
        #region properties
        /// <summary>
        /// CodeProfil
        /// </summary>
        public string CodeProfil
        {
            // There is no setter, so binding can read CodeProfil but never write it. A null value
            // or an unbound object reads as "".
            get { return ElementProfilCompteurInstance?.CodeProfil ?? ""; }
        }
        /// <summary>
        /// TypeProfil
        /// </summary>
        public TypeProfilEnum TypeProfil
        {
            get { return ElementProfilCompteurInstance == null ? default(TypeProfilEnum) : ElementProfilCompteurInstance.TypeProfil; }
            // The getter falls back to the enum default, but the setter needs a bound instance.
            set { ElementProfilCompteurInstance.TypeProfil = value; }
        }
        /// <summary>
        /// TypeProfil
        /// </summary>
        public string TypeProfilLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeProfil); }
        }
        /// <summary>
        /// CodeCompteur
        /// </summary>
        public string CodeCompteur
        {
            // Read-only like CodeProfil; it reads as "" when the model value is null or nothing is
            // bound.
            get { return ElementProfilCompteurInstance?.CodeCompteur ?? ""; }
        }
        /// <summary>
        /// ValeurAcquise
        /// </summary>
        public string ValeurAcquise
        {
            // The four Valeur... strings share one rule: null in the model or no instance reads as
            // "", while a write stores the given value, so writing "" leaves an empty string
            // rather than null.
            get { return ElementProfilCompteurInstance?.ValeurAcquise ?? ""; }
            set { ElementProfilCompteurInstance.ValeurAcquise = value; }
        }
        /// <summary>
        /// ValeurPrise
        /// </summary>
        public string ValeurPrise
        {
            get { return ElementProfilCompteurInstance?.ValeurPrise ?? ""; }
            set { ElementProfilCompteurInstance.ValeurPrise = value; }
        }
        /// <summary>
        /// ValeurAcquiseSupplementaire
        /// </summary>
        public string ValeurAcquiseSupplementaire
        {
            get { return ElementProfilCompteurInstance?.ValeurAcquiseSupplementaire ?? ""; }
            set { ElementProfilCompteurInstance.ValeurAcquiseSupplementaire = value; }
        }
        /// <summary>
        /// ValeurPriseSupplementaire
        /// </summary>
        public string ValeurPriseSupplementaire
        {
            get { return ElementProfilCompteurInstance?.ValeurPriseSupplementaire ?? ""; }
            set { ElementProfilCompteurInstance.ValeurPriseSupplementaire = value; }
        }
        /// <summary>
        /// IdProfil
        /// </summary>
        public Guid IdProfil
        {
            // Guid.Empty stands for "no instance". Callers cannot tell that apart from a bound
            // model whose IdProfil is itself empty.
            get { return ElementProfilCompteurInstance == null ? Guid.Empty : ElementProfilCompteurInstance.IdProfil; }
            set { ElementProfilCompteurInstance.IdProfil = value; }
        }
        /// <summary>
        /// IdCompteur
        /// </summary>
        public Guid IdCompteur
        {
            get { return ElementProfilCompteurInstance == null ? Guid.Empty : ElementProfilCompteurInstance.IdCompteur; }
            set { ElementProfilCompteurInstance.IdCompteur = value; }
        }
        /// <summary>
        /// DureeDePrise
        /// </summary>
        public int? DureeDePrise
        {
            get
            {
                // Null when nothing is bound or when the model's DureeDePrise is null; a model
                // value of 5 reads as 5.
                int? v = ElementProfilCompteurInstance == null ? null : ElementProfilCompteurInstance.DureeDePrise;
                return v.HasValue ? v : null;
            }
            set { ElementProfilCompteurInstance.DureeDePrise = value; }
        }
        /// <summary>
        /// Accès aux instances des VersionEnCours de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject> VersionEnCours
        {
            get
            {
                // The current version is a single reference, exposed as a list holding at most one
                // wrapper so it binds like a collection. No factory is passed here, unlike
                // Versions.
                UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject> l = new UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject>();
                if (ElementProfilCompteurInstance != null)
                {
                    AlteTra.Model.PlanPaie.IElementProfilCompteurVersion data = ElementProfilCompteurInstance.VersionEnCours;
                    if (data != null)
                    {
                        ElementProfilCompteurVersionBindingObject o = new ElementProfilCompteurVersionBindingObject();
                        o.SetBusinessObject(data);
                        l.Add(o);
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// DelaiDePrise
        /// </summary>
        public int? DelaiDePrise
        {
            get
            {
                // Same rule as DureeDePrise: null when unbound or unset, otherwise the model's
                // value.
                int? v = ElementProfilCompteurInstance == null ? null : ElementProfilCompteurInstance.DelaiDePrise;
                return v.HasValue ? v : null;
            }
            set { ElementProfilCompteurInstance.DelaiDePrise = value; }
        }
        /// <summary>
        /// MoisInitialisation
        /// </summary>
        public MoisEnum? MoisInitialisation
        {
            get
            {
                // Null means either no instance or no initialisation month set on the model.
                MoisEnum? v = ElementProfilCompteurInstance == null ? null : ElementProfilCompteurInstance.MoisInitialisation;
                return v.HasValue ? v : null;
            }
            set { ElementProfilCompteurInstance.MoisInitialisation = value; }
        }
        /// <summary>
        /// MoisInitialisation
        /// </summary>
        public string MoisInitialisationLocalizedLabel
        {
            // GetEnumLabel receives the nullable MoisEnum, so the lookup also runs when no month
            // is set.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.MoisInitialisation); }
        }
        /// <summary>
        /// Accès aux instances des Profil de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
        {
            get
            {
                UbiDataBindingLinkProperty<ProfilBindingObject> l = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                if (ElementProfilCompteurInstance != null)
                {
                    AlteTra.Model.PlanPaie.IProfil data = ElementProfilCompteurInstance.Profil;
                    if (data != null)
                    {
                        // The profile wrapper is obtained from
                        // ProfilBindingObject.NewConcreteBindingObject, called with the model
                        // profile, and then bound to it.
                        ProfilBindingObject o = ProfilBindingObject.NewConcreteBindingObject(data);
                        o.SetBusinessObject(data);
                        l.Add(o);
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="CompteurBindingObject"/> qui pourra être rajouté à <see cref="Compteur"/>
        /// </summary>
        /// <returns></returns>
        private CompteurBindingObject NewCompteur()
        {
            // Creates and binds a fresh counter but sets no id on it or on this element. It is
            // private and used only as the constructor argument of the Compteur list.
            CompteurBindingObject compteur = new CompteurBindingObject();
            compteur.SetBusinessObject(compteur.CreateObject());
            return compteur;
        }
        /// <summary>
        /// Accès aux instances des Compteur de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
        {
            get
            {
                // At most one wrapper is added, because Compteur is a single model reference
                // rather than a list.
                UbiDataBindingLinkProperty<CompteurBindingObject> l = new UbiDataBindingLinkProperty<CompteurBindingObject>(NewCompteur);
                if (ElementProfilCompteurInstance != null)
                {
                    AlteTra.Model.PlanPaie.ICompteur data = ElementProfilCompteurInstance.Compteur;
                    if (data != null)
                    {
                        CompteurBindingObject o = new CompteurBindingObject();
                        o.SetBusinessObject(data);
                        l.Add(o);
                    }
                }
                return l;
            }
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="ElementProfilCompteurVersionBindingObject"/> qui pourra être rajouté à <see cref="Versions"/>
        /// </summary>
        /// <returns></returns>
        public ElementProfilCompteurVersionBindingObject NewVersions()
        {
            ElementProfilCompteurVersionBindingObject elementprofilcompteurVers = new ElementProfilCompteurVersionBindingObject();
            elementprofilcompteurVers.SetBusinessObject(elementprofilcompteurVers.CreateObject());
            // Links the new version to this element through IdElementProfilCompteur, using this
            // binding object's InstanceId at the time of the call.
            elementprofilcompteurVers.IdElementProfilCompteur = InstanceId;
            return elementprofilcompteurVers;
        }
        /// <summary>
        /// Accès aux instances des Versions de l'objet métier
        /// </summary>
        public UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject> Versions
        {
            get
            {
                // Each read re-wraps every model version in a new
                // ElementProfilCompteurVersionBindingObject. It returns an empty list when nothing
                // is bound or the model list is null.
                UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject> l = new UbiDataBindingLinkProperty<ElementProfilCompteurVersionBindingObject>(NewVersions);
                if (ElementProfilCompteurInstance != null)
                {
                    UbiList<AlteTra.Model.PlanPaie.IElementProfilCompteurVersion> data = ElementProfilCompteurInstance.Versions;
                    if (data != null)
                    {
                        foreach (AlteTra.Model.PlanPaie.IElementProfilCompteurVersion instancesdatamodel in data)
                        {
                            ElementProfilCompteurVersionBindingObject o = new ElementProfilCompteurVersionBindingObject();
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
            // Only "InstanceId" is read. A missing key gives null, and a non-Guid value makes the
            // unboxing cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieMainManager.PlanPaieManager.GetElementProfilCompteurByPK(id);
        }
        /// <summary>
        /// Retourne true si la <see cref="ElementProfilCompteurInstance"/> créé à partir de <paramref name="values"/> correspond à la clé primaire du BindingObject
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit evaluation skips the cast when the key is absent, so such a dictionary
            // simply gives false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Fabrique un nouveau <see cref="AlteTra.Model.PlanPaie.IElementProfilCompteur"/>
        /// </summary>
        /// <returns></returns>
        public override UbiTransactable CreateObject()
        {
            // Returns an unbound model object; NewVersions shows the matching pattern of
            // CreateObject followed by SetBusinessObject.
            return PaieMainManager.PlanPaieManager.CreateElementProfilCompteur();
        }
    }

    /// <summary>
    /// <see cref="UbiDataBindingManager"/> correspondant à <see cref="ElementProfilCompteurBindingObject"/>
    /// </summary>
    public class ElementProfilCompteurBindingManager : PaieDataBindingManager
    {
        #region UbiDataBindingManager Membres
        /// <summary>
        /// Création d'un binding object
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps any transactable in the concrete binding object with no type check. The
            // getters' as-cast turns a mismatched type into default values.
            UbiDataBindingObject o = new ElementProfilCompteurBindingObject();
            o.SetBusinessObject(transactable);
            return o;
        }
        /// <summary>
        /// Type du bindingobject
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(ElementProfilCompteurBindingObject); }
        }
        /// <summary>
        /// Rechercher un enregistrement correspondant à la clé
        ///  - Les clés possibles sur ce 
        ///     1: "InstanceId"
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;

            Guid id = (Guid)keys["InstanceId"];

            // This is the same lookup as ElementProfilCompteurBindingObject.SelectObject, keyed
            // only on "InstanceId".
            return PaieMainManager.PlanPaieManager.GetElementProfilCompteurByPK(id);
        }
        #endregion UbiDataBindingManager membres

        #region DataObjectMethods (utilisées par SageDataSource)
        /// <summary>
        /// Retourne une collection de DataBindingObject correspondant au filtre envoyé
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ElementProfilCompteurBindingObject> SelectObjects()
        {
            // Each base result is cast to ElementProfilCompteurBindingObject; an item of another
            // type throws InvalidCastException inside ConvertAll.
            return base.SelectObjects().ConvertAll(item => { return (ElementProfilCompteurBindingObject)item; });
        }
        /// <summary>
        /// Retourne un DataBindingObject correspondant à la clé primaire transmise
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ElementProfilCompteurBindingObject Select(IDictionary keys)
        {
            // A direct cast: a null base result stays null, and a result of another type throws.
            return (ElementProfilCompteurBindingObject)base.Select(keys);
        }
        #endregion DataObjectMethods
    }
}
