/*
 * Exposes the group entity's domain name, table and factory from the shared package model, and
 * builds filters that match a group by its number and key.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU
{
	public sealed class CstDADSUGroupe : CstDeclarationDADSU
	{
		internal static DADSUGroupeModel EntiteModel => CstDeclarationDADSU.PaquetModel?.DADSUGroupeModel;

		public static string InstanceName => ((UbiDomain)EntiteModel)?.Name;

		public static string TableName => EntiteModel?.TableName;

		public static UbiBaseObject.Factory Factory => EntiteModel;

		internal static string IdDADSU => EntiteModel?.IdDADSUProperty.Name;

		internal static string Cle => EntiteModel?.CleProperty.Name;

		internal static string Numero => EntiteModel?.NumeroProperty.Name;

		/// <summary>
		/// Joins string equality on Numero and on Cle with the shared Et connector, so both must
		/// match.
		/// </summary>
		public static string ScriptEgalNumeroEtCle(string numero, string cle)
		{
			return CstClasse.ScriptConcatene(CstClasse.ScriptEgalString(Numero, numero), Et, CstClasse.ScriptEgalString(Cle, cle));
		}

		/// <summary>
		/// Same pair of conditions as ScriptEgalNumeroEtCle, but built with the SQL string equality
		/// form for queries written against the table.
		/// </summary>
		public static string ScriptSqlEgalNumeroEtCle(string numero, string cle)
		{
			return CstClasse.ScriptConcatene(CstClasse.ScriptEgalSqlString(Numero, numero), Et, CstClasse.ScriptEgalSqlString(Cle, cle));
		}
	}
}
