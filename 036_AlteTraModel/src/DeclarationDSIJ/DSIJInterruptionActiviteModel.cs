/*
 * Defines the persisted schema for an activity interruption attached to a DSIJ revenue record: its
 * properties with their domains and flags, a two-column secondary key, the table name and a typed
 * collection factory. The constructor builds every property first, then declares the key over
 * IdDSIJRevenu and Indice, then sets the id's property references and the table name, and calls
 * _constructorUserCode last. DSIJRevenu is resolved through the primary-key index of IDSIJRevenu
 * using IdDSIJRevenu.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSIJ
{
	#region Base Class: DSIJInterruptionActiviteModel

	[Serializable]
	public abstract class DSIJInterruptionActiviteModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Properties

		public readonly UbiProperty IdDSIJRevenuProperty;
		public readonly UbiProperty MotifProperty;
		public readonly UbiProperty TravailReelProperty;
		public readonly UbiProperty TravailTheoriqueProperty;
		public readonly UbiProperty SalaireRetabliProperty;
		public readonly UbiProperty IndiceProperty;
		public readonly UbiProperty DSIJRevenuProperty;

		#endregion Properties

		#region BuildBase
		protected DSIJInterruptionActiviteModel (UbiBaseWorld world, Type type, string name) : base (world, type, name, "DSIJInterruptionActivite")
		{		
			IdDSIJRevenuProperty = new UbiProperty (this, "IdDSIJRevenu", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			// Motif, TravailReel, TravailTheorique and SalaireRetabli carry no NotNull flag,
			// unlike the id, Indice and DSIJRevenu.
			MotifProperty = new UbiProperty (this, "Motif", UbiString.Domain.Make (15, UbiString.Domain.CmpEnum.GreaterOrEqual, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			TravailReelProperty = new UbiProperty (this, "TravailReel", UbiDecimal.Domain.Make (10, 2, true, null));
			TravailTheoriqueProperty = new UbiProperty (this, "TravailTheorique", UbiDecimal.Domain.Make (10, 2, true, null));
			SalaireRetabliProperty = new UbiProperty (this, "SalaireRetabli", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
			IndiceProperty = new UbiProperty (this, "Indice", UbiInteger.Int32Domain, UbiProperty.Flags.NotNull);
			DSIJRevenuProperty = new UbiProperty (this, "DSIJRevenu", UbiBaseObject.DefaultDomain, "IDSIJRevenu.IdxPrimaryKey(IdDSIJRevenu)", UbiProperty.Flags.NotNull);
			// The key pairs Indice with IdDSIJRevenu, so entries under the same revenue id are
			// told apart by Indice.
			MakeSecondaryKey (new UbiProperty [] {IdDSIJRevenuProperty, IndiceProperty}, true);

			// IdDSIJRevenu is declared as a reference to InstanceId on IPaieTransactable.
			IdDSIJRevenuProperty.PropertyReferences = new UbiPropertyThunk [] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "DSIJInterruptionActivite";
			_constructorUserCode ();
		}
		#endregion BuildBase

		#region Misc
		/// <summary>
		/// The typed overload casts the base result, and the override below always builds a UbiList
		/// of IDSIJInterruptionActivite for that cast to match.
		/// </summary>
		public new UbiList<IDSIJInterruptionActivite> NewCollection () { return (UbiList<IDSIJInterruptionActivite>) base.NewCollection (); }
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) { return new UbiList<IDSIJInterruptionActivite> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);}
		protected override string GetDefaultRegistrationKey ()
		{
			// string.Concat with one argument returns that string, so the registration key is the
			// interface's full name.
			return string.Concat ("AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite");
		}
		public override ResourceManager GetResourceManager ()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		#endregion Misc
		#region User Code
		private void _constructorUserCode ()
		{
 		}
		#endregion
	}
	#endregion Base Class
}
