/*
 * Defines a serializable object type and the factory that builds it. The static FACTORY registers
 * the type under the name "PaieSerializableObject". The internal constructors hand that shared
 * factory to the base class. The protected constructors take a factory argument, so a derived type
 * can pass its own. Every constructor without a main manager passes null for it.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Generated class for transactable object AlteTra.Model.Main.PaieModel.SerializableObject .
	/// <para></para>
    /// </summary>
    [System.Serializable]
    public class PaieSerializableObject : UbiSerializableObject
    {
        /// <summary>
        /// Because of "new", this hides the base FACTORY, so code that reaches FACTORY through
        /// UbiSerializableObject gets the base factory instead.
        /// </summary>
        public new static readonly Factory FACTORY = new Factory();

	    /// <summary>
	    /// Factory class for SerializableObject
    	/// </summary>
        [System.Serializable]
        public class Factory : UbiSerializableObject.Factory
        {
            /// <summary>
            /// Lets a derived factory register under its own name and type.
            /// </summary>
            protected Factory(string name, Type type) : base (name, type)
            {
            }

            internal Factory() : base ("PaieSerializableObject", typeof(PaieSerializableObject))
            { 
            }

            public override UbiSerializableObject CreateObject (object parent)
            { 
                // This constructor chains to the two-argument one with a null main manager.
                return new PaieSerializableObject (parent);
            }
            
            /// <summary>
            /// This is a new virtual overload rather than an override, so a caller holding only a
            /// base-typed factory cannot reach it without a cast.
            /// </summary>
            public virtual UbiSerializableObject CreateObject (object parent, UbiMainManager mainManager)
            {
                return new PaieSerializableObject (parent, mainManager);
            }
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        protected PaieSerializableObject (PaieSerializableObject.Factory factory, object parent, UbiMainManager mainManager) : base (factory, parent, mainManager)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        protected PaieSerializableObject (PaieSerializableObject.Factory factory, object parent) : this (factory, parent, null)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        internal PaieSerializableObject (object parent, UbiMainManager mainManager) : base (FACTORY, parent, mainManager)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        internal PaieSerializableObject (object parent) : this (parent, null)
        {
        }
    }
}
