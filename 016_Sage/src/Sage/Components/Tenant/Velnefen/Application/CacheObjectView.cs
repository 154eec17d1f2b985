/*
 * Holds a key string and a count for a view of cached objects, in plain fields rather than model
 * property values, so reads and writes go straight to memory with no checks. The nested Factory
 * ties the CLR type to the name "ICacheObjectView" and builds instances through CreateObject, with
 * or without a main manager. Every public constructor passes the shared FACTORY to the base class,
 * so the Model cast back to CacheObjectViewModel holds for them.
 */
using System;
using Valdera.Kernel.Meta;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Application
{
    [Serializable()]
    public class CacheObjectView : SbfTenantSerializableObject, ICacheObjectView
    {
        #region Metadata

        /// <summary>
        /// One shared factory, used by all public constructors; Model relies on the stored factory
        /// being a CacheObjectViewModel.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : CacheObjectViewModel
        {
            #region Constructors
            
            private Factory(bool generatedConstructor)
                : base("ICacheObjectView", typeof (CacheObjectView))
            {
                // 'generatedConstructor' is just there to avoid duplication of constructors...
            }

            public Factory()
                : this(true)
            {
            }

            #endregion

            #region UbiSerializableFactory Members

            /// <summary>
            /// For callers with no main manager; gives the same result as the two-argument overload
            /// called with null.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new CacheObjectView(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new CacheObjectView(parent, mainManager);
            }

            #endregion
        }

        #endregion

        #region Constructors

        private CacheObjectView(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }

        public CacheObjectView(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {}


        public CacheObjectView(object parent)
            : this(parent, null)
        {}

        #endregion

        #region Private Properties

        /// <summary>
        /// Lets a derived type supply its own CacheObjectViewModel instead of FACTORY; Model still
        /// needs the factory to be of that type.
        /// </summary>
        protected CacheObjectView(CacheObjectViewModel factory, object parent, UbiMainManager mainManager)
            : base(factory, parent, mainManager)
        {
        }

        private new CacheObjectViewModel Model
        {
            get { return (CacheObjectViewModel)GetFactory(); }
        }
        #endregion

        #region Implementation of ICacheObjectView

        /// <summary>
        /// Key starts null and Count starts at zero until set; no range or null check is made on
        /// either.
        /// </summary>
        private string _key;
        private int _count;

        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public int Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }

        #endregion
    }
}
