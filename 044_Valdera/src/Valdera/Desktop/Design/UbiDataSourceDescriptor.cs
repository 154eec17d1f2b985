/*
 * Describes a drop-down source: the items, the name of the property shown as each item's label,
 * and an optional delegate supplying the label of the empty choice.
 */
using System.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Desktop.Design
{
	public sealed class UbiDataSourceDescriptor
	{
	    public UbiDataSourceDescriptor(IEnumerable enumerableDataSource, string displayMember)
	    {
	        DisplayMember = displayMember;
	        DataSource = enumerableDataSource;
	    }

	    public UbiDataSourceDescriptor(IEnumerable enumerableDataSource, string displayMember, UbiStringResourceDelegate emptyResourceDelegate) : this(enumerableDataSource, displayMember)
	    {
	        _emptyResourceDelegate = emptyResourceDelegate;
	    }

		public string DisplayMember { get; }

	    public string ValueMember { get; set; }

	    public IEnumerable DataSource { get; }

	    private readonly UbiStringResourceDelegate _emptyResourceDelegate;
		/// <summary>
		/// Calls the delegate on each read, so the text follows the current resource; null when no
		/// delegate was given.
		/// </summary>
		public string EmptyLabel
		{
			get
			{
			    return _emptyResourceDelegate != null ? _emptyResourceDelegate() : null;
			}
		}
	}
}
