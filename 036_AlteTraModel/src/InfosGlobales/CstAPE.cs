/*
 * Exposes the APE model's class name and its InstanceId property name as static strings, each null
 * when the model is unavailable.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstAPE : CstInfosGlobales
	{
		static ApeModel EntiteModel
		{
			get
			{
				return PaquetModel?.ApeModel;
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
