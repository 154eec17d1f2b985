/*
 * Names the type, instance-id, raison-sociale and code properties of the organisme model. It
 * builds equality scripts on the type, id and code, each through the helper suited to its value
 * kind.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstOrganisme : CstDossier
    {
        static OrganismeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.OrganismeModel; } }

        internal static string TypeOrganisme { get { return _entiteModel == null ? null : _entiteModel.TypeOrganismeProperty.Name; } }
        internal static string IdOrganisme { get { return _entiteModel == null ? null : _entiteModel.InstanceIdProperty.Name; } }
        public static string RaisonSociale { get { return _entiteModel == null ? null : _entiteModel.RaisonSocialeProperty.Name; } }
        public static string Code { get { return _entiteModel == null ? null : _entiteModel.CodeProperty.Name; } }

        public static string ScriptEgalTypeOrganisme(TypeOrganismeEnum typeOrganisme)
        {
            // Casts the enum to short, so ScriptEgalEnum receives its numeric value, not its name.
            return ScriptEgalEnum(TypeOrganisme, (short)typeOrganisme);
        }
        /// <summary>
        /// Shares the name of the enum overload, but compares the organisme's instance-id property
        /// with the Guid.
        /// </summary>
        public static string ScriptEgalTypeOrganisme(System.Guid id)
        {
            return ScriptEgalGuid(IdOrganisme, id);
        }
        public static string ScriptEgalCode(string code)
        {
            return ScriptEgalString(Code, code);
        }
    }
}
