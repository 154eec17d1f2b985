/*
 * Exposes the Pays model's class name and its InstanceId property name as static strings, each
 * null when the model is unavailable.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstPays : CstInfosGlobales
	{
		static PaysModel EntiteModel
		{
			get
			{
				return PaquetModel?.PaysModel;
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
