/*
 * Defines the factory schema of an IListeCompteursReelsDto, whose single property Liste is a
 * collection of ICompteurReelDto items. Collections of this type itself come back as
 * UbiList<IListeCompteursReelsDto>, and both CreateObject overloads end in UbiException unless a
 * derived factory overrides the two-argument form.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;


using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	public abstract class ListeCompteursReelsDtoModel : PaieSerializableObject.Factory
	{
		public readonly UbiProperty ListeProperty;

		protected ListeCompteursReelsDtoModel( string name, Type type ) : base( name, type )
		{
			#region Property definitions

				// The element type string is exactly the key CompteurReelDtoModel returns from
				// GetDefaultRegistrationKey, so the two strings must stay in step.
				this.ListeProperty = new UbiProperty( this, "Liste", UbiCollection.MakeDomain( new UbiDomainThunk( "AlteTra.Model.PlanPaie.ICompteurReelDto" ) ) );

			#endregion

			this.ConstructorUserCode();
		}


		public UbiList<IListeCompteursReelsDto> NewCollection()
		{
			return (UbiList<IListeCompteursReelsDto>)base.NewCollection();
		}


		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{
			return new UbiList<IListeCompteursReelsDto>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
		}


		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IListeCompteursReelsDto";
		}


		public override UbiSerializableObject CreateObject( object parent )
		{
			return this.CreateObject( parent, null );
		}


		public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager )
		{
			throw new UbiException( "Invalid call on model layer" );
		}


		private void ConstructorUserCode()
		{
		}
	}
}
