/*
 * Declares a salarie-level MSA line of complementary situation items. It holds an effective date
 * plus a mix of string indicators and int? codes: employer, establishment class, quality and
 * retirement codes, a management-unit attachment number, job, collective agreement, labour-court
 * section and college, and two Loi Aubry indicators. Each current property has a mirror of the
 * same type suffixed Initial or Initiale, listed after the current values. It extends
 * ILigneMSASalarie for the employee identity.
 */
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationMSA
{
    public interface ILigneMSASituationEltsComplementaires : ILigneMSASalarie, ILigneMSAAncetre, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
    {
        #region Properties

        Valdera.Kernel.DateTime.UbiDate DateEffet { get; set; }
        string PersonnelTechnique { get; set; }
        string TopCadre { get; set; }
        /// <summary>
        /// CodePolyEmployeur, CodeClasseEtabAgricolePrive, CodeQualite and CodeAGRICARetraiteAGIRC
        /// are int?, so leading zeros are not kept and null marks absence; the other items are
        /// strings.
        /// </summary>
        System.Nullable<int> CodePolyEmployeur { get; set; }
        string PersonnelTechCUMA { get; set; }
        string DomicilieFiscalementHorsFR { get; set; }
        System.Nullable<int> CodeClasseEtabAgricolePrive { get; set; }
        string NumeroUGRattachement { get; set; }
        System.Nullable<int> CodeQualite { get; set; }
        System.Nullable<int> CodeAGRICARetraiteAGIRC { get; set; }
        string BeneficieLoiAubry1 { get; set; }
        string EmploiOccupe { get; set; }

        string RetraiteEnActivite { get; set; }
        string ConventionCollective { get; set; }
        string CodeSectionPrudhomale { get; set; }
        string CodeCollegePrudhomal { get; set; }
        string BeneficieLoiAubry2 { get; set; }
        /// <summary>
        /// The mirrors start here, and each keeps its counterpart's type, for example
        /// CodeQualiteInitial is int? like CodeQualite.
        /// </summary>
        string BeneficieLoiAubry1Initial { get; set; }
        string BeneficieLoiAubry2Initial { get; set; }
        System.Nullable<int> CodeAGRICARetraiteAGIRCInitial { get; set; }
        System.Nullable<int> CodeClasseEtabAgricolePriveInitial { get; set; }
        string CodeCollegePrudhomalInitial { get; set; }
        System.Nullable<int> CodePolyEmployeurInitial { get; set; }
        System.Nullable<int> CodeQualiteInitial { get; set; }
        string CodeSectionPrudhomaleInitial { get; set; }
        string ConventionCollectiveInitiale { get; set; }
        Valdera.Kernel.DateTime.UbiDate DateEffetInitiale { get; set; }
        string DomicilieFiscalementHorsFRInitial { get; set; }
        string EmploiOccupeInitial { get; set; }
        string NumeroUGRattachementInitial { get; set; }
        string PersonnelTechCUMAInitial { get; set; }
        string PersonnelTechniqueInitial { get; set; }
        string RetraiteEnActiviteInitial { get; set; }
        string TopCadreInitial { get; set; }
        #endregion
    }
}
