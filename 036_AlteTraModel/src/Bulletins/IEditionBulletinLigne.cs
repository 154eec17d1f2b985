namespace AlteTra.Model.Bulletins
{
	using AlteTra.Model.Main;
	using System.Xml.Serialization;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Collections;

	/// <summary>
	/// Interface métier de AlteTra.Model.Bulletins.EditionBulletinLigne
	/// </summary>
	public interface IEditionBulletinLigne
	{
		/// <summary>
		/// Code.
		/// </summary>		
		string Code { get; set; }

		/// <summary>
		/// Libellé.
		/// </summary>		
		string Libelle { get; set; }

		/// <summary>
		/// Base.
		/// </summary>		
		decimal Base { get; set; }

		/// <summary>
		/// TauxSalarial.
		/// </summary>		
		decimal TauxSalarial { get; set; }

		/// <summary>
		/// GainSalarial.
		/// </summary>		
		decimal GainSalarial { get; set; }

		/// <summary>
		/// RetenueSalarial.
		/// </summary>		
		decimal RetenueSalarial { get; set; }

		/// <summary>
		/// TauxPatronal.
		/// </summary>		
		decimal TauxPatronal { get; set; }

		/// <summary>
		/// PartPatronale.
		/// </summary>		
		decimal PartPatronale { get; set; }

		/// <summary>
		/// PartSalariale.
		/// </summary>		
		decimal PartSalariale { get; set; }

		/// <summary>
		/// Propriété: Identifiant du bulletin
		/// </summary>		
		System.Guid IdBulletin { get; set; }

		/// <summary>
		/// Propriété: Colonne format chaine de la colonne base
		/// </summary>		
		string BaseString { get; }

		/// <summary>
		/// Propriété: Colonne format chaine de la colonne taux salarial
		/// </summary>		
		string TauxSalarialString { get; }

		/// <summary>
		/// Propriété: Colonne format chaine de la colonne part salariale
		/// </summary>		
		string PartSalarialeString { get; }

		/// <summary>
		/// Propriété: Colonne format chaine de la colonne taux patronal
		/// </summary>		
		string TauxPatronalString { get; }

		/// <summary>
		/// Propriété: Colonne format chaine de la colonne part patronale
		/// </summary>		
		string PartPatronaleString { get; }

		/// <summary>
		/// Propriété: Colonne format chaine du type de ligne (Normal, Risque, SousRisque, Header)
		/// </summary>		
		string TypeLigne { get; }

		/// <summary>
		/// Propriété: Type ligne bulletin en Enum
		/// </summary>		
		TypeLigneBulletinClarifieEnum TypeLigneEnum { get; set; }

		/// <summary>
		/// Propriété: Forcer l'affichage de la ligne
		/// </summary>		
		bool ForceAffichage { get; set; }

		/// <summary>
		/// Propriété: Numero ligne bulletin
		/// </summary>		
		long NumeroLigne { get; set; }

		/// <summary>
		/// Propriété: Libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleDisplay { get; }

		/// <summary>
		/// Propriété: Base  (remplacé par thumbnails)
		/// </summary>		
		string BaseDisplay { get; }

		/// <summary>
		/// Propriété: Taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialDisplay { get; }

		/// <summary>
		/// Propriété: Part salariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeDisplay { get; }

		/// <summary>
		/// Propriété: Taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalDisplay { get; }

		/// <summary>
		/// Propriété: Part patronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleDisplay { get; }

		/// <summary>
		/// Propriété: Couleur de la ligne  (remplacé par thumbnails)
		/// </summary>		
		string BackgroundColor { get; }

		/// <summary>
		/// Propriété: Style Italic de la police du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleFontStyle { get; }

		/// <summary>
		/// Propriété: Style Bold de la police du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleFontWeight { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite du libellé  (remplacé par thumbnails)
		/// </summary>		
		string LibelleRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite de la partPatronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche de la partPatronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas de la partPatronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut de la partPatronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut de la partSalariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas de la partSalariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche de la partSalariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite de la partSalariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite du taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche du taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut de le taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas du taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du bas de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseBottomBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure du haut de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseTopBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de gauche de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseLeftBorderStyle { get; }

		/// <summary>
		/// Propriété: Style de la bordure de droite de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseRightBorderStyle { get; }

		/// <summary>
		/// Propriété: Style italic de la police de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseFontStyle { get; }

		/// <summary>
		/// Propriété: Style italic de la police de la partPatronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleFontStyle { get; }

		/// <summary>
		/// Propriété: Style italic de la police de la partSalariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeFontStyle { get; }

		/// <summary>
		/// Propriété: Style italic de la police du taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalFontStyle { get; }

		/// <summary>
		/// Propriété: Style italic de la police du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialFontStyle { get; }

		/// <summary>
		/// Propriété: Style bold de la police de la base  (remplacé par thumbnails)
		/// </summary>		
		string BaseFontWeight { get; }

		/// <summary>
		/// Propriété: Style bold de la police de la part patronale  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleFontWeight { get; }

		/// <summary>
		/// Propriété: Style bold de la police de la part salariale  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeFontWeight { get; }

		/// <summary>
		/// Propriété: Style bold de la police du taux salarial  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialFontWeight { get; }

		/// <summary>
		/// Propriété: Style bold de la police du taux patronal  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalFontWeight { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string LibelleFontSize { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string BaseFontSize { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string PartPatronaleFontSize { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string PartSalarialeFontSize { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string TauxSalarialFontSize { get; }

		/// <summary>
		/// Propriété: Taille de la police a utiliser  (remplacé par thumbnails)
		/// </summary>		
		string TauxPatronalFontSize { get; }

	}
}
