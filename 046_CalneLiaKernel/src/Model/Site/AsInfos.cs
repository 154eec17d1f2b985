/*
 * Carries two Guids and two strings and moves them through an ISosSerializer, after the base
 * class's own data and in one fixed order. A single static AsInfosClass instance, returned by
 * ThisClass, creates new empty AsInfos objects through NewInstance.
 */
namespace CalneLia.Kernel.Model.Site
{
    using System;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.DatabaseSos;
    using CalneLia.Kernel.Model.Common;

    public class AsInfos : ObjetLangageGOO
    {
        public Guid OrganisationId { get; set; }

        public string SigningKey { get; set; }

        public string CrmCode { get; set; }

        public Guid CompanyId { get; set; }

        public override void Read_(ISosSerializer sos)
        {
            base.Read_(sos);

            // Fields are read in the same order that Ecrire_ writes them, so changing the order in
            // only one of the two methods puts every later value in the wrong field.
            this.OrganisationId = sos.LireGuid();
            this.SigningKey = sos.LireChaine();
            this.CrmCode = sos.LireChaine();
            this.CompanyId = sos.LireGuid();
        }

        public override void Ecrire_(ISosSerializer sos)
        {
            base.Ecrire_(sos);

            sos.EcrireGuid_(this.OrganisationId);
            sos.EcrireChaine_(this.SigningKey);
            sos.EcrireChaine_(this.CrmCode);
            sos.EcrireGuid_(this.CompanyId);
        }

        public override CoalaClass ThisClass => asInfosClass;

        /// <summary>
        /// Every AsInfos shares this one instance through ThisClass.
        /// </summary>
        public static readonly AsInfosClass asInfosClass = new AsInfosClass();
    }

    public sealed class AsInfosClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new AsInfos();
        }
    }
}
