/*
 * Holds a persisted record with a file name, a RawData string, a timestamp and a DsVersion string,
 * each read and written through a property descriptor of its model rather than a field. The nested
 * Factory derives from the model, builds instances through the private constructor and creates one
 * FactoryContext. No rules are registered in that context, so this object adds no checks or
 * actions beyond those of the base classes.
 */
using AlteTra.Model.Dossier;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
    [System.Serializable()]
    public sealed class MasterDataResourceFolderObject : AlteTra.Velnefen.Main.PaieObject, IMasterDataResourceFolder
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
        /// Private: instances come only from Factory.NewInstance, which passes itself as the model.
        /// </summary>
        private MasterDataResourceFolderObject(AlteTra.Model.Dossier.MasterDataResourceFolderModel model, UbiMainManager mainManager) : base(model, mainManager)
{
            #region code

            ConstructorUserCode();

            #endregion
}
        #endregion
        
        #region properties
        public string Filename
        {
            get
            {
                // Reads through the base class helper using the model's FilenameProperty; the
                // other three properties follow the same pattern with their own descriptors.
                return StringPropertyValue(this.Model.FilenameProperty);
            }

            set
            {
                SetStringPropertyValue(this.Model.FilenameProperty, value);
            }
        }

        public string RawData
        {
            get
            {
                return StringPropertyValue(this.Model.RawDataProperty);
            }

            set
            {
                SetStringPropertyValue(this.Model.RawDataProperty, value);
            }
        }

        public UbiTimestamp ResourceTimestamp
        {
            get
            {
                // Uses the kernel timestamp type, not System.DateTime, for both reading and
                // writing.
                return TimestampPropertyValue(this.Model.ResourceTimestampProperty);
            }

            set
            {
                SetTimestampPropertyValue(this.Model.ResourceTimestampProperty, value);
            }
        }

        public string DsVersion
        {
            get
            {
                return StringPropertyValue(this.Model.DsVersionProperty);
            }

            set
            {
                SetStringPropertyValue(this.Model.DsVersionProperty, value);
            }
        }

        #endregion

        #region methods

        #region privates

        private AlteTra.Model.Dossier.MasterDataResourceFolderModel Model
        {
            get
            {
                // The factory is itself the model, because Factory derives from
                // MasterDataResourceFolderModel, so the cast holds for every instance it built.
                return (AlteTra.Model.Dossier.MasterDataResourceFolderModel)(this.GetFactory());
            }
        }

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // Returns the context that the Factory constructor stored.
                return (Factory.FactoryContext)(this.GetFactory().Context);
            }
        }

        #endregion

        #endregion

        #region Factory
        [System.Serializable()]
        public sealed class Factory : AlteTra.Model.Dossier.MasterDataResourceFolderModel
        {
            internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MasterDataResourceFolderObject), "IMasterDataResourceFolder") 
            {
                // Created once per factory; instances reach it through their FactoryContext
                // property.
                this.Context = new FactoryContext(this);
            }

            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new MasterDataResourceFolderObject(this, mainManager);
            }

            #region FactoryContext
            public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
            {
                private void FactoryContextConstructorUserCode() 
                {
                    #region Instructions
                    
                    #endregion
                }
                internal FactoryContext(AlteTra.Model.Dossier.MasterDataResourceFolderModel model) : base(model) 
                {
                    // No rules are registered here, so the base context's rules are the only ones
                    // applied.
                    FactoryContextConstructorUserCode();
                }

                public new AlteTra.Model.Dossier.MasterDataResourceFolderModel Model
                {
                    get
                    {
                        // Narrows the base model to this type; the cast is valid because the
                        // constructor only accepts a MasterDataResourceFolderModel.
                        return (AlteTra.Model.Dossier.MasterDataResourceFolderModel)(base.Model);
                    }
                }

            }
            #endregion
        }
        #endregion


    }
}
