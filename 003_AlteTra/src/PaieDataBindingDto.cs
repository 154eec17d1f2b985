/*
 * Abstract payroll binding DTO base that wraps a PaieSerializableObject through the base
 * constructor.
 */
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

public abstract class PaieDataBindingDto : UbiDataBindingDTO
{
	#region Constructors
	protected PaieDataBindingDto(PaieSerializableObject modelDto) : base(modelDto)
	{
	}
	#endregion
}
