using Valdera.Kernel.Meta;

namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// A data transfer object for binding, built over the model object it shows.
    /// </summary>
    public abstract class UbiDataBindingDTO
    {
        protected UbiDataBindingDTO(UbiSerializableObject modelDto)
        {
            ModelDto = modelDto;
        }

        public UbiSerializableObject ModelDto { get; }

        public UbiProperty GetPropertyDescriptor(string name)
        {
            return ModelDto.GetFactory().GetPropertyByName(name);
        }
    }
}
