/*
 * Holds one activity interruption tied to a DSIJ revenue, with its reason, actual and theoretical
 * work, restored salary and an index. Its values are not kept in fields but read and written
 * through typed accessors of the PaieObject base, each keyed by a property descriptor taken from
 * the model. The nested Factory is itself that model: it registers the object type under the
 * interface name and builds instances in NewInstance. The typed properties reach their descriptors
 * by casting the result of GetFactory to the model.
 */
using System;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using Valdera.Script;


using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;



namespace AlteTra.Velnefen.DeclarationDSIJ
{
    [Serializable]
    public sealed class DSIJInterruptionActiviteObject : PaieObject, IDSIJInterruptionActivite
    {
        // constructor
        private void _constructorUserCode() { }
        /// <summary>
        /// Private, so outside code gets instances through Factory.NewInstance, which passes the
        /// factory itself as the model.
        /// </summary>
        private DSIJInterruptionActiviteObject(DSIJInterruptionActiviteModel model, UbiMainManager mainMng)
            : base(model, mainMng)
        {
            // Empty user-code hook, run after the base constructor has stored the model and
            // manager.
            _constructorUserCode();
        }


        /*  factory */ 
        [Serializable]
        public sealed class Factory : DSIJInterruptionActiviteModel
        {
            internal Factory(PaieModel model)
                : base(model, typeof(DSIJInterruptionActiviteObject), "IDSIJInterruptionActivite")
            {
                // The FactoryContext stored here is the one _getFactoryContext later casts back to
                // its own type.
                Context = new FactoryContext(this);
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new DSIJInterruptionActiviteObject(this, mainMng);
            }

            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                private void _factoryContextConstructorUserCode() { }
                internal FactoryContext(DSIJInterruptionActiviteModel model)
                    : base(model)
                {
                    _factoryContextConstructorUserCode();
                }

                /// <summary>
                /// Hides the base Model with a typed view; the cast holds because the constructor
                /// only accepts a DSIJInterruptionActiviteModel.
                /// </summary>
                public new DSIJInterruptionActiviteModel Model { get { return (DSIJInterruptionActiviteModel)(base.Model); } }

            } //end of FactoryContext class

        } //end of Factory class




        /*  properties */
        public System.Guid IdDSIJRevenu { get { return GuidPropertyValue(_getModel().IdDSIJRevenuProperty); } set { SetGuidPropertyValue(_getModel().IdDSIJRevenuProperty, value); } }
        public string Motif { get { return StringPropertyValue(_getModel().MotifProperty); } set { SetStringPropertyValue(_getModel().MotifProperty, value); } }
        /// <summary>
        /// Reads come back as null when no value is stored, unlike Indice, which is a plain int.
        /// </summary>
        public decimal? TravailReel { get { return NullableDecimalPropertyValue(_getModel().TravailReelProperty); } set { SetDecimalPropertyValue(_getModel().TravailReelProperty, value); } }
        public decimal? TravailTheorique { get { return NullableDecimalPropertyValue(_getModel().TravailTheoriqueProperty); } set { SetDecimalPropertyValue(_getModel().TravailTheoriqueProperty, value); } }
        public decimal? SalaireRetabli { get { return NullableDecimalPropertyValue(_getModel().SalaireRetabliProperty); } set { SetDecimalPropertyValue(_getModel().SalaireRetabliProperty, value); } }
        public System.Int32 Indice { get { return IntPropertyValue(_getModel().IndiceProperty); } set { SetIntPropertyValue(_getModel().IndiceProperty, value); } }

        /// <summary>
        /// The parent revenue is read untyped and cast to IDSIJRevenu, so a stored value of another
        /// type would throw here.
        /// </summary>
        public IDSIJRevenu DSIJRevenu { get { return (IDSIJRevenu)(GetPropertyValue(_getModel().DSIJRevenuProperty)); } set { SetPropertyValue(_getModel().DSIJRevenuProperty, value); } }

        /*  methods */
        private DSIJInterruptionActiviteModel _getModel() { return (DSIJInterruptionActiviteModel)GetFactory(); }
        private new DSIJInterruptionActiviteObject.Factory.FactoryContext _getFactoryContext() { return (DSIJInterruptionActiviteObject.Factory.FactoryContext)GetFactory().Context; }




    }
 //end of class
} //end of namespace AlteTra.Velnefen.DeclarationDSIJ
