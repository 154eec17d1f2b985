namespace Valdera.Winforms.Controls
{
	using System.Collections.Generic;

	using Valdera.Winforms.Binding;

	/// <summary>
	/// The i binding source container.
	/// </summary>
	public interface IBindingSourceContainer
	{
		#region Public Properties

		/// <summary>
		/// Gets the binding sources list.
		/// </summary>
		List<UbiBindingSource> BindingSourcesList { get; }

		#endregion
	}
}
