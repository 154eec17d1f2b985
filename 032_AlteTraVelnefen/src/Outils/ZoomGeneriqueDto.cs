/*
 * Defines a serializable lookup entry that holds a code and its label. Unlike the model-backed
 * business objects, its two values are plain auto-properties rather than property slots. A single
 * static FACTORY serves as the model for every entry and creates instances with or without a main
 * manager.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.Outils {

    /// <summary>
    /// A code and its label, as a generic lookup line.
    /// </summary>
    [System.Serializable]
    public class ZoomGeneriqueDto : PaieSerializableObject, IZoomGeneriqueDto
    {
        public ZoomGeneriqueDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        public string Code { get; set; }

        public string Libelle { get; set; }

        #region Factory
        /// <summary>
        /// Shared by every instance: each constructor passes it to the base, so all entries
        /// describe themselves with the same model.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : ZoomGeneriqueDtoModel
        {
            public Factory() :
                    base("IZoomGeneriqueDto", typeof(ZoomGeneriqueDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // This overload builds the entry with no main manager.
                return new ZoomGeneriqueDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new ZoomGeneriqueDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
