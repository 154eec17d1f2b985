/*
 * Expands a template by replacing each name between firstCharacter and lastCharacter with a value
 * formatted for a database query. SubstituerChaine_ feeds the text to PreprocessFrom_to_, which
 * recurses per nested delimiter so inner names expand before the outer one is looked up.
 * GetSubstitutionFor_on_ then picks evaluation, object-property access or dictionary lookup.
 * WriteAssociation_on_noSubstitution_ writes the value: NULL when absent, quoted text, dates in
 * apostrophes or #, booleans as 1 or 0, amounts converted between francs and euros. The fields
 * date, objet, contexte and niveau carry state between calls.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Gui.Editors;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class MacroSubstitueur
	/// </summary>
	public sealed class MacroSubstitueur : InternPrinter {
		public static MacroSubstitueurClass macroSubstitueurClass = new MacroSubstitueurClass();

		/// <summary>
		/// Virgule is mapped to "." in Initialize, Apostrophe toggles quoted text and wraps text
		/// values, Diese wraps dates when Msde is false, and CaractereIgnore is dropped from the
		/// input.
		/// </summary>
		private const int Virgule = 44;
		private const int Apostrophe = 39;
		private const int Diese = 35;
		private const int CaractereIgnore = 194;
		/// <summary>
		/// Type codes compared with Historique.Type() and GetCoalaType() to choose an output
		/// format; TagSosxV is passed to GetCache_type_object_interprete_.
		/// </summary>
		private const int TagMontant = -30021;
		private const int TagTaux = -30025;
		private const int TagLogique = -30008;
		private const int TagTexte = -30007;
		private const int TagDate = -30022;
		private const int TagHeure = -30032;
		private const int TagSosxV = -30006;

		/// <summary>
		/// The value "msde" turns on Msde, which enables "(nolock)" and wraps dates in apostrophes
		/// instead of #.
		/// </summary>
		private string typeBase;

		public string TypeBase {
			set {
				typeBase = value;
			}
		}

		public void SetContexte_firstCharacter_lstCharacter_(ContexteExecution unContexte, int c1, int c2) {
			contexte = unContexte;
			firstCharacter = c1;
			lastCharacter = c2;
		}

		/// <summary>
		/// With the default delimiters, "a &lt;x&gt; b" becomes "a ", then the substitution for x,
		/// then " b".
		/// </summary>
		public string SubstituerChaine_(string uneChaine) {
			CoalaWriteStream ecriture = CoalaString.WriteStreamOn(string.Empty);
			PreprocessFrom_to_(CoalaString.ReadStreamOn(uneChaine), ecriture);
			return ecriture.Contents();
		}

		/// <summary>
		/// The delimiters default to '&lt;' and '&gt;', and niveau starts at 0.
		/// </summary>
		public override void Initialize() {
			variables = new CoalaDictionary(4000);
			encodingTable = new CoalaCollection(256, true);
			encodingTable.At_put_(Virgule, ".");
			noEncoding = 0;
			suffix = string.Empty;
			s = null;
			workStream = CoalaString.WriteStreamOn(string.Empty);
			lastFileName = null;
			lastFileContents = null;
			formatDirectories = new CoalaCollection();
			formatMonnaie = 1;
			formatReel = 3;
			workStreams = new CoalaCollection();
			niveau = 0;
			contexte = null;
			arguments = new CoalaCollection();
			firstCharacter = '<';
			lastCharacter = '>';
		}

		/// <summary>
		/// For "objet.propriete", the part before the dot becomes a context number, the object at
		/// that number plus 10000 is fetched, and the part after the dot is read at date. Nothing
		/// is written when no context or object is found.
		/// </summary>
		public override void GetPointedAccessSubstitutionFor_on_noSubstitution_(string vari, CoalaStream ws, bool noSubstitution) {
			int p;
			string nom;
			string s1;
			int nv;
			CalneLia.Kernel.Core.CoalaType.CoalaAssociation ass;
			// si le mécanisme de recalcul de formule est actif, on passe par celui-ci pour calculer la formule ci-dessous.
			ContexteExecution c = null;
			// With no interpreter running, contexte is built on first need from objet at date;
			// date defaults to today, or to objet's default date when there is an objet. Otherwise
			// the interpreter's Contexte is used.
			if (InterpreteGOO.interpreteGOOClass._TheInterpreter() == null) {
				if (contexte == null) {
					if (date == int.MinValue) {
						if (objet == null) {
							date = CoalaDateTime.Aujourdhui();
						}
						else {
							date = objet.DateDefaut();
						}
					}
					if (objet != null)
						contexte = objet.ContexteExecutionAu_(date);
				}
				c = contexte;
			}
			else if (c == null)
				c = InterpreteGOO.interpreteGOOClass._TheInterpreter().Contexte;
			if (c == null)
				return;
			// With 1-based positions, "client.nom" has its dot at 7, so nom is "client" and s1 is
			// "nom".
			p = CoalaString.IndexOf(vari, '.');
			nom = CoalaString.CopyFromTo(vari, 1, p - 1);
			nv = c.NumeroContexte_(nom);
			// Unknown names and numbers above 96 are reported through the editor and produce no
			// output.
			if (nv == int.MinValue || nv > 96) {
				GlobalContext.Cr();
				EditeurGlobalContext._Show("Variable inconnue : " + vari);
				return;
			}

			// objet is overwritten here, so later calls that fall back on objet use the last
			// object accessed.
			objet = c.ObjetsAt_(nv + 10000);
			if (objet == null)
				return;
			s1 = CoalaString.CopyFromTo(vari, p + 1, vari.Length);
			ass = objet.GetAssociationForProperty_au_(s1, date);
			// If the property has no association but the object is accessed by perform, a class
			// variable of that name leads to a reflective call. It passes no argument, the date,
			// or the name and date, according to the method's argument count. The result must be a
			// boxed double.
			if (ass == null && objet.EstAccedeParPerform()) {
				CalneLia.Kernel.CoalaScript.Type.Tiroir tir = objet.ThisClass._VariablesSpecifiques().ChercherVariableDeNom_(s1);
				if (tir != null) {
					ass = (CoalaAssociation)CalneLia.Kernel.Core.CoalaType.CoalaAssociation.coalaAssociationClass.NewInstance();
					string nomMeth = c.GetCache_type_object_interprete_(s1, TagSosxV, objet, null);
					if (ContexteCoala.NumArgs(nomMeth) == 0)
						ass.Key_value_(s1, (double)CalneLia.Kernel.Core.Common.ReflectionHelper.Perform(objet, nomMeth, new object[0]));
					if (ContexteCoala.NumArgs(nomMeth) == 1)
						ass.Key_value_(s1, (double)CalneLia.Kernel.Core.Common.ReflectionHelper.Perform(objet, nomMeth, new object[] { date }));
					if (ContexteCoala.NumArgs(nomMeth) == 2)
						ass.Key_value_(s1, (double)CalneLia.Kernel.Core.Common.ReflectionHelper.Perform(objet, nomMeth, new object[] { s1, date }));
					ass.SetCoalaType_(tir.Type);
				}
			}
			if (ass == null)
				ass = objet.GetAssociationFor_date_(s1, date);
			if (ass == null)
				ws.NextPutAll_("NULL");
			else
				WriteAssociation_on_noSubstitution_(ass, ws, noSubstitution);
		}

		/// <summary>
		/// Order of checks: "nolock", then _affichageVar (write the raw name), then a leading '!'
		/// that sets noSubstitution and is stripped. Next, any of "{}[]/+-*" sends the name to
		/// evaluation, a dot sends it to object access, and otherwise the dictionaries are
		/// searched. Example: "!a+b" is evaluated as "a+b" with noSubstitution true.
		/// </summary>
		public override void GetSubstitutionFor_on_(string var, CoalaStream ws) {
			if (var == "nolock") {
				if (typeBase == "msde") {
					ws.NextPutAll_("(nolock)");
				}
				return;
			}
			if (_affichageVar) {
				ws.NextPutAll_(var);
				return;
			}
			bool noSubstitution;
			noSubstitution = ((var != string.Empty) && (var[0] == '!'));
			string variable;
			if (noSubstitution) {
				variable = CoalaString.CopyFromTo(var, 2, var.Length);
			}
			else {
				variable = var;
			}
			CoalaAssociation ass;
			bool afaire;
			afaire = false;
			string s;
			s = "{}[]/+-*";
			for (int i = 0; i < s.Length; i++) {
				int c = s[i];
				if (variable.IndexOf((char)c)!=-1) {
					afaire = true;
				}
			}
			if (afaire) {
				GetEvaluatedSubstitutionFor_on_noSubstitution_(variable, ws, noSubstitution);
				return;
			}
			if (CoalaString.IndexOf(variable, '.') != 0) {
				GetPointedAccessSubstitutionFor_on_noSubstitution_(variable, ws, noSubstitution);
				return;
			}
			// Each dictionary that lacks the name writes "NULL" before the next is tried; the loop
			// stops at the first association whose write returns true.
			foreach (CoalaDictionary liD in listeDictionnaires) {
				ass = liD.AssociationAt(variable);
				if (ass == null) {
					ws.NextPutAll_("NULL");
				}
				else {
					if (WriteAssociation_on_noSubstitution_(ass, ws, noSubstitution))
						return;
				}
			}
		}

		/// <summary>
		/// Text between apostrophes is copied unchanged, delimiters included. An opening delimiter
		/// raises niveau and recurses into that level's work stream until the matching closing
		/// delimiter. Example: in "&lt;a&lt;b&gt;&gt;" the inner call writes b's value into the
		/// level-1 stream, so the outer name is "a" followed by that value.
		/// </summary>
		public override void PreprocessFrom_to_(CoalaStream rs, CoalaStream ws) {
			bool convert;
			convert = false;
			// A closing delimiter with no opening one leaves niveau at -1, which the next call
			// resets to 0.
			if (niveau < 0)
				niveau = 0;
			int c = CoalaCharacter.Space;
			while ((c = rs.Next()) != -1) {
				if (c != CaractereIgnore) {
					if (c == Apostrophe) {
						convert = !convert;
						ws.NextPut_(c);
					}
					else
					if (convert == true) {
						ws.NextPut_(c);
					}
					else
					if (c == firstCharacter) {
						niveau++;
						while (workStreams.Count < niveau) {
							workStreams.Add(CoalaString.WriteStreamOn(string.Empty));
						}
						// Each level owns one stream, reset before reuse, so an inner expansion
						// leaves the outer level's partly collected name intact.
						CoalaStream ws2 = (CoalaStream)workStreams.At_(niveau);
						ws2.Reset();
						PreprocessFrom_to_(rs, ws2);
						string variable = ws2.Contents();
						if (varsFile != null) {
							varsFile.NextPutAll_(variable);
							varsFile.Cr();
						}
						GetSubstitutionFor_on_(variable, ws);
					}
					else {
						if (c == lastCharacter) {
							niveau--;
							return;// retour
						}
						else {
							ws.NextPut_(c);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false only after writing NULL, which lets the dictionary loop try the next
		/// dictionary. Historical values are read at date. Without noSubstitution the text is built
		/// in Coala.WS, reset first, and passed through Encode_on_, so a comma becomes ".".
		/// </summary>
		public override bool WriteAssociation_on_noSubstitution_(CoalaAssociation ass, CoalaStream ws, bool noSubstitution) {
			Historique valAttr;
			double vra;
			double t;
			if (ass.EstHistorique()) {
				valAttr = (Historique)ass.Value;
				if (valAttr.EstNilAu_(date)) {
					ws.NextPutAll_("NULL");
					return false;
				}
				if (noSubstitution) {
					// Currency rule in every branch: euro presentation over franc storage converts
					// to euros, non-euro presentation over euro storage converts to francs, and
					// any other pair is left unchanged.
					if (valAttr.Type() == TagMontant || valAttr.Type() == TagTaux) {
						vra = (double)valAttr.ValeurDate_(date);
						if (DevisePresentation() == CoalaCurrency.Euro.Name) {
							if (DeviseStockage() == CoalaCurrency.Franc.Name) {
								vra = CoalaDouble.FrancsVersEuros(vra);
							}
						}
						else {
							if (DeviseStockage() == CoalaCurrency.Euro.Name) {
								vra = CoalaDouble.EurosVersFrancs(vra);
							}
						}
						CoalaDouble.PrintString(vra);
					}
					else {
						if (valAttr.Type() == TagLogique) {
							if ((int)valAttr.ValeurDate_(date) == 1) {
								ws.NextPutAll_("1");
							}
							else {
								ws.NextPutAll_("0");
							}
						}
						else {
							if (valAttr.Type() == TagTexte) {
								ws.NextPut_(Apostrophe);
							}
							if (valAttr.Type() == TagDate) {
								ws.NextPut_(Msde() ? Apostrophe : Diese);
							}
							valAttr.PrintOn_date_format_formatReel_(ws, date, int.MinValue, 3);
							if (valAttr.Type() == TagTexte) {
								ws.NextPut_(Apostrophe);
							}
							if (valAttr.Type() == TagDate) {
								ws.NextPut_(Msde() ? Apostrophe : Diese);
							}
						}
					}
				}
				else {
					Coala.WS.Reset();
					if (valAttr.Type() == TagMontant || valAttr.Type() == TagTaux) {
						t = (double)valAttr.ValeurDate_(date);
						if (DevisePresentation() == CoalaCurrency.Euro.Name) {
							if (DeviseStockage() == CoalaCurrency.Franc.Name) {
								t = CoalaDouble.FrancsVersEuros(t);
							}
						}
						else {
							if (DeviseStockage() == CoalaCurrency.Euro.Name) {
								t = CoalaDouble.EurosVersFrancs(t);
							}
						}
						CoalaDouble.DotPrintOn_(t, Coala.WS);
					}
					else {
						if (valAttr.Type() == TagLogique) {
							if ((int)valAttr.ValeurDate_(date) == 1) {
								Coala.WS.NextPutAll_("1");
							}
							else {
								Coala.WS.NextPutAll_("0");
							}
						}
						else {
							if (valAttr.Type() == TagTexte) {
								Coala.WS.NextPut_(Apostrophe);
							}
							if (valAttr.Type() == TagDate) {
								Coala.WS.NextPut_(Msde() ? Apostrophe : Diese);
							}
							valAttr.PrintOn_date_format_formatReel_(Coala.WS, date, int.MinValue, 3);
							if (valAttr.Type() == TagTexte) {
								Coala.WS.NextPut_(Apostrophe);
							}
							if (valAttr.Type() == TagDate) {
								Coala.WS.NextPut_(Msde() ? Apostrophe : Diese);
							}
						}
					}
					Encode_on_(Coala.WS, ws);
				}
				return true;
			}
			// For plain associations only TagMontant is converted, not TagTaux. In the encoded
			// path, dates are printed with PrintJourMoisAnnee in apostrophes for msde or
			// PrintMoisJourAn_jour_ in # otherwise.
			int ct = ass.GetCoalaType();
			if (ass.EstNil()) {
				ws.NextPutAll_("NULL");
				return false;
			}
			if (noSubstitution) {
				if (ct == TagMontant) {
					double montant = (double)ass.Value;
					if (DevisePresentation() == CoalaCurrency.Euro.Name) {
						if (DeviseStockage() == CoalaCurrency.Franc.Name) {
							montant = CoalaDouble.FrancsVersEuros(montant);
						}
					}
					else {
						if (DeviseStockage() == CoalaCurrency.Euro.Name) {
							montant = CoalaDouble.EurosVersFrancs(montant);
						}
					}
					CoalaDouble.DotPrintOn_(montant, ws);
				}
				else
				if (ct == TagLogique) {
					if ((int)ass.Value == 1) {
						ws.NextPutAll_("1");
					}
					else {
						ws.NextPutAll_("0");
					}
				}
				else {
					if (ct == TagTexte) {
						ws.NextPut_(Apostrophe);
					}
					if (ct == TagDate) {
						ws.NextPut_(Msde() ? Apostrophe : Diese);
					}
					ass.DotPrintValueOn_format_formatReel_msde_(ws, formatMonnaie, formatReel, Msde());
					if (ct == TagTexte) {
						ws.NextPut_(Apostrophe);
					}
					if (ct == TagDate) {
						ws.NextPut_(Msde() ? Apostrophe : Diese);
					}
				}
			}
			else {
				Coala.WS.Reset();
				if (ct == TagMontant) {
					double aRendre = (double)ass.Value;
					if (DevisePresentation() == CoalaCurrency.Euro.Name) {
						if (DeviseStockage() == CoalaCurrency.Franc.Name) {
							aRendre = CoalaDouble.FrancsVersEuros(aRendre);
						}
					}
					else {
						if (DeviseStockage() == CoalaCurrency.Euro.Name) {
							aRendre = CoalaDouble.EurosVersFrancs(aRendre);
						}
					}
					CoalaDouble.DotPrintOn_(aRendre, Coala.WS);
				}
				else
				if (ct == TagDate) {
					if (Msde()) {
						Coala.WS.NextPut_(Apostrophe);
						CoalaDateTime.PrintJourMoisAnnee((int)ass.Value, Coala.WS);
						Coala.WS.NextPut_(Apostrophe);
					}
					else {
						int val = (int)ass.Value;
						Coala.WS.NextPut_(Diese);
						CoalaDateTime.PrintMoisJourAn_jour_(Coala.WS, val);
						Coala.WS.NextPut_(Diese);
					}
				}
				else
				if (ct == TagHeure) {
					CoalaDateTime.PrintHeureMinute((int)ass.Value, Coala.WS);
				}
				else if (ct == TagLogique) {
					if ((int)ass.Value == 1) {
						Coala.WS.NextPutAll_("1");
					}
					else {
						Coala.WS.NextPutAll_("0");
					}
				}
				else {
					if (ct == TagTexte) {
						Coala.WS.NextPut_(Apostrophe);
					}
					ass.DotPrintValueOn_format_formatReel_msde_(Coala.WS, formatMonnaie, formatReel, Msde());
					if (ct == TagTexte) {
						Coala.WS.NextPut_(Apostrophe);
					}
				}
				Encode_on_(Coala.WS, ws);
			}
			return true;
		}

		/// <summary>
		/// False while typeBase is unset.
		/// </summary>
		public bool Msde() {
			return typeBase == "msde";
		}

		public override CoalaClass ThisClass {
			get {
				return macroSubstitueurClass;
			}
		}
	}
}
