/*
 * Gives static access to the StatutConventionnel model's class name and its InstanceId property
 * name; each yields null while the model is unreachable.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstStatutConventionnel : CstInfosGlobales
	{
		static StatutConventionnelModel EntiteModel
		{
			get
			{
				return PaquetModel?.StatutConventionnelModel;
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
