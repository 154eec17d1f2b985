/*
 * Declares the metadata for one row of a payroll ledger report. Each row carries a rubric code and
 * label, four parallel slots of employee name plus employee and employer amounts, four slots of
 * totals (gross, contributions, net to pay, net taxable, hours), a headcount and a direction. The
 * constructor builds every field as a UbiProperty with its own value domain and flags, then runs
 * an empty user-code hook. The collection methods produce lists typed to IEtatLivreDePaie. Both
 * CreateObject overloads end in an exception, so this layer only describes the shape of a row.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using static AlteTra.Model.Main.PaieSerializableObject;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Abstract factory, so a concrete subclass must pass a name and a CLR type to the protected
    /// constructor. All property metadata is read-only and assigned once in that constructor.
    /// </summary>
    public abstract class EtatLivreDePaieModel : Factory
    {
        /// <summary>
        /// Rubric code column. Its domain and PrimaryKey flag are set in the constructor.
        /// </summary>
        public readonly UbiProperty CodeRubriqueProperty;
        public readonly UbiProperty LibelleRubriqueProperty;
        /// <summary>
        /// The numbered suffixes 1 to 4 form four parallel slots: name, employee amount and
        /// employer amount for slots 1 to 4. A value added to one slot usually needs its
        /// counterparts in the other three so the slots stay aligned.
        /// </summary>
        public readonly UbiProperty NomSalarie1Property;
        public readonly UbiProperty MontantSalarial1Property;
        public readonly UbiProperty MontantPatronal1Property;
        public readonly UbiProperty TypeRubriqueProperty;
        public readonly UbiProperty MontantPatronal2Property;
        public readonly UbiProperty MontantSalarial2Property;
        public readonly UbiProperty MontantPatronal3Property;
        public readonly UbiProperty MontantSalarial3Property;
        public readonly UbiProperty NomSalarie2Property;
        public readonly UbiProperty NomSalarie3Property;
        public readonly UbiProperty MontantPatronal4Property;
        public readonly UbiProperty MontantSalarial4Property;
        public readonly UbiProperty NomSalarie4Property;
        /// <summary>
        /// Integer batch number column, built on the Int64 domain.
        /// </summary>
        public readonly UbiProperty NoLotProperty;
        /// <summary>
        /// Per-slot totals follow: gross, employee contributions, employer contributions, net to
        /// pay, net taxable and hours worked, again in slots 1 to 4. The fields are not declared in
        /// strict slot order (HeuresTravaillees4 comes before HeuresTravaillees3), so search by
        /// name rather than by position.
        /// </summary>
        public readonly UbiProperty Brut1Property;
        public readonly UbiProperty CotisationsSalariales1Property;
        public readonly UbiProperty CotisationsPatronales1Property;
        public readonly UbiProperty NetAPayer1Property;
        public readonly UbiProperty NetImposable1Property;
        public readonly UbiProperty HeuresTravaillees1Property;
        public readonly UbiProperty Brut2Property;
        public readonly UbiProperty CotisationsSalariales2Property;
        public readonly UbiProperty CotisationsPatronales2Property;
        public readonly UbiProperty NetAPayer2Property;
        public readonly UbiProperty NetImposable2Property;
        public readonly UbiProperty HeuresTravaillees2Property;
        public readonly UbiProperty Brut3Property;
        public readonly UbiProperty CotisationsSalariales3Property;
        public readonly UbiProperty CotisationsPatronales3Property;
        public readonly UbiProperty NetAPayer3Property;
        public readonly UbiProperty Brut4Property;
        public readonly UbiProperty CotisationsSalariales4Property;
        public readonly UbiProperty CotisationsPatronales4Property;
        public readonly UbiProperty NetAPayer4Property;
        public readonly UbiProperty NetImposable4Property;
        public readonly UbiProperty HeuresTravaillees4Property;
        public readonly UbiProperty HeuresTravaillees3Property;
        public readonly UbiProperty NetImposable3Property;
        /// <summary>
        /// Headcount value and its title text.
        /// </summary>
        public readonly UbiProperty EffectifProperty;
        public readonly UbiProperty TitreEffectifProperty;
        /// <summary>
        /// Text counterparts of the numeric fields, one per numeric amount, hour or headcount field
        /// plus one for the rubric type. The constructor flags each one as a result property.
        /// </summary>
        public readonly UbiProperty BrutString1Property;
        public readonly UbiProperty BrutString2Property;
        public readonly UbiProperty BrutString3Property;
        public readonly UbiProperty BrutString4Property;
        public readonly UbiProperty CotisationsPatronalesString1Property;
        public readonly UbiProperty CotisationsPatronalesString2Property;
        public readonly UbiProperty CotisationsPatronalesString3Property;
        public readonly UbiProperty CotisationsPatronalesString4Property;
        public readonly UbiProperty CotisationsSalarialesString1Property;
        public readonly UbiProperty CotisationsSalarialesString2Property;
        public readonly UbiProperty CotisationsSalarialesString3Property;
        public readonly UbiProperty CotisationsSalarialesString4Property;
        public readonly UbiProperty EffectifStringProperty;
        public readonly UbiProperty HeuresTravailleesString1Property;
        public readonly UbiProperty HeuresTravailleesString2Property;
        public readonly UbiProperty HeuresTravailleesString3Property;
        public readonly UbiProperty HeuresTravailleesString4Property;
        public readonly UbiProperty MontantPatronalString1Property;
        public readonly UbiProperty MontantPatronalString2Property;
        public readonly UbiProperty MontantPatronalString3Property;
        public readonly UbiProperty MontantPatronalString4Property;
        public readonly UbiProperty MontantSalarialString1Property;
        public readonly UbiProperty MontantSalarialString2Property;
        public readonly UbiProperty MontantSalarialString3Property;
        public readonly UbiProperty MontantSalarialString4Property;
        public readonly UbiProperty NetAPayerString1Property;
        public readonly UbiProperty NetAPayerString2Property;
        public readonly UbiProperty NetAPayerString3Property;
        public readonly UbiProperty NetAPayerString4Property;
        public readonly UbiProperty NetImposableString1Property;
        public readonly UbiProperty NetImposableString2Property;
        public readonly UbiProperty NetImposableString3Property;
        public readonly UbiProperty NetImposableString4Property;
        /// <summary>
        /// Text form of the rubric type. The field name is spelled Tpe, not Type, and the
        /// registered name "TpeRubriqueString" uses the same spelling, so any lookup by name must
        /// match it exactly.
        /// </summary>
        public readonly UbiProperty TpeRubriqueStringProperty;
        /// <summary>
        /// Direction field, typed by the SensEnum enumeration.
        /// </summary>
        public readonly UbiProperty SensProperty;

        /// <summary>
        /// name and type are forwarded unchanged to Factory. Every readonly property field is then
        /// assigned before ConstructorUserCode runs.
        /// </summary>
        protected EtatLivreDePaieModel(string name, Type type) : base(name, type)
        {
            // Each UbiProperty receives this factory, its registered name, a value domain and
            // optional flags. The rubric code uses a string domain with length argument 40, Equals
            // comparison and no character constraint, and is flagged PrimaryKey.
            this.CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey);
            // The label uses the five-argument string overload with length argument 100 and
            // trailing false and true. It has no flags, so it is not part of the PrimaryKey set.
            this.LibelleRubriqueProperty = new UbiProperty(this, "LibelleRubrique", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            // Employee name columns use the same 100-length five-argument string domain as the
            // label and carry no flags. Slots 2 to 4 repeat this exact call.
            this.NomSalarie1Property = new UbiProperty(this, "NomSalarie1", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            // Every monetary field uses a decimal domain built from 20, 5, false and the named
            // domain "DecimalMontant", and is flagged PrimaryKey. Changing the monetary domain
            // means editing each such call, because none of them share a variable.
            this.MontantSalarial1Property = new UbiProperty(this, "MontantSalarial1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.MontantPatronal1Property = new UbiProperty(this, "MontantPatronal1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            // The rubric type is an enum-backed domain over TypeRubriqueEnum with false as the
            // second argument. It is part of the PrimaryKey set.
            this.TypeRubriqueProperty = new UbiProperty(this, "TypeRubrique", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeRubriqueEnum), false), UbiProperty.Flags.PrimaryKey);
            // Slots 2 to 4 repeat the slot 1 amount definitions. Only the registered name changes.
            this.MontantPatronal2Property = new UbiProperty(this, "MontantPatronal2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.MontantSalarial2Property = new UbiProperty(this, "MontantSalarial2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.MontantPatronal3Property = new UbiProperty(this, "MontantPatronal3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.MontantSalarial3Property = new UbiProperty(this, "MontantSalarial3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NomSalarie2Property = new UbiProperty(this, "NomSalarie2", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.NomSalarie3Property = new UbiProperty(this, "NomSalarie3", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MontantPatronal4Property = new UbiProperty(this, "MontantPatronal4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.MontantSalarial4Property = new UbiProperty(this, "MontantSalarial4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NomSalarie4Property = new UbiProperty(this, "NomSalarie4", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            // The batch number uses the shared Int64 integer domain rather than a decimal one, and
            // is flagged PrimaryKey.
            this.NoLotProperty = new UbiProperty(this, "NoLot", UbiInteger.Int64Domain, UbiProperty.Flags.PrimaryKey);
            // Slot 1 totals begin here. Gross, contributions, net to pay and net taxable all use
            // the DecimalMontant domain.
            this.Brut1Property = new UbiProperty(this, "Brut1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsSalariales1Property = new UbiProperty(this, "CotisationsSalariales1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsPatronales1Property = new UbiProperty(this, "CotisationsPatronales1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetAPayer1Property = new UbiProperty(this, "NetAPayer1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetImposable1Property = new UbiProperty(this, "NetImposable1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            // Hours worked use a smaller decimal domain built from 10, 2 and false, with no domain
            // name. This differs from the monetary fields.
            this.HeuresTravaillees1Property = new UbiProperty(this, "HeuresTravaillees1", UbiDecimal.Domain.Make(10, 2, false), UbiProperty.Flags.PrimaryKey);
            // Slot 2 totals repeat the slot 1 pattern.
            this.Brut2Property = new UbiProperty(this, "Brut2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsSalariales2Property = new UbiProperty(this, "CotisationsSalariales2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsPatronales2Property = new UbiProperty(this, "CotisationsPatronales2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetAPayer2Property = new UbiProperty(this, "NetAPayer2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetImposable2Property = new UbiProperty(this, "NetImposable2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.HeuresTravaillees2Property = new UbiProperty(this, "HeuresTravaillees2", UbiDecimal.Domain.Make(10, 2, false), UbiProperty.Flags.PrimaryKey);
            // Slot 3 totals are built in a split order. NetImposable3 and HeuresTravaillees3 come
            // after the slot 4 block, but all are assigned before the hook at the end.
            this.Brut3Property = new UbiProperty(this, "Brut3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsSalariales3Property = new UbiProperty(this, "CotisationsSalariales3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsPatronales3Property = new UbiProperty(this, "CotisationsPatronales3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetAPayer3Property = new UbiProperty(this, "NetAPayer3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            // Slot 4 totals, same domains as slot 1.
            this.Brut4Property = new UbiProperty(this, "Brut4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsSalariales4Property = new UbiProperty(this, "CotisationsSalariales4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.CotisationsPatronales4Property = new UbiProperty(this, "CotisationsPatronales4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetAPayer4Property = new UbiProperty(this, "NetAPayer4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.NetImposable4Property = new UbiProperty(this, "NetImposable4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            this.HeuresTravaillees4Property = new UbiProperty(this, "HeuresTravaillees4", UbiDecimal.Domain.Make(10, 2, false), UbiProperty.Flags.PrimaryKey);
            // Completes slot 3 hours, using the 10 and 2 hours domain.
            this.HeuresTravaillees3Property = new UbiProperty(this, "HeuresTravaillees3", UbiDecimal.Domain.Make(10, 2, false), UbiProperty.Flags.PrimaryKey);
            // Completes slot 3 net taxable, using the monetary domain.
            this.NetImposable3Property = new UbiProperty(this, "NetImposable3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.PrimaryKey);
            // The headcount is an Int64 integer and is flagged PrimaryKey.
            this.EffectifProperty = new UbiProperty(this, "Effectif", UbiInteger.Int64Domain, UbiProperty.Flags.PrimaryKey);
            // The headcount title uses the same 100-length five-argument string domain as the
            // names and has no flags.
            this.TitreEffectifProperty = new UbiProperty(this, "TitreEffectif", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            // Every String-suffixed field is built the same way: a string domain with length
            // argument 0, Equals comparison and no character constraint, flagged both PrimaryKey
            // and Result.
            this.BrutString1Property = new UbiProperty(this, "BrutString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            // Each text field is also marked through SetIsResult right after construction, in
            // addition to the Result flag. This call follows every String-suffixed property below,
            // so a new text field should copy both steps.
            this.BrutString1Property.SetIsResult();
            this.BrutString2Property = new UbiProperty(this, "BrutString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.BrutString2Property.SetIsResult();
            this.BrutString3Property = new UbiProperty(this, "BrutString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.BrutString3Property.SetIsResult();
            this.BrutString4Property = new UbiProperty(this, "BrutString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.BrutString4Property.SetIsResult();
            // Text forms of employer contributions, slots 1 to 4.
            this.CotisationsPatronalesString1Property = new UbiProperty(this, "CotisationsPatronalesString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsPatronalesString1Property.SetIsResult();
            this.CotisationsPatronalesString2Property = new UbiProperty(this, "CotisationsPatronalesString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsPatronalesString2Property.SetIsResult();
            this.CotisationsPatronalesString3Property = new UbiProperty(this, "CotisationsPatronalesString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsPatronalesString3Property.SetIsResult();
            this.CotisationsPatronalesString4Property = new UbiProperty(this, "CotisationsPatronalesString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsPatronalesString4Property.SetIsResult();
            // Text forms of employee contributions, slots 1 to 4.
            this.CotisationsSalarialesString1Property = new UbiProperty(this, "CotisationsSalarialesString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsSalarialesString1Property.SetIsResult();
            this.CotisationsSalarialesString2Property = new UbiProperty(this, "CotisationsSalarialesString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsSalarialesString2Property.SetIsResult();
            this.CotisationsSalarialesString3Property = new UbiProperty(this, "CotisationsSalarialesString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsSalarialesString3Property.SetIsResult();
            this.CotisationsSalarialesString4Property = new UbiProperty(this, "CotisationsSalarialesString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.CotisationsSalarialesString4Property.SetIsResult();
            // Text form of the headcount. It pairs with the Int64 Effectif field, but its domain
            // is string like the other text fields.
            this.EffectifStringProperty = new UbiProperty(this, "EffectifString", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.EffectifStringProperty.SetIsResult();
            // Text forms of hours worked, slots 1 to 4.
            this.HeuresTravailleesString1Property = new UbiProperty(this, "HeuresTravailleesString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.HeuresTravailleesString1Property.SetIsResult();
            this.HeuresTravailleesString2Property = new UbiProperty(this, "HeuresTravailleesString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.HeuresTravailleesString2Property.SetIsResult();
            this.HeuresTravailleesString3Property = new UbiProperty(this, "HeuresTravailleesString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.HeuresTravailleesString3Property.SetIsResult();
            this.HeuresTravailleesString4Property = new UbiProperty(this, "HeuresTravailleesString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.HeuresTravailleesString4Property.SetIsResult();
            // Text forms of the per-rubric employer amounts, slots 1 to 4.
            this.MontantPatronalString1Property = new UbiProperty(this, "MontantPatronalString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantPatronalString1Property.SetIsResult();
            this.MontantPatronalString2Property = new UbiProperty(this, "MontantPatronalString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantPatronalString2Property.SetIsResult();
            this.MontantPatronalString3Property = new UbiProperty(this, "MontantPatronalString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantPatronalString3Property.SetIsResult();
            this.MontantPatronalString4Property = new UbiProperty(this, "MontantPatronalString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantPatronalString4Property.SetIsResult();
            // Text forms of the per-rubric employee amounts, slots 1 to 4.
            this.MontantSalarialString1Property = new UbiProperty(this, "MontantSalarialString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantSalarialString1Property.SetIsResult();
            this.MontantSalarialString2Property = new UbiProperty(this, "MontantSalarialString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantSalarialString2Property.SetIsResult();
            this.MontantSalarialString3Property = new UbiProperty(this, "MontantSalarialString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantSalarialString3Property.SetIsResult();
            this.MontantSalarialString4Property = new UbiProperty(this, "MontantSalarialString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.MontantSalarialString4Property.SetIsResult();
            // Text forms of net to pay, slots 1 to 4.
            this.NetAPayerString1Property = new UbiProperty(this, "NetAPayerString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetAPayerString1Property.SetIsResult();
            this.NetAPayerString2Property = new UbiProperty(this, "NetAPayerString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetAPayerString2Property.SetIsResult();
            this.NetAPayerString3Property = new UbiProperty(this, "NetAPayerString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetAPayerString3Property.SetIsResult();
            this.NetAPayerString4Property = new UbiProperty(this, "NetAPayerString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetAPayerString4Property.SetIsResult();
            // Text forms of net taxable, slots 1 to 4.
            this.NetImposableString1Property = new UbiProperty(this, "NetImposableString1", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetImposableString1Property.SetIsResult();
            this.NetImposableString2Property = new UbiProperty(this, "NetImposableString2", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetImposableString2Property.SetIsResult();
            this.NetImposableString3Property = new UbiProperty(this, "NetImposableString3", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetImposableString3Property.SetIsResult();
            this.NetImposableString4Property = new UbiProperty(this, "NetImposableString4", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.NetImposableString4Property.SetIsResult();
            // Text form of the rubric type. It uses the same result setup as the amount strings
            // even though its source is an enum.
            this.TpeRubriqueStringProperty = new UbiProperty(this, "TpeRubriqueString", UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equals, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.Result);
            this.TpeRubriqueStringProperty.SetIsResult();
            // The direction uses an enum domain over SensEnum with true as the second argument,
            // where TypeRubrique passes false. It carries no flags, so it is the only enum field
            // outside the PrimaryKey set.
            this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(SensEnum), true));
            // Runs last, so code placed in the hook can read every property field already assigned
            // above.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Hides the base method with new rather than overriding it, so the typed return is seen
        /// only through a reference of this class or a subclass. The cast throws
        /// InvalidCastException if the base call yields anything other than
        /// UbiList&lt;IEtatLivreDePaie&gt;.
        /// </summary>
        public new UbiList<IEtatLivreDePaie> NewCollection()
        {
             return (UbiList<IEtatLivreDePaie>) base.NewCollection();
        }

        /// <summary>
        /// Produces the typed list for this factory. It passes the contents, sort expressions, sort
        /// bits, restricting values and read-only flag straight through, with this factory as the
        /// owner. No argument is checked or altered here.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
             return new UbiList<IEtatLivreDePaie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Returns the fully qualified name of the IEtatLivreDePaie interface in this namespace. If
        /// the interface or namespace is renamed, this literal must change with it.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
             return "AlteTra.Model.EtatsDePaie.IEtatLivreDePaie";
        }

        /// <summary>
        /// Delegates with a null manager to the two-argument overload, so it throws the same
        /// exception unless a subclass overrides that overload.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent)
        {
            return this.CreateObject(parent, null);
        }

        /// <summary>
        /// Refuses object creation with UbiException at this layer. A subclass that needs instances
        /// must override this method, since the one-argument overload routes here too.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
             throw new UbiException("Invalid call on model layer");
        }
        #region Constructor User Code

        /// <summary>
        /// Empty hook called at the end of the constructor. It runs after every readonly property
        /// is assigned, so any extra setup for the properties belongs here.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion
    }
}
