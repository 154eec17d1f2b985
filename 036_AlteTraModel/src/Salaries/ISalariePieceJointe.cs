/*
 * Describes a file attached to an employee: raw bytes, MIME type, label, file name and kind,
 * identified by a long Id together with IdSalarie.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
	public interface ISalariePieceJointe : IPaieTransactable
	{
		long Id { get; set; }

		Guid IdSalarie { get; set; }
		
		byte[] Fichier { get; set; }

		string TypeMime { get; set; }

		string Libelle { get; set; }

		TypePieceJointeEnum TypePiece { get; set; }

		string NomFichier { get; set; }

		[Browsable(false)]
		ISalarie Salarie { get; set; } 
	}
}
