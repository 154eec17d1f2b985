/*
 * A serializable value pairs a label with an optional decimal amount. A single static FACTORY
 * describes the type, and the salaries manager registers it. Its CreateObject overloads build an
 * instance for a parent, with or without a main manager.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Salaries {

    /// <summary>
    /// A labelled value of an employee (amount lines of the employee lists).
    /// </summary>
    [System.Serializable]
    public class SalarieValeurDto : PaieSerializableObject, ISalarieValeurDto
    {
        public SalarieValeurDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        public string Libelle { get; set; }

        /// <summary>
        /// Nullable, so an absent amount is kept distinct from zero.
        /// </summary>
        public decimal? Valeur { get; set; }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : SalarieValeurDtoModel
        {
            public Factory() :
                    base("ISalarieValeurDto", typeof(SalarieValeurDto))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new SalarieValeurDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SalarieValeurDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
