/*
 * Exposes the APE entity model's name and its instance-id property name. Each getter yields null
 * when the global-information package or that entity model is unavailable.
 */
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Model.Main
{
    public sealed class CstAPE : CstInfosGlobales
    {
        static ApeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ApeModel; } }

        public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }
        public static string InstanceId { get { return _entiteModel == null ? null : _entiteModel.InstanceIdProperty.Name; } }
    }
}
