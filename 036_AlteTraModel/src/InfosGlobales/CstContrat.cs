/*
 * Exposes the Contrat model's class name and its InstanceId property name as static strings, each
 * null when the model is unavailable.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstContrat : CstInfosGlobales
	{
		static ContratModel EntiteModel
		{
			get
			{
				return PaquetModel?.ContratModel;
			}
		}

		new public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}

		public static string InstanceId
		{
			get
			{
				return EntiteModel?.InstanceIdProperty.Name;
			}
		}
	}
}
