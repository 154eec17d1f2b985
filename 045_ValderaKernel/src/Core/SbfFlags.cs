/*
 * Immutable holder of one flag's identifier, boolean value and display label.
 */
namespace Valdera.Kernel.Core
{
    public class SbfFlags
	{
		public SbfFlags(string id, bool value, string label)
		{
			Label = label;
			Value = value;
			Id = id;
		}

		public string Id { get; }

		public string Label { get; }

		public bool Value { get; }



	}
}
