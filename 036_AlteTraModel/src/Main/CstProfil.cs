/*
 * Builds an equality script on the profil type, casting the enum to short for ScriptEgalEnum. The
 * class is not sealed, so CstProfilModele inherits this method.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public class CstProfil : CstPlanPaie
    {
        static ProfilModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.ProfilModel; } }

        internal static string TypeProfil { get { return _entiteModel == null ? null : _entiteModel.TypeProfilProperty.Name; } }

        public static string ScriptEgalTypeProfil(TypeProfilEnum typeProfil)
        {
            return ScriptEgalEnum(TypeProfil, (short)typeProfil);
        }
    }
}
