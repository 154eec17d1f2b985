using System;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.Bulletins
{
	#region EditionBulletinLigne
	/// <summary>
	/// velnefen of EditionBulletinLigne
	/// </summary>
	[Serializable]
	public class EditionBulletinLigne : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.Bulletins.IEditionBulletinLigne
	{
		/// <summary>
		/// temporary constructors so the compil not fail
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="mainManager"></param>
		public EditionBulletinLigne(object parent, UbiMainManager mainManager)
			: this(parent, mainManager, true)
		{
		}

		/// <summary>
		/// temporary constructors so the compil not fail
		/// </summary>
		/// <param name="parent"></param>
		public EditionBulletinLigne(object parent)
			: this(parent, null)
		{
		}

		#region factory
		/// <summary>
		/// the factory instance of EditionBulletinLigne
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		/// <summary>
		/// the factory of EditionBulletinLigne
		/// </summary>
		public sealed class Factory : AlteTra.Model.Bulletins.EditionBulletinLigneModel
		{
			public Factory() : this(true) { }

			private Factory(bool generatedConstructor)
				: base("IEditionBulletinLigne",
				typeof(EditionBulletinLigne))
			{ }

			#region creation method

			/// <summary>
			/// create a new empty instance of EditionBulletinLigne
			/// </summary>
			/// <param name="parent">for intasciable object only</param>
			/// <returns>la nouvelle instance du EditionBulletinLigne</returns>
			public override UbiSerializableObject CreateObject(object parent)
			{
				// No main manager is passed here, so the Domain conversions in the setters run
				// with a null MainManager.
				return new EditionBulletinLigne(parent, null);
			}

			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new EditionBulletinLigne(parent, mainManager);
			}

			#endregion

		}

		#endregion // factory

		/// <summary>
		/// regular constructor
		/// </summary>
		/// <param name="parent">l'objet conteneur</param>
		/// <param name="mainManager"></param>
		private EditionBulletinLigne(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
		{ }

		/// <summary>
		/// regular constructor
		/// </summary>
		/// <param name="factory">factory qui a charg‚ l'objet</param>
		/// <param name="parent">l'objet conteneur</param>
		/// <param name="mainManager"></param>
		protected EditionBulletinLigne(AlteTra.Model.Bulletins.EditionBulletinLigneModel factory, object parent, UbiMainManager mainManager)
			: base(factory, parent, mainManager)
		{ }

		#region properties


		#region Code
		/// <summary>
		/// The Code property. Champ recopiŽ du bulletin salaire, il de correspond pas forc‚ment au code
		/// de la rubrique.
		/// </summary>
		private string _code;
		public string Code
		{
			get { return _code; }
			set { _code = value; }

		}

		#endregion

		#region Libelle
		/// <summary>
		/// The Libelle property.  Champ recopiŽ du bulletin salaire, il de correspond pas forc‚ment au libelle
		/// de la rubrique.
		/// </summary>
		private string _libelle;
		public string Libelle
		{
			get { return _libelle; }
			set { _libelle = value; }
		}
		#endregion

		#region Base
		/// <summary>
		/// The Base property.
		/// </summary>
		private decimal _base;
		public decimal Base
		{
			get { return _base; }
			// Each numeric setter passes the value through its property Domain, so the stored
			// value may be rounded or reformatted. Reading a value back can differ from what was
			// assigned.
			set { _base = (decimal)FACTORY.BaseProperty.Domain.ConvertValue(MainManager, value); }
		}

		#endregion

		#region TauxSalarial
		/// <summary>
		/// The TauxSalarial property.
		/// </summary>
		private decimal _tauxSalarial;
		public decimal TauxSalarial
		{
			get { return _tauxSalarial; }
			set { _tauxSalarial = (decimal)FACTORY.TauxSalarialProperty.Domain.ConvertValue(MainManager, value); }
		}
		#endregion

		#region GainSalarial
		/// <summary>
		/// The GainSalarial property.  Part gain en montant
		/// </summary>
		private decimal _gainSalarial;
		public decimal GainSalarial
		{
			get { return _gainSalarial; }
			set { _gainSalarial = (decimal)FACTORY.GainSalarialProperty.Domain.ConvertValue(MainManager, value); }
		}
		#endregion

		#region RetenueSalarial
		/// <summary>
		/// The RetenueSalarial property.   Part retenue en hors sens
		/// </summary>
		private decimal _retenueSalarial;
		public decimal RetenueSalarial
		{
			get { return _retenueSalarial; }
			set { _retenueSalarial = (decimal)FACTORY.RetenueSalarialProperty.Domain.ConvertValue(MainManager, value); }
		}
		#endregion


		#region TauxPatronal

		/// <summary>
		/// The TauxPatronal property.
		/// </summary>
		private decimal _tauxPatronal;
		public decimal TauxPatronal
		{
			get { return _tauxPatronal; }
			set { _tauxPatronal = (decimal)FACTORY.TauxPatronalProperty.Domain.ConvertValue(MainManager, value); }
		}
		#endregion

		#region PartPatronale

		/// <summary>
		/// The PartPatronale property.
		/// </summary>
		private decimal _partPatronale;
		public decimal PartPatronale
		{
			get { return _partPatronale; }
			set { _partPatronale = (decimal)FACTORY.PartPatronaleProperty.Domain.ConvertValue(MainManager, value); }
		}

		#endregion

		#region PartSalariale
		/// <summary>
		/// The PartSalariale property.
		/// </summary>
		private decimal _partSalariale;
		public decimal PartSalariale
		{
			get { return _partSalariale; }
			set { _partSalariale = (decimal)FACTORY.PartSalarialeProperty.Domain.ConvertValue(MainManager, value); }
		}
		#endregion
	
		#region Propri‚t‚s que l'IHM final a besoin pour l'affichage

		/// <summary>
		/// Contient la valeurBase si elle est diff‚rente de 0, sinon une chaine vide
		/// </summary>
		public string BaseString
		{
			get
			{
				string retour = String.Empty;

				// A zero base prints as an empty cell, not "0".
				if (this.Base != 0)
				{
					// ToString() uses the current culture, so the decimal separator follows the
					// thread's culture settings.
					retour = this.Base.ToString();
				}

				return retour;
			}
		}

		/// <summary>
		/// Contient la valeurTauxSalarial si elle est diff‚rente de 0, sinon une chaine vide
		/// </summary>
		public string TauxSalarialString
		{
			get
			{
				string retour = String.Empty;

				if (this.TauxSalarial != 0)
				{
					retour = this.TauxSalarial.ToString();
				}

				return retour;
			}
		}

		/// <summary>
		/// Permet d'afficher une valeur par d‚faut si la PartSAlarial est a 0 alors qu'onveut imposer l'affichage
		/// </summary>
		public string PartSalarialeString
		{
			get
			{
				string retour = String.Empty;

				if (this.PartSalariale != 0)
				{
					retour = this.PartSalariale.ToString();
				}
				else if (this.ForceAffichage)
				{
					retour = ((decimal)FACTORY.PartSalarialeProperty.Domain.ConvertValue(MainManager, 0)).ToString();
				}


				return retour;
			}
		}

		/// <summary>
		/// Contient la valeurTauxPatronal si elle est diff‚rente de 0, sinon une chaine vide
		/// </summary>
		public string TauxPatronalString
		{
			get
			{
				string retour = String.Empty;

				if (this.TauxPatronal != 0)
				{
					retour = this.TauxPatronal.ToString();
				}

				return retour;
			}
		}

		/// <summary>
		/// Permet d'afficher une valeur par d‚faut si la PartPatronale est a 0 alors qu'onveut imposer l'affichage
		/// </summary>
		public string PartPatronaleString
		{
			get
			{
				string retour = String.Empty;

				if (this.PartPatronale != 0)
				{
					retour = this.PartPatronale.ToString();
				}
				else if (this.ForceAffichage)
				{
					retour = ((decimal)FACTORY.PartPatronaleProperty.Domain.ConvertValue(MainManager, 0)).ToString();
				}

				return retour;
			}
		}

		/// <summary>
		/// Transformation du type de ligne
		/// </summary>
		public string TypeLigne
		{
			get
			{
				// Returns null if TypeLigneEnum holds a value that is not a named member of the
				// enum.
				return Enum.GetName(typeof(TypeLigneBulletinClarifieEnum), this.TypeLigneEnum);
			}
		}

		/// <summary>
		/// Permet d'avoir le libell‚ g‚n‚ral d'une ligne
		/// </summary>
		public string LibelleDisplay
		{
			get
			{
				string retour;

				
				// Title lines (LigneH2H3) keep their full label; every other type is cut to 85
				// characters.
				switch(this.TypeLigneEnum)
				{	
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = this.Libelle;
						break;

					default:

						// The null check comes first so a null label falls through to the else
						// branch and is returned as null.
						if( !String.IsNullOrEmpty(Libelle) && this.Libelle.Length > 85)
						{
							// Example: a 100-character label prints as its first 85 characters,
							// with no ellipsis added.
							retour = this.Libelle.Substring(0, 85);
						}
						else
						{
							retour = this.Libelle;
						}
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne le style de la police en fonction du type de ligne
		/// </summary>
		public string LibelleFontStyle
		{
			get
			{
				string retour;
				switch (this.TypeLigneEnum)
				{ 
					
					case TypeLigneBulletinClarifieEnum.LigneH4bis:
					case TypeLigneBulletinClarifieEnum.LigneH5:

						retour = "Italic";
						break;

					default:

						retour = "Default";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la taille de police en fonction du type de ligne
		/// </summary>
		public string LibelleFontSize
		{
			get
			{
				string retour;
				switch (this.TypeLigneEnum)
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "9pt";
						break;

					default:

						retour = "8pt";
						break;
				}

				return retour;
			}
		}
				
		/// <summary>
		/// Donne le style de poid de la police en fonction du type de ligne
		/// </summary>
		public string LibelleFontWeight
		{
			get
			{
				string retour;
				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH1:

						retour = "Bold";
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "Bold";
						break;

					default:

						retour = "Default";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ de ce que l'on affiche dans Base
		/// </summary>
		public string BaseDisplay
		{
			get
			{
				string retour;

				// Title lines show no base, whatever Base holds.
				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					default:

						retour = BaseString;
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ de ce que l'on affiche dans TauxSalarial
		/// </summary>
		public string TauxSalarialDisplay
		{
			get
			{
				string retour = String.Empty;

				// H6 and H6bis lines leave the salary rate column empty; PartSalarialeDisplay
				// shows the rate in its place.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH6:
					case TypeLigneBulletinClarifieEnum.LigneH6bis:
						retour = String.Empty;
						break;

					default:
						retour = TauxSalarialString;
						break;
				}
				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ de ce que l'on affiche dans Part Salariale
		/// </summary>
		public string PartSalarialeDisplay
		{
			get
			{
				string retour;

				// The columns move for some types: H6/H6bis show the salary rate under the
				// employee share, and H2H3/H4/H4bis leave the column empty.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH6:
					case TypeLigneBulletinClarifieEnum.LigneH6bis:
						retour = this.TauxSalarialString;
						break;

					default:
						retour = this.PartSalarialeString;
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ de ce que l'on affiche dans TauxPatronal
		/// </summary>
		public string TauxPatronalDisplay
		{
			get
			{
				string retour = String.Empty;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH6:
					case TypeLigneBulletinClarifieEnum.LigneH6bis:
						retour = String.Empty;
						break;

					default:
						retour = TauxPatronalString;
						break;
				}
				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ de ce que l'on affiche dans Part Patronale
		/// </summary>
		public string PartPatronaleDisplay
		{
			get
			{
				string retour;

				// H4, H4bis, H6 and H6bis show the employee share in the employer column. Together
				// with PartSalarialeDisplay this moves values one column to the right for those
				// types.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:
					case TypeLigneBulletinClarifieEnum.LigneH6:
					case TypeLigneBulletinClarifieEnum.LigneH6bis:
						// With ForceAffichage, a zero PartSalariale prints here as a formatted
						// zero.
						retour = this.PartSalarialeString;
						break;
						
					default:
						retour = this.PartPatronaleString;
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant la couleur de fond
		/// </summary>
		public string BackgroundColor
		{
			get
			{
				string retour;

				// Background, borders and fonts are returned as plain strings ("Silver", "Solid",
				// "9pt", "Bold") read by the report, so names must match what the renderer
				// expects.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "LightGrey";
						break;

					case TypeLigneBulletinClarifieEnum.LigneH2H3:
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "Silver";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active
		/// </summary>
		public string LibelleTopBorderStyle
		{
			get
			{
				string retour;
				// For title lines an empty string is returned instead of "None", leaving the
				// border choice to the report; other types get an explicit style.
				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string LibelleBottomBorderStyle
		{
			get
			{
				string retour;

				// Bottom borders close the block: H4bis and H6bis lines draw one, which separates
				// groups of lines.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:
					case TypeLigneBulletinClarifieEnum.LigneH6bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// La bordure verticale guche n'est jamais visible
		/// </summary>
		public string LibelleLeftBorderStyle
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string LibelleRightBorderStyle
		{
			get
			{
				string retour;

				// H4 and H4bis lines have no right border on the label, so the header runs across
				// columns; all other types, H2H3 included, get a solid one.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "None";
						break;

					default:

						retour = "Solid"; 
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string BaseBottomBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:	
					case TypeLigneBulletinClarifieEnum.LigneH6bis:	
						retour = "Solid";
						break;

					default:
						retour = "None";
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string BaseTopBorderStyle
		{
			get
			{
				string retour;

				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string BaseLeftBorderStyle
		{
			get
			{
				return string.Empty;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string BaseRightBorderStyle
		{
			get 
			{ 	
				string retour ;  

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:		
						
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:			
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "None";
						break;

					default:
						retour = "Solid";
						break;
				}

				return retour;
			}

		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxSalarialBottomBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
						
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:			
					case TypeLigneBulletinClarifieEnum.LigneH6bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxSalarialTopBorderStyle
		{
			get
			{
				string retour;

				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxSalarialLeftBorderStyle
		{
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxSalarialRightBorderStyle
		{
			get
			{
				string retour;

				// Unlike the label and base, H6/H6bis also drop this border, because the rate
				// column is empty for them.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:		
						
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:	
					case TypeLigneBulletinClarifieEnum.LigneH6:	
					case TypeLigneBulletinClarifieEnum.LigneH6bis:	

						retour = "None";
						break;

					default:

						retour = "Solid";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartSalarialeTopBorderStyle
		{
			get
			{
				string retour;

				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartSalarialeBottomBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
						
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:			
					case TypeLigneBulletinClarifieEnum.LigneH6bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartSalarialeLeftBorderStyle
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartSalarialeRightBorderStyle
		{
			get
			{
				string retour;

				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "None";
						break;

					default:

						retour = "Solid";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxPatronalRightBorderStyle
		{
			get
			{
				string retour;

				// The employer rate column never has a visible right or left border; only title
				// lines return an empty string instead of "None".
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
						retour = String.Empty;
						break;

					default:
						retour = "None";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxPatronalLeftBorderStyle
		{
			get
			{
				string retour;
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:		

						retour = String.Empty;
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxPatronalTopBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:			
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string TauxPatronalBottomBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:		
					case TypeLigneBulletinClarifieEnum.LigneH6bis:	

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active.
		/// La bordure verticale droite n'est jamais visible
		/// </summary>
		public string PartPatronaleRightBorderStyle
		{
			// The last column always returns empty for its vertical borders.
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active.
		/// La bordure verticale gauche n'est jamais visible
		/// </summary>
		public string PartPatronaleLeftBorderStyle
		{
			get
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartPatronaleBottomBorderStyle
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:	
						
						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4bis:			
					case TypeLigneBulletinClarifieEnum.LigneH6bis:		
						
						retour = "Solid";
						break;

					default:
						
						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la bordure active 
		/// </summary>
		public string PartPatronaleTopBorderStyle
		{
			get
			{
				string retour;

				switch (this.TypeLigneEnum)
				{
					case TypeLigneBulletinClarifieEnum.LigneH2H3:

						retour = String.Empty;
						break;

					case TypeLigneBulletinClarifieEnum.LigneH4:
					case TypeLigneBulletinClarifieEnum.LigneH4bis:

						retour = "Solid";
						break;

					default:

						retour = "None";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string BaseFontStyle
		{
			get
			{
				// Only the label column switches to italic (H4bis, H5); the amount columns always
				// keep the default style.
				return "Default";
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la Taille de police active (en pt) 
		/// </summary>
		public string BaseFontSize
		{
			get
			{
				string retour;
				
				// Every column uses the same size and weight rule: H4 in 9pt bold, everything else
				// 8pt. The label column adds bold for H1.
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "9pt";
						break;

					default:

						retour = "8pt";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string BaseFontWeight
		{
			get
			{
				string retour;
				
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
						
						retour = "Bold";
						break;

					default:

						retour = "Default";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string TauxSalarialFontStyle
		{
			get
			{
				return "Default";
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la Taille de police active (en pt) 
		/// </summary>
		public string TauxSalarialFontSize
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
						
						retour = "9pt";
						break;

					default:

						retour = "8pt";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string TauxSalarialFontWeight
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "Bold";
						break;

					default:
						
						retour = "Default";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string TauxPatronalFontStyle
		{
			get
			{
				return "Default";
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la Taille de police active (en pt) 
		/// </summary>
		public string TauxPatronalFontSize
		{
			get
			{
				string retour;
				
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "9pt";
						break;

					default:
						
						retour = "8pt";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string TauxPatronalFontWeight
		{
			get
			{
				string retour;
				
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
						
						retour = "Bold";
						break;

					default:

						retour = "Default";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string PartSalarialeFontStyle
		{
			get
			{
				return "Default";
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la Taille de police active (en pt) 
		/// </summary>
		public string PartSalarialeFontSize
		{
			get
			{
				string retour;
				
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "9pt";
						break;

					default:

						retour = "8pt";
						break;
				}

				return retour;
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string PartSalarialeFontWeight
		{
			get
			{
				string retour;
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
						
						retour = "Bold";
						break;

					default:
						
						retour = "Default";
						break;
				}

				return retour;
			}
		}
		
		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string PartPatronaleFontStyle
		{
			get
			{
				return "Default";
			}
		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la Taille de police active (en pt) 
		/// </summary>
		public string PartPatronaleFontSize
		{
			get
			{
				string retour;
				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:

						retour = "9pt";
						break;

					default:
						
						retour = "8pt";
						break;
				}

				return retour;
			}

		}

		/// <summary>
		/// Donne la propri‚t‚ concernant le style de la police active 
		/// </summary>
		public string PartPatronaleFontWeight
		{
			get
			{
				string retour;

				switch( this.TypeLigneEnum )
				{ 
					case TypeLigneBulletinClarifieEnum.LigneH4:
						
						retour = "Bold";
						break;

					default:
				
						retour = "Default";
						break;
				}

				return retour;
			}
		}

		#endregion

		#region IdBulletin
		/// <summary>
		/// The IdBulletin property. Id du bulletin de salaire d'origine.
		/// </summary>
		private System.Guid _idBulletin;
		public System.Guid IdBulletin
		{
			get { return _idBulletin; }
			set { _idBulletin = value; }
		}
		#endregion

		#region TypeLigneEnum

		/// <summary>
		/// The TypeLigne property. Type de la ligneBulletin. On se sert de c'est property pour identifier les lignes de titre,
		/// les lignes d'information de paiement et les autres lignes
		/// </summary>
		private TypeLigneBulletinClarifieEnum _typeLigneEnum;
		public TypeLigneBulletinClarifieEnum TypeLigneEnum
		{
			// Drives every display and style property above, so changing it changes how the whole
			// line renders.
			get { return _typeLigneEnum; }
			set { _typeLigneEnum = value; }
		}

		#endregion

		#region ForceAffichage
		/// <summary>
		/// The ForceAffichage property. permet de forcer l'affichage de valeur m‚me si elle est nulle
		/// </summary>
		private bool _forceAffichage;
		public bool ForceAffichage
		{
			// Affects only the employee and employer share strings, and only when those amounts
			// are zero.
			get { return _forceAffichage; }
			set { _forceAffichage = value; }
		}
		#endregion

		#region NumeroLigne

		/// <summary>
		/// The NumeroLigne property. 
		/// </summary>
		private long _numeroLigne;
		public long NumeroLigne
		{
			get { return _numeroLigne; }
			set { _numeroLigne = value; }
		}
		
		#endregion

		#endregion properties

		#endregion // EditionBulletinLigne

		}
}
