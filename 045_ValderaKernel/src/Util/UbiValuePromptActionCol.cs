/*
 * Its nested factory registers one property, "col", whose domain is a collection of
 * UbiValuePromptAction, creates empty instances, and marks the type as standing for a value; both
 * constructors bind each instance to that shared factory.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Util
{
	///<summary>
	/// ValueObject grouping a collection and the operations to apply while adding 
	/// primitive values programmatically, during UbiValuePrompt modal, to a classname target.
	///</summary>
	public sealed class UbiValuePromptActionCol : UbiBaseObject
	{
		///<summary>Collection of [UbiValuePromptAction]</summary>
        private Valdera.Kernel.Collections.UbiCollection _col = null;

		#region Static static members in metapro
		/// <summary>
		/// The single shared factory, passed to the base by both constructors and returned by
		/// GetFactory.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiValuePromptActionColFactory ();

		internal class UbiValuePromptActionColFactory : Factory 
		{
			private readonly UbiProperty _col;

			public UbiValuePromptActionColFactory () : base("UbiValuePromptActionCol", typeof(UbiValuePromptActionCol)) 
			{
				// The property's domain is built from UbiValuePromptAction's factory, so the
				// collection's elements are described by that type.
				_col = new UbiProperty(this, "col" , UbiCollection.MakeDomain(UbiValuePromptAction.DefaultFactory));
			}

			/// <summary>
			/// Returns an instance whose collection is null; mainMng is not used.
			/// </summary>
			public override UbiBaseObject NewInstance (UbiMainManager mainMng) 
			{ 
				return new UbiValuePromptActionCol (); 
			}

			protected internal override bool StandsForValue { get { return true; } } 
		}

		#endregion Static static members in metapro

        /// <summary>
        /// Stores the given collection reference as it is; null is accepted.
        /// </summary>
        public UbiValuePromptActionCol(UbiCollection col)
			: base (DefaultFactory)
		{
			_col = col;
		}

		public UbiValuePromptActionCol()
			: base (DefaultFactory)
		{
		}

		#region Properties in metapro
        public UbiCollection Col
		{
			get
			{
				return _col;
			}
            
			set
			{ 
				_col = value;
			}
		}

		#endregion Properties in metapro

		#region Other methods
		/// <summary>
		/// Always returns the shared static factory, whatever the instance.
		/// </summary>
		public UbiBaseObject.Factory GetFactory()
		{
			return DefaultFactory;
		}
		#endregion Other methods
	}//UbiValuePromptActionCol
}//Valdera.Kernel.Util
