using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	public partial class GrilleObject
	{
		public bool EstFiscal
		{
			get { return this.BooleanPropertyValue(this.Model.EstFiscalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstFiscalProperty, value); }
		}

		public IVersion VersionEnCours
		{
			get { return (IVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		public UbiList<IVersion> Versions
		{
			get { return (UbiList<IVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}
	}
}
