/*
 * Represents one employee entry of a DSIJ declaration as a serializable payroll object whose field
 * values live in property slots described by its model. The nested Factory is itself that model.
 * Its constructor registers the object type and interface name and attaches a FactoryContext, and
 * NewInstance builds objects by passing the factory in as their model. Every property accessor
 * asks _getModel for the matching property descriptor and hands reading and writing to the typed
 * getters and setters inherited from PaieObject, so the class itself stores no field values.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using AlteTra.Velnefen;
using AlteTra.Velnefen.DeclarationDSIJ;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
    [Serializable]
    public sealed class DSIJSalarieObject : PaieObject, IDSIJSalarie
    {
        /// <summary>
        /// Holds the hand-written part of construction. The marker comments bound that region and
        /// must stay in place. It runs after the base constructor has received the model.
        /// </summary>
        private void _constructorUserCode()
        {
            //Début section - Ne pas supprimer ce commentaire
            //Fin section - Ne pas supprimer ce commentaire
        }

        /// <summary>
        /// Private, so objects come only from Factory.NewInstance, which passes the factory itself
        /// as the model.
        /// </summary>
        private DSIJSalarieObject(DSIJSalarieModel model, UbiMainManager mainMng) : base(model, mainMng)
        {
            _constructorUserCode();
        }

        [Serializable]
        public sealed class Factory : DSIJSalarieModel
        {
            /// <summary>
            /// The base call registers DSIJSalarieObject as the type built and IDSIJSalarie as its
            /// interface name. Context is set only afterwards, so the base constructor runs without
            /// it.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(DSIJSalarieObject), "IDSIJSalarie")
            {
                this.Context = new FactoryContext(this);
            }

            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                private void _factoryContextConstructorUserCode()
                {
                    //Début section - Ne pas supprimer ce commentaire
                    //Fin section - Ne pas supprimer ce commentaire
                }

                internal FactoryContext(DSIJSalarieModel model) : base(model)
                {
                    _factoryContextConstructorUserCode();
                }

                /// <summary>
                /// Hides the base Model with a typed one. The cast holds because the only
                /// constructor takes a DSIJSalarieModel.
                /// </summary>
                public new DSIJSalarieModel Model { get { return (DSIJSalarieModel)base.Model; } }
            }

            /// <summary>
            /// Each instance gets this factory as its model, which is what later lets _getModel
            /// cast it back.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new DSIJSalarieObject(this, mainMng);
            }
        }

        public string NoSS
        {
            // Each read and write looks up the descriptor on the model again and goes through the
            // base property store.
            get { return StringPropertyValue(this._getModel().NoSSProperty); }
            set { this.SetStringPropertyValue(this._getModel().NoSSProperty, value); }
        }

        public Guid IdDSIJ
        {
            get { return GuidPropertyValue(this._getModel().IdDSIJProperty); }
            set { this.SetGuidPropertyValue(this._getModel().IdDSIJProperty, value); }
        }

        public string Code
        {
            get { return StringPropertyValue(this._getModel().CodeProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodeProperty, value); }
        }

        public string NomVoie
        {
            get { return StringPropertyValue(this._getModel().NomVoieProperty); }
            set { this.SetStringPropertyValue(this._getModel().NomVoieProperty, value); }
        }

        public string MentionDistribution
        {
            get { return StringPropertyValue(this._getModel().MentionDistributionProperty); }
            set { this.SetStringPropertyValue(this._getModel().MentionDistributionProperty, value); }
        }

        public string NomPays
        {
            get { return StringPropertyValue(this._getModel().NomPaysProperty); }
            set { this.SetStringPropertyValue(this._getModel().NomPaysProperty, value); }
        }

        public string Civilite
        {
            get { return StringPropertyValue(this._getModel().CiviliteProperty); }
            set { this.SetStringPropertyValue(this._getModel().CiviliteProperty, value); }
        }

        public string NomUsage
        {
            get { return StringPropertyValue(this._getModel().NomUsageProperty); }
            set { this.SetStringPropertyValue(this._getModel().NomUsageProperty, value); }
        }

        public string Prenom
        {
            get { return StringPropertyValue(this._getModel().PrenomProperty); }
            set { this.SetStringPropertyValue(this._getModel().PrenomProperty, value); }
        }

        public string NomFamille
        {
            get { return StringPropertyValue(this._getModel().NomFamilleProperty); }
            set { this.SetStringPropertyValue(this._getModel().NomFamilleProperty, value); }
        }

        public string AttributProf
        {
            get { return StringPropertyValue(this._getModel().AttributProfProperty); }
            set { this.SetStringPropertyValue(this._getModel().AttributProfProperty, value); }
        }

        /// <summary>
        /// Dates use UbiDate and the date-specific getter and setter rather than the string ones.
        /// </summary>
        public UbiDate DateNaissanceEnfant
        {
            get { return DatePropertyValue(this._getModel().DateNaissanceEnfantProperty); }
            set { this.SetDatePropertyValue(this._getModel().DateNaissanceEnfantProperty, value); }
        }

        public string StatutActivite
        {
            get { return StringPropertyValue(this._getModel().StatutActiviteProperty); }
            set { this.SetStringPropertyValue(this._getModel().StatutActiviteProperty, value); }
        }

        public UbiDate DateEmbauche
        {
            get { return DatePropertyValue(this._getModel().DateEmbaucheProperty); }
            set { this.SetDatePropertyValue(this._getModel().DateEmbaucheProperty, value); }
        }

        public string CodePostal
        {
            get { return StringPropertyValue(this._getModel().CodePostalProperty); }
            set { this.SetStringPropertyValue(this._getModel().CodePostalProperty, value); }
        }

        public string Ville
        {
            get { return StringPropertyValue(this._getModel().VilleProperty); }
            set { this.SetStringPropertyValue(this._getModel().VilleProperty, value); }
        }

        public IDSIJ DSIJ
        {
            // The linked object comes back untyped from GetPropertyValue and is cast to IDSIJ. The
            // setter passes the object through as is.
            get { return (IDSIJ)GetPropertyValue(this._getModel().DSIJProperty); }
            set { this.SetPropertyValue(this._getModel().DSIJProperty, value); }
        }

        /// <summary>
        /// Casts the factory back to DSIJSalarieModel to reach the property descriptors. This works
        /// because the factory given at construction is a Factory, which derives from that model.
        /// </summary>
        DSIJSalarieModel _getModel()
        {
            return (DSIJSalarieModel)this.GetFactory();
        }
        /// <summary>
        /// Returns the typed FactoryContext attached by the Factory constructor.
        /// </summary>
        DSIJSalarieObject.Factory.FactoryContext _getFactoryContext()
        {
            return (DSIJSalarieObject.Factory.FactoryContext)this.GetFactory().Context;
        }
    }
}
