/*
 * Value object that pairs an integer with a prompt text. A nested factory declares its two
 * properties, val as an Int32 and prompt as a string, and marks the type as standing for a value.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Util
{
	public sealed class UbiValuePrompt : UbiBaseObject
	{
		private int _val;
		private string _prompt;

		/// <summary>
		/// The one shared factory, passed to both constructors and returned by GetFactory.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiValuePromptFactory();

		public UbiValuePrompt(int val, string prompt) : base(DefaultFactory)
		{
			_val = val;
			_prompt = prompt;
		}
    
		public UbiValuePrompt() : base(DefaultFactory)
		{
		}

		public int Val
		{
			get { return _val; }
			set { _val = value;}
		}

		public string Prompt
		{
			get { return _prompt; }
			set { _prompt = value; }
		}

		public UbiBaseObject.Factory GetFactory()
		{
			return UbiValuePrompt.DefaultFactory;
		}

		internal class UbiValuePromptFactory : UbiBaseObject.Factory
		{
			private readonly UbiProperty _val = null;
			private readonly UbiProperty _prompt = null;

			public UbiValuePromptFactory() : base("UbiValuePrompt", typeof(UbiValuePrompt))
			{
				this._val = new UbiProperty(this, "val", UbiInteger.Int32Domain);
				this._prompt = new UbiProperty(this, "prompt", UbiString.DefaultDomain);
			}

			/// <summary>
			/// Ignores mainMng and returns an empty instance, with val 0 and prompt null.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiValuePrompt();
			}
			protected internal override bool StandsForValue
			{
				get { return true; }
			}
		}
	}
}
