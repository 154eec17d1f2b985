/*
 * Stores a named script module made of a name, a script text and a script type. All three are read
 * and written through the base value store, using descriptors from the Factory model. The nested
 * Factory registers the concrete type under the IModuleScript interface name and builds instances
 * through the private constructor.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ModuleScriptObject : AlteTra.Velnefen.Main.PaieObject, IModuleScript
	{
		[Serializable()]
		public new sealed partial class Factory : ModuleScriptModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ModuleScriptObject), "IModuleScript")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ModuleScriptObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ModuleScriptModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so NewInstance on the Factory is the only creator.
		/// </summary>
		private ModuleScriptObject(ModuleScriptModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		/// <summary>
		/// The script text is held as a plain string, and nothing in this class parses or checks
		/// it.
		/// </summary>
		public string Script
		{
			get { return this.StringPropertyValue(this.Model.ScriptProperty); }
			set { this.SetStringPropertyValue(this.Model.ScriptProperty, value); }
		}

		/// <summary>
		/// Kept in the generic enum slot and cast back to TypeScriptEnum on read.
		/// </summary>
		public TypeScriptEnum TypeScript
		{
			get { return (TypeScriptEnum) this.EnumPropertyValue(this.Model.TypeScriptProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeScriptProperty, value); }
		}

		private new ModuleScriptModel Model
		{
			get { return (ModuleScriptModel) this.GetFactory(); }
		}
	}
}
