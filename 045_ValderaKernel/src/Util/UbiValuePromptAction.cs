/*
 * Holds three strings (a value, a prompt and an action) as a base object. Its nested factory
 * registers each of them as a string-domain property and reports that the object stands for a
 * value.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Util
{
	public sealed class UbiValuePromptAction : UbiBaseObject
	{
		/// <summary>
		/// The new modifier hides the inherited DefaultFactory. Both constructors and GetFactory
		/// share this one static factory instance.
		/// </summary>
		public static readonly new Factory DefaultFactory = new UbiValuePromptActionFactory();
		public UbiValuePromptAction(string val, string prompt, string action) : base(DefaultFactory) 
		{
			this._val = val;
			this._prompt = prompt;
			this._action = action;
		}

		public UbiValuePromptAction() : base(DefaultFactory)
		{
		}

		public string Val {
			get { return _val; }
			set { _val = value; }
		}
		public string Prompt {
			get { return _prompt; }
			set { _prompt = value; }
		}
		public string Action {
			get { return _action; }
			set { _action = value; }
		}

		public Factory GetFactory()
		{
			return DefaultFactory;
		}

		internal class UbiValuePromptActionFactory : Factory
		{
			protected internal override bool StandsForValue
			{
				get {return true;}
			}

			public UbiValuePromptActionFactory() : base("UbiValuePromptAction", typeof(UbiValuePromptAction))
			{
				_val = new UbiProperty(this, "val", UbiString.DefaultDomain);
				_prompt = new UbiProperty(this, "prompt", UbiString.DefaultDomain);
				_action = new UbiProperty(this, "action", UbiString.DefaultDomain);
			}

			/// <summary>
			/// The instance starts with all three fields null, and mainMng is not used, so the
			/// values must be set afterwards through the properties.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiValuePromptAction();
			}


			private readonly UbiProperty _val;
			private readonly UbiProperty _prompt;
			private readonly UbiProperty _action;
		}

		//============ attributes =================
		private string _val;
		private string _prompt;
		private string _action;
	}
}
