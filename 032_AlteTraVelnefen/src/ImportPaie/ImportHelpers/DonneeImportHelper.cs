namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.ImportPaie;
using System.Data;

/// <summary>
/// <para>Classe d'aide pour l'import d'un objet donné.</para>
/// </summary>
/// <remarks>
/// Cette classe est chargée de gérer les échanges entre une ligne d'XML et la création de l'objet donnée sous jascente.
/// Pour un nouveau type d'objet donnée, il faut donc écrire un helper spécifique.
/// </remarks>
internal abstract class DonneeImportHelper
{
	private IPaieMainManager _mainManager;
	private DonneeImportObject _donnee;

	/// <summary>
	/// <para>Méthode abstraite de création de la donnée, implémentée par la classe fille.</para>
	/// </summary>
	protected abstract DonneeImportObject CreeDonnee();

	private ActionImportEnum _getAction(DataRow row)
	{
		object valeur = row["Action"];
		if (!(valeur is System.DBNull))
		{
			switch ((String)valeur)
			{
				case "Ajout": return ActionImportEnum.Ajout;
				case "Modification": return ActionImportEnum.Modification;
				case "Suppression": return ActionImportEnum.Suppression;
			}
		}
		return ActionImportEnum.Inconnue;
	}

	#region Propriétés
	/// <summary>
	/// <para>Manager du modèle paie.</para>
	/// </summary>
	protected IPaieMainManager MainManager { get { return _mainManager; } private set { _mainManager = value; } }

	/// <summary>
	/// <para>Objet donné sous jacent du ImportHelper.</para>
	/// </summary>
	protected DonneeImportObject Donnee { get { return _donnee; } private set { _donnee = value; } }
	#endregion

	#region Outil de lecture de la datable d'import XML

	private object _getObject(DataRow row, string name)
	{
		object value = row[name];
		if (value is System.DBNull)
		{
			return null;
		}
		else
		{
			return value;
		}
	}

	/// <summary>
	/// <para>Méthode de lecture d'une date dans la datable d'import XML.</para>
	/// </summary>
	protected UbiDate GetDate(DataRow row, string name)
	{
		// An empty cell becomes a null DateTime before conversion.
		return UbiDate.FromNullableDateTime((System.DateTime?)_getObject(row, name));
	}

	/// <summary>
	/// <para>Méthode de lecture d'une chaîne dans la datable d'import XML.</para>
	/// </summary>
	protected string GetString(DataRow row, string name)
	{
		// Direct casts: a column whose stored type differs from the one asked for throws
		// InvalidCastException; DBNull gives null.
		return (string)_getObject(row, name);
	}

	/// <summary>
	/// <para>Méthode de lecture d'un nombre entier dans la datable d'import XML.</para>
	/// </summary>
	protected int? GetInteger(DataRow row, string name)
	{
		return (int?)_getObject(row, name);
	}
	
	/// <summary>
	/// <para>Méthode de lecture d'un nombre entier long dans la datable d'import XML.</para>
	/// </summary>
	protected long? GetLong(DataRow row, string name)
	{
		return (long?)_getObject(row, name);
	}

	/// <summary>
	/// <para>Méthode de lecture d'un décimal dans la datable d'import XML.</para>
	/// </summary>
	protected decimal? GetDecimal(DataRow row, string name)
	{
		return (decimal?)_getObject(row, name);
	}

	/// <summary>
	/// <para>Méthode de lecture d'une enum dans la datable d'import XML.</para>
	/// </summary>
	protected Enum GetEnum(DataRow row, string name)
	{
		// Needs the column to already hold an Enum value, which SwitchValue overrides can supply.
		return (Enum)_getObject(row, name);
	}
	#endregion

	/// <summary>
	/// <para>Méthode d'ajout d'un sous-objet.</para>
	/// </summary>
	protected virtual void AjouteSousObjet(DataRow row, ref int ordre)
	{
		// The empty statement keeps the body non-empty; helpers without sub-objects do not
		// override this and their child rows are dropped.
		; // Used for virtual only, do not delete it
	}

	/// <summary>
	/// <para>Méthode parcourant la data row afin de récupérer les objets contenu dans d'autres tables reliées.</para>
	/// </summary>
	protected void RemplitSousObjets(DataRow currentRow, ref int ordre)
	{
		// Every child relation of the table is walked, and its rows are handed to AjouteSousObjet
		// in table order, sharing the same counter.
		foreach (DataRelation relation in currentRow.Table.ChildRelations)
		{
			foreach (DataRow childRow in currentRow.GetChildRows(relation.RelationName))
			{
				AjouteSousObjet(childRow, ref ordre);
			}
		}
	}

	/// <summary>
	/// <para>Méthode permétres la conversion des valeurs dans les cas spécifiques tel que les types Enum.</para>
	/// </summary>
	protected virtual object SwitchValue(object value, string columnName)
	{
		return value;
	}

	/// <summary>
	/// <para>Méthode de remplissage de l'objet donnée sous jacent.</para>
	/// </summary>
	/// <param name="row">Ligne de l'objet donnée à lire.</param>
	/// <param name="ordre">Ordre dans l'éxécution de l'import.</param>
	protected void RemplitPaieObject(DataRow row, ref int ordre)
	{
		foreach (DataColumn column in row.Table.Columns)
		{
			// The Action column maps to no property; any text other than the three known words
			// gives Inconnue.
			if (column.ColumnName == "Action")
			{
				Donnee.Action = _getAction(row);
			}
			else
			{
				// SwitchValue sees the raw cell, DBNull included, so an override can turn an empty
				// cell into a value or a value into DBNull to make the column be skipped.
				object value = SwitchValue(row[column.ColumnName], column.ColumnName);
				if (!(value is System.DBNull))
				{
					// Columns are matched to properties by exact column name; a column with no
					// property of that name is ignored without error.
					UbiProperty property = Donnee.GetFactory().GetPropertyByName(column.ColumnName);
					if (property != null)
					{
						// Numeric properties read as text are parsed by the domain; a parse
						// error is thrown, so the reading of the file reports it.
						if (UbiType.IsNumeric(property.DataType) && value is string)
						{
							UbiErrorContainer erreurs = new UbiErrorContainer();
							property.SetInstanceValue(Donnee, property.Domain.EditParse(Donnee, property.Name, (string)value, erreurs));
							if (erreurs.ErrorCount > 0)
								throw erreurs.ToException();
						}
						else
						{
							property.SetInstanceValue(Donnee, value);	
						}
					}
				}
			}
			
		}
		RemplitSousObjets(row, ref ordre);
	}
	#region Constructeur
	internal DonneeImportHelper(IImport import)
	{
		MainManager = import.MainManager;
		// CreeDonnee is virtual and runs here, before any subclass constructor body, so an
		// override may only rely on MainManager, which is set on the line above.
		Donnee = CreeDonnee();
		Donnee.Import = import;
	}
	#endregion

	/// <summary>
	/// <para>Méthode d'import de l'objet donnée.</para>
	/// </summary>
	internal void Importe(DataRow row, ref int ordre)
	{
		// The shared counter is incremented before the fields and sub-objects are filled, so this
		// object takes the next number and every child read by RemplitSousObjets gets a higher
		// one, giving parents a lower Ordre than their children.
		Donnee.Ordre = ordre = ordre + 1;
		RemplitPaieObject(row, ref ordre);
	}
}

/// <summary>
/// <para>Helper pour l'import des objets RubriqueImport</para>
/// </summary>
internal class RubriqueImportHelper : DonneeImportHelper
{
	private IRubriqueImport _rubriqueImport;

	#region Constructeur
	internal RubriqueImportHelper(IImport import): base(import)
	{
	}
	#endregion

	#region Outils

	/// <summary>
	/// <para>Crée un objet donnée vierge pour le noeud en cours de traitement.</para>
	/// </summary>
	protected override DonneeImportObject CreeDonnee()
	{
		// The typed reference is kept because CreeDonnee runs inside the base constructor, before
		// this class's own constructor body.
		_rubriqueImport = MainManager.ImportPaieManager.CreateRubriqueImport();
		return (DonneeImportObject)_rubriqueImport;
	}

	#endregion

}
}
