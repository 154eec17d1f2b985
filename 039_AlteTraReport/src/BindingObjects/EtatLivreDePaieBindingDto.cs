/*
 * Exposes one IEtatLivreDePaie model object to data binding by forwarding each property to the
 * model held as the base class's ModelDto. The constructor hands the model to PaieDataBindingDto,
 * and each property re-reads it through a cast accessor, so nothing is cached in this class. Reads
 * tolerate a missing model by returning "", 0 or null, while writes go straight to the model. The
 * numeric properties come in four parallel groups suffixed 1 to 4. Most numeric values also have a
 * read-only string counterpart, which is read from the model rather than formatted here.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The factory name string is the same as the name of the model interface the constructor
    /// accepts, IEtatLivreDePaie.
    /// </summary>
    [UbiDataBindingFactoryName("IEtatLivreDePaie")]
    public class EtatLivreDePaieBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The interface is cast to PaieSerializableObject for the base constructor, so the
        /// argument must be an object deriving from that class or an InvalidCastException is
        /// thrown. A null argument casts to null and leaves the wrapper with no model.
        /// </summary>
        public EtatLivreDePaieBindingDto(IEtatLivreDePaie iEtatLivreDePaie) : base((PaieSerializableObject)iEtatLivreDePaie)
        {
        }

        /// <summary>
        /// The model is recast on every access rather than stored, so it always reflects the base
        /// class's current ModelDto. When ModelDto is null this yields null, and each getter below
        /// falls back to its default.
        /// </summary>
        private IEtatLivreDePaie EtatLivreDePaieInstance => (IEtatLivreDePaie)ModelDto;

        /// <summary>
        /// Getters use ?. with a default, so with no model CodeRubrique reads as "" and numeric
        /// properties read as 0. Setters dereference the model directly and throw
        /// NullReferenceException when it is absent. A null stored in the model also reads back as
        /// "", so a reader cannot tell null from empty through this property.
        /// </summary>
        public string CodeRubrique { get => EtatLivreDePaieInstance?.CodeRubrique ?? ""; set => EtatLivreDePaieInstance.CodeRubrique = value; }
        public string LibelleRubrique { get => EtatLivreDePaieInstance?.LibelleRubrique ?? ""; set => EtatLivreDePaieInstance.LibelleRubrique = value; }

        /// <summary>
        /// Names and amounts repeat in four groups suffixed 1 to 4. Each suffix has to stay aligned
        /// across NomSalarie, MontantSalarial, MontantPatronal and their String counterparts, since
        /// nothing in this class links them.
        /// </summary>
        public string NomSalarie1 { get => EtatLivreDePaieInstance?.NomSalarie1 ?? ""; set => EtatLivreDePaieInstance.NomSalarie1 = value; }
        public decimal MontantSalarial1 { get => EtatLivreDePaieInstance?.MontantSalarial1 ?? 0; set => EtatLivreDePaieInstance.MontantSalarial1 = value; }
        public decimal MontantPatronal1 { get => EtatLivreDePaieInstance?.MontantPatronal1 ?? 0; set => EtatLivreDePaieInstance.MontantPatronal1 = value; }
        /// <summary>
        /// The literal 0 converts implicitly to TypeRubriqueEnum, so a missing model reads as the
        /// enum's zero value, whichever member that is.
        /// </summary>
        public TypeRubriqueEnum TypeRubrique { get => EtatLivreDePaieInstance?.TypeRubrique ?? 0; set => EtatLivreDePaieInstance.TypeRubrique = value; }
        /// <summary>
        /// This label is read-only and recomputed on each get from the current TypeRubrique, so it
        /// follows later writes to TypeRubrique without any refresh.
        /// </summary>
        public string TypeRubriqueLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(TypeRubrique);

        public decimal MontantPatronal2 { get => EtatLivreDePaieInstance?.MontantPatronal2 ?? 0; set => EtatLivreDePaieInstance.MontantPatronal2 = value; }
        public decimal MontantSalarial2 { get => EtatLivreDePaieInstance?.MontantSalarial2 ?? 0; set => EtatLivreDePaieInstance.MontantSalarial2 = value; }

        public decimal MontantPatronal3 { get => EtatLivreDePaieInstance?.MontantPatronal3 ?? 0; set => EtatLivreDePaieInstance.MontantPatronal3 = value; }
        public decimal MontantSalarial3 { get => EtatLivreDePaieInstance?.MontantSalarial3 ?? 0; set => EtatLivreDePaieInstance.MontantSalarial3 = value; }

        public string NomSalarie2 { get => EtatLivreDePaieInstance?.NomSalarie2 ?? ""; set => EtatLivreDePaieInstance.NomSalarie2 = value; }
        public string NomSalarie3 { get => EtatLivreDePaieInstance?.NomSalarie3 ?? ""; set => EtatLivreDePaieInstance.NomSalarie3 = value; }

        public decimal MontantPatronal4 { get => EtatLivreDePaieInstance?.MontantPatronal4 ?? 0; set => EtatLivreDePaieInstance.MontantPatronal4 = value; }
        public decimal MontantSalarial4 { get => EtatLivreDePaieInstance?.MontantSalarial4 ?? 0; set => EtatLivreDePaieInstance.MontantSalarial4 = value; }
        public string NomSalarie4 { get => EtatLivreDePaieInstance?.NomSalarie4 ?? ""; set => EtatLivreDePaieInstance.NomSalarie4 = value; }

        /// <summary>
        /// NoLot and Effectif are long, unlike the decimal amounts, and both default to 0 when no
        /// model is set.
        /// </summary>
        public long NoLot { get => EtatLivreDePaieInstance?.NoLot ?? 0; set => EtatLivreDePaieInstance.NoLot = value; }
        /// <summary>
        /// Brut, CotisationsSalariales, CotisationsPatronales, NetAPayer, NetImposable and
        /// HeuresTravaillees form the totals for each of the four suffixes. The setters only store
        /// values and do not check that they agree with one another.
        /// </summary>
        public decimal Brut1 { get => EtatLivreDePaieInstance?.Brut1 ?? 0; set => EtatLivreDePaieInstance.Brut1 = value; }
        public decimal CotisationsSalariales1 { get => EtatLivreDePaieInstance?.CotisationsSalariales1 ?? 0; set => EtatLivreDePaieInstance.CotisationsSalariales1 = value; }
        public decimal CotisationsPatronales1 { get => EtatLivreDePaieInstance?.CotisationsPatronales1 ?? 0; set => EtatLivreDePaieInstance.CotisationsPatronales1 = value; }
        public decimal NetAPayer1 { get => EtatLivreDePaieInstance?.NetAPayer1 ?? 0; set => EtatLivreDePaieInstance.NetAPayer1 = value; }
        public decimal NetImposable1 { get => EtatLivreDePaieInstance?.NetImposable1 ?? 0; set => EtatLivreDePaieInstance.NetImposable1 = value; }
        public decimal HeuresTravaillees1 { get => EtatLivreDePaieInstance?.HeuresTravaillees1 ?? 0; set => EtatLivreDePaieInstance.HeuresTravaillees1 = value; }

        public decimal Brut2 { get => EtatLivreDePaieInstance?.Brut2 ?? 0; set => EtatLivreDePaieInstance.Brut2 = value; }
        public decimal CotisationsSalariales2 { get => EtatLivreDePaieInstance?.CotisationsSalariales2 ?? 0; set => EtatLivreDePaieInstance.CotisationsSalariales2 = value; }
        public decimal CotisationsPatronales2 { get => EtatLivreDePaieInstance?.CotisationsPatronales2 ?? 0; set => EtatLivreDePaieInstance.CotisationsPatronales2 = value; }
        public decimal NetAPayer2 { get => EtatLivreDePaieInstance?.NetAPayer2 ?? 0; set => EtatLivreDePaieInstance.NetAPayer2 = value; }
        public decimal NetImposable2 { get => EtatLivreDePaieInstance?.NetImposable2 ?? 0; set => EtatLivreDePaieInstance.NetImposable2 = value; }
        public decimal HeuresTravaillees2 { get => EtatLivreDePaieInstance?.HeuresTravaillees2 ?? 0; set => EtatLivreDePaieInstance.HeuresTravaillees2 = value; }

        public decimal Brut3 { get => EtatLivreDePaieInstance?.Brut3 ?? 0; set => EtatLivreDePaieInstance.Brut3 = value; }
        public decimal CotisationsSalariales3 { get => EtatLivreDePaieInstance?.CotisationsSalariales3 ?? 0; set => EtatLivreDePaieInstance.CotisationsSalariales3 = value; }
        public decimal CotisationsPatronales3 { get => EtatLivreDePaieInstance?.CotisationsPatronales3 ?? 0; set => EtatLivreDePaieInstance.CotisationsPatronales3 = value; }
        public decimal NetAPayer3 { get => EtatLivreDePaieInstance?.NetAPayer3 ?? 0; set => EtatLivreDePaieInstance.NetAPayer3 = value; }

        public decimal Brut4 { get => EtatLivreDePaieInstance?.Brut4 ?? 0; set => EtatLivreDePaieInstance.Brut4 = value; }
        public decimal CotisationsSalariales4 { get => EtatLivreDePaieInstance?.CotisationsSalariales4 ?? 0; set => EtatLivreDePaieInstance.CotisationsSalariales4 = value; }
        public decimal CotisationsPatronales4 { get => EtatLivreDePaieInstance?.CotisationsPatronales4 ?? 0; set => EtatLivreDePaieInstance.CotisationsPatronales4 = value; }
        public decimal NetAPayer4 { get => EtatLivreDePaieInstance?.NetAPayer4 ?? 0; set => EtatLivreDePaieInstance.NetAPayer4 = value; }
        public decimal NetImposable4 { get => EtatLivreDePaieInstance?.NetImposable4 ?? 0; set => EtatLivreDePaieInstance.NetImposable4 = value; }
        public decimal HeuresTravaillees4 { get => EtatLivreDePaieInstance?.HeuresTravaillees4 ?? 0; set => EtatLivreDePaieInstance.HeuresTravaillees4 = value; }

        /// <summary>
        /// These two complete group 3 even though they are declared after group 4.
        /// </summary>
        public decimal HeuresTravaillees3 { get => EtatLivreDePaieInstance?.HeuresTravaillees3 ?? 0; set => EtatLivreDePaieInstance.HeuresTravaillees3 = value; }
        public decimal NetImposable3 { get => EtatLivreDePaieInstance?.NetImposable3 ?? 0; set => EtatLivreDePaieInstance.NetImposable3 = value; }

        public long Effectif { get => EtatLivreDePaieInstance?.Effectif ?? 0; set => EtatLivreDePaieInstance.Effectif = value; }
        public string TitreEffectif { get => EtatLivreDePaieInstance?.TitreEffectif ?? ""; set => EtatLivreDePaieInstance.TitreEffectif = value; }

        /// <summary>
        /// The String properties are read-only and pass through text already held by the model.
        /// They are not computed from the decimal properties of this class, so setting Brut1 here
        /// does not by itself change BrutString1 unless the model derives one from the other.
        /// </summary>
        public string BrutString1 => EtatLivreDePaieInstance?.BrutString1 ?? "";
        public string BrutString2 => EtatLivreDePaieInstance?.BrutString2 ?? "";
        public string BrutString3 => EtatLivreDePaieInstance?.BrutString3 ?? "";
        public string BrutString4 => EtatLivreDePaieInstance?.BrutString4 ?? "";

        public string CotisationsPatronalesString1 => EtatLivreDePaieInstance?.CotisationsPatronalesString1 ?? "";
        public string CotisationsPatronalesString2 => EtatLivreDePaieInstance?.CotisationsPatronalesString2 ?? "";
        public string CotisationsPatronalesString3 => EtatLivreDePaieInstance?.CotisationsPatronalesString3 ?? "";
        public string CotisationsPatronalesString4 => EtatLivreDePaieInstance?.CotisationsPatronalesString4 ?? "";

        public string CotisationsSalarialesString1 => EtatLivreDePaieInstance?.CotisationsSalarialesString1 ?? "";
        public string CotisationsSalarialesString2 => EtatLivreDePaieInstance?.CotisationsSalarialesString2 ?? "";
        public string CotisationsSalarialesString3 => EtatLivreDePaieInstance?.CotisationsSalarialesString3 ?? "";
        public string CotisationsSalarialesString4 => EtatLivreDePaieInstance?.CotisationsSalarialesString4 ?? "";

        /// <summary>
        /// EffectifString is the only string counterpart without a numeric suffix, matching the
        /// single Effectif value.
        /// </summary>
        public string EffectifString => EtatLivreDePaieInstance?.EffectifString ?? "";
        public string HeuresTravailleesString1 => EtatLivreDePaieInstance?.HeuresTravailleesString1 ?? "";
        public string HeuresTravailleesString2 => EtatLivreDePaieInstance?.HeuresTravailleesString2 ?? "";
        public string HeuresTravailleesString3 => EtatLivreDePaieInstance?.HeuresTravailleesString3 ?? "";
        public string HeuresTravailleesString4 => EtatLivreDePaieInstance?.HeuresTravailleesString4 ?? "";

        public string MontantPatronalString1 => EtatLivreDePaieInstance?.MontantPatronalString1 ?? "";
        public string MontantPatronalString2 => EtatLivreDePaieInstance?.MontantPatronalString2 ?? "";
        public string MontantPatronalString3 => EtatLivreDePaieInstance?.MontantPatronalString3 ?? "";
        public string MontantPatronalString4 => EtatLivreDePaieInstance?.MontantPatronalString4 ?? "";

        public string MontantSalarialString1 => EtatLivreDePaieInstance?.MontantSalarialString1 ?? "";
        public string MontantSalarialString2 => EtatLivreDePaieInstance?.MontantSalarialString2 ?? "";
        public string MontantSalarialString3 => EtatLivreDePaieInstance?.MontantSalarialString3 ?? "";
        public string MontantSalarialString4 => EtatLivreDePaieInstance?.MontantSalarialString4 ?? "";

        public string NetAPayerString1 => EtatLivreDePaieInstance?.NetAPayerString1 ?? "";
        public string NetAPayerString2 => EtatLivreDePaieInstance?.NetAPayerString2 ?? "";
        public string NetAPayerString3 => EtatLivreDePaieInstance?.NetAPayerString3 ?? "";
        public string NetAPayerString4 => EtatLivreDePaieInstance?.NetAPayerString4 ?? "";

        public string NetImposableString1 => EtatLivreDePaieInstance?.NetImposableString1 ?? "";
        public string NetImposableString2 => EtatLivreDePaieInstance?.NetImposableString2 ?? "";
        public string NetImposableString3 => EtatLivreDePaieInstance?.NetImposableString3 ?? "";
        public string NetImposableString4 => EtatLivreDePaieInstance?.NetImposableString4 ?? "";

        /// <summary>
        /// TpeRubriqueString comes from the model and is independent of TypeRubriqueLocalizedLabel,
        /// which is built here from the enum.
        /// </summary>
        public string TpeRubriqueString => EtatLivreDePaieInstance?.TpeRubriqueString ?? "";
        /// <summary>
        /// Unlike the other getters, Sens has no default: it reads null both when the model is
        /// absent and when the model's Sens is null.
        /// </summary>
        public SensEnum? Sens { get => EtatLivreDePaieInstance?.Sens; set => EtatLivreDePaieInstance.Sens = value; }
        /// <summary>
        /// GetEnumLabel receives the nullable Sens as it is, including null when no model is set.
        /// </summary>
        public string SensLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(Sens);
    }
}
