/*
 * Exposes a list DTO of compteurs reels to report binding: the constructor hands the model object
 * to the base class, and Liste rebuilds on every read a link collection holding one
 * CompteurReelDtoBindingDto per entry.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects {
  #region ListeCompteursReelsDtoBindingDto
  /// <summary>
  /// Registered under the factory name IListeCompteursReelsDto.
  /// </summary>
  [UbiDataBindingFactoryName("IListeCompteursReelsDto")]
  public class ListeCompteursReelsDtoBindingDto : PaieDataBindingDto {
    #region Constructor
    /// <summary>
    /// The cast requires the argument to derive from PaieSerializableObject, otherwise it throws
    /// InvalidCastException; a null argument passes through the cast as null.
    /// </summary>
    public ListeCompteursReelsDtoBindingDto(IListeCompteursReelsDto iListeCompteursReelsDto)
      : base((PaieSerializableObject)iListeCompteursReelsDto) {
    }
    /// <summary>
    /// L'objet de gestion d'instance
    /// </summary>
    private IListeCompteursReelsDto ListeCompteursReelsDtoInstance {
      get {
        // Reads back the object stored by the base constructor.
        return (IListeCompteursReelsDto)ModelDto;
      }
    }
    #endregion
    #region Liste
    /// <summary>
    /// Les liens vers les Liste
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkDTO<CompteurReelDtoBindingDto> Liste {
      get {
        UbiDataBindingLinkDTO<CompteurReelDtoBindingDto> result = new UbiDataBindingLinkDTO<CompteurReelDtoBindingDto>();
        // The ?. check covers both a missing DTO and a null Liste; in either case an empty
        // collection is returned.
        if (ListeCompteursReelsDtoInstance?.Liste != null) {
          foreach (ICompteurReelDto dto in ListeCompteursReelsDtoInstance.Liste) {
            result.Add(new CompteurReelDtoBindingDto(dto));
          }
        }
        return result;
      }
    }
    #endregion
  }
    #endregion
}
