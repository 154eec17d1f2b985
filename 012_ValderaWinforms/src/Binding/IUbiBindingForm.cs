using System.Collections.Generic;
using Valdera.Kernel.DataBinding;

namespace Valdera.Winforms.Binding
{
	/// <summary>
	/// The form a binding source works with: UbiForm of Valdera.Winforms and of AlteTra.Winforms.
	/// </summary>
	public interface IUbiBindingForm
	{
		UbiBindingSource FormMainBindingSource { get; }

		UbiBindingSource FormSenderBindingSource { get; set; }

		List<UbiBindingSource> GetAllSecondaryBindingSources();

		UbiDataBindingManager.EditMode OpenMode { get; }

		bool Updates { get; set; }

		void ReloadControls();

		bool IsValid();
	}
}
