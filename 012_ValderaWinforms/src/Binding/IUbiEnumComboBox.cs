using System;
using Valdera.Kernel.DataBinding;

namespace Valdera.Winforms.Binding
{
	/// <summary>
	/// A Janus combo box that, when unbound, is filled from its enum type: UbiJanusUIComboBox
	/// (which may narrow the items first) of Valdera.Winforms and of AlteTra.Winforms.
	/// </summary>
	internal interface IUbiEnumUIComboBox
	{
		Type EnumDatasource { get; }

		UbiEnumDataSource DoFilterEnumDataSource(UbiEnumDataSource enumDataSource);
	}

	/// <summary>
	/// The same for UbiJanusCheckedComboBox of both libraries.
	/// </summary>
	internal interface IUbiEnumCheckedComboBox
	{
		Type EnumDatasource { get; }
	}
}
