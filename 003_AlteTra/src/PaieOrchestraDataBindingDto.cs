/*
 * Abstract base for Orchestra binding DTOs, wrapping a PaieOrchestraSerializableObject through the
 * base constructor.
 */
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;


public abstract class PaieOrchestraDataBindingDto : UbiDataBindingDTO
{
	#region Constructors
	protected PaieOrchestraDataBindingDto(PaieOrchestraSerializableObject modelDto) : base(modelDto)
	{
	}
	#endregion
}
