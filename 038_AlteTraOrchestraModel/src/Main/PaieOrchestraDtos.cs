/*
 * Groups static factory methods that build IsisCiel DTOs through the models of the singleton
 * PaieOrchestraModel instance. Each method asks a DTO model to create an object for the given
 * parent and manager, then casts the result to its interface.
 */
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Main
{
  public static class PaieOrchestraDtos
  {
    #region IsisCiel
    public static class IsisCiel
    {
      /// <summary>
      /// This property reads the singleton again on every access, so no model reference is cached.
      /// </summary>
      private static IsisCielManagerModel IsisCielManagerModel
      {
        get
        {
          return PaieOrchestraModel.Instance.IsisCielModel;
        }
      }

      #region Etat de facturation
      public static IEtatFacturationDto NewEtatFacturationDto(object parent, IPaieOrchestraMainManager mainManager)
      {
        // The result of CreateObject is cast to IEtatFacturationDto, so any other object type
        // would raise an invalid cast exception.
        return (IEtatFacturationDto)IsisCielManagerModel.EtatFacturationDtoModel.CreateObject(parent, mainManager);
      }
      #endregion      

      #region MigrationProduit
      public static IMigrationProduitDto NewMigrationProduitDto(object parent, IPaieOrchestraMainManager mainManager)
      {
        // The factory follows the same pattern for the MigrationProduit DTO model.
        return (IMigrationProduitDto)IsisCielManagerModel.MigrationProduitDtoModel.CreateObject(parent, mainManager);
      }
      #endregion      
    }
    #endregion
  }
}
