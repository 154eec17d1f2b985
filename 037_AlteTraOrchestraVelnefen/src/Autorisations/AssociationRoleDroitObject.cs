/*
 * Exposes one role-to-right link record as an object. The four permission flags and the two ids
 * are read and written through the base-class property accessors, keyed by the property
 * descriptors of the model, while Role and Droit are read-only navigations to the linked objects.
 * Instances come only from the nested Factory, which is itself the model, so the private Model
 * accessor just casts GetFactory() back to AssociationRoleDroitModel. CodeRole and CodeDroit are
 * not stored on the record: they come from a helper object that CreateHelper builds for this link.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Autorisations {

    [Serializable]
    public sealed class AssociationRoleDroitObject : PaieOrchestraObject, IAssociationRoleDroit {
        #region Constructeur / Destructeur

        /// <summary>
        /// Private, so Factory.NewInstance is the only caller; it passes the factory itself as the
        /// model.
        /// </summary>
        private AssociationRoleDroitObject(AssociationRoleDroitModel model, UbiMainManager mainManager) : base(model, mainManager) {
            ConstructorUserCode();
        }

        #endregion

        #region Implémentation des propriétés calculées

        /// <summary>
        /// Read-only and computed: the value comes from the helper through CodeRoleImplementation,
        /// not from a stored property of this record.
        /// </summary>
        public string CodeRole {
            get { return CodeRoleImplementation; }
        }

        public string CodeDroit {
            get { return CodeDroitImplementation; }
        }

        #endregion

        #region Membres de AlteTra.Orchestra.Model.Autorisations.IAssociationRoleDroit

        /// <summary>
        /// Each of the four flags (Creation, Modification, Suppression, Lecture) maps to its own
        /// model property, so they are read and set independently.
        /// </summary>
        public bool Creation {
            get { return BooleanPropertyValue(Model.CreationProperty); }
            set { SetBooleanPropertyValue(Model.CreationProperty, value); }
        }

        public bool Modification {
            get { return BooleanPropertyValue(Model.ModificationProperty); }
            set { SetBooleanPropertyValue(Model.ModificationProperty, value); }
        }

        public bool Suppression {
            get { return BooleanPropertyValue(Model.SuppressionProperty); }
            set { SetBooleanPropertyValue(Model.SuppressionProperty, value); }
        }

        public bool Lecture {
            get { return BooleanPropertyValue(Model.LectureProperty); }
            set { SetBooleanPropertyValue(Model.LectureProperty, value); }
        }

        /// <summary>
        /// Setting IdRole and IdDroit is how RoleObject.AddDroits and DroitObject.AddRoles attach a
        /// new link to both of its ends.
        /// </summary>
        public Guid IdRole {
            get { return GuidPropertyValue(Model.IdRoleProperty); }
            set { SetGuidPropertyValue(Model.IdRoleProperty, value); }
        }

        public Guid IdDroit {
            get { return GuidPropertyValue(Model.IdDroitProperty); }
            set { SetGuidPropertyValue(Model.IdDroitProperty, value); }
        }

        /// <summary>
        /// Read-only; on this object only IdDroit has a setter.
        /// </summary>
        public IDroit Droit {
            get { return (IDroit)GetPropertyValue(Model.DroitProperty); }
        }

        public IRole Role {
            get { return (IRole)GetPropertyValue(Model.RoleProperty); }
        }

        /// <summary>
        /// The cast holds because the factory handed to the constructor derives from
        /// AssociationRoleDroitModel.
        /// </summary>
        private AssociationRoleDroitModel Model {
            get { return (AssociationRoleDroitModel)GetFactory(); }
        }

        /// <summary>
        /// Hides the base FactoryContext with the narrower context type created in the Factory
        /// constructor.
        /// </summary>
        private new Factory.FactoryContext FactoryContext {
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        #endregion

        #region Factory

        [Serializable]
        public sealed class Factory : AssociationRoleDroitModel, IUbiExtendedIndirectionFactory {
            internal Factory(PaieOrchestraModel model)
                : base(model, typeof(AssociationRoleDroitObject), "IAssociationRoleDroit") {
                // The context is built once per factory here, and instances reach it through their
                // FactoryContext property.
                Context = new FactoryContext(this);
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
                return new AssociationRoleDroitObject(this, mainManager);
            }

            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
                internal FactoryContext(AssociationRoleDroitModel model) : base(model) {
                    FactoryContextConstructorUserCode();
                }

                public new AssociationRoleDroitModel Model {
                    get { return (AssociationRoleDroitModel)base.Model; }
                }

                private void FactoryContextConstructorUserCode() {
                }
            }
        }

        #endregion

        #region Implémentation des méthodes de construction

        private void ConstructorUserCode() {
        }

        #endregion

        #region Helper

        /// <summary>
        /// Hides the base Helper with the typed helper; GetHelper returns the instance that
        /// CreateHelper builds.
        /// </summary>
        public new AssociationRoleDroitHelperObject Helper {
            get { return GetHelper<AssociationRoleDroitHelperObject>(); }
        }

        /// <summary>
        /// Supplies the helper behind CodeRole and CodeDroit.
        /// </summary>
        protected override PaieOrchestraHelperObject CreateHelper() {
            return new AssociationRoleDroitHelperObject(this);
        }

        #endregion

        #region Implémentation des méthodes privées

        private string CodeRoleImplementation {
            get { return Helper.CodeRole; }
        }

        private string CodeDroitImplementation {
            get { return Helper.CodeDroit; }
        }

        #endregion
    }
}
