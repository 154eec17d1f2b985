/*
 * Exposes the beneficiary entity's table name, factory, domain name and code-property name, each
 * read on demand from the shared package model and null while that model is absent.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU
{
	public class CstBeneficiaireDADSU : CstDeclarationDADSU
	{
		private static BeneficiaireDADSUModel EntiteModel => CstDeclarationDADSU.PaquetModel?.BeneficiaireDADSUModel;

		public static string TableName => EntiteModel?.TableName;

		public static UbiBaseObject.Factory Factory => EntiteModel;

		public static string InstanceName => ((UbiDomain)EntiteModel)?.Name;

		internal static string Code => EntiteModel?.CodeProperty.Name;
	}
}
