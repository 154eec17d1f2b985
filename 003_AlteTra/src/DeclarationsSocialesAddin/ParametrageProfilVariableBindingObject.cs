/*
 * Wraps one IParametrageProfilVariable business object for data binding. It exposes the record's
 * profile and variable ids, two nullable front flags, and the profile type with its localized
 * label, plus link properties to the related profile and variable. Each field getter reads through
 * Transactable cast with as, so an unattached wrapper gets a default per type: Guid.Empty, null or
 * TypeProfilEnum.Aucun. The link properties build a fresh collection on each read that holds at
 * most one wrapper. The overrides let the binding framework fetch by InstanceId, match keys
 * against this instance, and create a record through PlanPaieManager.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using AlteTra.Model.Paies;
using AlteTra.Exceptions;
using AlteTra.Model.PlanPaie;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Exceptions;
using Valdera.Kernel.Domains;

namespace DeclarationsSocialesAddin
{
    [UbiDataBindingManagerType(typeof(ParametrageProfilVariableBindingManager))]
    [UbiDataBindingFactoryName("IParametrageProfilVariable")]
    public sealed class ParametrageProfilVariableBindingObject : PaieDataBindingObject
    {
        #region Constructeurs

        public ParametrageProfilVariableBindingObject()
            : base()
        {

        }

        #endregion

        #region Accesseurs

        private IParametrageProfilVariable _parametrageProfilVariable
        {
            get { return Transactable as IParametrageProfilVariable; }
        }

        public IParametrageProfilVariable ParametrageProfilVariableInstance
        {
            get { return Transactable as IParametrageProfilVariable; }
        }

        #endregion AccesseursAccesseurs

    	#region database fields properties
        /// <summary>
        /// The setter requires an attached record. Writing on an unattached wrapper dereferences
        /// null, as do the other setters below.
        /// </summary>
        public Guid IdProfil
        {
            set
            {
                _parametrageProfilVariable.IdProfil = value;
            }
            get
            {
                if (_parametrageProfilVariable == null)
                    return Guid.Empty;
                return _parametrageProfilVariable.IdProfil;
            }
        }

        public Guid IdVariable
        {
            set
            {
                _parametrageProfilVariable.IdVariable = value;
            }
            get
            {
                if (_parametrageProfilVariable == null)
                    return Guid.Empty;
                return _parametrageProfilVariable.IdVariable;
            }
        }

        /// <summary>
        /// A null from this getter is ambiguous: it means either that no record is attached or that
        /// the record's own flag is null.
        /// </summary>
        public Nullable<bool> FrontActivee 
        {
            set
            {
                _parametrageProfilVariable.FrontActivee = value;
            }
            get
            {
                if (_parametrageProfilVariable == null)
                    return null;
                return _parametrageProfilVariable.FrontActivee;
            }
        }

        public Nullable<bool> FrontFavori 
        {
            set
            {
                _parametrageProfilVariable.FrontFavori = value;
            }
            get
            {
                if (_parametrageProfilVariable == null)
                    return null;
                return _parametrageProfilVariable.FrontFavori;
            }
        }

        public TypeProfilEnum TypeProfil 
        {
            set
            {
                _parametrageProfilVariable.TypeProfil = value;
            }
            get
            {
                if (_parametrageProfilVariable == null)
                    return TypeProfilEnum.Aucun;
                return _parametrageProfilVariable.TypeProfil;
            }
        }

        /// <summary>
        /// Derived from the TypeProfil getter, so an unattached wrapper shows the label of
        /// TypeProfilEnum.Aucun.
        /// </summary>
        public string TypeProfilLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil); }
        }

        public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
        {
            get 
            {
                // The related profile is wrapped through
                // ProfilBindingObject.NewConcreteBindingObject, so that factory chooses the
                // wrapper type, and then the profile is attached explicitly. The list stays empty
                // when either the record or its Profil is null.
                UbiDataBindingLinkProperty<ProfilBindingObject> localProperty = new UbiDataBindingLinkProperty<ProfilBindingObject> ();
                if (_parametrageProfilVariable != null && _parametrageProfilVariable.Profil != null)
                {
                    ProfilBindingObject value = (ProfilBindingObject)ProfilBindingObject.NewConcreteBindingObject(_parametrageProfilVariable.Profil);
                    value.SetBusinessObject(_parametrageProfilVariable.Profil);
                    localProperty.Add(value);
                }
                return localProperty; 
            }
        }

        /// <summary>
        /// Factory handed to the Variable link property. It builds an unattached
        /// VariableBindingObject, uses it to create a new variable record, and attaches that
        /// record.
        /// </summary>
        private VariableBindingObject _newVariable()
        {
            var variable = new VariableBindingObject();
            variable.SetBusinessObject(variable.CreateObject());
            return variable;
        }

        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get 
            {
                UbiDataBindingLinkProperty<VariableBindingObject> localProperty = new UbiDataBindingLinkProperty<VariableBindingObject> (_newVariable);
                if (_parametrageProfilVariable != null && _parametrageProfilVariable.Variable != null)
                {
                    // Unlike Profil, the existing variable is wrapped directly in a
                    // VariableBindingObject rather than through a factory.
                    VariableBindingObject value = new VariableBindingObject();
                    value.SetBusinessObject(_parametrageProfilVariable.Variable);
                    localProperty.Add(value);
                }
                return localProperty; 
            }
        }

        #endregion database fields properties

        #region Implémentations UbiDataBindingObject

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var searchPrimaryKey = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetParametrageProfilVariableByPK(searchPrimaryKey);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Returns false when InstanceId is absent; otherwise it compares the unboxed Guid with
            // this wrapper's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;

        }

        public override UbiTransactable CreateObject()
        {
            // The created record is returned unattached, so the caller attaches it with
            // SetBusinessObject, as _newVariable does for variables.
            return PaieMainManager.PlanPaieManager.CreateParametrageProfilVariable();
        }

        #endregion Implémentations UbiDataBindingObject
    }
}
