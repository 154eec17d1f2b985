/*
 * Gives static access to the ConventionCollective model's class name and its InstanceId property
 * name; each yields null while the model is unreachable.
 */
namespace AlteTra.Model.InfosGlobales
{
	public sealed class CstConventionCollective : CstInfosGlobales
	{
		static ConventionCollectiveModel EntiteModel
		{
			get
			{
				return PaquetModel?.ConventionCollectiveModel;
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
