/*
 * Binds a single string value from an IChaineDto model object and exposes it as Chaine, with an
 * empty-string fallback when no model is present.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,OutputCSharpCode
    [UbiDataBindingFactoryName("IChaineDto")]
    public class ChaineDtoBindingDto: PaieDataBindingDto
    {
        /// <summary>
        /// The DTO is cast to PaieSerializableObject for the base constructor, so an IChaineDto
        /// implementation that is not one throws InvalidCastException.
        /// </summary>
        public ChaineDtoBindingDto(IChaineDto iChaineDto) : base((PaieSerializableObject)iChaineDto)
        {
        }

        // --- Modèle ---
        IChaineDto ChaineDtoInstance => (IChaineDto) ModelDto;

        // --- Chaine ---

        public string Chaine
        {
            get
            {
                if (ChaineDtoInstance != null)
                    return ChaineDtoInstance.Chaine;
                else
                    return "";
            }
            set
            {
                // Writes through to the model DTO and needs a non-null ModelDto.
                ChaineDtoInstance.Chaine = value;
            }
        }


    }
}
