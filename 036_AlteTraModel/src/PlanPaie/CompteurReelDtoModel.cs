/*
 * Describes, as a PaieSerializableObject factory, the property schema of an ICompteurReelDto. The
 * constructor creates one UbiProperty per readonly field, each bound to this factory, and then
 * runs an empty ConstructorUserCode hook. Collections of the type come back typed as
 * UbiList<ICompteurReelDto>. The registration key returned here is the same string
 * ListeCompteursReelsDtoModel uses to type its Liste elements. The class is abstract and both
 * object-creation overloads throw, so producing instances rests on a derived factory overriding
 * the two-argument CreateObject.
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
	public abstract class CompteurReelDtoModel : PaieSerializableObject.Factory
	{
		/// <summary>
		/// The fields are readonly and assigned only inside the constructor's definition block, so
		/// each stays null until its own assignment there has run.
		/// </summary>
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty ValeurAcquiseProperty;
		/// <summary>
		/// Each value property has a sibling whose name ends in Origine and whose domain is an
		/// IProfil thunk; the acquired and taken values, their Supplementaire variants,
		/// DureeDePrise, DelaiDePrise and MoisInitialisation all follow this pairing.
		/// </summary>
		public readonly UbiProperty ValeurAcquiseOrigineProperty;
		public readonly UbiProperty ValeurPriseProperty;
		public readonly UbiProperty ValeurPriseOrigineProperty;
		public readonly UbiProperty ValeurAcquiseSupplementaireProperty;
		public readonly UbiProperty ValeurAcquiseSupplementaireOrigineProperty;
		public readonly UbiProperty ValeurPriseSupplementaireProperty;
		public readonly UbiProperty ValeurPriseSupplementaireOrigineProperty;
		public readonly UbiProperty ThemeOrigineProperty;
		public readonly UbiProperty GroupeOrigineProperty;
		public readonly UbiProperty CodeThemeOrigineProperty;
		public readonly UbiProperty CodeGroupeOrigineProperty;
		public readonly UbiProperty OrdreGroupeProperty;
		public readonly UbiProperty PrioriteGroupeOrigineProperty;
		public readonly UbiProperty IdCompteurProperty;
		public readonly UbiProperty ProfilDemandeurProperty;
		public readonly UbiProperty EstCompteurModifieProperty;
		public readonly UbiProperty CodeProfilDemandeurProperty;
		public readonly UbiProperty IdProfilDemandeurProperty;
		public readonly UbiProperty DureeDePriseProperty;
		public readonly UbiProperty DureeDePriseOrigineProperty;
		public readonly UbiProperty DelaiDePriseProperty;
		public readonly UbiProperty MoisInitialisationProperty;
		public readonly UbiProperty DelaiDePriseOrigineProperty;
		public readonly UbiProperty MoisInitialisationOrigineProperty;

		protected CompteurReelDtoModel( string name, Type type ) : base( name, type )
		{
			#region Property definitions

				// Code is the only string domain in this class made without the two trailing
				// boolean arguments; it allows 40 characters and passes EqualsOnly as its
				// comparison mode.
				this.CodeProperty = new UbiProperty( this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None ), UbiProperty.Flags.Tracking );

				// The four acquired and taken value properties share identical 1024-character
				// string domains, so at this layer they are held as strings, not numbers.
				this.ValeurAcquiseProperty = new UbiProperty( this, "ValeurAcquise", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ) );

				// The referenced type is named only by its interface string, in the same form
				// GetDefaultRegistrationKey returns, so renaming the interface means changing
				// these strings too.
				this.ValeurAcquiseOrigineProperty = new UbiProperty( this, "ValeurAcquiseOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ValeurPriseProperty = new UbiProperty( this, "ValeurPrise", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ) );

				this.ValeurPriseOrigineProperty = new UbiProperty( this, "ValeurPriseOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ValeurAcquiseSupplementaireProperty = new UbiProperty( this, "ValeurAcquiseSupplementaire", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ) );

				this.ValeurAcquiseSupplementaireOrigineProperty = new UbiProperty( this, "ValeurAcquiseSupplementaireOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ValeurPriseSupplementaireProperty = new UbiProperty( this, "ValeurPriseSupplementaire", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ) );

				this.ValeurPriseSupplementaireOrigineProperty = new UbiProperty( this, "ValeurPriseSupplementaireOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.ThemeOrigineProperty = new UbiProperty( this, "ThemeOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IThemeVariable" ) );

				this.GroupeOrigineProperty = new UbiProperty( this, "GroupeOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IGroupeVariable" ), UbiProperty.Flags.Tracking );

				// Every property created with NotPersistent in this class is passed to SetIsResult
				// right after construction; keep the two steps together when adding another
				// property of this kind.
				this.CodeThemeOrigineProperty = new UbiProperty( this, "CodeThemeOrigine", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeThemeOrigineProperty.SetIsResult();

				this.CodeGroupeOrigineProperty = new UbiProperty( this, "CodeGroupeOrigine", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeGroupeOrigineProperty.SetIsResult();

				this.OrdreGroupeProperty = new UbiProperty( this, "OrdreGroupe", UbiInteger.Int32Domain, UbiProperty.Flags.Tracking );

				this.PrioriteGroupeOrigineProperty = new UbiProperty( this, "PrioriteGroupeOrigine", UbiInteger.Int32Domain, UbiProperty.Flags.Tracking );

				// IdCompteur and EstCompteurModifie combine NotPersistent with Writable and
				// Tracking, whereas the other NotPersistent properties here carry that flag alone.
				this.IdCompteurProperty = new UbiProperty( this, "IdCompteur", UbiGuid.DefaultDomain, UbiProperty.Flags.NotPersistent | UbiProperty.Flags.Writable | UbiProperty.Flags.Tracking );
				this.IdCompteurProperty.SetIsResult();

				this.ProfilDemandeurProperty = new UbiProperty( this, "ProfilDemandeur", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ) );

				this.EstCompteurModifieProperty = new UbiProperty( this, "EstCompteurModifie", UbiBoolean.DefaultDomain, UbiProperty.Flags.NotPersistent | UbiProperty.Flags.Writable | UbiProperty.Flags.Tracking );
				this.EstCompteurModifieProperty.SetIsResult();

				this.CodeProfilDemandeurProperty = new UbiProperty( this, "CodeProfilDemandeur", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.EqualsOnly, UbiString.Domain.CharConstraintEnum.None, false, true ), UbiProperty.Flags.NotPersistent );
				this.CodeProfilDemandeurProperty.SetIsResult();

				// IdProfilDemandeur uses UbiGuid.NullableDomain, while IdCompteur above uses
				// UbiGuid.DefaultDomain.
				this.IdProfilDemandeurProperty = new UbiProperty( this, "IdProfilDemandeur", UbiGuid.NullableDomain, UbiProperty.Flags.NotPersistent );
				this.IdProfilDemandeurProperty.SetIsResult();

				// DureeDePrise and DelaiDePrise take Int32Domain.MakeNullable(), unlike
				// OrdreGroupe and PrioriteGroupeOrigine, which use the plain Int32Domain.
				this.DureeDePriseProperty = new UbiProperty( this, "DureeDePrise", UbiInteger.Int32Domain.MakeNullable() );

				this.DureeDePriseOrigineProperty = new UbiProperty( this, "DureeDePriseOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ), UbiProperty.Flags.Tracking );

				this.DelaiDePriseProperty = new UbiProperty( this, "DelaiDePrise", UbiInteger.Int32Domain.MakeNullable() );

				// Values are restricted to MoisEnum members through the C# enum domain; the second
				// argument is true here, while Niveau in VariableReelleDtoModel passes false for
				// TypeProfilEnum.
				this.MoisInitialisationProperty = new UbiProperty( this, "MoisInitialisation", UbiCSharpEnum.Domain.MakeDomain( typeof( MoisEnum ), true ) );

				this.DelaiDePriseOrigineProperty = new UbiProperty( this, "DelaiDePriseOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ), UbiProperty.Flags.Tracking );

				this.MoisInitialisationOrigineProperty = new UbiProperty( this, "MoisInitialisationOrigine", new UbiDomainThunk( "AlteTra.Model.PlanPaie.IProfil" ), UbiProperty.Flags.Tracking );

			#endregion

			// Runs last, after every property field is assigned, so the hook can read any of them.
			this.ConstructorUserCode();
		}


		/// <summary>
		/// Declared without override, so it hides the base no-argument method; if the base returns
		/// anything other than a UbiList&lt;ICompteurReelDto&gt;, the cast throws
		/// InvalidCastException.
		/// </summary>
		public UbiList<ICompteurReelDto> NewCollection()
		{
			return (UbiList<ICompteurReelDto>)base.NewCollection();
		}


		/// <summary>
		/// Builds the concrete list with this factory as its first argument and passes contents,
		/// sort expressions, sort bits, restricting values and the read-only flag through
		/// unchanged.
		/// </summary>
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new UbiList<ICompteurReelDto>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
		}


		/// <summary>
		/// ListeCompteursReelsDtoModel names its Liste element type with this exact string through
		/// a UbiDomainThunk, so the two must match.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.ICompteurReelDto";
		}


		/// <summary>
		/// Forwards with a null main manager; the call is virtual, so a derived factory's override
		/// of the two-argument overload is the one reached.
		/// </summary>
		public override UbiSerializableObject CreateObject( object parent )
		{
			return this.CreateObject( parent, null );
		}


		/// <summary>
		/// Creation is refused here with UbiException, so on this class both overloads end in that
		/// exception.
		/// </summary>
		public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager )
		{
			throw new UbiException( "Invalid call on model layer" );
		}


		/// <summary>
		/// Called once, as the constructor's final step.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
