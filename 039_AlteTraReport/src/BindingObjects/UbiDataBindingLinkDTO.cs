using System.Collections.Generic;

namespace Valdera.Kernel.DataBinding
{
	/// <summary>
	/// Rows of DTOs linked to a parent DTO, bound by reports as a sub-table.
	/// </summary>
	public class UbiDataBindingLinkDTO<T> : List<T>
	{
	}
}
