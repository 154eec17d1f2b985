/*
 * A security principal that also serves as its own identity, built from a user and an optional
 * company. Permissions are computed at construction and again by Invalidate. ComputePermissions
 * returns UbiPermission.Unrestricted. IsInRole and IsAuthenticated return true for every input.
 */
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Security;
using System.Security.Principal;

namespace AlteTra.Orchestra.Model.Main
{
   /// <summary>
   /// Permet de récupérer les objets de Sécurité pour la Paie
   /// </summary>
   public class PaieOrchestraPrincipal : IUbiPrincipal, IPrincipal, IIdentity
   {
       private UbiPermission _permissions;

      /// <summary>
      /// Permet de récupérer les objets de Sécurité pour la Paie
      /// </summary>
      /// <param name="utilisateur">L’utilisateur</param>
      /// <param name="baseSociete">La Base Societe</param>
      public PaieOrchestraPrincipal(IUtilisateur utilisateur, IBaseSociete baseSociete)
      {

         Utilisateur = utilisateur;
         BaseSociete = baseSociete;
         _permissions = ComputePermissions();
      }

      public IUtilisateur Utilisateur { get; }

      /// <summary>
      /// Returns this, so Name and AuthenticationType are answered by the same object.
      /// </summary>
      public IIdentity Identity
      {
         get { return this; }
      }

      public bool IsInRole(string role)
      {
         return true;
      }

      public void Invalidate()
      {
         _permissions = ComputePermissions();
      }

      /// <summary>
      /// Null for the user-only principal built by PaieOrchestraAccessController.
      /// </summary>
      public IBaseSociete BaseSociete { get; }

      private UbiPermission ComputePermissions()
      {
         return UbiPermission.Unrestricted;
      }

      /// <summary>
      /// Reads Utilisateur.Nom, so it throws NullReferenceException when the principal was built
      /// with a null user.
      /// </summary>
      public string Name
      {
         get
         {
            return Utilisateur.Nom;
         }
      }

      public bool IsAuthenticated
      {
         get
         {
            return true;
         }
      }

      public UbiPermission GetPermissions()
      {
         return _permissions;
      }

       public string AuthenticationType
       {
           get
           {
               return "";
           }
       }
   }
}
