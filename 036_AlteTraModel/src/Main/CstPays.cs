/*
 * Exposes the pays entity model's name and instance-id property name from the global-information
 * package. Each is null when that package or model is unavailable.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public sealed class CstPays : CstInfosGlobales
    {
        static PaysModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.PaysModel; } }

        public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }
        public static string InstanceId { get { return _entiteModel == null ? null : _entiteModel.InstanceIdProperty.Name; } }
    }
}
