namespace AlteTra.Model.DeclarationDUE
{
	/// <summary>
	/// Classe helper de la déclaration unique d'embauche.
	/// </summary>	
	public sealed class DUEHelperObject : AlteTra.Model.Main.PaieHelperObject
	{
		#region Constructeur
		/// <summary>
		/// Constructeur de la classe <see cref="DUEHelperObject" />.
		/// </summary>
		/// <param name="dUE">L'entité à helper.</param>
		/// <returns>Une nouvelle instance de la classe <see cref="DUEHelperObject" />.</returns>
		public DUEHelperObject(IDUE dUE) : base(dUE) { }
		#endregion
		
		#region Propriétés

		/// <summary>
		/// Getter/Setter de la propriété URSSAFDestinataire.
		/// </summary>
		public AlteTra.Model.Dossier.IOrganisme URSSAFDestinataire 
		{
			get
			{
				if(DUE.IdURSSAFDestinataire != null)
				{
					// The stored id is looked up each time; a null id yields null rather than a
					// lookup.
					return DUE.MainManager.DossierManager.GetOrganismeByPK((System.Guid) DUE.IdURSSAFDestinataire);
				}
				else
				{
					return null;
				}
			}
			// Assigning null throws, because InstanceId is read from the value; there is no way to
			// clear the recipient through this setter.
			set { DUE.IdURSSAFDestinataire = value.InstanceId; }
		}

		/// <summary>
		/// Getter/Setter de la propriété PaysNaissance.
		/// </summary>
		public AlteTra.Model.InfosGlobales.IPays PaysNaissance
		{
			get
			{
				if(DUE.IdPaysNaissance != null)
				{
					return DUE.MainManager.InfosGlobalesManager.GetPaysByPK((System.Guid) DUE.IdPaysNaissance);
				}
				else
				{
					return null;
				}
			}
			// Assigning null throws, because InstanceId is read from the value.
			set { DUE.IdPaysNaissance = value.InstanceId; }
		}
		
		/// <summary>
		/// Getter/Setter de la propriété PaysNationalite.
		/// </summary>
		public AlteTra.Model.InfosGlobales.IPays PaysNationalite
		{
			get
			{
				if(DUE.IdPaysNationalite != null)
				{
					return DUE.MainManager.InfosGlobalesManager.GetPaysByPK((System.Guid) DUE.IdPaysNationalite);
				}
				else
				{
					return null;
				}
			}
			// Assigning null throws, because InstanceId is read from the value.
			set { DUE.IdPaysNationalite = value.InstanceId; }
		}

		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Construit la Déclaration Unique d'Embauche (DUE).
		/// </summary>
		public void GenererDUE()
		{
			AlteTra.Model.InfosGlobales.IPays pays;
			AlteTra.Model.Dossier.ISociete societe;
			AlteTra.Model.Dossier.IEtablissement etablissement;
			AlteTra.Model.Dossier.IEtablissementContact etablissementContact;
			AlteTra.Model.Outils.IAdresse adresse;

			// While MajPaie is true, the setters below copy edits of name, birth data, hiring date
			// and social security number back into the employee and position records.
			DUE.MajPaie = true;

			// Societe
			societe = DUE.MainManager.DossierManager.Societe;
			if(societe != null)
			{
				etablissement = societe.EtablissementPrincipal;
				if(etablissement != null)
				{
					DUE.SocieteRaisonSociale = etablissement.RaisonSociale;
					if(etablissement.EtablissementContacts.Count > 0)
					{
						etablissementContact = etablissement.EtablissementContacts[0];
						adresse = etablissementContact.Adresse;
						if(adresse != null)
						{
							DUE.SocieteEMail = adresse.Email;
						}
					}
				}
			}

			// Etablissement
			etablissement = DUE.Salarie.SalariePoste.Etablissement;
			if(etablissement != null)
			{
				DUE.EtablissementSIRET = etablissement.Siret;
				DUE.EtablissementRaisonSociale = etablissement.RaisonSociale;
				DUE.IdEtablissementAPE = etablissement.IdAPE;
				if(etablissement.Ape != null)
				{
					DUE.EtablissementAPE = etablissement.Ape.Code;
				}
				// Url de l'URSSAF
				foreach(AlteTra.Model.Dossier.IOrganisme organisme in etablissement.Organismes)
				{
					if(organisme.TypeOrganisme == AlteTra.Model.Dossier.TypeOrganismeEnum.Urssaf)
					{
						DUE.IdURSSAFDestinataire = organisme.InstanceId;
						DUE.CodeURSSAFDestinataire = organisme.CodeDUE;
						break;
					}
				}

				// Adresse de l'établissement
				AlteTra.Model.Dossier.IEtablissementAdresse etablissementAdresse = etablissement.Adresse;
				if(etablissementAdresse != null)
				{
					DUE.EtablissementAdresse = etablissementAdresse.NumeroVoie;
					DUE.EtablissementComplement = etablissementAdresse.Complement;
					DUE.EtablissementCodePostal = etablissementAdresse.CodePostal;
					DUE.EtablissementVille = etablissementAdresse.Ville;
				}
			}
			
			// Salarie	
			DUE.Nom = DUE.Salarie.Nom;
			DUE.Prenom = DUE.Salarie.Prenom;
			DUE.NumeroSS = DUE.Salarie.NoSS;
			DUE.DateNaissance = DUE.Salarie.DateNaissance;
			DUE.LieuNaissance = DUE.Salarie.CommuneNaissance;
			pays = DUE.Salarie.PaysNaissance;
			// Country id and label are only copied when the country resolves, so a dangling id
			// leaves the previous declaration values in place.
			if(pays != null)
			{
				DUE.IdPaysNaissance = DUE.Salarie.IdPaysNaissance;
				DUE.LibellePaysNaissance = pays.Libelle;
			}
	
			DUE.DateEmbauche = DUE.Salarie.SalariePoste.DateEntree;
			
			pays = DUE.Salarie.PaysNationalite;
			if(pays != null)
			{
				DUE.IdPaysNationalite = DUE.Salarie.IdPaysNationalite;
				DUE.LibellePaysNationalite = pays.Libelle;
			}

			// The generation date records the local time of this call.
			DUE.DateGeneration = new Valdera.Kernel.DateTime.UbiDate(System.DateTime.Now);
		}
		#endregion

		#region Méthodes privées
		/// <summary>
		/// Méthode permettant de formater la date passée en argument pour le fichier plat.
		/// </summary>
		/// <param name="date">Date.</param>
		/// <returns>Date formatée.</returns>
		private string _formateDate(Valdera.Kernel.DateTime.UbiDate date)
		{
			if(date == null)
			{
				// A missing date still occupies the full eight columns as blanks, so every later
				// field in the fixed-width record keeps its position.
				return "".PadRight(8, ' ');
			}
			// Dates are written day, month, year with no separators, giving exactly eight
			// characters such as "05032024".
			return string.Format("{0:ddMMyyyy}", date);
		}

		/// <summary>
		/// Méthode permettant de formater l'heure passée en argument pour le fichier plat.
		/// </summary>
		/// <param name="heure">Heure.</param>
		/// <returns>Temps formaté.</returns>
		private string _formateHeure(Valdera.Kernel.DateTime.UbiTime heure)
		{
			if(heure == null)
			{
				// A missing hiring time still fills its four columns with blanks, so the fields
				// after it stay aligned.
				return "".PadRight(4, ' ');
			}
			// A time such as 09:45 is formatted and cut to its first five characters, "09:45",
			// then the separator at index 2 is removed to give the four-character field "0945";
			// this relies on the formatted text having the separator at that position.
			return string.Format("{0:HHmm}", heure).Substring(0, 5).Remove(2, 1);
		}

		/// <summary>
		/// Méthode permettant de générer le fichier EDI.
		/// </summary>
		public void GenererFichier()
		{
			// The EDI file is built inside a transaction scope so that writing FichierEDI and
			// resetting MajPaie are committed together; if formatting throws before Commit, the
			// scope is disposed without commit.
			using(Valdera.Kernel.Meta.UbiTransactionScope tr = new Valdera.Kernel.Meta.UbiTransactionScope(DUE.MainManager))
			{
				System.IO.MemoryStream mServeur = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(mServeur);

				// The whole declaration is one fixed-width line; each segment is padded or cut to
				// its width, so changing any width or order shifts every following column noted in
				// the position comments.
				sw.WriteLine(
					//001->014 Raison sociale de l'établissement
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.SocieteRaisonSociale, 14, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//015->018 "DUE"
					AlteTra.Model.Main.PaieOutils.FormateChaine("DUE", 4, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//019->033 Organisme recevant la DUE
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.CodeURSSAFDestinataire, 3, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 
					AlteTra.Model.Main.PaieOutils.FormateChaine("O", 1, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 
					AlteTra.Model.Main.PaieOutils.FormateChaine("", 11, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//034->034 Qualité du déclarant
					AlteTra.Model.Main.PaieOutils.FormateChaine("E", 1, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//035->064 Adresse mail de l'entreprise
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.SocieteEMail, 30, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//065->072 Version de la norme
					AlteTra.Model.Main.PaieOutils.FormateChaine("912", 8, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//073->075 Version de l'application technique
					AlteTra.Model.Main.PaieOutils.FormateChaine("100", 3, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//076->077 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("", 2, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//078->092 Filler (Obligatoire dans le cas d'une transmission via internet)
					AlteTra.Model.Main.PaieOutils.FormateChaine("-", 15, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//093->107 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("-", 15, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//108->121 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("-", 14, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//122->129 Date d'envoi de la DUE
					_formateDate(new Valdera.Kernel.DateTime.UbiDate(System.DateTime.Now)) +

					//130->133 Heure d'envoi de la DUE
					_formateHeure(new Valdera.Kernel.DateTime.UbiTime(System.DateTime.Now)) +
					#region Block Organisme/URSSAF
					//134->136 Destinataire
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.CodeURSSAFDestinataire, 3, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 
					#endregion
					#region Block Etablissement
					//137->150 Siret de l'établissement
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementSIRET, 14, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//151->151 Qualité du dclarant (E, C, M)
					AlteTra.Model.Main.PaieOutils.FormateChaine("M", 1, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//152->183 Raison sociale de l'établissement
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementRaisonSociale, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//184->187 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("", 4, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//188->219 Adresse de l'établissement (Ligne d'adresse)
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementAdresse, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//220->251 Complement (Ligne d'adresse)
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementComplement, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//252->256 Code postal
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementCodePostal, 5, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//257->283 Ville
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementVille, 27, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 
					#endregion
					#region Block Salarie
					//284->315 Nom de l'employé
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.Nom, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//316->347 Prénom de l'employé
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.Prenom, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//348->360 Numéro de sécurité sociale
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.NumeroSS, 13, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//361->368 Date de naissance
					_formateDate(DUE.DateNaissance) +

					//369->392 Lieu de naissance
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.LieuNaissance, 24, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//393->412 Pays
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.LibellePaysNaissance, 20, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//413->420 Date d'embauche
					_formateDate(DUE.DateEmbauche) +

					//421->424 Heure d'embauche
					_formateHeure(DUE.HeureEmbauche) +
					#endregion

					//425->659 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("", 235, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//660->660 Indicateur de guichet
					AlteTra.Model.Main.PaieOutils.FormateChaine("I", 1, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//661->665 Code NAF de l'établissement
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.EtablissementAPE, 5, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) + 

					//666->829 Filler
					AlteTra.Model.Main.PaieOutils.FormateChaine("", 164, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite) +

					//830->861 Nationalité
					AlteTra.Model.Main.PaieOutils.FormateChaine(DUE.LibellePaysNationalite, 32, AlteTra.Model.Main.PaieOutils.FormatChaineAlignement.Droite));
	
				// The writer buffers its output, so it must be flushed before the stream bytes are
				// copied, otherwise FichierEDI could be empty or truncated.
				sw.Flush();

				// The file is generated again on every read of FichierEDI, so its send date and
				// time reflect the moment of reading.
				DUE.FichierEDI = mServeur.ToArray();

				// MajPaie is reset after generation, so later edits to the declaration fields no
				// longer copy back into the employee record until GenererDUE sets it again.
				DUE.MajPaie = false;

				sw.Close();
				tr.Commit();
			}
		}
		#endregion

		#region Méthodes Helpers
		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type chaine de caractères.</returns>
		public string GetNom(DUEHelperObject.StringGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetNom(DUEHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			// The employee record is updated before the declaration field, and only while MajPaie
			// is true.
			if(DUE.MajPaie)
			{
				DUE.Salarie.Nom = valueToSet;
			}
			setterDelegate(valueToSet);
		}

		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type chaine de caractères.</returns>
		public string GetPrenom(DUEHelperObject.StringGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetPrenom(DUEHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.Prenom = valueToSet;
			}
			setterDelegate(valueToSet);
		}

		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type date.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type date.</returns>
		public Valdera.Kernel.DateTime.UbiDate GetDateNaissance(DUEHelperObject.UbiDateGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type date.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetDateNaissance(DUEHelperObject.UbiDateSetterDelegate setterDelegate, Valdera.Kernel.DateTime.UbiDate valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.DateNaissance = valueToSet;
			}
			setterDelegate(valueToSet);
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type chaine de caractères.</returns>
		public string GetLieuNaissance(DUEHelperObject.StringGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetLieuNaissance(DUEHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.CommuneNaissance = valueToSet;
			}
			setterDelegate(valueToSet);
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type date.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type date.</returns>
		public Valdera.Kernel.DateTime.UbiDate GetDateEmbauche(DUEHelperObject.UbiDateGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type date.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetDateEmbauche(DUEHelperObject.UbiDateSetterDelegate setterDelegate, Valdera.Kernel.DateTime.UbiDate valueToSet)
		{
			if(DUE.MajPaie)
			{
				// The hiring date is written back as the entry date of the employee's position.
				DUE.Salarie.SalariePoste.DateEntree = valueToSet;
			}
			setterDelegate(valueToSet);
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type chaine de caractères.</returns>
		public string GetNumeroSS(DUEHelperObject.StringGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type chaine de caractères.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetNumeroSS(DUEHelperObject.StringSetterDelegate setterDelegate, string valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.NoSS = valueToSet;
			}
			setterDelegate(valueToSet);
		}

		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type tableau d'octets.</returns>
		public byte[] GetFichierEDI(DUEHelperObject.ByteArrayGetterDelegate getterDelegate)
		{
			// Reading the file always rebuilds it first, so the returned bytes match the current
			// declaration fields.
			GenererFichier();
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetFichierEDI(DUEHelperObject.ByteArraySetterDelegate setterDelegate, byte[] valueToSet)
		{
			setterDelegate(valueToSet);
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type tableau d'octets.</returns>
		public byte[] GetFichierPdf(DUEHelperObject.ByteArrayGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetFichierPdf(DUEHelperObject.ByteArraySetterDelegate setterDelegate, byte[] valueToSet)
		{
			setterDelegate(valueToSet);
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type Guid pouvant être null.</returns>
		public System.Nullable<System.Guid> GetIdPaysNaissance(DUEHelperObject.NullableGuidGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetIdPaysNaissance(DUEHelperObject.NullableGuidSetterDelegate setterDelegate, System.Nullable<System.Guid> valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.IdPaysNaissance = valueToSet;
			}
			// After the id changes, the country label is refreshed from the new id, or set to null
			// when the country cannot be resolved.
			setterDelegate(valueToSet);
			AlteTra.Model.InfosGlobales.IPays pays = DUE.PaysNaissance;
			DUE.LibellePaysNaissance = pays != null ? pays.Libelle : null;
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type Guid pouvant être null.</returns>
		public System.Nullable<System.Guid> GetIdPaysNationalite(DUEHelperObject.NullableGuidGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetIdPaysNationalite(DUEHelperObject.NullableGuidSetterDelegate setterDelegate, System.Nullable<System.Guid> valueToSet)
		{
			if(DUE.MajPaie)
			{
				DUE.Salarie.IdPaysNationalite = valueToSet;
			}
			// After the id changes, the nationality label is refreshed from the new id, or set to
			// null when the country cannot be resolved.
			setterDelegate(valueToSet);
			AlteTra.Model.InfosGlobales.IPays pays = DUE.PaysNationalite;
			DUE.LibellePaysNationalite = pays != null ? pays.Libelle : null;
		}


		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type Guid pouvant être null.</returns>
		public System.Guid GetIdSalarie(DUEHelperObject.GuidGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type Guid pouvant être null.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetIdSalarie(DUEHelperObject.GuidSetterDelegate setterDelegate, System.Guid valueToSet)
		{
			// The old id is captured before setting so the declaration is regenerated only when
			// the employee actually changes; setting the same id keeps manual edits.
			System.Guid idSalarie = DUE.IdSalarie;
			setterDelegate(valueToSet);
			if(idSalarie.CompareTo(DUE.IdSalarie) != 0)
			{
				GenererDUE();
			}
		}
		
		/// <summary>
		/// Méthode Getter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="getterDelegate">Methode pointee par la propriete.</param>
		/// <returns>La valeur de l'attribut de type tableau d'octets.</returns>
		public byte[] GetRapportPdf(DUEHelperObject.ByteArrayGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}

		/// <summary>
		/// Méthode Setter helper pour les attributs de <see cref="DUEHelperObject" /> de type tableau d'octets.
		/// </summary>
		/// <remarks>Il s'agit des attributs hors dictionnaire (non persistant).</remarks>
		/// <param name="setterDelegate">Methode pointee par la propriete.</param>
		/// <param name="valueToSet">La valeur a attribuer a l'attribut.</param>
		public void SetRapportPdf(DUEHelperObject.ByteArraySetterDelegate setterDelegate, byte[] valueToSet)
		{
			setterDelegate(valueToSet);
		}
		#endregion

	
		/// <summary>
		/// Getter de la propriété DUE.
		/// </summary>
		public IDUE DUE
		{
			// The transactable entity must be an IDUE, otherwise the cast throws.
			get{ return (IDUE) Transactable;}
		}


		}
}
