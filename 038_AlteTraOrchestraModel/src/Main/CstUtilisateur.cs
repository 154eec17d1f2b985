using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Model.Main
{
   /// <summary>
   /// classe des constantes modèle
   /// </summary>
   public sealed class CstUtilisateur:CstAdministration
   {
       /// <summary>
       /// Entité model de l utilisateur Connecté
       /// </summary>
       static UtilisateurModel _entiteModel=CstAdministration.PaquetFactory.UtilisateurModel ;
   }
}
