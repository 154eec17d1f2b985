/*
 * Holds one persisted entry with a Version string, a Done flag, an integer Duration and an
 * UpgradeInfos string, each stored through a property descriptor of its model. The nested Factory
 * derives from that model and creates instances through the private constructor. It also owns a
 * FactoryContext that registers no rules, so this object relies only on the checks and actions of
 * PaieObject.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
    [System.Serializable()]
    public sealed class MiseAJourModeleHistoriqueObject : PaieObject, IMiseAJourModeleHistorique
    {
        #region constructor

        private void ConstructorUserCode()
        {
            #region UserVariables

            
            #endregion

            #region Instructions
        
            
            #endregion
        }

        /// <summary>
        /// Private: only Factory.NewInstance creates instances, passing itself as the model.
        /// </summary>
        private MiseAJourModeleHistoriqueObject(AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel model, UbiMainManager mainManager) : base(model, mainManager)
{
            #region code

            ConstructorUserCode();

            #endregion
}
        #endregion
        
        #region properties
        public string Version
        {
            get
            {
                // Each getter and setter delegates to the base helpers with the matching model
                // property, so the values live in the object's property storage rather than in
                // fields of this class.
                return StringPropertyValue(this.Model.VersionProperty);
            }

            set
            {
                SetStringPropertyValue(this.Model.VersionProperty, value);
            }
        }

        public bool Done
        {
            get
            {
                return BooleanPropertyValue(this.Model.DoneProperty);
            }

            set
            {
                SetBooleanPropertyValue(this.Model.DoneProperty, value);
            }
        }

        public int Duration
        {
            get
            {
                // Stored as a plain int; no unit or range is enforced here.
                return IntPropertyValue(this.Model.DurationProperty);
            }

            set
            {
                SetIntPropertyValue(this.Model.DurationProperty, value);
            }
        }

        public string UpgradeInfos
        {
            get
            {
                return StringPropertyValue(this.Model.UpgradeInfosProperty);
            }

            set
            {
                SetStringPropertyValue(this.Model.UpgradeInfosProperty, value);
            }
        }

        #endregion

        #region methods

        #region privates

        private AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel Model
        {
            get
            {
                // The factory that built this object is also its model, since Factory derives from
                // MiseAJourModeleHistoriqueModel.
                return (AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel)(this.GetFactory());
            }
        }

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // Returns the context created in the Factory constructor.
                return (Factory.FactoryContext)(this.GetFactory().Context);
            }
        }

        #endregion

        #endregion

        #region Factory
        [System.Serializable()]
        public sealed class Factory : AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel
        {
            internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MiseAJourModeleHistoriqueObject), "IMiseAJourModeleHistorique") 
            {
                // One context per factory, shared by every instance it creates.
                this.Context = new FactoryContext(this);
            }

            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new MiseAJourModeleHistoriqueObject(this, mainManager);
            }

            #region FactoryContext
            public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
            {
                private void FactoryContextConstructorUserCode() 
                {
                    #region Instructions
                    
                    #endregion
                }
                internal FactoryContext(AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel model) : base(model) 
                {
                    // The context adds nothing to the base context's rules.
                    FactoryContextConstructorUserCode();
                }

                public new AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel Model
                {
                    get
                    {
                        // Narrows the base model to this type; this holds because the constructor
                        // only accepts a MiseAJourModeleHistoriqueModel.
                        return (AlteTra.Model.Dossier.MiseAJourModeleHistoriqueModel)(base.Model);
                    }
                }

            }
            #endregion
        }
        #endregion


    }
}
