/*
 * Acts as the help side panel for DADS-U screens. The constructor registers the form as the
 * owner's help form, hides the content until a rubrique is chosen, and loads the shared XML of
 * payroll help once per process. Assigning Rubrique fills three sections: the error text, the
 * payroll note found by rubrique number in that XML, and the general help. Closing the form tells
 * the owner, through OnAideClosed, that the help form is gone.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.Drawing;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	/// Cette fiche indique les différences existant entre la rubrique paie de la déclaration
	/// et celle des autres déclarations
	/// </summary>
	internal partial class DADSUAide : PaieFiche
	{
		/// <summary>
		/// Passed to GetTitreAide and GetTexteAide so the rubrique can choose which help text to
		/// return.
		/// </summary>
		private readonly bool _dadsu;

		/// <summary>
		/// XML des textes d'aide des rubriques paie
		/// </summary>
		static XmlDocument _xmlAidesPaie = null;

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		private DADSUAide()
			:
			this(null, true)
		{
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		public DADSUAide(PaieForm owner, bool dadsu)
			:
			base(PaieFiche.TypeFiche.Fermer, owner)
		{
			this.InitializeComponent();
			this.Height = 600;
			// OnClosed tests this registration before it calls OnAideClosed.
			PaieOwnerForm.FormAide = this;
			this.Title = "Aide";
			this.Titre = "Cliquez sur une zone pour avoir l'aide associée.";

			_dadsu = dadsu;
			_pnErreur.PnContenu.Padding = new Padding(3);
			_pnErreurRtf.Padding = new Padding(1);
			_pnErreurRtf.BackColor = Color.Red;

			_pnAide.PnContenu.Padding = new Padding(5);
			_pnAidePaie.PnContenu.Padding = new Padding(5);
			// Stays hidden until a non-null rubrique is assigned, because the Rubrique setter is
			// the only place that shows it again.
			this.PnFicheContainer.Visible = false;


			_tbTitreDescription.Font = new Font(_tbTitreDescription.Font, FontStyle.Bold);
			_tbTitrePaieDescription.Font = new Font( this._tbTitrePaieDescription.Font ,FontStyle.Bold );

			// Because the document is static, only the first form loads it, and later forms reuse
			// it. If loading fails, the payroll section simply stays hidden.
			DADSUAide.ChargeAideRubriquePaie();
		}

		/// <summary>
		/// Rubrique désignée par la fiche
		/// </summary>
		public RubriqueBase Rubrique
		{
			get
			{
				return _rubrique;
			}
			set
			{
				// Assigning the same reference again does nothing, so the texts are not refreshed.
				if (_rubrique != value)
				{
					_rubrique = value;
					if (_rubrique == null)
					{
						// A null rubrique hides PnContenu only; PnFicheContainer keeps its last
						// visibility.
						this.PnContenu.Visible = false;
					}
					else
					{
						this.PnContenu.Visible = true;
						this.PnFicheContainer.Visible = true;
						// Hidden by default, so a previous rubrique's error does not remain on
						// screen when the new one has no MessageErreur.
						_pnErreur.Visible = false;
						if (!String.IsNullOrEmpty(_rubrique.MessageErreur))
						{
							_pnErreur.Visible = true;
							_tbTexteErreur.Text = _rubrique.GetTexteErreur();
						}
						String titre = String.Empty;
						String libelle = String.Empty;
						// Ajoute le message de différences de comportement entre DADS et DADSU paie
						if (this.GetTitreLibelleAidePaie(
							_rubrique.Numero, out titre, out libelle))
						{
							_pnAidePaie.Visible = true;
							_tbTitrePaieDescription.Text = titre;
							// Les \n deux lignes sont une trappe pour éviter les double CR
							_tbTextePaieDescription.Text = libelle.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
							_pnAidePaie.Titre = "Information " + PaieSettings.NomPaieMajuscules;
						}
						else
						{
							_pnAidePaie.Visible = false;
						}
						_pnAide.Visible = true;
						_tbTitreDescription.Text = _rubrique.GetTitreAide(_dadsu);
						// Falls back to NumeroEtLabel when the rubrique returns no help title.
						if (String.IsNullOrEmpty(_tbTitreDescription.Text))
						{
							_tbTitreDescription.Text = _rubrique.NumeroEtLabel;
						}
						_tbTexteDescription.Text = _rubrique.GetTexteAide(_dadsu);
					}
				}
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			if (PaieOwnerForm.FormAide != null)
			{
				PaieOwnerForm.OnAideClosed();
			}
		}

		/// <summary>
		/// Rubrique désignée par le numéro
		/// </summary>
		AlteTra.CalculsDADSU.Donnees.RubriqueBase _rubrique;


		/// <summary>
		/// Reads only the direct child elements named Code, Titre and Text. If a name repeats, the
		/// last one wins, and a missing one stays null. A null element yields three nulls.
		/// </summary>
		void GetTitreIntituleNoeudRubrique(XmlElement xmlElement, out string numero, out string titre, out string libelle)
		{
			numero = null;
			titre = null;
			libelle = null;
			if (xmlElement == null)
			{
				return;
			}
			foreach (XmlNode ElementXml in xmlElement.ChildNodes)
			{
				if (ElementXml.NodeType == XmlNodeType.Element)
				{
					XmlElement xmlElementSub = ElementXml as XmlElement;
					if (xmlElementSub?.Name == "Code")
					{
						numero = xmlElementSub.InnerText;
					}
					if (xmlElementSub?.Name == "Titre")
					{
						titre = xmlElementSub.InnerText;
					}
					if (xmlElementSub?.Name == "Text")
					{
						libelle = xmlElementSub.InnerText;
					}
				}
			}
		}

		/// <summary>
		/// Indique s'il y a un message d'aide rubrique paie
		/// </summary>
		bool GetTitreLibelleAidePaie(string numero, out string titre, out string libelle)
		{
			bool ret = false;
			titre = null;
			libelle = null;
			// Any exception while reading the XML is swallowed, and the method then returns false.
			try
			{
				if (_xmlAidesPaie != null)
				{
					XmlElement xmlRacine = _xmlAidesPaie.DocumentElement;
					if (xmlRacine == null)
					{
						return false;
					}

					String sNumeroNoeud = null;
					String sNomNoeud = null;
					String sDescriptionNoeud = null;

					foreach (XmlNode ElementXml in xmlRacine.ChildNodes)
					{
						if (ElementXml.NodeType == XmlNodeType.Element)
						{
							GetTitreIntituleNoeudRubrique(
								ElementXml as XmlElement, out sNumeroNoeud, out sNomNoeud, out sDescriptionNoeud);
							// The first node whose Code equals the number wins. A node without
							// Code matches only a null number.
							if (sNumeroNoeud == numero)
							{
								titre = sNomNoeud;
								libelle = sDescriptionNoeud;
								ret = true;
								break;
							}
						}
					}
				}
			}
			catch
			{
				// Ignore erreurs
			}

			return ret;
		}


		/// <summary>
		/// Charge l'aide associée aux rubriques paie
		/// </summary>
		public static void ChargeAideRubriquePaie()
		{
			if (_xmlAidesPaie == null)
			{
				try
				{
					string sPath = PaieSettings.GetPathAideRubriquePaie();
					if (!String.IsNullOrEmpty(sPath))
					{
						_xmlAidesPaie = new XmlDocument();
						// With no resolver set, external resources referenced by the file are not
						// fetched during Load.
						_xmlAidesPaie.XmlResolver = null;
						_xmlAidesPaie.Load(sPath);
					}
				}
				catch
				{
					// Reset to null so that a later call tries to load the file again.
					_xmlAidesPaie = null;
				}
			}
		}



    }
}
