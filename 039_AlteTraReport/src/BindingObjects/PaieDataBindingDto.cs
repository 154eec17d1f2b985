using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Base for the report DTOs. It only hands the model object (given through its model
	/// interface) to the kernel base.
	/// </summary>
	public abstract class PaieDataBindingDto : UbiDataBindingDTO
	{
		protected PaieDataBindingDto(object modelDto) : base((PaieSerializableObject)modelDto)
		{
		}
	}
}
