/*
 * Serializable transactable object for the PaieOrchestra world, created through its nested
 * Factory. The single FACTORY instance is what the internal constructors hand to
 * UbiSerializableObject, and the main manager defaults to null when none is supplied.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Generated class for transactable object AlteTra.Orchestra.Model.Main.PaieOrchestraModel.SerializableObject .
	/// <para></para>
    /// </summary>
    [System.Serializable]
    public class PaieOrchestraSerializableObject : UbiSerializableObject
    {
        /// <summary>
        /// Declared new, so it hides the base class FACTORY; code that reaches FACTORY through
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
            /// Lets a factory subclass register under its own name and type instead of the fixed
            /// pair used by the internal constructor.
            /// </summary>
            protected Factory(string name, Type type) : base (name, type)
            {
            }

            internal Factory() : base ("PaieOrchestraSerializableObject", typeof(PaieOrchestraSerializableObject))
            { 
            }

            /// <summary>
            /// Builds the object with a null main manager, through the constructor that chains to
            /// the two-argument one.
            /// </summary>
            public override UbiSerializableObject CreateObject (object parent)
            { 
                return new PaieOrchestraSerializableObject (parent);
            }
            
            /// <summary>
            /// Virtual but not an override, so it is reached only through this Factory type, not
            /// through a base factory reference.
            /// </summary>
            public virtual UbiSerializableObject CreateObject (object parent, UbiMainManager mainManager)
            {
                return new PaieOrchestraSerializableObject (parent, mainManager);
            }
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        protected PaieOrchestraSerializableObject (PaieOrchestraSerializableObject.Factory factory, object parent, UbiMainManager mainManager) : base (factory, parent, mainManager)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        protected PaieOrchestraSerializableObject (PaieOrchestraSerializableObject.Factory factory, object parent) : this (factory, parent, null)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        internal PaieOrchestraSerializableObject (object parent, UbiMainManager mainManager) : base (FACTORY, parent, mainManager)
        {
        }

	    /// <summary>
	    /// Constructor
	    /// </summary>
        internal PaieOrchestraSerializableObject (object parent) : this (parent, null)
        {
        }
    }
}
