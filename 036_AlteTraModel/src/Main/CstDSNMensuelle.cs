using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Classe qui regroupe des constantes applicatives, domaine DSNMensuelle.
	/// </summary>
	public class CstDSNMensuelle: CstDSNAncetre
	{

		/// <summary>
		/// Accesseur sur le model de DSNMensuelle
		/// </summary>
		public static DSNMensuelleModel EntiteModel
		{
			get
			{
				// This returns null while the DSN package model is not loaded. All the accessors
				// below then return null too.
				return CstDeclarationDSN.PaquetModel?.DSNMensuelleModel;
			}
		}
		
		/// <summary>
		/// Accesseur sur le nom de la table en base.
		/// </summary>
		public static string TableName
		{
			get
			{
				return EntiteModel?.TableName;
			}
		}

		/// <summary>
		/// Accesseur sur le nom de la classe
		/// </summary>
		public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}


		#region Champs de Type DSN

		private static string TypeDeclaration
		{
			get
			{
				// The script helpers take column names from these properties. A missing model
				// gives a null name, not an exception.
				return EntiteModel?.TypeDeclarationProperty.Name;
			}
		}

		private static string ChampDeclaration
		{
			get
			{
				return EntiteModel?.ChampDeclarationProperty.Name;
			}
		}

		private static string NumeroFraction
		{
			get
			{
				return EntiteModel?.NumeroFractionProperty.Name;
			}
		}

		private static string NombreFraction
		{
			get
			{
				return EntiteModel?.NombreFractionsProperty.Name;
			}
		}

		internal static string IdEtablissement {
			get {
				return EntiteModel?.IdEtablissementProperty.Name;
			}
		}

		internal static string RepriseHistorique
		{
			get
			{
				return EntiteModel?.RepriseHistoriqueProperty.Name;
			}
		}

		internal static string IdDSNReferenceReprise
		{
			get
			{
				return EntiteModel?.IdDSNReferenceRepriseProperty.Name;
			}
		}

		internal static string EstPASRAU
		{
			get
			{
				return EntiteModel?.EstPASRAUProperty.Name;
			}
		}

		#endregion

		#region Script

		/// <summary>
		/// Retour le script de requête sur la date d'une déclaration de type DSN.
		/// </summary>
		/// <param name="date">La date de la période</param>
		/// <returns>Le script</returns>
		public static string ScriptEgalDate(UbiDate date)
		{
			// The date column comes from the shared ancestor constants, not from this entity's
			// model.
			return ScriptEgalDate(CstDSNAncetre.Date, date);
		}

		/// <summary>
		/// Retour le script de requête sur une date entre une période.
		/// </summary>
		/// <param name="dateDebut">La date de début de la période</param>
		/// <param name="dateFin">La date de fin de la période</param>
		/// <returns>Le script</returns>
		public static string ScriptDateBetweenPeriode(UbiDate dateDebut, UbiDate dateFin)
		{
			return ScriptBetweenDates(CstDSNAncetre.Date, dateDebut, dateFin);
		}
		/// <summary>
		/// Retour le script de requête sur un type DSN.
		/// </summary>
		/// <param name="typeDeclaration">Le type DSN</param>
		/// <returns>Le script</returns>
		public static string ScriptEgalTypeDeclaration(TypeDeclarationDSN typeDeclaration)
		{
			// The enum is stored as a short. The script compares against that numeric value, so
			// changing an enum member's value changes which rows match.
			return ScriptEgalEnum(TypeDeclaration, (short)typeDeclaration);
		}

		/// <summary>
		/// Retour le script de requête sur un champ DSN.
		/// </summary>
		/// <param name="champDeclaration">Le champ DSN</param>
		/// <returns>Le script</returns>
		public static string ScriptEgalChampDeclaration(ChampDeclarationDSN champDeclaration)
		{
			return ScriptEgalEnum(ChampDeclaration, (short)champDeclaration);
		}

		/// <summary>
		/// Retour le script de requête sur un numéro de fraction.
		/// </summary>
		/// <param name="numeroFraction">Numéro de la fraction</param>
		/// <returns>Le script</returns>
		public static string ScriptEgalNumeroFraction(int numeroFraction)
		{
			// Rows match on the exact fraction number. For example, 2 matches only fraction 2 and
			// not the fraction count.
			return ScriptEgalInt32(NumeroFraction, numeroFraction);
		}

		/// <summary>
		/// Retour le script de requête sur un nombre de fraction.
		/// </summary>
		/// <param name="nombreFraction">Nombre de fraction</param>
		/// <returns>Le script</returns>
		public static string ScriptEgalNombreFraction(int nombreFraction)
		{
			return ScriptEgalInt32(NombreFraction, nombreFraction);
		}


		internal static string ScriptEgalIdEtablissement(Guid idEtablissement)
		{
			return ScriptEgalGuid(IdEtablissement, idEtablissement);
		}

		internal static string ScriptEgalEstPASRAU(bool estPASRAU)
		{
			// The PASRAU flag uses the ScriptEgalBool2 helper rather than a plain boolean helper.
			return ScriptEgalBool2(EstPASRAU, estPASRAU);
		}

		#endregion
	}
}
