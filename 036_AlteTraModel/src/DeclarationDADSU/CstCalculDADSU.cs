/*
 * Returns the calculation entity model held by the shared package model, or null when absent.
 */
namespace AlteTra.Model.DeclarationDADSU
{
	public sealed class CstCalculDADSU : CstDeclarationDADSU
	{
		public static CalculDADSUModel EntiteModel => CstDeclarationDADSU.PaquetModel?.CalculDADSUModel;

		public CstCalculDADSU()
		{
		}
	}
}
