using System.Collections.Generic;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Rows of DTOs linked to a parent DTO, bound by reports as a sub-table.
	/// </summary>
	public class UbiDataBindingLinkDTO<T> : List<UbiDataBindingDTO> where T : UbiDataBindingDTO
	{
		/// <summary>
		/// Null when the list is empty or holds more than one item.
		/// </summary>
		public T SingleItem { get { return Count != 1 ? null : (T)this[0]; } }
	}
}
