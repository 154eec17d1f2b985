/*
 * Reads a DUCS pivot XML document into a tree of read-only wrapper objects, then copies their
 * values into DUCSDeclaration records that DUCSDonneesManager writes out per organisme type.
 * LectureDonneesAConvertir must run first: it picks the root element and wraps it in PivotXML,
 * whose Entete parses every declaration node on first access. GenereDucsCOPLAT then creates the
 * manager and hands it InitialiseContexteDeclaration and ChargeDeclarations as delegates; both
 * take a declaration index into PivotXml.ListeDeclarations. The wrappers read values on demand
 * through getNode, so a missing container or field yields an empty string rather than an
 * exception. SauveToutesLesDeclarations and DeclarationsParTypeOrganisme only act once the manager
 * exists.
 */
using System;
using System.Xml;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
	/// <summary>
	/// DUCSBase implementation fed by a pivot XmlDocument. Its nested classes mirror the pivot
	/// element hierarchy, and the outer methods convert that tree into declarations.
	/// </summary>
	internal class DUCSTxt : DUCSBase
	{	
		/// <summary>
		/// Created fresh by each GenereDucsCOPLAT call and null until then, which is what
		/// SauveToutesLesDeclarations and DeclarationsParTypeOrganisme test for.
		/// </summary>
		private  DUCSDonneesManager _ducsDonnees = null;
		public  DUCSDonneesManager DucsDonnees
		{
			get { return _ducsDonnees; }
			set { _ducsDonnees = value; }
		}
		/// <summary>
		/// Source document given to the one-argument constructor; the parameterless constructor
		/// leaves it null, so LectureDonneesAConvertir needs the other constructor to have been
		/// used.
		/// </summary>
		private  XmlDocument _xmlDocFichierDUCSPivot = null;
		private  List<DUCSPivotXML> _listLigneDUCSPivot = new List<DUCSPivotXML> ();


		/// <summary>
		/// Looks only at nodeParent itself and its direct children, never deeper. If nodeParent's
		/// own name matches, it is returned; otherwise the first matching child wins and later
		/// duplicates are ignored. A null parent gives null. Names are compared with
		/// string.CompareTo, a culture-sensitive comparison. Example: for a parent "Declaration"
		/// with children "Declarant" and "General", asking "General" returns that child, while
		/// asking "Declaration" returns the parent.
		/// </summary>
		public static XmlNode getNode (XmlNode nodeParent, string nomChamp)
		{
			XmlNode myNode = null;
			if (nodeParent != null)
			{
				if (nodeParent.Name.CompareTo (nomChamp) == 0)
					myNode = nodeParent;
				else
				{
					foreach (XmlNode MonEnfant in nodeParent.ChildNodes)
						{
							if (MonEnfant.Name.CompareTo (nomChamp) == 0)
							{
								myNode = MonEnfant;
								break;				
							}	
						}
				}						
			}
			
			return  myNode;
		}

		#region PivotXML

		/// <summary>
		/// Base wrapper around one pivot element (MonNode), optionally keeping the node it was
		/// searched from (ParentNode). Every accessor tolerates a null MonNode, so a wrapper built
		/// for an absent container reads as empty strings with Existe false instead of failing.
		/// </summary>
		public class DUCSPivotXML 
		{
			private				XmlNode _monNode = null;		
			public				XmlNode MonNode
			{
				get	{return _monNode;}
				set	{_monNode = value	;}
			}	

			private				XmlNode _parentNode = null;		
			public				XmlNode ParentNode
			{
				get	{return _parentNode;}
				set	{_parentNode = value	;}
			}

			/// <summary>
			/// Searches from ParentNode, so it locates this wrapper's own element by name;
			/// GetNodeEnfant searches inside MonNode for a field.
			/// </summary>
			public XmlNode GetNode (string nomChamp)
			{
				return getNode (ParentNode, nomChamp);
			}

			public XmlNode GetNodeEnfant (string nomChamp)
			{
				return getNode (MonNode, nomChamp);
			}

			/// <summary>
			/// Returns the inner text of a direct child field. An absent field gives null, or
			/// string.Empty when stringSiNull is true; every property in this file passes true, so
			/// their callers never receive null from this path.
			/// </summary>
			public string GetValue (string nomChamp, bool stringSiNull)
			{
				string res = null;
				
				XmlNode myNode = GetNodeEnfant (nomChamp);
				if (myNode != null)
					res = myNode.InnerText;
				if (stringSiNull && res == null)
					res = string.Empty;
				return res;
			}

			/// <summary>
			/// Text of the wrapped element itself, used for list entries such as effectif lines
			/// whose value sits directly in the element; empty when there is no node.
			/// </summary>
			public string GetMyValue ()
			{
				if (MonNode != null)
					return MonNode.InnerText;
				return string.Empty;
			}

			/// <summary>
			/// True only when a direct child with that name exists, which lets a caller tell an
			/// absent field from one present with empty text.
			/// </summary>
			public bool IsNodeEnfantExist(string nomChamp)
			{
				XmlNode myNode = GetNodeEnfant(nomChamp);
				if (myNode != null)
					return true;
				return false;
			}
			
			/// <summary>
			/// Reads an attribute of MonNode by exact name; returns string.Empty when the node, its
			/// attribute collection or the attribute is missing, so callers can compare the result
			/// without a null check.
			/// </summary>
			public string GetAttribut (string nomAttribut)
			{
				string res = string.Empty;				
				if (MonNode != null && MonNode.Attributes != null)
				{
					foreach (XmlAttribute monAttribut in MonNode.Attributes)
					{
						if (monAttribut.Name.CompareTo (nomAttribut) == 0)
						{
							res = monAttribut.Value;							
							break;							
						}
					}
				}
				return res;
			}

			/// <summary>
			/// Same lookup as GetAttribut, but on the direct child field nomChamp, for example the
			/// qualifiant attribute carried on a cotisation's Montant1 element; empty when the
			/// child or the attribute is absent.
			/// </summary>
			public string GetAttributEnfant (string nomChamp, string nomAttribut)
			{
				string res = string.Empty;				
				XmlNode monEnfant = getNode (MonNode, nomChamp); 
				if (monEnfant != null && monEnfant.Attributes != null)
				{
					foreach (XmlAttribute monAttribut in monEnfant.Attributes)
					{
						if (monAttribut.Name.CompareTo (nomAttribut) == 0)
						{
							res = monAttribut.Value;							
							break;							
						}
					}
				}
				return res;
			}


			/// <summary>
			/// True when the element was found. Wrappers are always constructed, so
			/// ChargeDeclarations uses this to tell a present container from an absent one.
			/// </summary>
			public bool Existe
			{
				get
				{
					if (MonNode != null)
						return true;
					return false;
				}
			}
			/// <summary>
			/// Locates the element named nom under nodeParent through getNode; if nodeParent itself
			/// bears that name, it becomes MonNode. MonNode is null when nothing matches or when
			/// nodeParent is null.
			/// </summary>
			public DUCSPivotXML (XmlNode nodeParent, string nom)
			{
				ParentNode = nodeParent;
				MonNode = GetNode (nom);
			}

			/// <summary>
			/// Used when the caller has already iterated to the element, as for each establishment
			/// or payment, keeping the list container as ParentNode.
			/// </summary>
			public DUCSPivotXML (XmlNode nodeParent, XmlNode monNode)
			{
				ParentNode = nodeParent;
				MonNode = monNode;
			}
			/// <summary>
			/// ParentNode stays null here, so GetNode on such a wrapper returns null; only
			/// GetNodeEnfant and the attribute readers give values.
			/// </summary>
			public DUCSPivotXML (XmlNode monNode)
			{				
				MonNode = monNode;
			}			
		}

		/// <summary>
		/// Wraps the document root. It reads the Version and Ducs attributes from it and, at
		/// construction, builds the emetteur wrapper and the full list of declarations.
		/// </summary>
		public class EntetePivot : DUCSPivotXML
		{
			/// <summary>
			/// Stays null unless at least one declaration element is found, so readers must check
			/// for null before using Count.
			/// </summary>
			private			List<LigneDUCSDeclaration> _listeDeclarations = null;
			public string	Version
			{
				get	{return GetAttribut (DUCSCst.Entete_Version);}
			}

			public string	Ducs
			{
				get	{return GetAttribut (DUCSCst.Entete_Ducs);	}
			}

			public List<LigneDUCSDeclaration> ListeDeclarations
			{
				get	{return _listeDeclarations;	}
				set	{_listeDeclarations	= value;	}
			}

			private	LigneDUCSEmetteur	_emetteur = null;
			public LigneDUCSEmetteur Emetteur
			{
				get
				{
					return _emetteur;
				}
				set
				{
					_emetteur = value;
				}
			}

			/// <summary>
			/// Scans the direct children of the Donnees container under the root and wraps each one
			/// named NomConteneur_Declaration, in document order; that order defines the indices
			/// used by InitialiseContexteDeclaration and ChargeDeclarations. Children with other
			/// names are skipped, and with no Donnees container the list is left as it was.
			/// </summary>
			public void LoadListeDeclarations ()
			{
				XmlNode donnees = GetNodeEnfant (DUCSCst.NomConteneur_Donnees);
				if (donnees != null)
				{
					foreach (XmlNode	monNode in donnees.ChildNodes)
					{

						if (monNode.Name.CompareTo (DUCSCst.NomConteneur_Declaration) == 0)
						{
							if (ListeDeclarations == null)
							   ListeDeclarations = new List<LigneDUCSDeclaration> ();
							ListeDeclarations.Add (new LigneDUCSDeclaration (monNode));
						}
					}
				}


			}
			/// <summary>
			/// The base constructor sets MonNode first, so Emetteur and LoadListeDeclarations can
			/// search inside it; all declarations, with their establishments and payments, are
			/// wrapped here at once.
			/// </summary>
			public EntetePivot (XmlNode monNode) : base (monNode)
			{
				Emetteur = new LigneDUCSEmetteur (MonNode);
				LoadListeDeclarations ();
			}
		}

			

		/// <summary>
		/// Sender block found as a direct child of the node passed in; each property returns the
		/// field text or string.Empty.
		/// </summary>
		public class LigneDUCSEmetteur : DUCSPivotXML
		{

			public string Nom
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_NomEmetteur, true);}
			}

			public string CodeApplication
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_CodeApplication, true);	}
			}

			public string CodeEmetteur
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_CodeEmetteur, true);	}
			}

			public string NomApplication
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_NomApplication, true);	}
			}

			public string VersionApplication
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_VersionApplication, true);	}
			}

			public string NomEditeur
			{
				get {return GetValue (DUCSCst.nomChamp_Emetteur_NomEditeur, true);}
			}

			public string EMail
			{
				get	{return GetValue (DUCSCst.NomChamp_Emetteur_EmailEmetteur, true);	}
			}

			public string Sms
			{
				get {return GetValue(DUCSCst.nomChamp_Emetteur_SMS, true);}
			}

			public string TypeEnvoi
			{
				get{
					if (IsNodeEnfantExist(DUCSCst.nomChamp_Emetteur_TypeEnvoi))
						return GetValue(DUCSCst.nomChamp_Emetteur_TypeEnvoi, true);
					return string.Empty;
				}
			}


			/// <summary>
			/// Passing the root node makes the search look for the emetteur container among the
			/// root's direct children.
			/// </summary>
			public LigneDUCSEmetteur (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Emetteur)
			{

			}

		}
		/// <summary>
		/// Wraps the Donnees container and exposes its NumeroDossier attribute.
		/// </summary>
		public class LigneDUCSDonnees : DUCSPivotXML
		{
		
			public string NumeroDossier
			{
				get	{return GetAttribut (DUCSCst.NomAttribut_Donnees_NumeroDossier);	}
			}
			public LigneDUCSDonnees (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Donnees)
			{
			}
		}


		/// <summary>
		/// One declaration element. The constructor builds every sub-block wrapper eagerly, even
		/// when its container is absent, so the public fields are never null after construction.
		/// </summary>
		public class LigneDUCSDeclaration : DUCSPivotXML
		{
			public LigneDUCSDeclarant Declarant;
			public LigneDUCSDestinataire Destinataire;
			public LigneDUCSRedacteur Redacteur;			
			public LigneDUCSRegroupement Regroupement;

			public LigneDUCSGeneral General;

			public List<LigneDUCSPaiement> ListPaiements;
			public List<LigneDUCSEtablissement> ListEtablissement;



			/// <summary>
			/// Compares the Bordereau attribute with "920" and "921"; an absent attribute yields
			/// string.Empty and so false.
			/// </summary>
			public bool IsADV
			{
				get
				{
					if (Bordereau.CompareTo("920") == 0 || Bordereau.CompareTo("921") == 0)
						return true;
					return false;
				}
			}

			/// <summary>
			/// Same test against "922" and "923".
			/// </summary>
			public bool IsDRA
			{
				get
				{
					if (Bordereau.CompareTo("922") == 0 || Bordereau.CompareTo("923") == 0)
						return true;
					return false;
				}
			}		
		
			/// <summary>
			/// Read from attributes of the declaration element itself, not from child fields, and
			/// string.Empty when missing. Millesime and Type drive the EffectifMoyen rule in
			/// ChargeDeclarations, and Type selects the organisme in _traduitTypeDeclaration.
			/// </summary>
			public string Millesime
			{
				get{return GetAttribut(DUCSCst.NomAttribut_Declaration_Millesime);}
			}

			public string Type
			{
				get{return GetAttribut(DUCSCst.NomAttribut_Declaration_Type);	}
			}
			public string Bordereau
			{
				get{return GetAttribut(DUCSCst.NomAttribut_Declaration_Bordereau);}
			}
			/// <summary>
			/// Fills the two lists created in the constructor. Only children named after the
			/// Etablissement or Paiement constant are wrapped, each with its list container as
			/// ParentNode; a missing list container leaves the list empty rather than null.
			/// </summary>
			private void _loadListes ()
			{
				XmlNode etablissements = GetNodeEnfant (DUCSCst.NomConteneur_ListeEtablissement);
				if (etablissements != null)
				{
					foreach (XmlNode item in etablissements.ChildNodes)
					{
						if (item.Name.CompareTo(DUCSCst.NomConteneur_Etablissement) == 0)
							ListEtablissement.Add (new LigneDUCSEtablissement (etablissements, item));
					}
				}
				
				XmlNode paiements = GetNodeEnfant (DUCSCst.NomConteneur_ListePaiement);
				if (paiements != null)
				{
					foreach (XmlNode item in paiements.ChildNodes)
					{
						if (item.Name.CompareTo (DUCSCst.NomConteneur_Paiement) == 0)
							ListPaiements.Add (new LigneDUCSPaiement (paiements, item));
					}
				}
			}
			/// <summary>
			/// The lists must be created before _loadListes runs, since it adds to them without
			/// creating them.
			/// </summary>
			public LigneDUCSDeclaration (XmlNode monNode) : base (monNode)
			{
				Declarant				= new LigneDUCSDeclarant (MonNode);
				Destinataire			= new LigneDUCSDestinataire (MonNode);
				Redacteur				= new LigneDUCSRedacteur (MonNode);
				Regroupement			= new LigneDUCSRegroupement (MonNode);
				General					= new LigneDUCSGeneral (MonNode);
				ListEtablissement		= new List<LigneDUCSEtablissement> ();
				ListPaiements			= new List<LigneDUCSPaiement> ();
				_loadListes ();
				}
		}

		/// <summary>
		/// General block of a declaration: totals, effectifs and a nested Periode, all read from
		/// the General container.
		/// </summary>
		public class LigneDUCSGeneral : DUCSPivotXML
		{
			private LigneDUCSPeriode _periode = null;
			public string StatutJuridique
			{
				get {return GetValue (DUCSCst.NomChamp_General_StatutJuridique, true);}
			}

			public string Montant1
			{
				get	{return GetValue (DUCSCst.NomChamp_General_Montant1, true);	}
			}

			public string Montant2
			{
				get	{return GetValue (DUCSCst.NomChamp_General_Montant2, true);	}
			}

			public string Montant3
			{
				get	{return GetValue (DUCSCst.NomChamp_General_Montant3, true);	}
			}

			public string CodeDevise
			{
				get	{return GetValue (DUCSCst.NomChamp_General_CodeDevise, true);	}
			}

			public string EffectifGlobal
			{
				get	{return GetValue (DUCSCst.NomChamp_General_EffectifGlobal, true);	}
			}

			public string EffectifMoyen
			{
				get {return GetValue (DUCSCst.NomChamp_General_EffectifMoyen, true);	}
			}

			public string NombreLigne
			{
				get	{return GetValue (DUCSCst.NomChamp_General_NombreLigne, true);	}
			}
		
			public string Authentification
			{
				get {return GetValue (DUCSCst.NomChamp_General_Authentification, true);	}
			}
			public LigneDUCSPeriode Periode
			{
				get
				{
					return _periode;
				}
				set
				{
					_periode = value;
				}
			}
			/// <summary>
			/// Periode is searched inside the General element; when General is absent, MonNode is
			/// null and the Periode wrapper is empty as well.
			/// </summary>
			public LigneDUCSGeneral (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_General)
			{
				Periode = new LigneDUCSPeriode (MonNode);
			}
			
		}

		/// <summary>
		/// One transport line inside an establishment. The Cotisation properties read the
		/// BaseCotisation fields, and ChargeDeclarations copies them into the TRSTransport amounts.
		/// </summary>
		public class LigneDUCS_AOT : DUCSPivotXML
		{
			public string IdentificationLieu
			{
				get{return GetValue(DUCSCst.NomChamp_AOT_IdentificationLieu, true);}
			}
			public string Taux1
			{
				get	{return GetValue(DUCSCst.NomChamp_AOT_Taux1, true);	}
			}
			public string Cotisation1
			{
				get	{return GetValue(DUCSCst.NomChamp_AOT_BaseCotisation1, true);	}
			}
			public string Taux2
			{
				get	{return GetValue(DUCSCst.NomChamp_AOT_Taux2, true);	}
			}
			public string Cotisation2
			{
				get	{return GetValue(DUCSCst.NomChamp_AOT_BaseCotisation2, true);	}
			}
				public string Taux3
				{
					get	{return GetValue(DUCSCst.NomChamp_AOT_Taux3, true);	}
				}
				public string Cotisation3
				{
					get	{return GetValue(DUCSCst.NomChamp_AOT_BaseCotisation3, true);	}
				}
			public LigneDUCS_AOT (XmlNode monNode) : base (monNode)
			{}		
		}
		/// <summary>
		/// Same shape as LigneDUCS_AOT over the TAT field names; feeds TATTransport records.
		/// </summary>
		public class LigneDUCS_TAT : DUCSPivotXML
		{
			public string IdentificationLieu
			{
				get{return GetValue(DUCSCst.NomChamp_TAT_IdentificationLieu, true);}
			}
			public string Taux1
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_Taux1, true);	}
			}
			public string Cotisation1
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_BaseCotisation1, true);	}
			}
			public string Taux2
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_Taux2, true);	}
			}
			public string Cotisation2
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_BaseCotisation2, true);	}
			}
			public string Taux3
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_Taux3, true);	}
			}
			public string Cotisation3
			{
				get	{return GetValue(DUCSCst.NomChamp_TAT_BaseCotisation3, true);	}
			}
			public LigneDUCS_TAT (XmlNode monNode) : base (monNode)
			{}		
		}

		/// <summary>
		/// One establishment. Unlike the declaration lists, each sub-list here is null when its
		/// container is missing and is created only when present; every child node of that
		/// container is then wrapped without checking its name.
		/// </summary>
		public class LigneDUCSEtablissement : DUCSPivotXML
		{
			public LigneDUCSIntervenant Intervenant;
			public LigneDUCSAdresse Adresse;
			public LigneDUCSReference Reference;
			public LigneDUCSPeriode Periode;
			public LigneDUCSPeriode2 Periode2;
			public List<LigneDUCSEffectif> ListeEffectifs;
			public List<LigneDUCSEcartEffectif> ListeEcartsEffectifs;
			public List<LigneDUCSCotisation> ListeCotisations;
			public List<LigneDUCS_AOT> ListeAOT;
			public List<LigneDUCS_TAT> ListeTAT;
			public string Montant1
			{
				get {return GetValue(DUCSCst.NomChamp_Montant_Montant1, true);}
			}
			public string Montant2
			{
				get {return GetValue(DUCSCst.NomChamp_Montant_Montant2, true);	}
			}
			public string Montant3
			{
				get {return GetValue(DUCSCst.NomChamp_Montant_Montant3, true);}
			}
			public string Montant4
			{
				get {return GetValue(DUCSCst.NomChamp_Montant_Montant4, true);	}
			}
			/// <summary>
			/// The five blocks share one pattern: find the container among MonNode's direct
			/// children, create the list and wrap each child in order. Document order is kept, and
			/// List.Find in ChargeDeclarations returns the first entry with a given ID.
			/// </summary>
			private void _loadListes ()
			{
				XmlNode listeEffectif = GetNodeEnfant (DUCSCst.NomChamp_Etablissement_ListeEffectif);
				if (listeEffectif != null)
				{
					ListeEffectifs = new List<LigneDUCSEffectif> ();
					foreach (XmlNode item in listeEffectif.ChildNodes)
					{
						LigneDUCSEffectif monEffectif = new LigneDUCSEffectif(item);
						ListeEffectifs.Add(monEffectif);
					}		
				}
				XmlNode listeEcartEffectif = GetNodeEnfant (DUCSCst.NomChamp_Etablissement_ListeEcartEffectif);
				if (listeEcartEffectif != null)
				{
					ListeEcartsEffectifs = new List<LigneDUCSEcartEffectif> ();
					foreach (XmlNode item in listeEcartEffectif.ChildNodes)
					{
						LigneDUCSEcartEffectif monEcartEffectif = new LigneDUCSEcartEffectif(item);
						ListeEcartsEffectifs.Add(monEcartEffectif);
					}		
				}
				XmlNode listeCotisation = GetNodeEnfant (DUCSCst.NomChamp_Etablissement_ListeCotisations);
				if (listeCotisation != null)
				{
					ListeCotisations			= new List<LigneDUCSCotisation> ();
					foreach (XmlNode item in listeCotisation.ChildNodes)
					{
						LigneDUCSCotisation maCotisation = new LigneDUCSCotisation(item);
						ListeCotisations.Add (maCotisation);
					}
				}
				XmlNode listeAOT = GetNodeEnfant(DUCSCst.NomChamp_Etablissement_ListeAOT);
				if (listeAOT != null)
				{
					ListeAOT = new List<LigneDUCS_AOT>();
					foreach(XmlNode item in listeAOT.ChildNodes)
					{
						LigneDUCS_AOT aot = new LigneDUCS_AOT(item);
						ListeAOT.Add(aot);
					}
				}
				XmlNode listeTAT = GetNodeEnfant(DUCSCst.NomChamp_Etablissement_ListeTAT);
				if (listeTAT != null)
				{
					ListeTAT = new List<LigneDUCS_TAT>();
					foreach(XmlNode item in listeTAT.ChildNodes)
					{
						LigneDUCS_TAT tat = new LigneDUCS_TAT(item);
						ListeTAT.Add(tat);
					}
				}
			}

			/// <summary>
			/// base(nodeParent, monNode) sets MonNode before this body runs, so the list loading
			/// and the sub-wrappers can all read it, and their relative order does not change the
			/// result.
			/// </summary>
			public LigneDUCSEtablissement (XmlNode nodeParent, XmlNode monNode) 
				:
				base (nodeParent, monNode)
			{ 
				_loadListes ();
				Intervenant		= new LigneDUCSIntervenant (MonNode);
				Adresse			= new LigneDUCSAdresse (MonNode);
				Reference		= new LigneDUCSReference (MonNode);
				Periode			= new LigneDUCSPeriode (MonNode);
				Periode2		= new LigneDUCSPeriode2 (MonNode);
			}
		}

		/// <summary>
		/// One cotisation line. Qualifiant and Type come from attributes of the line element, the
		/// other values from child fields, and the Attr_Qualifiant properties from attributes on
		/// those child fields.
		/// </summary>
		public class LigneDUCSCotisation : DUCSPivotXML
		{
			public LigneDUCSPeriode Periode;
		
			public string Qualifiant
			{
				get{return GetAttribut(DUCSCst.NomAttribut_Cotisation_Qualifiant);	}
			}
			public string Type
			{
				get{return GetAttribut(DUCSCst.NomAttribut_Cotisation_Type);		}
			}
			public string CodeInstruction
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_CodeInstruction, true);	}
			}
			public string NumeroLigne
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_NumeroLigne, true);	}
			}
			public string Taux
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Taux, true);			}
			}
			public string Montant1
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Montant1, true);	}
			}
			public string Montant2
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Montant2, true);	}
			}
			
			public string Effectif
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Effectif, true);	}
			}
			public string Forfait
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Forfait, true);	}
			}
			public string Ref1			
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Ref1, true);		}
			}
			public string Ref2
			{
				get	{return GetValue(DUCSCst.NomChamp_Cotisation_Ref2, true);		}
			}


			/// <summary>
			/// Each Attr_ property reads the qualifiant attribute from a named child field,
			/// returning string.Empty if the field or the attribute is missing.
			/// </summary>
			public string Attr_Qualifiant_CodeInstruction
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Cotisation_CodeInstruction, DUCSCst.NomAttribut_Cotisation_Qualifiant);}
			}
			public string Attr_Qualifiant_Montant1
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Cotisation_Montant1, DUCSCst.NomAttribut_Cotisation_Qualifiant);}
			}
			public string Attr_Qualifiant_Montant2
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Cotisation_Montant2, DUCSCst.NomAttribut_Cotisation_Qualifiant);}
			}
			public string Attr_Qualifiant_Ref1
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Cotisation_Ref1, DUCSCst.NomAttribut_Cotisation_Qualifiant);}
			}
			public string Attr_Qualifiant_Ref2
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Cotisation_Ref2, DUCSCst.NomAttribut_Cotisation_Qualifiant);}
			}
		
					
			public LigneDUCSCotisation (XmlNode monNode) : base (monNode)
			{ 
				Periode = new LigneDUCSPeriode (MonNode);
			}
				
		}

		/// <summary>
		/// Period block. Code, Debut and Fin are child fields, while TypeCode, Qualifiant and
		/// Format are attributes carried on the Code field.
		/// </summary>
		public class LigneDUCSPeriode : DUCSPivotXML
		{
			
			public string Code		 
			{
				get	{return GetValue(DUCSCst.NomChamp_Periode_PeriodeCode, true); 		  }
			}

			public string AttrCode_TypeCode
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Periode_PeriodeCode, DUCSCst.NomAttribut_Periode_TypeCode);}
			}
			
			public string AttrCode_Qualifiant
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Periode_PeriodeCode, DUCSCst.NomAttribut_Periode_Qualifiant);}
			}
			
			public string AttrCode_Format
			{
				get	{return GetAttributEnfant(DUCSCst.NomChamp_Periode_PeriodeCode, DUCSCst.NomAttribut_Periode_Format);}
			}
			
			public string Debut		 
			{
				get	{return GetValue(DUCSCst.NomChamp_Periode_PeriodeDebut, true);		  }
			}
			
			public string Fin		 
			{
				get	{return GetValue(DUCSCst.NomChamp_Periode_PeriodeFin, true);		  }
			}
			
			/// <summary>
			/// Uses the default container name NomConteneur_Periode; the second constructor lets a
			/// subclass look for a differently named container with the same layout.
			/// </summary>
			public LigneDUCSPeriode (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Periode)
			{}
			public LigneDUCSPeriode (XmlNode nodeParent, string codeEnreg) : base (nodeParent, codeEnreg)
			{}
				
		}

		/// <summary>
		/// Reuses every LigneDUCSPeriode accessor over the container named NomConteneur_Periode2.
		/// </summary>
		public class LigneDUCSPeriode2 : LigneDUCSPeriode
		{
			public LigneDUCSPeriode2 (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Periode2)
			{}
		}
		/// <summary>
		/// Contact block (identifier, name, phone, fax, mail and more) shared by the declarant,
		/// recipient, redacteur, regroupement and establishment wrappers.
		/// </summary>
		public class LigneDUCSIntervenant : DUCSPivotXML
		{
			public string Identifiant
			{
				get	{return GetValue (DUCSCst.NomChamp_Intervenant_Identifiant, true);		}
			}

			public string Nom
			{
				get {return GetValue (DUCSCst.NomChamp_Intervenant_Nom, true);}
			}

			public string Telephone
			{
				get	{return GetValue (DUCSCst.NomChamp_Intervenant_Telephone, true);		}
			}

			public string Telecopie
			{
				get {return GetValue (DUCSCst.NomChamp_Intervenant_Telecopie, true);		}
			}

			public string EMail		
			{
				get	{return GetValue (DUCSCst.NomChamp_Intervenant_EMail, true);			}
			}

			public string Complement 
			{
				get { return GetValue (DUCSCst.NomChamp_Intervenant_Complement, true);	    }
			}

			public string ServiceCollaborateur
			{
				get	{return GetValue (DUCSCst.NomChamp_Intervenant_SC, true);		 }				
			}
		

			public LigneDUCSIntervenant (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Intervenant)
			{}
		}

		/// <summary>
		/// The declarant, destinataire, redacteur and regroupement wrappers share one shape: locate
		/// their own container, then build the intervenant, address and reference wrappers inside
		/// it. If the container is absent, the three inner wrappers are empty too.
		/// </summary>
		public class LigneDUCSDeclarant : DUCSPivotXML
		{
	
			public LigneDUCSIntervenant Intervenant;
			public LigneDUCSAdresse Adresse;
			public LigneDUCSReference Reference;
				public LigneDUCSDeclarant (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Declarant)
				{
					Intervenant = new LigneDUCSIntervenant (MonNode);
					Adresse = new LigneDUCSAdresse (MonNode);
					Reference = new LigneDUCSReference (MonNode);
				}
		}
		public class LigneDUCSDestinataire : DUCSPivotXML
		{
	
			public LigneDUCSIntervenant Intervenant;
			public LigneDUCSAdresse Adresse;
			public LigneDUCSReference Reference;
			public LigneDUCSDestinataire (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Destinataire)
			{
				Intervenant = new LigneDUCSIntervenant (MonNode);
				Adresse = new LigneDUCSAdresse	  (MonNode);
				Reference = new LigneDUCSReference (MonNode);
			}
		}

		public class LigneDUCSRedacteur : DUCSPivotXML
		{
	
			public LigneDUCSIntervenant Intervenant;
			public LigneDUCSAdresse Adresse;
			public LigneDUCSReference Reference;
		
			public LigneDUCSRedacteur (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Redacteur)
			{
				Intervenant = new LigneDUCSIntervenant (MonNode);
				Adresse = new LigneDUCSAdresse	  (MonNode);
				Reference = new LigneDUCSReference (MonNode);
			}
		}

		public class LigneDUCSRegroupement : DUCSPivotXML
		{
	
			public LigneDUCSIntervenant Intervenant;
			public LigneDUCSAdresse Adresse;
			public LigneDUCSReference Reference;
		
			public LigneDUCSRegroupement (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Regroupement)
			{
				Intervenant = new LigneDUCSIntervenant (MonNode);
				Adresse = new LigneDUCSAdresse	  (MonNode);
				Reference = new LigneDUCSReference (MonNode);
			}
		}

		/// <summary>
		/// Address fields, each string.Empty when missing; ChargeDeclarations builds a first line
		/// as Numero + " " + Voie.
		/// </summary>
		public class LigneDUCSAdresse : DUCSPivotXML
		{
			public string Numero
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_AdresseNumero, true);		}

			}
		
			public string Voie
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_Voie, true);					}	
			}
		
			public string Complement
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_Complement, true);			}
			}
		
			public string CodePostal
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_CodePostal, true);			}

			}
		
			public string Ville
			{
				get {return GetValue (DUCSCst.NomChamp_Adresse_Ville, true);				}
			}
		
			public string BureauDistributeur
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_BureauDistributeur, true);	}
			}
		
			public string Pays
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_Pays, true);					}
			}
		
			public string CodePays
			{
				get {return GetValue (DUCSCst.NomChamp_Adresse_CodePays, true);				}
			}
		
			public string CodeEtendu
			{
				get	{return GetValue (DUCSCst.NomChamp_Adresse_CodeEtendu, true);			}
			}
		
			public string CodeInsee
			{
				get { return GetValue (DUCSCst.NomChamp_Adresse_CodeInsee, true);			}
			}
		
				
			public LigneDUCSAdresse (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Adresse)
			{
				
			}
		}

		/// <summary>
		/// One effectif entry identified by the ID attribute of the element; its value is the
		/// element's own text, read through GetMyValue. The ID getter reads the attribute.
		/// </summary>
		public class LigneDUCSEffectif : DUCSPivotXML
		{
			private string _id = null;
			public string ID
			{
				get	{return GetAttribut (DUCSCst.NomAttribut_Etablissement_Effectif_ID);	}
				set	{_id = value;																}					
			}
		
			public LigneDUCSEffectif (XmlNode MonNode) : base (MonNode)
			{
			}

		}

		/// <summary>
		/// Same layout as LigneDUCSEffectif with its own ID attribute name; entries are looked up
		/// by the IDs "ZE1" to "ZE9".
		/// </summary>
		public class LigneDUCSEcartEffectif : DUCSPivotXML
		{
			private string _id = null;
			public string ID
			{
				get	{return GetAttribut (DUCSCst.NomAttribut_Etablissement_EcartEffectif_ID);	}
				set	{_id = value;																}					
			}
		
			public LigneDUCSEcartEffectif (XmlNode MonNode) : base (MonNode)
			{
			}

		}

		/// <summary>
		/// Up to four reference fields; which of them are copied depends on the organisme type in
		/// ChargeDeclarations.
		/// </summary>
		public class LigneDUCSReference : DUCSPivotXML
		{
			public string Reference1
			{
				get {return GetValue (DUCSCst.NomChamp_Reference_Reference1, true);		}	
			}

			public string Reference2
			{
				get	{return GetValue (DUCSCst.NomChamp_Reference_Reference2, true);		}	
			}

			public string Reference3
			{
				get	{return GetValue (DUCSCst.NomChamp_Reference_Reference3, true);		}	
			}

			public string Reference4
			{
				get	{return GetValue (DUCSCst.NomChamp_Reference_Reference4, true);		}	
			}
			public LigneDUCSReference (XmlNode nodeParent) : base (nodeParent, DUCSCst.NomConteneur_Reference)
			{
				
			}
		}
	
		/// <summary>
		/// One payment line. Most values are child fields, while the bank and guichet qualifiers,
		/// the reference type and the date format and type are attributes on those fields.
		/// </summary>
		public class LigneDUCSPaiement : DUCSPivotXML
		{
			public string Mode
			{
				get	{return GetValue (DUCSCst.ChampPaiement_Mode, true);				}
			}
			
			public string Qualifiant
			{
				get	{return GetValue (DUCSCst.ChampPaiement_Qualifiant, true);			}
			}
			
			public string Compte		
			{
				get	{return GetValue (DUCSCst.ChampPaiement_Compte, true);				}
			}
			
			public string CodeBanque	
			{
				get {return GetValue (DUCSCst.ChampPaiement_CodeBanque, true);			}
			}
			
			public string CodeGuichet	
			{
				get {return GetValue (DUCSCst.ChampPaiement_CodeGuichet, true);			}
			}
		
			public string Montant		
			{
				get	{return GetValue (DUCSCst.ChampPaiement_Montant, true);				}
			}
		
			public string CodeDevise	
			{
				get	{return GetValue (DUCSCst.ChampPaiement_CodeDevise, true);			}
			}
		
			public string Reference	
			{
				get {return GetValue (DUCSCst.ChampPaiement_Reference, true);			}
			}
		
			public string Date			
			{
				get	{return GetValue (DUCSCst.ChampPaiement_Date, true);				}
			}
		
			public string TitulaireCompteGeneral
			{
				get	{return GetValue (DUCSCst.ChampPaiement_TitulaireCompteGeneral, true);}
			}

			public string Attr_CodeBanque_Qualifiant
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_CodeBanque, DUCSCst.NomAttribut_Paiements_Qualifiant);}
			}

			public string Attr_CodeBanque_Responsable
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_CodeBanque, DUCSCst.NomAttribut_Paiements_Responsable);}
			}

			public string Attr_CodeGuichet_Qualifiant
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_CodeGuichet, DUCSCst.NomAttribut_Paiements_Qualifiant);}
			}

			public string Attr_CodeGuichet_Responsable
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_CodeGuichet, DUCSCst.NomAttribut_Paiements_Responsable);}
			}

			public string Attr_Reference_Type
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_Reference, DUCSCst.NomAttribut_Paiements_Type);}
			}

			public string Attr_Date_Format
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_Date, DUCSCst.NomAttribut_Paiements_Format);}
			}

			public string Attr_Date_Type
			{
				get	{return GetAttributEnfant (DUCSCst.ChampPaiement_Date, DUCSCst.NomAttribut_Paiements_Type);}
			}

			public LigneDUCSPaiement (XmlNode nodeParent, XmlNode nodeEnfant) : base (nodeParent, nodeEnfant)
			{}
		}

		/// <summary>
		/// Wrapper over the root element chosen by LectureDonneesAConvertir. Entete and Emetteur
		/// are created on first access and cached, so the first read of ListeDeclarations parses
		/// every declaration.
		/// </summary>
		public class PivotXML : DUCSPivotXML
		{	
			private EntetePivot _entete = null;
			public EntetePivot Entete
			{
				get
				{
					if (_entete ==  null)
						_entete = new EntetePivot (MonNode);
					return _entete;
				}
			}
			private LigneDUCSEmetteur _emetteur = null;
			/// <summary>
			/// A separate instance from Entete.Emetteur, but built from the same root, so both read
			/// the same element.
			/// </summary>
			public LigneDUCSEmetteur Emetteur
			{
				get
				{
					if (_emetteur == null)
						_emetteur = new LigneDUCSEmetteur (MonNode);
					return _emetteur;
				}
			}
			

			/// <summary>
			/// May be null when the root has no declaration element; InitialiseContexteDeclaration
			/// checks for that.
			/// </summary>
			public List<LigneDUCSDeclaration>		ListeDeclarations
			{
				get { return Entete.ListeDeclarations;}
			}

			public PivotXML (XmlNode	rootNode): base (rootNode)
			{}
		}

		#endregion

		/// <summary>
		/// Set by LectureDonneesAConvertir; both delegates read it, so it must be set before
		/// GenereDucsCOPLAT runs.
		/// </summary>
		private  PivotXML _pivotXml = null;
		public  PivotXML PivotXml
		{
			get { return _pivotXml; }
			set { _pivotXml = value; }
		}

		public DUCSTxt (XmlDocument	xmlDocFichierDUCS)
		{
			_xmlDocFichierDUCSPivot = xmlDocFichierDUCS;
		}

		public DUCSTxt ()
		{
		}

		#region Outils


		
		/// <summary>
		/// Depth-first, pre-order search. The node itself is tested first, then each child subtree
		/// in order, and the first match found at any depth is returned. Unlike getNode, it is not
		/// limited to direct children.
		/// </summary>
		private XmlNode _trouveElement (XmlNode node, string nom)
		{
			XmlNode result = null;
			if (node != null)
			{
				if (node.Name.CompareTo (nom) == 0)
					result = node;
				else if (node.HasChildNodes)
				{
					foreach (XmlNode monEnfant in node.ChildNodes)
					{
						result = _trouveElement (monEnfant, nom);
								if (result != null)
								break;
					}
				}
			}
			return result;
		}
	
		#endregion

		#region methodes pour generer un ducs en COPLAT a partir du fichier pivot

		/// <summary>
		/// Chooses the root element: the document's first child, or its second child when the first
		/// is the XML declaration. Only an XmlDeclaration is skipped; any other first node becomes
		/// the root as is. Calling it again replaces PivotXml and with it any cached Entete.
		/// </summary>
		public override void LectureDonneesAConvertir ()
		{
			if (_xmlDocFichierDUCSPivot.ChildNodes != null )
			{
				XmlNode leNode = (_xmlDocFichierDUCSPivot.ChildNodes[0]);
				if (leNode.NodeType == XmlNodeType.XmlDeclaration)
					leNode = _xmlDocFichierDUCSPivot.ChildNodes[1];
				PivotXml = new PivotXML (leNode);
			}
		}



		/// <summary>
		/// Replaces any previous manager, then lets it drive the conversion through the two
		/// delegates below. Both delegates read PivotXml, so LectureDonneesAConvertir must have
		/// been called first.
		/// </summary>
		public override void GenereDucsCOPLAT ()
		{
			DucsDonnees = new DUCSDonneesManager ();
			DucsDonnees.ChargesDonneesDUCS (new delegateInitialiseContexteDeclaration (InitialiseContexteDeclaration), 
				new delegateChargeDeclarations (ChargeDeclarations));

		}

		/// <summary>
		/// Writes one output per organisme type that has declarations, in the order Assedic,
		/// Retraite, Urssaf, passing the same path and file list to each call. Does nothing before
		/// GenereDucsCOPLAT.
		/// </summary>
		public override void SauveToutesLesDeclarations (string nomEtCheminFichier, List<string> listeFichiers)
		{
			if (DucsDonnees != null)
			{
				if (DucsDonnees.TypeDeclarationExiste (MessageDUCS_Cahier.Assedic))
					DucsDonnees.SauveDonneesDUCS (nomEtCheminFichier, MessageDUCS_Cahier.Assedic, listeFichiers);
				if (DucsDonnees.TypeDeclarationExiste (MessageDUCS_Cahier.Retraite))
					DucsDonnees.SauveDonneesDUCS (nomEtCheminFichier, MessageDUCS_Cahier.Retraite, listeFichiers);
				if (DucsDonnees.TypeDeclarationExiste (MessageDUCS_Cahier.Urssaf))
					DucsDonnees.SauveDonneesDUCS (nomEtCheminFichier, MessageDUCS_Cahier.Urssaf, listeFichiers);
			}
		}

		/// <summary>
		/// Returns null until GenereDucsCOPLAT has created the manager.
		/// </summary>
		public override Hashtable DeclarationsParTypeOrganisme ()
		{
			if (DucsDonnees != null)
				return DucsDonnees.DeclarationsParTypeOrganisme ();
			return null;
		}

		/// <summary>
		/// Maps the pivot Type attribute to an organisme. Any value matching none of the three
		/// constants, including string.Empty, falls back to Assedic.
		/// </summary>
		private MessageDUCS_Cahier _traduitTypeDeclaration(string type)
		{
			MessageDUCS_Cahier res = MessageDUCS_Cahier.Assedic;
			if (type.CompareTo (DUCSCst.TypeDeclaration_Pivot_URSSAF) == 0)
				res = MessageDUCS_Cahier.Urssaf;
			else if (type.CompareTo (DUCSCst.TypeDeclaration_Pivot_ASSEDIC) == 0)
				res = MessageDUCS_Cahier.Assedic;
			else if (type.CompareTo (DUCSCst.TypeDeclaration_Pivot_RETRAITE) == 0)
				res = MessageDUCS_Cahier.Retraite;

			return res;

		}

		#region Délégués DUCSDonneesManager

		/// <summary>
		/// Sets the context's Message from the Type of the declaration at indiceDeclaration and
		/// returns true. Returns false when there is no declaration list or the index is past its
		/// end.
		/// </summary>
		public bool InitialiseContexteDeclaration (DUCSContexte contexte, int indiceDeclaration)
		{
			if (PivotXml.ListeDeclarations != null && indiceDeclaration < PivotXml.ListeDeclarations.Count)
			{
				LigneDUCSDeclaration maDeclaration = PivotXml.ListeDeclarations[indiceDeclaration];
				contexte.Message = _traduitTypeDeclaration (maDeclaration.Type);
				return true;

			}
			return false;
		}

		/// <summary>
		/// Decides whether the sender's version is below the threshold for its application code,
		/// and returns false when VersionApplication is empty. After the digits are extracted, it
		/// returns false only for one of four application codes whose version is at or above that
		/// code's threshold (17, 10, 10 and 3.5). Every other code gives true, as does a version
		/// that cannot be parsed, since it is read as 0.
		/// </summary>
		private bool _versionNonCorrigee ()
		{
			// The pivot writes versions with a dot. Replacing the dot with the culture's decimal
			// separator lets double.TryParse, which uses the current culture here, read "3.5" as
			// 3.5 under a culture whose separator is a comma.
			string leMillesimeEmetteur = PivotXml.Emetteur.VersionApplication.Replace (".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			if (!string.IsNullOrEmpty (leMillesimeEmetteur))
			{
				string laValeur = string.Empty;
				// Keeps only digits and the first decimal separator, so letters and spaces are
				// dropped before parsing and reading stops at a second separator. For example,
				// "V3,50b" becomes "3,50". Text with no digit is read as 0.
				foreach (char leCar in leMillesimeEmetteur)
				{
					if (char.IsDigit (leCar))
						laValeur += leCar;
					else if (leCar.ToString ().CompareTo (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator) == 0)
					{
						if (laValeur.Contains (leCar.ToString ()))
							break;
						laValeur += leCar;
					}
				}
				leMillesimeEmetteur = laValeur;
				double val;
				// TryParse leaves val at 0 on failure, which is below all four thresholds.
				double.TryParse (leMillesimeEmetteur, out val);
				// && binds tighter than ||, so each line pairs one code with its own threshold.
				// Example: the fourth code with version "3.4" parses to 3.4, below 3.5, so the
				// method returns true; with "3.5" it returns false.
				if (PivotXml.Emetteur.CodeApplication.CompareTo (DUCSCst.CodeApplicationCiel_PaieMillesime) == 0 && val >= 17 ||
					PivotXml.Emetteur.CodeApplication.CompareTo (DUCSCst.CodeApplicationCiel_PaieEvolution) == 0 && val >= 10 ||
					PivotXml.Emetteur.CodeApplication.CompareTo (DUCSCst.CodeApplicationCiel_PaieBatiment) == 0 &&  val >= 10 ||
					PivotXml.Emetteur.CodeApplication.CompareTo (DUCSCst.CodeApplicationCiel_PaieQuantum) == 0 && val >= 3.5)
						return false;
					return true;
			}
			return false;
		}


		/// <summary>
		/// Copies the declaration at indiceDeclaration into nvelledeclaration, record group by
		/// record group, choosing fields according to nvelledeclaration.Contexte.Message. Returns
		/// false without touching the target when the index is past the end of the list; otherwise
		/// it sets ChargementOk and returns true.
		/// </summary>
		public bool ChargeDeclarations (DUCSDeclaration nvelledeclaration, int indiceDeclaration)
		{
			if (indiceDeclaration < PivotXml.ListeDeclarations.Count)
			{

				LigneDUCSDeclaration maDeclaration = PivotXml.ListeDeclarations[indiceDeclaration];

	
				// Software name, editor, version and IndicateurEssai come only from the emetteur
				// block; without that block these fields are left as they were. A TypeEnvoi equal
				// to the test value marks a test, and anything else, including empty, marks the
				// declaration as real.
				if (PivotXml.Emetteur.Existe)
				{
					nvelledeclaration.Declaration.NomLogicielGeneration = PivotXml.Emetteur.NomApplication;
					nvelledeclaration.Declaration.EditeurLogiciel = PivotXml.Emetteur.NomEditeur;
					nvelledeclaration.Declaration.VersionLogiciel = PivotXml.Emetteur.VersionApplication;
					if (PivotXml.Emetteur.TypeEnvoi.CompareTo (DUCSCst.Valeur_TypeEnvoi_Test) == 0)
						nvelledeclaration.Declaration.IndicateurEssai = DUCSCst.DEB_IndicateurEssai;
					else
						nvelledeclaration.Declaration.IndicateurEssai = DUCSCst.DEB_IndicateurReel;
				}

				// Urssaf and Retraite take the receiver id from the recipient's intervenant.
				// Assedic uses one of two fixed constants chosen by TypeEnvoi, and leaves
				// IdRecepteur unchanged when there is no emetteur block.
				switch (nvelledeclaration.Contexte.Message)
				{
					case MessageDUCS_Cahier.Urssaf:
					case MessageDUCS_Cahier.Retraite:
						if (maDeclaration.Destinataire.Intervenant.Existe)
							nvelledeclaration.Declaration.IdRecepteur = maDeclaration.Destinataire.Intervenant.Identifiant;
						break;
					case MessageDUCS_Cahier.Assedic:
						if (PivotXml.Emetteur.Existe)
						{
							if (PivotXml.Emetteur.TypeEnvoi.CompareTo (DUCSCst.Valeur_TypeEnvoi_Test) == 0)
								nvelledeclaration.Declaration.IdRecepteur = DUCSCst.DEB_IndicateurEssaiAssedic;
							else
								nvelledeclaration.Declaration.IdRecepteur = DUCSCst.DEB_IndicateurReelAssedic;
						}
						break;
				}

				// TypeBordereau must be set here, before the reference rules below compare it with
				// the URSSAF bordereau constants.
				nvelledeclaration.Declaration.TypeBordereau = maDeclaration.Bordereau;
				if (maDeclaration.Declarant.Intervenant.Existe)
					nvelledeclaration.Entreprise1.IdentificationIntervenant = maDeclaration.Declarant.Intervenant.Identifiant;
				if (maDeclaration.Declarant.Intervenant.Existe)
					nvelledeclaration.Entreprise1.Nom1 = maDeclaration.Declarant.Intervenant.Nom;
				if (maDeclaration.Declarant.Adresse.Existe)
				{
					// The separator is always inserted, so a Numero of "12" with an empty Voie
					// gives "12 ", and two empty fields give a single space.
					nvelledeclaration.Entreprise1.Adresse1 = maDeclaration.Declarant.Adresse.Numero + " " + maDeclaration.Declarant.Adresse.Voie;
					nvelledeclaration.Entreprise1.Adresse2 = maDeclaration.Declarant.Adresse.Complement;
					nvelledeclaration.Entreprise1.Localite = maDeclaration.Declarant.Adresse.Ville;
					nvelledeclaration.Entreprise1.CodePostal = maDeclaration.Declarant.Adresse.CodePostal;
				}
				// The company's ServiceCollaborateur comes from the emetteur's Nom, not from the
				// declarant. Phone and fax are copied even when the declarant block is absent,
				// which yields empty strings.
				nvelledeclaration.Entreprise2.ServiceCollaborateur = PivotXml.Emetteur.Nom;
				nvelledeclaration.Entreprise2.NumeroTelephone = maDeclaration.Declarant.Intervenant.Telephone;
				nvelledeclaration.Entreprise2.NumeroFax = maDeclaration.Declarant.Intervenant.Telecopie;
				// Retraite keeps declarant references 1 and 2 and leaves references 3 and 4
				// untouched. The other types clear references 1, 2 and 4, and keep reference 3
				// only for the two URSSAF bordereau types TR and TRVLU.
				if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
				{
					nvelledeclaration.Entreprise2.NumeroReference1 = maDeclaration.Declarant.Reference.Reference1;
					nvelledeclaration.Entreprise2.NumeroReference2 = maDeclaration.Declarant.Reference.Reference2;
				}
				else
				{
					nvelledeclaration.Entreprise2.NumeroReference1 = string.Empty;
					nvelledeclaration.Entreprise2.NumeroReference2 = string.Empty;
					if (nvelledeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_URSSAF_TR) == 0 ||
						nvelledeclaration.Declaration.TypeBordereau.CompareTo (DUCSCst.TypeBordereau_pivot_URSSAF_TRVLU) == 0)
						nvelledeclaration.Entreprise2.NumeroReference3 = maDeclaration.Declarant.Reference.Reference3;
					else
						nvelledeclaration.Entreprise2.NumeroReference3 = string.Empty;
					nvelledeclaration.Entreprise2.NumeroReference4 = string.Empty;
				}
				nvelledeclaration.Entreprise3.AdresseMelIntervenant = PivotXml.Emetteur.EMail;
				// The recipient's identity and address are copied for every type without checking
				// Existe; an absent recipient gives empty fields and a single-space address line.
				nvelledeclaration.Destinataire1.IdentificationIntervenant = maDeclaration.Destinataire.Intervenant.Identifiant;
				nvelledeclaration.Destinataire1.Nom1 = maDeclaration.Destinataire.Intervenant.Nom;
				nvelledeclaration.Destinataire1.Nom2 = maDeclaration.Destinataire.Intervenant.Complement;
				nvelledeclaration.Destinataire1.Adresse1 = maDeclaration.Destinataire.Adresse.Numero + " " + maDeclaration.Destinataire.Adresse.Voie;
				nvelledeclaration.Destinataire1.Adresse2 = maDeclaration.Destinataire.Adresse.Complement;
				nvelledeclaration.Destinataire1.Localite = maDeclaration.Destinataire.Adresse.Ville;
				nvelledeclaration.Destinataire1.CodePostal = maDeclaration.Destinataire.Adresse.CodePostal;
                // Les destinataires différents de Assedic doivent recevoir l'information sur le Nom du destinataire
				if (nvelledeclaration.Contexte.Message != MessageDUCS_Cahier.Assedic)
				{
					nvelledeclaration.Destinataire2.ServiceCollaborateur = maDeclaration.Destinataire.Intervenant.Nom;
					nvelledeclaration.Destinataire2.NumeroTelephone = maDeclaration.Destinataire.Intervenant.Telephone;
					nvelledeclaration.Destinataire2.NumeroFax = maDeclaration.Destinataire.Intervenant.Telecopie;
					// Only Retraite keeps the recipient's first reference; the other three
					// references are always cleared.
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
						nvelledeclaration.Destinataire2.NumeroReference1 = maDeclaration.Destinataire.Reference.Reference1;
					else
						nvelledeclaration.Destinataire2.NumeroReference1 = string.Empty;
					nvelledeclaration.Destinataire2.NumeroReference2 = string.Empty;
					nvelledeclaration.Destinataire2.NumeroReference3 = string.Empty;
					nvelledeclaration.Destinataire2.NumeroReference4 = string.Empty;
				}

				// Destinataire3 can be null on the target declaration, so it is tested before the
				// mail is copied.
				if (nvelledeclaration.Contexte.Message != MessageDUCS_Cahier.Assedic)
				{	
					if (nvelledeclaration.Destinataire3 != null)
					nvelledeclaration.Destinataire3.AdresseMelIntervenant = maDeclaration.Destinataire.Intervenant.EMail;
				}

				// With a redacteur block, record 1 is always filled, record 2 only when the name
				// or phone is non-empty, and record 3 only when a mail exists; a record left
				// without data gets EstInitialiser = false. Without the block, all three records
				// are marked that way.
				if (maDeclaration.Redacteur.Existe)
				{
					nvelledeclaration.TiersRedacteur1.IdentificationIntervenant = maDeclaration.Redacteur.Intervenant.Identifiant;
					nvelledeclaration.TiersRedacteur1.Nom1 = maDeclaration.Redacteur.Intervenant.Nom;
					nvelledeclaration.TiersRedacteur1.Nom2 = string.Empty;
					nvelledeclaration.TiersRedacteur1.Adresse1 = maDeclaration.Redacteur.Adresse.Numero + " " + maDeclaration.Redacteur.Adresse.Voie;
					nvelledeclaration.TiersRedacteur1.Adresse2 = string.Empty;
					nvelledeclaration.TiersRedacteur1.Localite = maDeclaration.Redacteur.Adresse.Ville;
					nvelledeclaration.TiersRedacteur1.CodePostal = maDeclaration.Redacteur.Adresse.CodePostal;
					if (!string.IsNullOrEmpty (maDeclaration.Redacteur.Intervenant.Nom) || !string.IsNullOrEmpty (maDeclaration.Redacteur.Intervenant.Telephone))
					{						
						nvelledeclaration.TiersRedacteur2.ServiceCollaborateur = maDeclaration.Redacteur.Intervenant.Nom;
						nvelledeclaration.TiersRedacteur2.NumeroTelephone = maDeclaration.Redacteur.Intervenant.Telephone;
						nvelledeclaration.TiersRedacteur2.NumeroFax = string.Empty;
						nvelledeclaration.TiersRedacteur2.NumeroReference1 = string.Empty;
						nvelledeclaration.TiersRedacteur2.NumeroReference2 = string.Empty;
						nvelledeclaration.TiersRedacteur2.NumeroReference3 = string.Empty;
						nvelledeclaration.TiersRedacteur2.NumeroReference4 = string.Empty;
					}
					else
						nvelledeclaration.TiersRedacteur2.EstInitialiser = false;
					if (!string.IsNullOrEmpty (maDeclaration.Redacteur.Intervenant.EMail))
					{
						nvelledeclaration.TiersRedacteur3.AdresseMelIntervenant = maDeclaration.Redacteur.Intervenant.EMail;

					}
					else
						nvelledeclaration.TiersRedacteur3.EstInitialiser = false;
				}
				else
				{
					nvelledeclaration.TiersRedacteur1.EstInitialiser = false;
					nvelledeclaration.TiersRedacteur2.EstInitialiser = false;
					nvelledeclaration.TiersRedacteur3.EstInitialiser = false;
				}
			

				//5 - Entité de regroupement
				if (nvelledeclaration.EstPaiementGroupe)
				{
					// The regroupement records are filled only when the target declaration says
					// payment is grouped, whatever the pivot holds in its regroupement block. Each
					// record may be null and is tested first.
					if (nvelledeclaration.EntiteRegrpt1 != null)
					{
						nvelledeclaration.EntiteRegrpt1.IdentificationIntervenant = maDeclaration.Regroupement.Intervenant.Identifiant;
						nvelledeclaration.EntiteRegrpt1.Nom1 = maDeclaration.Regroupement.Intervenant.Nom;
						nvelledeclaration.EntiteRegrpt1.Nom2 = string.Empty;
						nvelledeclaration.EntiteRegrpt1.Adresse1 = maDeclaration.Regroupement.Adresse.Numero + " " + maDeclaration.Regroupement.Adresse.Voie;
						nvelledeclaration.EntiteRegrpt1.Adresse2 = maDeclaration.Regroupement.Adresse.Complement;
						nvelledeclaration.EntiteRegrpt1.Localite = maDeclaration.Regroupement.Adresse.Ville;
						nvelledeclaration.EntiteRegrpt1.CodePostal = maDeclaration.Regroupement.Adresse.CodePostal;
					}
					if (nvelledeclaration.EntiteRegrpt2 != null)
					{
						nvelledeclaration.EntiteRegrpt2.ServiceCollaborateur = maDeclaration.Regroupement.Intervenant.Nom;
						nvelledeclaration.EntiteRegrpt2.NumeroTelephone = maDeclaration.Regroupement.Intervenant.Telephone;
						nvelledeclaration.EntiteRegrpt2.NumeroFax = maDeclaration.Regroupement.Intervenant.Telecopie;
						nvelledeclaration.EntiteRegrpt2.NumeroReference1 = string.Empty;
						nvelledeclaration.EntiteRegrpt2.NumeroReference2 = string.Empty;
						nvelledeclaration.EntiteRegrpt2.NumeroReference3 = string.Empty;
						nvelledeclaration.EntiteRegrpt2.NumeroReference4 = string.Empty;

					}
					if (nvelledeclaration.EntiteRegrpt3 != null)
					{
						nvelledeclaration.EntiteRegrpt3.AdresseMelIntervenant = maDeclaration.Regroupement.Intervenant.EMail;
					}
				}
				else if (nvelledeclaration.EntiteRegrpt1 != null)
				{
					// When payment is not grouped, the records are marked not initialised, but
					// only when EntiteRegrpt1 exists; if it is null, the other two are not
					// examined.
					nvelledeclaration.EntiteRegrpt1.EstInitialiser = false;
					if (nvelledeclaration.EntiteRegrpt2 != null)
					{
						nvelledeclaration.EntiteRegrpt2.EstInitialiser = false;
					}
					if (nvelledeclaration.EntiteRegrpt3 != null)
					{
						nvelledeclaration.EntiteRegrpt3.EstInitialiser = false;
					}
				}

				//6 - General
				nvelledeclaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante = maDeclaration.General.EffectifGlobal;
				// EffectifMoyen is kept only for Millesime "2006.1", the URSSAF type and bordereau
				// TR or TRVLU. An empty pivot value then falls back to the EffectifGlobal just
				// copied, which is why EffectifGlobal is set first. In every other case the field
				// is flagged Statut_NonUtilise.
				if (maDeclaration.Millesime == "2006.1" && maDeclaration.Type == DUCSCst.TypeDeclaration_Pivot_URSSAF)
				{
					if (maDeclaration.Bordereau == DUCSCst.TypeBordereau_pivot_URSSAF_TR || maDeclaration.Bordereau == DUCSCst.TypeBordereau_pivot_URSSAF_TRVLU)					
					{
						if (!string.IsNullOrEmpty (maDeclaration.General.EffectifMoyen))
							nvelledeclaration.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante = maDeclaration.General.EffectifMoyen;
						else
							nvelledeclaration.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante = nvelledeclaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante;

					}
					else
						nvelledeclaration.GeneralitesDeclaration.ChangeProprieteUtilisee (EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante, TypeStatutEnregPropriete.Statut_NonUtilise);
				}
				else
					nvelledeclaration.GeneralitesDeclaration.ChangeProprieteUtilisee (EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante, TypeStatutEnregPropriete.Statut_NonUtilise);
				
		
				// Periode2 is cleared for every type, and PeriodeReference comes from the Code
				// field of the General block's period.
				nvelledeclaration.GeneralitesDeclaration.Periode2 = string.Empty;
				nvelledeclaration.GeneralitesDeclaration.PeriodeReference = maDeclaration.General.Periode.Code;
				nvelledeclaration.GeneralitesDeclaration.Montant1 = maDeclaration.General.Montant1;
				// The sign qualifier follows the amount as parsed by EnregBase.ConvertToDecimal:
				// zero or above takes GEN_QualifiantMontantPositif, and below zero takes the
				// negative constant.
				if (EnregBase.ConvertToDecimal (nvelledeclaration.GeneralitesDeclaration.Montant1) >= 0)
					nvelledeclaration.GeneralitesDeclaration.Qualifiant1 = DUCSCst.GEN_QualifiantMontantPositif;
				else
					nvelledeclaration.GeneralitesDeclaration.Qualifiant1 = DUCSCst.GEN_QualifiantMontantNegatif;

				nvelledeclaration.GeneralitesDeclaration.QualifiantFormatPeriode = maDeclaration.General.Periode.AttrCode_Format;

				// Urssaf never carries Montant2 at this level; the other two types copy it from
				// the General block.
				if (nvelledeclaration.Contexte.Message != MessageDUCS_Cahier.Urssaf)
					nvelledeclaration.GeneralitesDeclaration.Montant2 = maDeclaration.General.Montant2;
				else
					nvelledeclaration.GeneralitesDeclaration.Montant2 = string.Empty;
			

				// Retraite uses fixed qualifiers for amounts 2 and 3 and copies the line count.
				// Assedic picks Qualifiant2 from the sign of Montant2, and Urssaf leaves
				// Qualifiant2 unset. Montant3 and NbreLignesTotales are cleared for both
				// non-Retraite types.
				if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
				{
					nvelledeclaration.GeneralitesDeclaration.Qualifiant2 = DUCSCst.GEN_qualifiantMontant2retraite;
					nvelledeclaration.GeneralitesDeclaration.Montant3 = maDeclaration.General.Montant3;
					nvelledeclaration.GeneralitesDeclaration.NbreLignesTotales = maDeclaration.General.NombreLigne;
					nvelledeclaration.GeneralitesDeclaration.Qualifiant3 = DUCSCst.GEN_qualifiantMontant3retraite;
				}
				else
				{
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic)
					{
						if (EnregBase.ConvertToDecimal (nvelledeclaration.GeneralitesDeclaration.Montant2) >= 0)

							nvelledeclaration.GeneralitesDeclaration.Qualifiant2 = DUCSCst.GEN_qualifiantMontant2AssedicPositif;
						else
							nvelledeclaration.GeneralitesDeclaration.Qualifiant2 = DUCSCst.GEN_qualifiantMontant2AssedicNegatif;
					}
					
					nvelledeclaration.GeneralitesDeclaration.Montant3 = string.Empty;
					nvelledeclaration.GeneralitesDeclaration.NbreLignesTotales = string.Empty;
						
				}
					
				// One UniteDeclaree per establishment, in document order, each constructed from
				// nvelledeclaration.
				foreach (LigneDUCSEtablissement monEtablissement in maDeclaration.ListEtablissement)
				{
					
					DUCSDeclaration.UniteDeclaree uniteD = new DUCSDeclaration.UniteDeclaree (nvelledeclaration);
					uniteD.EN1UniteDeclaree.IdentificationIntervenant = monEtablissement.Intervenant.Identifiant;
					uniteD.EN1UniteDeclaree.Nom1 = monEtablissement.Intervenant.Nom;
					uniteD.EN1UniteDeclaree.Nom2 = string.Empty;
					uniteD.EN1UniteDeclaree.Adresse1 = monEtablissement.Adresse.Numero + " " + monEtablissement.Adresse.Voie;
					uniteD.EN1UniteDeclaree.Adresse2 = monEtablissement.Adresse.Complement;
					uniteD.EN1UniteDeclaree.Localite = monEtablissement.Adresse.Ville;
					uniteD.EN1UniteDeclaree.CodePostal = monEtablissement.Adresse.CodePostal;
					uniteD.EN2UniteDeclaree.NumeroTelephone = monEtablissement.Intervenant.Telephone;
					uniteD.EN2UniteDeclaree.NumeroFax = monEtablissement.Intervenant.Telecopie;

					// Flag for the Assedic case where the sender's version is below its threshold.
					// References 1 and 2 are then taken crosswise, Reference2 into
					// NumeroReference1 and Reference1 into NumeroReference2, and the normal
					// assignment below is skipped.
					bool laRefestToto = false;
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic && _versionNonCorrigee ())
					{
						laRefestToto = true;
						uniteD.EN2UniteDeclaree.NumeroReference1 = monEtablissement.Reference.Reference2;
						uniteD.EN2UniteDeclaree.NumeroReference2 = monEtablissement.Reference.Reference1;
					}
					
					// Normal mapping: reference 1 always, and reference 2 for Urssaf and Assedic,
					// cleared for Retraite. References 3 and 4 are then kept only for Assedic.
					if (!laRefestToto)
					{
						uniteD.EN2UniteDeclaree.NumeroReference1 = monEtablissement.Reference.Reference1;
						if (nvelledeclaration.Contexte.Message != MessageDUCS_Cahier.Retraite)
							uniteD.EN2UniteDeclaree.NumeroReference2 = monEtablissement.Reference.Reference2;
						else
							uniteD.EN2UniteDeclaree.NumeroReference2 = string.Empty;
					}
					
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic)
					{
						uniteD.EN2UniteDeclaree.NumeroReference3 = monEtablissement.Reference.Reference3;
						uniteD.EN2UniteDeclaree.NumeroReference4 = monEtablissement.Reference.Reference4;
					}
					else
					{
						uniteD.EN2UniteDeclaree.NumeroReference3 = string.Empty;
						uniteD.EN2UniteDeclaree.NumeroReference4 = string.Empty;
					}
					
					// Montant1 and period 1 are copied for every type, but the date-format
					// qualifier is set only when the period code is non-empty.
					uniteD.EN3UniteDeclaree.Montant1 = monEtablissement.Montant1;
					uniteD.EN3UniteDeclaree.DatePeriode1 = monEtablissement.Periode.Code;
					if (!string.IsNullOrEmpty (monEtablissement.Periode.Code))
						uniteD.EN3UniteDeclaree.QualifiantFormatDatePeriode1 = DUCSCst.EN3_QualifiantFormatDatePeriode;

					// Amounts 2 and 4 are copied for Assedic and Urssaf and amount 3 only for
					// Urssaf, so Retraite gets Montant1 alone here.
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic || nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf)
					{
						uniteD.EN3UniteDeclaree.Montant2 = monEtablissement.Montant2;
						uniteD.EN3UniteDeclaree.Montant4 = monEtablissement.Montant4;
					}
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf)
						uniteD.EN3UniteDeclaree.Montant3 = monEtablissement.Montant3;


					// Only Assedic fills period 2 from the Periode2 block, copying its format
					// attribute only when the code is non-empty.
					if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic)
					{
						uniteD.EN3UniteDeclaree.QualifiantTypeDatePeriode = monEtablissement.Periode2.AttrCode_TypeCode;
						uniteD.EN3UniteDeclaree.DatePeriode2 = monEtablissement.Periode2.Code;
						if (!string.IsNullOrEmpty (monEtablissement.Periode2.Code))
							uniteD.EN3UniteDeclaree.QualifiantFormatDatePeriode2 = monEtablissement.Periode2.AttrCode_Format;
					}

					// Each amount's qualifier is set only when the amount is non-empty: zero and
					// positive values take the Positif constant, others the Negatif one. Montant1
					// covers all three types, with Assedic and Retraite sharing constants.
					if (uniteD.EN3UniteDeclaree.Montant1 != null && uniteD.EN3UniteDeclaree.Montant1.Length > 0)
					{

						if (EnregBase.ConvertToDecimal (uniteD.EN3UniteDeclaree.Montant1) >= 0)
						{
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant1 = DUCSCst.EN3_QualifiantMontant1UrssafPositif;
									break;
								case MessageDUCS_Cahier.Assedic:
								case MessageDUCS_Cahier.Retraite:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant1 = DUCSCst.EN3_QualifiantMontant1AssedicAgircArrcoPositif;
									break;
							}
						}
						else
						{
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant1 = DUCSCst.EN3_QualifiantMontant1UrssafNegatif;
									break;
								case MessageDUCS_Cahier.Assedic:
								case MessageDUCS_Cahier.Retraite:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant1 = DUCSCst.EN3_QualifiantMontant1AssedicAgircArrcoNegatif;
									break;
							}							
						}
							
					}

					// Montant2 and Montant4 qualifiers are chosen for Urssaf and Assedic only, and
					// the Montant3 qualifier only for Urssaf.
					if (uniteD.EN3UniteDeclaree.Montant2 != null && uniteD.EN3UniteDeclaree.Montant2.Length > 0)
					{
						if (EnregBase.ConvertToDecimal (uniteD.EN3UniteDeclaree.Montant2) >= 0)
						{							
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant2 = DUCSCst.EN3_QualifiantMontant2UrssafPositif;
									break;
								case MessageDUCS_Cahier.Assedic:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant2 = DUCSCst.EN3_QualifiantMontant2AssedicPositif;
									break;
							}
						}
						else
						{	
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant2 = DUCSCst.EN3_QualifiantMontant2UrssafNegatif;
									break;
								case MessageDUCS_Cahier.Assedic:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant2 = DUCSCst.EN3_QualifiantMontant2AssedicNegatif;
									break;
							}
						}
							
					}

					if (uniteD.EN3UniteDeclaree.Montant3 != null && uniteD.EN3UniteDeclaree.Montant3.Length > 0)
					{
						if (EnregBase.ConvertToDecimal (uniteD.EN3UniteDeclaree.Montant3) >= 0)
						{							
							if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf)
								uniteD.EN3UniteDeclaree.QualifiantFormatMontant3 = DUCSCst.EN3_QualifiantMontant3UrssafPositif;
						}
						else
						{
							if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf)
								uniteD.EN3UniteDeclaree.QualifiantFormatMontant3 = DUCSCst.EN3_QualifiantMontant3UrssafNegatif;
						}
							
					}

					if (uniteD.EN3UniteDeclaree.Montant4 != null && uniteD.EN3UniteDeclaree.Montant4.Length > 0)
					{
						if (EnregBase.ConvertToDecimal (uniteD.EN3UniteDeclaree.Montant4) >= 0)
						{
							
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant4 = DUCSCst.EN3_QualifiantMontant4UrssafPositif;
									break;
								case MessageDUCS_Cahier.Assedic:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant4 = DUCSCst.EN3_QualifiantMontant4AssedicPositif;
									break;
							}
						}
						else
						{
							switch (nvelledeclaration.Contexte.Message)
							{
								case MessageDUCS_Cahier.Urssaf:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant4 = DUCSCst.EN3_QualifiantMontant4UrssafNegatif;
									break;
								case MessageDUCS_Cahier.Assedic:
									uniteD.EN3UniteDeclaree.QualifiantFormatMontant4 = DUCSCst.EN3_QualifiantMontant4AssedicNegatif;
									break;
							}
						}
							
					}

					//EN4
					LigneDUCSEffectif monEffectif = null;
					// With no effectif container, both EN4 records are marked not initialised.
					// Otherwise values are looked up by ID through List.Find, which returns the
					// first entry with that ID, and a missing ID gives string.Empty. For Retraite,
					// neither branch below runs.
					if (monEtablissement.ListeEffectifs != null)
					{
						// Urssaf: IDs "911" and "912" give quantities 1 and 2, copied to the
						// second EN4 record too when it exists.
						if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf)
						{
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "911";});
							if (monEffectif != null)
							{
								uniteD.EN4UniteDeclaree.Quantite1 = monEffectif.GetMyValue ();
								if (uniteD.EN4UniteDeclaree2 != null)
									uniteD.EN4UniteDeclaree2.Quantite1 = monEffectif.GetMyValue ();
							}
							else
							{
								uniteD.EN4UniteDeclaree.Quantite1 = string.Empty;
								if (uniteD.EN4UniteDeclaree2 != null)
									uniteD.EN4UniteDeclaree2.Quantite1 = string.Empty;
							}
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "912";});
							if (monEffectif != null)
							{
								uniteD.EN4UniteDeclaree.Quantite2 = monEffectif.GetMyValue ();
								if (uniteD.EN4UniteDeclaree2 != null)
									uniteD.EN4UniteDeclaree2.Quantite2 = monEffectif.GetMyValue ();
							}
							else
							{
								uniteD.EN4UniteDeclaree.Quantite2 = string.Empty;
								if (uniteD.EN4UniteDeclaree2 != null)
									uniteD.EN4UniteDeclaree2.Quantite2 = string.Empty;
							}
						}
						else if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic)
						{							
							// Assedic: "920" is tried first with "930" as the fallback for
							// quantity 1, and "921" then "931" for quantity 2. The remaining slots
							// follow a fixed ID-to-slot table below.
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "920";});						
							if (monEffectif == null)
								monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "930";});

							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite1 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite1 = string.Empty;


							monEffectif = null;
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "921";});
							if (monEffectif == null)
								monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "931";});

							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite2 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite2 = string.Empty;
							
							// IDs "922" to "929" fill quantities 3 to 10 in order.
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "922";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite3 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite3 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "923";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite4 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite4 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "924";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite5 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite5 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "925";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite6 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite6 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "926";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite7 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite7 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "927";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite8 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite8 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "928";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite9 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite9 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "929";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite10 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite10 = string.Empty;
							
							// "934" and "935" fill quantities 11 and 12, while "932" and "933"
							// fill 13 and 14, so IDs and slots do not follow the same order here.
							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "934";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite11 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite11 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "935";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite12 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite12 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "932";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite13 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite13 = string.Empty;

							monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "933";});	
							if (monEffectif != null)
								uniteD.EN4UniteDeclaree.Quantite14 = monEffectif.GetMyValue ();
							else
								uniteD.EN4UniteDeclaree.Quantite14 = string.Empty;
							
							//EN4 deuxieme occurence								
							if (uniteD.EN4UniteDeclaree2 != null)
							{							
								// The second EN4 record is kept only if ID "960" or "961" is
								// present; these fill its quantities 1 and 2. When both are
								// missing, the record is marked not initialised.
								LigneDUCSEffectif monEffectif2 = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "960";});
								LigneDUCSEffectif monEffectif3 = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "961";});
								if (monEffectif2 != null || monEffectif3 != null)									
								{
									monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "960";});									
									if (monEffectif != null)
										uniteD.EN4UniteDeclaree2.Quantite1 = monEffectif.GetMyValue ();
									else
										uniteD.EN4UniteDeclaree2.Quantite1 = string.Empty;

									monEffectif = monEtablissement.ListeEffectifs.Find (delegate (LigneDUCSEffectif e){return e.ID == "961";});									
									if (monEffectif != null)
										uniteD.EN4UniteDeclaree2.Quantite2 = monEffectif.GetMyValue ();
									else
										uniteD.EN4UniteDeclaree2.Quantite2 = string.Empty;

								}
								else
									uniteD.EN4UniteDeclaree2.EstInitialiser = false;
							}

							
						}
						
						
					}
					else
					{
						uniteD.EN4UniteDeclaree.EstInitialiser = false;
						if (uniteD.EN4UniteDeclaree2 != null)
							uniteD.EN4UniteDeclaree2.EstInitialiser = false;
					}


					//EN5
					LigneDUCSEcartEffectif monEcartEffectif = null;
					// Écart entries "ZE1" to "ZE9" fill quantities 1 to 9 in order, with
					// string.Empty when an entry is missing. Without the container, the record is
					// marked not initialised. This runs for every organisme type.
					if (monEtablissement.ListeEcartsEffectifs != null)
					{	
						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE1";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite1 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite1 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE2";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite2 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite2 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE3";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite3 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite3 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE4";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite4 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite4 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE5";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite5 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite5 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE6";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite6 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite6 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE7";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite7 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite7 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE8";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite8 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite8 = string.Empty;

						monEcartEffectif = monEtablissement.ListeEcartsEffectifs.Find (delegate (LigneDUCSEcartEffectif e){return e.ID == "ZE9";});
						if (monEcartEffectif != null)
							uniteD.EN4EcartUniteDeclaree.Quantite9 = monEcartEffectif.GetMyValue (); 
						else
							uniteD.EN4EcartUniteDeclaree.Quantite9 = string.Empty;						
					}
					else
					{
						uniteD.EN4EcartUniteDeclaree.EstInitialiser = false;
					}
					// The unit is handed to the declaration before its cotisation, AOT and TAT
					// lines are added to uniteD's own lists below.
					nvelledeclaration.ListeUnitesDeclarees.AjouteEnfant (uniteD);

					//COT
					if (monEtablissement.ListeCotisations != null)
					{
						// Each cotisation becomes a COTCotisation wrapped in a DUCSComposite whose
						// parent is uniteD.ListeCotisations.
						foreach (LigneDUCSCotisation maCotisation in monEtablissement.ListeCotisations)
						{
							COTCotisation	cot = new COTCotisation (nvelledeclaration.Contexte);
							cot.QualifiantLigneCotisation	= maCotisation.Qualifiant;
							cot.TypeCotisation				= maCotisation.Type;

							// The instruction code, its qualifier and the line number are
							// Retraite-only; the other types clear them.
							if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
							{
								cot.QualifiantInstruction		= maCotisation.Attr_Qualifiant_CodeInstruction;
								cot.InstructionCodee			= maCotisation.CodeInstruction;
								cot.NumeroLigne					= maCotisation.NumeroLigne;
							}
							else
							{   
								cot.QualifiantInstruction		= string.Empty;
								cot.InstructionCodee			= string.Empty;
								cot.NumeroLigne					= string.Empty;
							}
														
							cot.DatePeriodeReferenceCotisation = maCotisation.Periode.Code;
							cot.QualifiantFormatDatePeriode	= maCotisation.Periode.AttrCode_Format;							
							cot.PourcentageCotisation		= maCotisation.Taux;
							cot.QualifiantMontant			= maCotisation.Attr_Qualifiant_Montant1;
							cot.Montant						= maCotisation.Montant1;
							cot.QualifiantMontant2			= maCotisation.Attr_Qualifiant_Montant2;
							cot.Montant2					= maCotisation.Montant2;
							// Quantities, NumeroReference1 and QualifiantReference2 are cleared
							// first, so Assedic ends with them empty. Urssaf and Retraite then
							// take effectif and forfait, and only Retraite takes the references
							// with their qualifiers.
							cot.QuantiteAssociee1			= string.Empty;
							cot.QuantiteAssociee2			= string.Empty;
							cot.NumeroReference1			= string.Empty;
							cot.QualifiantReference2		= string.Empty;
							if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Urssaf || nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
							{
								cot.QuantiteAssociee1		= maCotisation.Effectif;
								cot.QuantiteAssociee2		= maCotisation.Forfait;
								if (nvelledeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
								{
									cot.NumeroReference1	= maCotisation.Ref1;
									cot.NumeroReference2	= maCotisation.Ref2;
									cot.QualifiantReference1 = maCotisation.Attr_Qualifiant_Ref1;
									cot.QualifiantReference2  = maCotisation.Attr_Qualifiant_Ref2;
							    }
							}
							uniteD.ListeCotisations.AjouteEnfant (new DUCSComposite(uniteD.ListeCotisations, cot));	
						}
					}
					//AOT
					if (monEtablissement.ListeAOT != null)
                    {
						// AOT lines become TRSTransport records in ListeTransports, with the
						// BaseCotisation values stored as Montant1 to Montant3.
						foreach(LigneDUCS_AOT aot in monEtablissement.ListeAOT)
                        {
							TRSTransport transp = new TRSTransport(nvelledeclaration.Contexte);
							transp.IdentificationLieu = aot.IdentificationLieu;
							transp.Taux1 = aot.Taux1;
							transp.Montant1 = aot.Cotisation1;
							transp.Taux2 = aot.Taux2;
							transp.Montant2 = aot.Cotisation2;
							transp.Taux3 = aot.Taux3;
							transp.Montant3 = aot.Cotisation3;
							uniteD.ListeTransports.AjouteEnfant(new DUCSComposite(uniteD.ListeTransports, transp));
                        }
                    }
				
					//TAT
					if (monEtablissement.ListeTAT != null)
                    {
						// TAT lines go the same way into TATTransport records in
						// ListeTransportsTAT.
						foreach(LigneDUCS_TAT tat in monEtablissement.ListeTAT)
                        {
							TATTransport transp = new TATTransport(nvelledeclaration.Contexte);
							transp.IdentificationLieu = tat.IdentificationLieu;
							transp.Taux1 = tat.Taux1;
							transp.Montant1 = tat.Cotisation1;
							transp.Taux2 = tat.Taux2;
							transp.Montant2 = tat.Cotisation2;
							transp.Taux3 = tat.Taux3;
							transp.Montant3 = tat.Cotisation3;
							uniteD.ListeTransportsTAT.AjouteEnfant(new DUCSComposite(uniteD.ListeTransportsTAT, transp));
                        }
                    }
				}
				//PAI	
				if (maDeclaration.ListPaiements != null)
				{
					// Payments belong to the declaration, not to an establishment, so they are
					// added after all units. CodeDevise is always set to the constant
					// PAI_CodeDevise; the pivot's own CodeDevise field is not read.
					foreach (LigneDUCSPaiement maLignePaiement in maDeclaration.ListPaiements)
					{
						PAIPaiement pai = new PAIPaiement (nvelledeclaration.Contexte);
						pai.ModePaiement					= maLignePaiement.Mode;
						pai.QualifiantCompteBancaire		= maLignePaiement.Qualifiant;
						pai.RIBNumeroCompteCle				= maLignePaiement.Compte;
						pai.CodeBanque						= maLignePaiement.CodeBanque;
						pai.QualifiantCodesBanques			= maLignePaiement.Attr_CodeBanque_Qualifiant;
						pai.AgenceMaintenanceCodesBanques   = maLignePaiement.Attr_CodeBanque_Responsable;
						pai.CodeGuichet						= maLignePaiement.CodeGuichet;
						pai.QualifiantCodesGuichet			= maLignePaiement.Attr_CodeGuichet_Qualifiant;
						pai.AgenceMaintenanceCodesGuichets  = maLignePaiement.Attr_CodeGuichet_Responsable;
						pai.Montant							= maLignePaiement.Montant;
						pai.CodeDevise						= DUCSCst.PAI_CodeDevise;
						pai.TypeReference					= maLignePaiement.Attr_Reference_Type;
						pai.ReferenceRapprochement			= maLignePaiement.Reference;
						pai.TypeDateAssocieePaiement		= maLignePaiement.Attr_Date_Type;
						pai.DateAssocieePaiement			= maLignePaiement.Date;
						pai.TitulaireComptePayeur			= maLignePaiement.TitulaireCompteGeneral;
						pai.QualifiantFormatDate			= maLignePaiement.Attr_Date_Format;
						nvelledeclaration.ListePaiements.AjouteEnfant (pai);
					}
				}
				// Set only after every block has been copied.
				nvelledeclaration.ChargementOk = true;
				return true;
			}

			return false;

		}

		#endregion
		#endregion
	}
}
