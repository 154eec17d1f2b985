/*
 * Builds, reads and writes the tree of DUCS declarations held in ListeDeclarations. Declarations
 * enter either through ChargesDonneesDucs, which pulls them from two caller-supplied delegates, or
 * through ChargeFluxCoplatDucs, which parses fixed 255-character lines keyed by their first three
 * characters. The constructor hands OperationsPossibles to the tree as its filter, so a save can
 * skip records that the declaration's message type, bordereau type, nil status or grouped payment
 * rules out. Output goes to one ISO-8859-1 file per declaration, to a caller's stream, or to a
 * hashtable of strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Déclaration de delegates
	/// <summary>
	/// Called with a fresh context and the zero-based declaration rank; returning false means no
	/// declaration is available for that rank.
	/// </summary>
	internal delegate bool DelegateInitialiseContexteDeclaration(DucsContexte contexte, int indiceDeclaration);
	/// <summary>
	/// Fills the given declaration for that rank; returning true makes the loader add it to the
	/// tree and move on to the next rank.
	/// </summary>
	internal delegate bool DelegateChargeDeclarations(DucsDeclaration nvelledeclaration, int indiceDeclaration);
	#endregion Déclaration de delegates
	#region Classe DducsDonneesManager
	/// <summary>
	/// Classe DducsDonneesManager
	/// </summary>
	public sealed class DucsDonneesManager
	{
		#region Propriétés publics

		/// <summary>
		/// ListeDeclarations 
		/// </summary>
		public Declarations ListeDeclarations
		{
			set;
			get;
		}


		#endregion Propriétés publics

		#region Méthodes privées
		/// <summary>
		/// Fonctionnalité de vérification avant de lancer l'export
		/// Cette fonctionnalité permet de vérifier si les lignes de DUCS peuvent être exportées selon le type de message,
		/// le type de bordereau, le statut néant et le paiement groupé de la déclaration
		/// </summary>
		bool OperationsPossibles(DucsComposite composite, DucsTypeOperationComposite operation)
		{
			// Only Sauve is filtered here; any other operation value reaches the final return and
			// is refused.
			switch(operation)
			{
				case DucsTypeOperationComposite.Sauve:
					DucsDeclaration maDeclaration = composite.MaDeclaration;
					// A composite with no owning declaration is not checked and is always saved.
					if (maDeclaration != null)
					{
						// For Assedic, the DT2 record is dropped for bordereaux 915 and 916.
						if (maDeclaration.Contexte.Message == MessageDucsCahier.Assedic)
						{
							if (composite.EnregistrementCoplat is DT2Entreprise)
							{
								if ((maDeclaration.Declaration.TypeBordereau.CompareTo("915") == 0) || (maDeclaration.Declaration.TypeBordereau.CompareTo("916") == 0))
									return false;
							}
							// The three type tests are joined by OR, so this block runs for any
							// of the EN4 unit records.
							if ((composite.EnregistrementCoplat is EN4Unite) || (composite.EnregistrementCoplat is EN4Unite2) || (composite.EnregistrementCoplat is EN4EcartUnite))
							{
								if ((maDeclaration.Declaration.TypeBordereau.CompareTo("920") == 0) ||
									(maDeclaration.Declaration.TypeBordereau.CompareTo("921") == 0) ||
									(maDeclaration.Declaration.TypeBordereau.CompareTo("922") == 0) ||
									(maDeclaration.Declaration.TypeBordereau.CompareTo("923") == 0) ||
									(maDeclaration.Declaration.TypeBordereau.CompareTo("924") == 0))
									return false;
							}
						}
						// Retraite declarations never write any of the EN4 unit records.
						if (maDeclaration.Contexte.Message == MessageDucsCahier.Retraite)
						{
							if ((composite.EnregistrementCoplat is EN4Unite) || (composite.EnregistrementCoplat is EN4Unite2) || (composite.EnregistrementCoplat is EN4EcartUnite))
								return false;
						}
						// A nil declaration drops COT records, while every other status, NonDefini
						// included, drops the MR3 record instead.
						if (maDeclaration.IsNeant == DucsStatutNeant.DeclarationNeant)
						{
							if (composite.EnregistrementCoplat is COTCotisation)
								return false;
						}
						else if(composite.EnregistrementCoplat is MR3Destinataire)
						{
							return false;
						}
						// FZ records are written only when the declaration's payment is grouped.
						if (maDeclaration.EstPaiementGroupe == false)
						{
							if ((composite.EnregistrementCoplat is FZ1EntiteRegrpt) ||
								(composite.EnregistrementCoplat is FZ2EntiteRegrpt) ||
								(composite.EnregistrementCoplat is FZ3EntiteRegrpt))
								return false;
						}
					}
					return true;
			}
			return false;
		}
		#endregion Méthodes privées


		#region Constructeur 

		/// <summary>
		/// Constructeur
		/// </summary>
		public DucsDonneesManager()
		{
			// Built here so that the property is never null for the methods below.
			ListeDeclarations = new Declarations();
			// Gives the tree this manager's filter, so saving through ListeDeclarations uses the
			// rules in OperationsPossibles.
			ListeDeclarations.DelegateOperationsPossibles = new DucsOperationsPossibles(OperationsPossibles);
		}
		#endregion Constructeur 

		#region Charge normalisation
		/// <summary>
		/// Chargement normalisationb du flux dûcs
		/// </summary>
		
		internal int ChargesDonneesDucs(DelegateInitialiseContexteDeclaration dlgInitialiseContexte, DelegateChargeDeclarations dlgChargeDeclarations)
		{
			// Ranks start at zero and grow by one for each declaration that the load delegate
			// accepts.
			int indiceDeclaration = 0;
			DucsContexte contexte = new DucsContexte(TypeOperationDUCS.Traduction);

			// If the very first initialisation fails, no declaration is added and only the FIN
			// record ends up in the tree.
			if (dlgInitialiseContexte(contexte, indiceDeclaration))
			{
				DucsDeclaration nouvelledeclaration = new DucsDeclaration(ListeDeclarations, contexte);
				//il ya au moins une declaration
				while (dlgChargeDeclarations(nouvelledeclaration, indiceDeclaration))
				{
					ListeDeclarations.AjouteEnfant(nouvelledeclaration);

					// Each rank gets a new context, so successive declarations do not share one.
					contexte = new DucsContexte(TypeOperationDUCS.Traduction);
					indiceDeclaration += 1;

					if (dlgInitialiseContexte(contexte, indiceDeclaration))
					{
						nouvelledeclaration = new DucsDeclaration(ListeDeclarations, contexte);
					}

				}
			}

			FINFinEnvoi finEnvoi = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.Traduction));
			// The count is taken before FIN is appended. With two declarations loaded into a new
			// manager, the total is "2".
			finEnvoi.NombreTotalDeclaration = Convert.ToString(ListeDeclarations.ListeEnfants.Count);
			ListeDeclarations.AjouteEnfant(finEnvoi);

			// Subtracting one leaves out the FIN node just added. In the same case there are 3
			// children, so the method returns 2.
			return ListeDeclarations.ListeEnfants.Count - 1;
		}


		/// <summary>
		/// Teste si une déclaration du type de message est présente dans le flux actuel
		/// </summary>
		public bool TypeDeclarationExiste(MessageDucsCahier message)
		{
			// The type test skips non-declaration children such as the FIN node.
			foreach (DucsComposite declaration in ListeDeclarations.ListeEnfants)
			{
				if (declaration is DucsDeclaration ducsdeclaration 
					&& ducsdeclaration.Contexte.Message == message)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Sauve le flux par type de déclaration Ducs
		/// </summary>
		public bool SauveDonneesDucs(string cheminEtPrefixeFichier,MessageDucsCahier message, List<string> listeFichiers)
		{
			int indice = 1;
			foreach (DucsComposite declaration in ListeDeclarations.ListeEnfants)
			{
				if (declaration is DucsDeclaration ducsdeclaration
					&& ducsdeclaration.Contexte.Message == message)
				{
					// With prefix "out/ducs", an Assedic declaration whose intervenant is X, and
					// the first match, the name is "out/ducs_ASSEDIC_X_1.txt". The index counts
					// only matching declarations.
					string fichierCoplat = $"{cheminEtPrefixeFichier}_{GetTypeDeclarationPivot(ducsdeclaration.Contexte.Message)}_{ducsdeclaration.Entreprise1.IdentificationIntervenant}_{indice}.txt";
					// The false argument overwrites any existing file, and the text is encoded as
					// ISO-8859-1.
					using (StreamWriter streamCoplat = new StreamWriter(fichierCoplat, false, Encoding.GetEncoding("ISO-8859-1")))
					{
						indice++;
						ducsdeclaration.Sauve(streamCoplat);
						// Each file gets its own FIN record counting one declaration, so every
						// file stands on its own.
						FINFinEnvoi finEnvoi = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.Traduction))
						{
							NombreTotalDeclaration = "1"
						};
						finEnvoi.Sauve(streamCoplat);
						streamCoplat.Flush();
					}
					// The path is recorded only after the using block has flushed and closed the
					// file.
					listeFichiers.Add(fichierCoplat);
				}
			}
			return true;
		}
		/// <summary>
		/// Sauve uniquement les déclarations ducs du flux du type message
		/// </summary>
		public bool SauveDonneesDucs(StreamWriter streamCoplat,MessageDucsCahier message)
		{
			// Unlike the file variant, this writes all matching declarations into one stream and
			// adds no FIN record.
			foreach (DucsComposite declaration in ListeDeclarations.ListeEnfants)
			{
				if (declaration is DucsDeclaration && ((DucsDeclaration)declaration).Contexte.Message == message)
				{
					declaration.Sauve(streamCoplat);
				}
			}
			return true;
		}

		/// <summary>
		/// Returns null when ListeDeclarations is null or has no children. Otherwise it maps
		/// "TYPE;intervenant;rank" to the declaration's text followed by a FIN line with a total of
		/// "1".
		/// </summary>
		public Hashtable DeclarationsParTypeOrganisme()
		{
			Hashtable hashTable = new Hashtable();
			int indice = 0;
			if (ListeDeclarations != null)
			{
				if (ListeDeclarations.ListeEnfants.Count > 0)
				{
					foreach (DucsComposite declaration in ListeDeclarations.ListeEnfants)
					{
						if (declaration is DucsDeclaration)
						{
							// The rank counts declarations only, so the second declaration of any
							// type gets a key ending ";2".
							indice++;
							string cle = $"{GetTypeDeclarationPivot(declaration.MaDeclaration.Contexte.Message)};{declaration.MaDeclaration.Entreprise1.IdentificationIntervenant};{indice}";
							if (!hashTable.ContainsKey(cle))
							{
								string valeur = declaration.AsString();
								FINFinEnvoi finEnvoi = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.Traduction));
								finEnvoi.NombreTotalDeclaration = "1";
								valeur += finEnvoi.AsString();
								hashTable.Add(cle, valeur);
							}
						}
					}

					return hashTable;
				}
			}
			return null;
		}
		/// <summary>
		/// Aliases that share a value with Urssaf, Assedic or Retraite, such as MessageDD1, map to
		/// the same token. Every other value gives "INDEFINI".
		/// </summary>
		private string GetTypeDeclarationPivot(MessageDucsCahier message)
		{
			string typeDeclaration = "INDEFINI";
			switch (message)
			{
				case MessageDucsCahier.Urssaf:
					typeDeclaration = "URSSAF";
					break;
				case MessageDucsCahier.Retraite:
					typeDeclaration = "RETRAITE";
					break;
				case MessageDucsCahier.Assedic:
					typeDeclaration = "ASSEDIC";
					break;
			}
			return typeDeclaration;
		}
		#endregion Charge normalisation
		#region Charge flux
		/// <summary>
		/// Parses the DEB line with a loading context and maps its declaration type: 901 to Urssaf,
		/// 902 to Assedic, 903 to Retraite, and anything else to Indefini.
		/// </summary>
		public MessageDucsCahier ConvertitTypeDeclaration(string ligneDEB)
		{
			DEBDeclaration deb = new DEBDeclaration(new DucsContexte(TypeOperationDUCS.Chargement));
			deb.Initialise(ligneDEB);

			if (deb.TypeDeclaration.CompareTo("902") == 0)
			{
				return MessageDucsCahier.Assedic;
			}
			if (deb.TypeDeclaration.CompareTo("903") == 0)
			{
				return MessageDucsCahier.Retraite;
			}
			if (deb.TypeDeclaration.CompareTo("901") == 0)
			{
				return MessageDucsCahier.Urssaf;
			}
			return MessageDucsCahier.Indefini;
		}
		/// <summary>
		/// Lecture Flux Coplat.
		/// </summary>
		public DucsComposite ChargeFluxCoplat(StreamReader readerCoplat)
		{
			// Charge un fichier Coplat. Si pas possible ,renvoi null
			return ChargeFluxCoplatDucs(readerCoplat);
		}

		internal Declarations ChargeFluxCoplatDucs(StreamReader readerCoplat)
		{
			// Charge un fichier Coplat. Si pas possible ,renvoi null
			if (readerCoplat == null)
			{
				return null;
			}
			Declarations declarations = new Declarations();
			DucsDeclaration declaration = null; 
			// The do-while reads at least once. If the stream ends without a FIN line, the result
			// has no FIN node.
			do
			{
				string ligne = readerCoplat.ReadLine();
				// Lines that are empty or not exactly 255 characters long are skipped without
				// notice.
				if (!string.IsNullOrEmpty(ligne) && ligne.Length == 255)
				{
					// A DEB line opens a new declaration. Its context gets the message type from
					// that same line before the declaration is built with it.
					if (ligne.Substring(0, 3).CompareTo("DEB") == 0)
					{
						DucsContexte contexte = new DucsContexte(TypeOperationDUCS.Chargement)
						{
							Message = ConvertitTypeDeclaration(ligne)
						};
						declaration = new DucsDeclaration(declarations, contexte);
						declarations.AjouteEnfant(declaration);
						// The DEB line is parsed into the declaration's own DEB record after the
						// node has been attached.
						declaration.Declaration.Initialise(ligne);

					}
					else if (ligne.Substring(0, 3).CompareTo("FIN") == 0)
					{
						// The total counts the declarations read so far, since FIN has not been
						// added yet. The break then stops reading, so lines after FIN are ignored.
						FINFinEnvoi envoi = new FINFinEnvoi(new DucsContexte(TypeOperationDUCS.Chargement))
						{
							NombreTotalDeclaration = Convert.ToString(declarations.ListeEnfants.Count),
							EstInitialiser = true
						};
						declarations.AjouteEnfant(new DucsFinEnvoi(declarations, envoi));
						break;

					}
					else
					{
						// Lines before the first DEB are dropped because no declaration exists
						// yet. Later lines go to the most recent declaration.
						declaration?.MiseAJourEnregistrement(ligne);
					}
				}
			} while (readerCoplat.EndOfStream == false);

			return declarations;
		}
		#endregion Charge flux
	}
	#endregion Classe DducsDonneesManager
}
