/*
 * Declares a declaration contact, extending IPersonne, that can be tied to establishments through
 * IAssociationContactDeclarationEtablissement links and carries its declared contact types as a
 * single string.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Declarations
{
	public interface IContactDeclaration : IPersonne
	{
		string QualiteDadsu { get; set; }
		string DomaineIntervention { get; set; }
		/// <summary>
		/// ToutEtablissement sits beside the explicit Etablissements list, and
		/// ToutTypeContactDeclare beside TypesContactDeclare.
		/// </summary>
		bool ToutEtablissement { get; set; }
		string TypesContactDeclare { get; set; }
		bool ToutTypeContactDeclare { get; set; }
		IAssociationContactDeclarationEtablissement AddEtablissements( IEtablissement etablissement);
		[Browsable(false)]
		UbiList<IEtablissement> Etablissements{get;}
		[Browsable(false)]
		UbiList<IAssociationContactDeclarationEtablissement> AssociationContactDeclarationEtablissement{get;}
		IAssociationContactDeclarationEtablissement GetFromAssociationContactDeclarationEtablissement( Guid targetEtablissementInstanceId);

		/// <summary>
		/// Adds one type to TypesContactDeclare; this interface does not fix the format of that
		/// string.
		/// </summary>
		void AddTypeContactDeclare(string typeContactDeclare);
	}
}
