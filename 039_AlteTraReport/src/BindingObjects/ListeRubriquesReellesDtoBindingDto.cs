/*
 * Exposes a list DTO of rubriques reelles to report binding: the model object goes to the base
 * class, and each read of Liste builds a new link collection with one RubriqueReelleDtoBindingDto
 * per entry.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects {
  #region ListeRubriquesReellesDtoBindingDto
  /// <summary>
  /// Registered under the factory name IListeRubriquesReellesDto.
  /// </summary>
  [UbiDataBindingFactoryName("IListeRubriquesReellesDto")]
  public class ListeRubriquesReellesDtoBindingDto : PaieDataBindingDto {
    #region Constructor
    /// <summary>
    /// The argument must derive from PaieSerializableObject or the cast throws
    /// InvalidCastException; null passes through unchanged.
    /// </summary>
    public ListeRubriquesReellesDtoBindingDto(IListeRubriquesReellesDto iListeRubriquesReellesDto)
      : base((PaieSerializableObject)iListeRubriquesReellesDto) {
    }
    /// <summary>
    /// L'objet de gestion d'instance
    /// </summary>
    private IListeRubriquesReellesDto ListeRubriquesReellesDtoInstance {
      get {
        // Recovers the typed DTO from the base class's ModelDto.
        return (IListeRubriquesReellesDto)ModelDto;
      }
    }
    #endregion
    #region Liste
    /// <summary>
    /// Les liens vers les Liste
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto> Liste {
      get {
        UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto> result = new UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto>();
        // Guards both a missing DTO and a null Liste, returning an empty collection in either
        // case.
        if (ListeRubriquesReellesDtoInstance?.Liste != null) {
          foreach (IRubriqueReelleDto dto in ListeRubriquesReellesDtoInstance.Liste) {
            result.Add(new RubriqueReelleDtoBindingDto(dto));
          }
        }
        return result;
      }
    }
    #endregion
  }
    #endregion
}
