/*
 * Declares a calculation definition, with Code, Libelle, Formule and TypeCalcul, that links to
 * rubriques, variables, cumuls, cumul variables and other ICalculDonnee instances through
 * association objects. Each link kind follows one pattern: an Add method returning the
 * association, a list of linked objects, a list of associations and a GetFrom lookup. Element
 * lists can be read per kind and written back through SetListeElements. The CalculeValeur and
 * GetListeElementsCalcules overloads take an ISalariePoste, a dateDebut to dateFin range and
 * codesNatureUnite, and differ in the extra arguments each adds.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Declarations
{
	public interface ICalculDonnee : IPaieTransactable
	{
		string Code { get; set; }
		string Libelle { get; set; }
		string Formule { get; set; }
		TypeCalculDonnee TypeCalcul { get; set; }
		string ZoneCalculee { get; set; }
		string DonneeExterne { get; set; }
		/// <summary>
		/// Returns an IAssociationCalculDonneeRubrique for the link; per-link settings such as
		/// Sens, Element and validity dates live on that association, not on ICalculDonnee.
		/// </summary>
		IAssociationCalculDonneeRubrique AddRubriques( IRubrique rubrique);
		[Browsable(false)]
		UbiList<IRubrique> Rubriques{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeRubrique> AssociationsCalculDonneeRubrique{get;}
		/// <summary>
		/// Takes nature and unite besides the rubrique id, matching the association's Nature and
		/// Unite properties, whereas the cumul, cumul variable and sub-calculation lookups take an
		/// id only.
		/// </summary>
		IAssociationCalculDonneeRubrique GetFromAssociationsCalculDonneeRubrique(  Guid idRubrique
				 , string nature
				 , string unite
);

		/// <summary>
		/// The linked list is named CumulsAdditionnes while the association list and lookup use
		/// Cumul; the lookup takes only idCumul.
		/// </summary>
		IAssociationCalculDonneeCumul AddCumulsAdditionnes( ICumul cumul);
		[Browsable(false)]
		UbiList<ICumul> CumulsAdditionnes{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeCumul> AssociationsCalculDonneeCumul{get;}
		IAssociationCalculDonneeCumul GetFromAssociationsCalculDonneeCumul( Guid idCumul);

		IAssociationCalculDonneeVariable AddVariables( IVariable variable);
		[Browsable(false)]
		UbiList<IVariable> Variables{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeVariable> AssociationsCalculDonneeVariable{get;}
		/// <summary>
		/// Like the rubrique lookup, keyed by variable id plus nature and unite.
		/// </summary>
		IAssociationCalculDonneeVariable GetFromAssociationsCalculDonneeVariable(  Guid idVariable
				 , string nature
				 , string unite
);

		IAssociationCalculDonneeCumulVariable AddCumulsVariables( ICumulVariable cumulVariable);
		[Browsable(false)]
		UbiList<ICumulVariable> CumulsVariables{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeCumulVariable> AssociationsCalculDonneeCumulVariable{get;}
		IAssociationCalculDonneeCumulVariable GetFromAssociationsCalculDonneeCumulVariable( Guid idCumulVariable);

		/// <summary>
		/// Forward direction of calculation nesting: SousCalculsDonnees and their associations are
		/// looked up by idSousCalculDonnee.
		/// </summary>
		IAssociationCalculDonneeSousCalculDonnee AddSousCalculsDonnees( ICalculDonnee calculDonnee);
		[Browsable(false)]
		UbiList<ICalculDonnee> SousCalculsDonnees{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeSousCalculDonnee> AssociationsCalculDonneeSousCalculDonnee{get;}
		IAssociationCalculDonneeSousCalculDonnee GetFromAssociationsCalculDonneeSousCalculDonnee( Guid idSousCalculDonnee);

		// NB: Traitement régularisation
		[Browsable(false)]
		UbiList<ICalculDonneeRegularisation> CalculsDonneesRegularisation { get; }
		/// <summary>
		/// Looks up a regularisation by period, the same UbiDate type as
		/// ICalculDonneeRegularisation.PeriodeRegularisation; no Add method for regularisations is
		/// declared here.
		/// </summary>
		ICalculDonneeRegularisation GetFromCalculsDonneesRegularisation( UbiDate periodeRegularisation);

		/// <summary>
		/// Reverse direction: AddCalculsDonnees returns the same association type, and
		/// CalculsDonnees with AssociationsSousCalculDonneeCalculDonnee are looked up by
		/// idCalculDonnee, so one type serves both directions.
		/// </summary>
		IAssociationCalculDonneeSousCalculDonnee AddCalculsDonnees( ICalculDonnee calculDonnee);
		[Browsable(false)]
		UbiList<ICalculDonnee> CalculsDonnees{get;}
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeSousCalculDonnee> AssociationsSousCalculDonneeCalculDonnee{get;}
		IAssociationCalculDonneeSousCalculDonnee GetFromAssociationsSousCalculDonneeCalculDonnee( Guid idCalculDonnee);

		/// <summary>
		/// The first getter has no kind suffix; the other four are named for rubriques, variables,
		/// cumuls and cumul variables. All return the list type that SetListeElements accepts.
		/// </summary>
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElements();
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriques();
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariables();
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCumuls();
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCumulsVariables();
		/// <summary>
		/// Returns nothing and takes the UbiErrorContainer by ref, so outcomes come back through
		/// that container.
		/// </summary>
		void SetListeElements( DeclarationsHelper.ListeElementsCalculDonnee liste, ref UbiErrorContainer errorContainer);

		/// <summary>
		/// The five CalculeValeur overloads all take ISalarie, ISalariePoste, the date range,
		/// codesNatureUnite and idContrat, and periodeRegularisation defaults to null in every one.
		/// </summary>
		decimal CalculeValeur( ISalarie salarie
				 , ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques
				 , DeclarationsHelper.ListeBulletinsVariables bulletinsVariables
				 , UbiDate periodeRegularisation = null );

		/// <summary>
		/// Adds bulletinsCouvrentPeriode between idContrat and the bulletin lists.
		/// </summary>
		decimal CalculeValeur( ISalarie salarie
				 , ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , bool bulletinsCouvrentPeriode
				 , DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques
				 , DeclarationsHelper.ListeBulletinsVariables bulletinsVariables
				 , UbiDate periodeRegularisation = null );

		/// <summary>
		/// Adds codeRubriquePaie after idContrat, so the three consecutive strings are
		/// codesNatureUnite, idContrat and codeRubriquePaie.
		/// </summary>
		decimal CalculeValeur( ISalarie salarie
				 , ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , string codeRubriquePaie
				 , bool bulletinsCouvrentPeriode
				 , DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques
				 , DeclarationsHelper.ListeBulletinsVariables bulletinsVariables
				 , UbiDate periodeRegularisation = null );

		/// <summary>
		/// Here the three strings are codesNatureUnite, codeNatureParent and idContrat, so
		/// positional string arguments change meaning from the previous overload; filtres follows
		/// the bulletin lists.
		/// </summary>
		decimal CalculeValeur( ISalarie salarie
				 , ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string codeNatureParent
				 , string idContrat
				 , bool bulletinsCouvrentPeriode
				 , DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques
				 , DeclarationsHelper.ListeBulletinsVariables bulletinsVariables
				 , String filtres
				 , UbiDate periodeRegularisation = null );

		/// <summary>
		/// Widest overload: strings in the order codesNatureUnite, codeNatureParent, idContrat,
		/// codeRubriquePaie, then bulletinsCouvrentPeriode, the bulletin lists, filtres and the
		/// optional period.
		/// </summary>
		decimal CalculeValeur( ISalarie salarie
				 , ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string codeNatureParent
				 , string idContrat
				 , string codeRubriquePaie
				 , bool bulletinsCouvrentPeriode
				 , DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques
				 , DeclarationsHelper.ListeBulletinsVariables bulletinsVariables
				 , String filtres
				 , UbiDate periodeRegularisation = null );

		/// <summary>
		/// Unlike CalculeValeur, these take no ISalarie, bulletin lists or period; the four
		/// overloads add in turn bulletinsCouvrentPeriode, codeRubriquePaie and filtres.
		/// </summary>
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat);

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , bool bulletinsCouvrentPeriode);

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , string codeRubriquePaie
				 , bool bulletinsCouvrentPeriode );

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , string idContrat
				 , string codeRubriquePaie
				 , bool bulletinsCouvrentPeriode
				 , String filtres );

		/// <summary>
		/// Variable counterpart with only two overloads, taking no idContrat, codeRubriquePaie or
		/// filtres.
		/// </summary>
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesVariables( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite);

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesVariables( ISalariePoste salariePoste
				 , UbiDate dateDebut
				 , UbiDate dateFin
				 , string codesNatureUnite
				 , bool bulletinsCouvrentPeriode);

		/// <summary>
		/// These take the regularisation as an argument, while ICalculDonneeRegularisation declares
		/// parameterless methods with the same names.
		/// </summary>
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisation( ICalculDonneeRegularisation calculDonneeRegularisation );
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisation( ICalculDonneeRegularisation calculDonneeRegularisation );

		/// <summary>
		/// Both setters accept caller-supplied dictionaries: string keys with Object values here,
		/// and Guid keys with String values in the next method.
		/// </summary>
		void SetListeElementsCalculDonneeRubrique( IDictionary<String, Object> cacheElementsCalculDonneeRubrique );
		void SetAssociationsCalculDonneeRubriqueNatureParent( IDictionary<Guid, String> cacheAssociationsCalculDonneeRubriqueNatureParent );
	}
}
