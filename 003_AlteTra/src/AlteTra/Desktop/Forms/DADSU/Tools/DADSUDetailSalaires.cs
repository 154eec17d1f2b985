/*
 * Lists an employee's external DADSU cumulative entries in a salary-detail window: once the base
 * form has loaded, each entry of each bulletin on the employee's position is wrapped in a binding
 * object, and the resulting list becomes the inherited BindingSource's data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Properties;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	class DADSUDetailSalaires : DetailSalaires
	{
		private IContainer components;

		private DADSUDetailSalaires() : this(null, null)
		{
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="salarie">Le salarie dont on affiche les détails salaires</param>
		/// <param name="owner">La fenêtre propriétaire</param>
		public DADSUDetailSalaires(ISalarie salarie, PaieForm owner): base(salarie, null, null, owner, typeof(IBulletinCumulDADSUExterne))
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// The base load runs first, so the data source set below is the last one assigned.
			base.OnLoad(e);

			List<BulletinCumulDADSUExterneBindingObject> bulletinCumulDADSUExternes = new List<BulletinCumulDADSUExterneBindingObject>();
			// Entries are appended bulletin by bulletin, keeping each bulletin's own enumeration
			// order; bulletins without entries add nothing.
			foreach (IBulletin b in Salarie.SalariePoste.Bulletins)
			{
				foreach (IBulletinCumulDADSUExterne c in b.BulletinCumulsDADSUExternes)
				{
					var bco = new BulletinCumulDADSUExterneBindingObject();
					bco.SetBusinessObject(c);
					bulletinCumulDADSUExternes.Add(bco);
				}
			}

			BindingSource.DataSource = bulletinCumulDADSUExternes;
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if ((disposing) && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "DADSUDetailSalaires";
		}
	}
}
