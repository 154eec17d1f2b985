/*
 * Declares the metadata factory for RubriqueReelleDto. The constructor registers thirty-three
 * properties, each with a value domain and optional flags, and then runs an empty hook. Most value
 * properties are paired with an Origine property whose domain is the IProfil interface, named by
 * string. Each calculated property carries TypeCalcul and is marked as a result right after it is
 * created. Collections come out as UbiList<IRubriqueReelleDto>, and in this class both
 * CreateObject overloads end in the same throw.
 */
#region Generated models

namespace AlteTra.Model.PlanPaie
{
    using System;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    
    public abstract class RubriqueReelleDtoModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// Built with a 40-character string domain and flagged NoHistorize. It is the only string
        /// here made with the three-argument Make.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// One of five 1024-character string values (Base, TauxSalarial, MontantSalarial,
        /// TauxPatronal, MontantPatronal). Each is followed by an Origine property over IProfil.
        /// </summary>
        public readonly UbiProperty BaseProperty;
        public readonly UbiProperty BaseOrigineProperty;
        public readonly UbiProperty OrdreProperty;
        public readonly UbiProperty TauxSalarialProperty;
        public readonly UbiProperty TauxSalarialOrigineProperty;
        public readonly UbiProperty MontantSalarialProperty;
        public readonly UbiProperty MontantSalarialOrigineProperty;
        public readonly UbiProperty TauxPatronalProperty;
        public readonly UbiProperty TauxPatronalOrigineProperty;
        public readonly UbiProperty MontantPatronalProperty;
        public readonly UbiProperty MontantPatronalOrigineProperty;
        public readonly UbiProperty ProfilOrigineProperty;
        /// <summary>
        /// Uses the default UbiDate domain and, like the amounts, has an IProfil-typed Origine
        /// companion.
        /// </summary>
        public readonly UbiProperty DateRegularisationProperty;
        public readonly UbiProperty DateRegularisationOrigineProperty;
        public readonly UbiProperty ProfilDemandeurProperty;
        /// <summary>
        /// These three booleans plus CodeProfilDemandeur, IdRubrique, IdProfilDemandeur and
        /// CodeGroupeOrigine are the seven TypeCalcul properties. The constructor marks each of
        /// them with SetIsResult.
        /// </summary>
        public readonly UbiProperty EstRubriqueDirecteProperty;
        public readonly UbiProperty EstRubriqueModifieeProperty;
        public readonly UbiProperty EstRubriqueAffecteeProperty;
        public readonly UbiProperty CodeProfilDemandeurProperty;
        public readonly UbiProperty FrontActiveeProperty;
        /// <summary>
        /// IdRubrique takes UbiGuid.DefaultDomain while IdProfilDemandeur takes
        /// UbiGuid.NullableDomain; keep that difference when editing either.
        /// </summary>
        public readonly UbiProperty IdRubriqueProperty;
        public readonly UbiProperty IdProfilDemandeurProperty;
        /// <summary>
        /// GroupeOrigine and ThemeOrigine point to IGroupeVariable and IThemeVariable. They are the
        /// only reference properties here whose domain is not IProfil.
        /// </summary>
        public readonly UbiProperty GroupeOrigineProperty;
        public readonly UbiProperty CodeGroupeOrigineProperty;
        public readonly UbiProperty ThemeOrigineProperty;
        /// <summary>
        /// OrdreGroupe and PrioriteGroupeOrigine are Int32 while Ordre is Int64, so copying an
        /// Ordre above 2147483647 into either overflows.
        /// </summary>
        public readonly UbiProperty OrdreGroupeProperty;
        public readonly UbiProperty PrioriteGroupeOrigineProperty;
        public readonly UbiProperty FrontFavoriProperty;
        /// <summary>
        /// Gets a 100-character string domain. LibelleOrigine, FrontActiveeOrigine and
        /// FrontFavoriOrigine are IProfil references declared last, after the group fields.
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty LibelleOrigineProperty;
        public readonly UbiProperty FrontActiveeOrigineProperty;
        public readonly UbiProperty FrontFavoriOrigineProperty;
        
        protected RubriqueReelleDtoModel(string name, Type type)
            : base(name, type)
        {
            // String length limits are 40 for Code, CodeProfilDemandeur and CodeGroupeOrigine, 100
            // for Libelle, and 1024 for the five amount and rate texts.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum)), UbiProperty.Flags.NoHistorize);
            // Passes no flags argument. The same holds for the other 1024-character texts, their
            // Origine companions, ProfilOrigine, ProfilDemandeur, the regularisation date pair and
            // Libelle.
            this.BaseProperty = new UbiProperty(this, "Base", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            // The domain is a thunk holding the interface name as text, so this string must match
            // IProfil's full name. The same text recurs in every IProfil-typed property below.
            this.BaseOrigineProperty = new UbiProperty(this, "BaseOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            // Uses the Int64 integer domain, unlike the two Int32 group-order fields further down.
            this.OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int64Domain, UbiProperty.Flags.NoHistorize);
            this.TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            this.TauxSalarialOrigineProperty = new UbiProperty(this, "TauxSalarialOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            this.MontantSalarialOrigineProperty = new UbiProperty(this, "MontantSalarialOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            this.TauxPatronalOrigineProperty = new UbiProperty(this, "TauxPatronalOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            this.MontantPatronalOrigineProperty = new UbiProperty(this, "MontantPatronalOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.ProfilOrigineProperty = new UbiProperty(this, "ProfilOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.DateRegularisationProperty = new UbiProperty(this, "DateRegularisation", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DateRegularisationOrigineProperty = new UbiProperty(this, "DateRegularisationOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            this.ProfilDemandeurProperty = new UbiProperty(this, "ProfilDemandeur", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"));
            // Flags are combined with a bitwise OR, so this property is both calculated and
            // NoHistorize.
            this.EstRubriqueDirecteProperty = new UbiProperty(this, "EstRubriqueDirecte", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.TypeCalcul|UbiProperty.Flags.NoHistorize);
			// SetIsResult follows each TypeCalcul property directly; a new calculated property
			// added here should keep that pairing.
			this.EstRubriqueDirecteProperty.SetIsResult();
            this.EstRubriqueModifieeProperty = new UbiProperty(this, "EstRubriqueModifiee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.TypeCalcul|UbiProperty.Flags.NoHistorize);
			this.EstRubriqueModifieeProperty.SetIsResult();
            this.EstRubriqueAffecteeProperty = new UbiProperty(this, "EstRubriqueAffectee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.TypeCalcul|UbiProperty.Flags.NoHistorize);
			this.EstRubriqueAffecteeProperty.SetIsResult();
            // Unlike the calculated booleans and IdRubrique, this property, IdProfilDemandeur and
            // CodeGroupeOrigine carry TypeCalcul without NoHistorize.
            this.CodeProfilDemandeurProperty = new UbiProperty(this, "CodeProfilDemandeur", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true), UbiProperty.Flags.TypeCalcul);
			this.CodeProfilDemandeurProperty.SetIsResult();
            // FrontActivee and FrontFavori are stored booleans flagged NoHistorize, not
            // calculated, so they get no SetIsResult call.
            this.FrontActiveeProperty = new UbiProperty(this, "FrontActivee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.NoHistorize);
            this.IdRubriqueProperty = new UbiProperty(this, "IdRubrique", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.TypeCalcul|UbiProperty.Flags.NoHistorize);
			this.IdRubriqueProperty.SetIsResult();
            this.IdProfilDemandeurProperty = new UbiProperty(this, "IdProfilDemandeur", Valdera.Kernel.Core.UbiGuid.NullableDomain, UbiProperty.Flags.TypeCalcul);
			this.IdProfilDemandeurProperty.SetIsResult();
            // The IGroupeVariable thunk name must match that interface's full name, just as the
            // IProfil strings must.
            this.GroupeOrigineProperty = new UbiProperty(this, "GroupeOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), UbiProperty.Flags.NoHistorize);
            this.CodeGroupeOrigineProperty = new UbiProperty(this, "CodeGroupeOrigine", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true), UbiProperty.Flags.TypeCalcul);
			this.CodeGroupeOrigineProperty.SetIsResult();
            this.ThemeOrigineProperty = new UbiProperty(this, "ThemeOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IThemeVariable"), UbiProperty.Flags.NoHistorize);
            // Int32 domain with NoHistorize, shared with PrioriteGroupeOrigine.
            this.OrdreGroupeProperty = new UbiProperty(this, "OrdreGroupe", UbiInteger.Int32Domain, UbiProperty.Flags.NoHistorize);
            this.PrioriteGroupeOrigineProperty = new UbiProperty(this, "PrioriteGroupeOrigine", UbiInteger.Int32Domain, UbiProperty.Flags.NoHistorize);
            this.FrontFavoriProperty = new UbiProperty(this, "FrontFavori", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.NoHistorize);
            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, default(UbiString.Domain.CharConstraintEnum), false, true));
            this.LibelleOrigineProperty = new UbiProperty(this, "LibelleOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), UbiProperty.Flags.NoHistorize);
            this.FrontActiveeOrigineProperty = new UbiProperty(this, "FrontActiveeOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), UbiProperty.Flags.NoHistorize);
            this.FrontFavoriOrigineProperty = new UbiProperty(this, "FrontFavoriOrigine", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), UbiProperty.Flags.NoHistorize);
			// Runs after all thirty-three properties exist and all seven result markings are
			// applied, so hook code can rely on every field being set.
			this.ConstructorUserCode();
        }
        /// <summary>
        /// Return a new (empty) collection of class RubriqueReelleDto
        /// </summary>
        /// <returns>A new (empty) collection of class RubriqueReelleDto</returns>
        public UbiList<IRubriqueReelleDto> NewCollection() { return (UbiList<IRubriqueReelleDto>) base.NewCollection();}
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Builds the typed list with this factory as the first argument, passing the other
            // parameters through unchanged.
            return new UbiList<IRubriqueReelleDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Register me as the default implementation factory of my interface.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {return "AlteTra.Model.PlanPaie.IRubriqueReelleDto";}
        
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Forwards with a null manager into the overload below, so in this class it throws
            // too.
            return this.CreateObject(parent, null);
        }
        
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Every CreateObject path in this class ends here unless a subclass overrides this
			// overload.
			throw new UbiException("Invalid call on model layer");
		}
        
        #region User code - RubriqueReelleDto
          private void ConstructorUserCode() {
            
          }
        #endregion
    }
}
#endregion Generated models
