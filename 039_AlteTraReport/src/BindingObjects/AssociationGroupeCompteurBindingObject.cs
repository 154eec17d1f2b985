/*
 * Binds one association between a variable group and a counter, forwarding Ids and Ordre to the
 * IAssociationGroupeCompteur held in Transactable, with defaults when none is attached. The Groupe
 * and Compteur link properties rebuild a collection of zero or one child wrapper on each read, and
 * the code and label shortcuts read SingleItem from them. NewGroupe and NewCompteur are the
 * factories handed to those collections. Lookup and creation use the "InstanceId" Guid and
 * PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{

    /// <summary>Classe DataBindingObject d'une association entre groupe compteur.</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationGroupeCompteurBindingManager))]
    [UbiDataBindingFactoryName("IAssociationGroupeCompteur")]
    public sealed class AssociationGroupeCompteurBindingObject : PaieDataBindingObject
    {

        /// <summary>Default constructor.</summary>
        public AssociationGroupeCompteurBindingObject()
        {
        }

        /// <inheritdoc />
        public string LabelCompteur => Compteur.SingleItem?.Libelle;
        /// <inheritdoc />
        public string CodeCompteur => Compteur.SingleItem?.Code;
        /// <inheritdoc />
        public string LabelGroupe => Groupe.SingleItem?.Libelle;
        /// <inheritdoc />
        public string CodeGroupe => Groupe.SingleItem?.Code;

        /// <summary>Instance IAssociationGroupeCompteur.</summary>
        public IAssociationGroupeCompteur AssociationGroupeCompteurInstance => Transactable as IAssociationGroupeCompteur;

        /// <summary>Identitfiant du groupe variable.</summary>
        public Guid IdGroupeVariable
        {
            // Returns Guid.Empty when Transactable is null or not an IAssociationGroupeCompteur.
            get => AssociationGroupeCompteurInstance?.IdGroupeVariable ?? Guid.Empty;
            // Setting requires an attached IAssociationGroupeCompteur; there is no fallback as in
            // the getter.
            set => AssociationGroupeCompteurInstance.IdGroupeVariable = value;
        }

        /// <summary>Identitfiant du compteur.</summary>
        public Guid IdCompteur
        {
            get => AssociationGroupeCompteurInstance?.IdCompteur ?? Guid.Empty;
            set => AssociationGroupeCompteurInstance.IdCompteur = value;
        }

        /// <summary>Ordre.</summary>
        public int Ordre
        {
            // Without an instance this reads 0, the same as a real Ordre of 0.
            get => AssociationGroupeCompteurInstance?.Ordre ?? 0;
            set => AssociationGroupeCompteurInstance.Ordre = value;
        }
        /// <summary>
        /// Factory for the Groupe collection. It wraps a new group created by that wrapper's own
        /// CreateObject before SetBusinessObject.
        /// </summary>
        private GroupeVariableBindingObject NewGroupe()
        {
            GroupeVariableBindingObject gr = new GroupeVariableBindingObject();
            gr.SetBusinessObject(gr.CreateObject());
            return gr;
        }
        /// <summary>Classe d'édition des variables de calcul.</summary>
		public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupe
        {
            get
            {
                // Rebuilt on every read with nothing cached. LabelGroupe and CodeGroupe read
                // SingleItem from this collection, so they are null when no group is linked.
                var links = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>(NewGroupe);
                var obj = AssociationGroupeCompteurInstance?.Groupe;
                if (obj != null)
                {
                    GroupeVariableBindingObject gr = new GroupeVariableBindingObject();
                    gr.SetBusinessObject(obj);
                    links.Add(gr);
                }
                return links;
            }
        }

        /// <summary>
        /// Factory for the Compteur collection, built the same way as NewGroupe.
        /// </summary>
        private CompteurBindingObject NewCompteur()
        {
            CompteurBindingObject cp = new CompteurBindingObject();
            cp.SetBusinessObject(cp.CreateObject());
            return cp;
        }
        /// <summary>Stockage les compteur de l'association avec un groupe.</summary>
		public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
        {
            get
            {
                // The collection is empty when no instance or no counter is linked, which makes
                // LabelCompteur and CodeCompteur null.
                var links = new UbiDataBindingLinkProperty<CompteurBindingObject>(NewCompteur);
                var obj = AssociationGroupeCompteurInstance?.Compteur;
                if (obj != null)
                {
                    CompteurBindingObject cp = new CompteurBindingObject();
                    cp.SetBusinessObject(obj);
                    links.Add(cp);
                }
                return links;
            }
        }

        /// <inheritdoc />
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            //Check if keys contains PrimaryKey(s).
            if (!keys.Contains("InstanceId"))
                return null;

            // Unboxing requires a Guid. A null value or a value of another type throws here.
            var _instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeCompteurByPK(_instanceId);
        }
        /// <inheritdoc />
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Thanks to short-circuiting, the cast runs only when the key exists. The result is
            // true only for an equal Guid.
            return values.Contains("InstanceId")  && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <inheritdoc />
        public override UbiTransactable CreateObject()
        {
            // The new association is returned unattached to this wrapper.
            return PaieMainManager.PlanPaieManager.CreateAssociationGroupeCompteur();
        }
    }
}
