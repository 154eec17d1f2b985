/*
 * Exposes a list DTO of variables reelles to report binding: the model object goes to the base
 * class, and each read of Liste builds a new link collection with one VariableReelleDtoBindingDto
 * per entry.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects {
  #region ListeVariablesReellesDtoBindingDto
  /// <summary>
  /// Registered under the factory name IListeVariablesReellesDto.
  /// </summary>
  [UbiDataBindingFactoryName("IListeVariablesReellesDto")]
  public class ListeVariablesReellesDtoBindingDto : PaieDataBindingDto {
    #region Constructor
    /// <summary>
    /// The argument must derive from PaieSerializableObject or the cast throws
    /// InvalidCastException; null passes through unchanged.
    /// </summary>
    public ListeVariablesReellesDtoBindingDto(IListeVariablesReellesDto iListeVariablesReellesDto)
      : base((PaieSerializableObject)iListeVariablesReellesDto) {
    }
    /// <summary>
    /// L'objet de gestion d'instance
    /// </summary>
    private IListeVariablesReellesDto ListeVariablesReellesDtoInstance {
      get {
        // Recovers the typed DTO from the base class's ModelDto.
        return (IListeVariablesReellesDto)ModelDto;
      }
    }
    #endregion
    #region Liste
    /// <summary>
    /// Les liens vers les Liste
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkDTO<VariableReelleDtoBindingDto> Liste {
      get {
        UbiDataBindingLinkDTO<VariableReelleDtoBindingDto> result = new UbiDataBindingLinkDTO<VariableReelleDtoBindingDto>();
        // Guards both a missing DTO and a null Liste, returning an empty collection in either
        // case.
        if (ListeVariablesReellesDtoInstance?.Liste != null) {
          foreach (IVariableReelleDto dto in ListeVariablesReellesDtoInstance.Liste) {
            result.Add(new VariableReelleDtoBindingDto(dto));
          }
        }
        return result;
      }
    }
    #endregion
  }
    #endregion
}
