/*
 * Declares the property schema of an IVariableReelleDto for the PaieSerializableObject factory.
 * The constructor creates one UbiProperty per readonly field, bound to this factory, then calls an
 * empty hook. The central value Valeur is a variant whose domain is assembled from two sibling
 * properties, one holding the stored raw value and one describing its domain, which fixes the
 * order those three are created in. The collection, registration-key and creation members follow
 * the same pattern as the other DTO models: typed UbiList results, a key string, and creation
 * overloads that throw at this level.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;


using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	public abstract class VariableReelleDtoModel : PaieSerializableObject.Factory
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty ValeurOrigineProperty;
		public readonly UbiProperty ProfilDemandeurProperty;
		public readonly UbiProperty ThemeOrigineProperty;
		public readonly UbiProperty GroupeOrigineProperty;
		public readonly UbiProperty CodeProfilDemandeurProperty;
		public readonly UbiProperty EstVariableModifieeProperty;
		public readonly UbiProperty NiveauProperty;
		public readonly UbiProperty CodeGroupeOrigineProperty;
		public readonly UbiProperty CodeThemeOrigineProperty;
		public readonly UbiProperty FrontActiveeProperty;
		public readonly UbiProperty ValeurAsDateProperty;
		public readonly UbiProperty ValeurAsBooleanProperty;
		public readonly UbiProperty ValeurAsTextProperty;
		public readonly UbiProperty IdVariableProperty;
		public readonly UbiProperty PrioriteGroupeOrigineProperty;
		public readonly UbiProperty OrdreVariableProperty;
		public readonly UbiProperty IdProfilDemandeurProperty;
		public readonly UbiProperty FrontFavoriProperty;
		public readonly UbiProperty FrontActiveeOrigineProperty;
		public readonly UbiProperty FrontFavoriOrigineProperty;

		protected VariableReelleDtoModel( string name, Type type ) : base( name, type )
		{
			#region Property definitions

				this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None ), UbiProperty.Flags.Tracking );

				// ValeurDomaine holds a domain descriptor and must be assigned before Valeur is
				// built below, since Valeur's domain is made from it.
				this.ValeurDomaineProperty = new UbiProperty( this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain );

				// Raw storage for Valeur, capped by RawValueDomain.Make(8000); it too must exist
				// before Valeur is created.
				this.ValeurStockeeProperty = new UbiProperty( this, "ValeurStockee", UbiVariant.RawValueDomain.Make( 8000 ) );

				// Reads ValeurStockeeProperty and ValeurDomaineProperty as they stand at this
				// point; if this line moved above their assignments, both readonly fields would
				// still be null when passed in. Valeur is Writable but has no Tracking flag.
				this.ValeurProperty = new UbiProperty( this, "Valeur", UbiVariant.Domain.Make( this, ValeurStockeeProperty, ValeurDomaineProperty ), UbiProperty.Flags.Writable );

				// As with the Front pairs below, the value has an Origine sibling typed by an
				// IProfil thunk.
				this.ValeurOrigineProperty = new UbiProperty( this, "ValeurOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ProfilDemandeurProperty = new UbiProperty( this, "ProfilDemandeur", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ThemeOrigineProperty = new UbiProperty( this, "ThemeOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IThemeVariable" ) );

				// GroupeOrigine carries no flags here, whereas CompteurReelDtoModel marks its
				// GroupeOrigine with Tracking.
				this.GroupeOrigineProperty = new UbiProperty( this, "GroupeOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IGroupeVariable" ) );

				this.CodeProfilDemandeurProperty = new UbiProperty( this, "CodeProfilDemandeur", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeProfilDemandeurProperty.SetIsResult();

				// Every NotPersistent property in this class is followed by SetIsResult;
				// EstVariableModifiee adds Tracking, but unlike EstCompteurModifie in the counter
				// model it is not Writable.
				this.EstVariableModifieeProperty = new UbiProperty( this, "EstVariableModifiee", UbiBoolean.DefaultDomain, UbiProperty.Flags.NotPersistent | UbiProperty.Flags.Tracking );
				this.EstVariableModifieeProperty.SetIsResult();

				// Niveau is restricted to TypeProfilEnum members and passes false as the enum
				// domain's second argument, where MoisInitialisation passes true.
				this.NiveauProperty = new UbiProperty( this, "Niveau", UbiCSharpEnum.Domain.MakeDomain( typeof( TypeProfilEnum ), false ), UbiProperty.Flags.Tracking );

				this.CodeGroupeOrigineProperty = new UbiProperty( this, "CodeGroupeOrigine", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeGroupeOrigineProperty.SetIsResult();

				this.CodeThemeOrigineProperty = new UbiProperty( this, "CodeThemeOrigine", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeThemeOrigineProperty.SetIsResult();

				this.FrontActiveeProperty = new UbiProperty( this, "FrontActivee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Tracking );

				// ValeurAsDate, ValeurAsBoolean and ValeurAsText are typed result properties
				// beside the variant Valeur; only ValeurAsBoolean has Tracking, and ValeurAsText
				// allows 100 characters against the 8000 of the raw storage.
				this.ValeurAsDateProperty = new UbiProperty( this, "ValeurAsDate", UbiDate.DefaultDomain, UbiProperty.Flags.NotPersistent );
				this.ValeurAsDateProperty.SetIsResult();

				this.ValeurAsBooleanProperty = new UbiProperty( this, "ValeurAsBoolean", UbiBoolean.DefaultDomain, UbiProperty.Flags.NotPersistent | UbiProperty.Flags.Tracking );
				this.ValeurAsBooleanProperty.SetIsResult();

				this.ValeurAsTextProperty = new UbiProperty( this, "ValeurAsText", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.ValeurAsTextProperty.SetIsResult();

				// IdVariable uses UbiGuid.DefaultDomain, while IdProfilDemandeur below uses
				// UbiGuid.NullableDomain.
				this.IdVariableProperty = new UbiProperty( this, "IdVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.NotPersistent | UbiProperty.Flags.Tracking );
				this.IdVariableProperty.SetIsResult();

				this.PrioriteGroupeOrigineProperty = new UbiProperty( this, "PrioriteGroupeOrigine", UbiInteger.Int32Domain, UbiProperty.Flags.Tracking );

				this.OrdreVariableProperty = new UbiProperty( this, "OrdreVariable", UbiInteger.Int32Domain, UbiProperty.Flags.Tracking );

				this.IdProfilDemandeurProperty = new UbiProperty( this, "IdProfilDemandeur", UbiGuid.NullableDomain, UbiProperty.Flags.NotPersistent );
				this.IdProfilDemandeurProperty.SetIsResult();

				// FrontActivee and FrontFavori each have a Tracking Origine sibling typed by an
				// IProfil thunk, defined just after.
				this.FrontFavoriProperty = new UbiProperty( this, "FrontFavori", UbiBoolean.DefaultDomain, UbiProperty.Flags.Tracking );

				this.FrontActiveeOrigineProperty = new UbiProperty( this, "FrontActiveeOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ), UbiProperty.Flags.Tracking );

				this.FrontFavoriOrigineProperty = new UbiProperty( this, "FrontFavoriOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ), UbiProperty.Flags.Tracking );

			#endregion

			// Runs after all properties exist; the hook is empty here.
			this.ConstructorUserCode();
		}


		/// <summary>
		/// Hides the base no-argument method with a typed result; the cast throws
		/// InvalidCastException if the base returns another collection type.
		/// </summary>
		public UbiList<IVariableReelleDto> NewCollection()
		{
			return (UbiList<IVariableReelleDto>)base.NewCollection();
		}


		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new UbiList<IVariableReelleDto>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
		}


		/// <summary>
		/// Must stay identical to any UbiDomainThunk string that refers to IVariableReelleDto.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IVariableReelleDto";
		}


		/// <summary>
		/// Dispatches virtually to the two-argument overload with a null main manager.
		/// </summary>
		public override UbiSerializableObject CreateObject( object parent )
		{
			return this.CreateObject( parent, null );
		}


		/// <summary>
		/// Throws UbiException at this level, so both overloads fail unless a derived factory
		/// overrides this one.
		/// </summary>
		public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager )
		{
			throw new UbiException( "Invalid call on model layer" );
		}


		private void ConstructorUserCode()
		{
		}
	}
}
