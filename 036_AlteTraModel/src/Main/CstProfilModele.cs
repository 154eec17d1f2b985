/*
 * Builds an equality script on the code property of the profil-modèle model. Its private accessor
 * is separate from the one in CstProfil and does not replace it.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstProfilModele : CstProfil
    {
        static ProfilModeleModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ProfilModeleModel; } }

        public static string Code { get { return _entiteModel == null ? null : _entiteModel.CodeProperty.Name; } }

        public static string ScriptEgalCode(string code)
        {
            return ScriptEgalString(Code, code);
        }
    }
}
