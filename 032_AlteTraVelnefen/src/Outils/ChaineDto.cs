/*
 * Wraps a single string in a serializable object that can travel wherever a UbiSerializableObject
 * is expected. Every instance is made through one shared static factory.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.Outils {

    /// <summary>
    /// A string carried as a serializable object.
    /// </summary>
    [System.Serializable]
    public class ChaineDto : PaieSerializableObject, IChaineDto
    {
        public ChaineDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// A plain auto-property, not a descriptor-backed value like the fields of the entity
        /// objects.
        /// </summary>
        public string Chaine { get; set; }

        #region Factory
        /// <summary>
        /// A single static instance, which the manager factory assigns directly as its
        /// ChaineDtoModel.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : ChaineDtoModel
        {
            public Factory() :
                    base("IChaineDto", typeof(ChaineDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // This overload creates the object with a null manager.
                return new ChaineDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new ChaineDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
