/*
 * Keeps a private accessor to the DADSUHonoraire model held by the shared package model.
 */
namespace AlteTra.Model.DeclarationDADSU
{
	public sealed class CstDADSUHonoraire : CstDeclarationDADSU
	{
		private static DADSUHonoraireModel EntiteModel => CstDeclarationDADSU.PaquetModel?.DADSUHonoraireModel;
	}
}
