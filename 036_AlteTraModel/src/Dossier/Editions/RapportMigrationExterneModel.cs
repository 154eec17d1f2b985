using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;
using Valdera.Script;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier.Editions
{
	/// <summary>
	/// Classe abstraite du modèle de RapportMigrationExterne
	/// </summary>
	public abstract class RapportMigrationExterneModel : PaieSerializableObject.Factory
	{
		#region Propriétés

		/// <summary>
		/// Propriété du métamodèle Nom
		/// </summary>
		public readonly UbiProperty NomProperty;

		/// <summary>
		/// Propriété du métamodèle QuoiFaire
		/// </summary>
		public readonly UbiProperty QuoiFaireProperty;

		/// <summary>
		/// Propriété du métamodèle Valeur
		/// </summary>
		public readonly UbiProperty ValeurProperty;

		/// <summary>
		/// Propriété du métamodèle OuAller
		/// </summary>
		public readonly UbiProperty OuAllerProperty;
		#endregion

		#region Constructeur
		/// <summary>
		/// Constructeur de RapportMigrationExterneModel
		/// </summary>
		protected RapportMigrationExterneModel(string name, System.Type type) : base(name, type)
		{
			// All four fields share the same 100-character string domain, so longer text does not
			// fit any of them.
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
			QuoiFaireProperty = new UbiProperty(this, "QuoiFaire", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
			ValeurProperty = new UbiProperty(this, "Valeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
			OuAllerProperty = new UbiProperty(this, "OuAller", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.No, false, true));
			// Called after every property is built, so user code sees the complete model.
			ConstructorUserCode();
		}
		#endregion

		#region Méthodes sur les collections d'objets
		/// <summary>
		/// Création d'une collection typée de IRapportMigrationExterne
		/// </summary>
		public UbiList<IRapportMigrationExterne> NewCollection()
		{
			// The cast holds because the overload below always returns a UbiList of
			// IRapportMigrationExterne.
			return (UbiList<IRapportMigrationExterne>) base.NewCollection();
		}

		/// <summary>
		/// Création d'une collection typée de IRapportMigrationExterne initialisée avec des valeurs
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IRapportMigrationExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region Accès aux propriétés de registration
		/// <summary>"Get"
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the interface's full name, or registration resolves the wrong
			// type.
			return "AlteTra.Model.Dossier.Editions.IRapportMigrationExterne";
		}
		#endregion

		/// <summary>
		/// Création d'un objet de type IRapportMigrationExterne associé à l'entité passée en paramètres
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent)
		{
            // Forwards with no main manager, so it ends in the same exception as the overload
            // below.
            return CreateObject(parent, null);
		}
		/// <summary>
		/// Création d'un objet de type IRapportMigrationExterne associé à l'entité passée en paramètres
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Objects cannot be created through this model layer; any call here throws.
			throw new UbiException("Invalid call on model layer");
		}

		#region User code

		void ConstructorUserCode()
		{
		}
		#endregion
	}
}
