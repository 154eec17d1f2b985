using System;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Dialectes SQL des dossiers de paie selon le type de serveur, et main manager de paie du processus.
	/// </summary>
	public static class PaieCacheContainer
	{
		public static IPaieMainManager MainManager
		{
			get { return SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<PaieMainManagerObject>(null); }
		}

		/// <summary>
		/// Type de serveur d'un nom de dialecte (UbiCache.DatabaseDialect) ; Unknown s'il n'en nomme aucun.
		/// </summary>
		public static TypeSGBD GetTypeSGBD(string dialectName)
		{
			TypeSGBD type;
			return Enum.TryParse(dialectName, true, out type) ? type : TypeSGBD.Unknown;
		}

		public static TypeSGBD GetTypeSGDB(SbfSqlDialect dialect)
		{
			if (dialect is SbfSqlServerCompactDialect)
				return TypeSGBD.SqlServerCE;
			if (dialect is SbfSqlAzureDialect)
				return TypeSGBD.AzureSQLServer;
			return dialect is SbfSqlServerDialect ? TypeSGBD.SqlServer : GetTypeSGBD(dialect?.Name);
		}

		/// <summary>
		/// Dialecte d'un type de serveur ; Unknown prend celui de la cache configurée, SQL Server par défaut.
		/// </summary>
		public static SbfSqlDialect GetDialect(TypeSGBD type)
		{
			if (type == TypeSGBD.Unknown)
				type = GetTypeSGBD(UbiCache.DatabaseDialect);
			switch (type)
			{
				case TypeSGBD.SqlServerCE:
					return PaieSqlServerCompactDialect.Instance;
				case TypeSGBD.MySql:
					return PaieMySqlDialect.Instance;
				default:
					return PaieSqlDialect.Instance;
			}
		}

		/// <summary>
		/// Dialecte du dossier, réglé sur son serveur, sa base et ses identifiants.
		/// </summary>
		public static SbfSqlDialect GetDialect(IBaseSociete baseSociete)
		{
			SbfSqlDialect dialect = GetDialect(baseSociete.TypeSGBD);
			if (dialect is PaieSqlServerCompactDialect compactDialect)
				compactDialect.Company = baseSociete;
			else if (dialect is PaieMySqlDialect mySqlDialect)
				mySqlDialect.Company = baseSociete;
			else
				((PaieSqlDialect)dialect).Company = baseSociete;
			return dialect;
		}
	}
}
