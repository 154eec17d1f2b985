/*
 * Adds to the grid object its fiscal flag, its current version and its list of versions. These are
 * exposed in typed form and, through explicit IEntiteVersions members, as generic versions.
 */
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

		public IGrilleVersion VersionEnCours
		{
			get { return (IGrilleVersion) this.GetPropertyValue(this.Model.VersionEnCoursProperty); }
			set { this.SetPropertyValue(this.Model.VersionEnCoursProperty, value); }
		}

		public UbiList<IGrilleVersion> Versions
		{
			// The collection slot is cast to a list of grid versions.
			get { return (UbiList<IGrilleVersion>) this.CollectionPropertyValue(this.Model.VersionsProperty); }
		}

		IVersion IEntiteVersions.VersionEnCours
		{
			get { return this.VersionEnCours; }
			// The cast means that assigning an IVersion that is not an IGrilleVersion throws.
			set { this.VersionEnCours = (IGrilleVersion)value; }
		}

		UbiList<IVersion> IEntiteVersions.Versions
		{
			// Convert produces a list typed as IVersion from the grid's versions.
			get { return UbiList<IVersion>.Convert(this.Versions); }
		}
	}
}
