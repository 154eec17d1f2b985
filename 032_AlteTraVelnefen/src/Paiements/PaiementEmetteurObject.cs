/*
 * Represents one emitter bank account inside a salary payment run and produces three outputs for
 * it: a printed header summary, a fixed-width CFONB domestic transfer file and an ISO 20022 SEPA
 * XML file. The CFONB file is built in three static steps that share a stream, a writer, a record
 * type and a running sum. AjouteEnteteCFONB opens these and writes the header,
 * AjouteLigneSalarieCFONB runs once per employee payment, and AjouteTotalVirementsCFONB writes the
 * total, flushes and stores the bytes. AjouteContenuSEPA builds and stores the whole XML file in a
 * single call. Bank details come from the emitter, and amounts come from its PaiementsSalarie.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Paiements
{
	[Serializable()]
	public sealed partial class PaiementEmetteurObject : AlteTra.Velnefen.Main.PaieObject, IPaiementEmetteur
	{
		/// <summary>
		/// With no employee payments, the header shows 0 lines and a total of 0.
		/// </summary>
		public void InitialiseEdition(IEditionEntetePaiement editionEntetePaiement, ref UbiErrorContainer errors)
		{
			// The header takes the emitter bank details and sums its employee payments.
			editionEntetePaiement.CodeEmetteur = NoEmetteur;
			// The dates are read from the parent Paiement, so Paiement must be set before this is
			// called.
			editionEntetePaiement.DateExecution = Paiement.DateExecution;
			editionEntetePaiement.DateDebut = Paiement.DateDebut;
			editionEntetePaiement.DateFin = Paiement.DateFin;
			editionEntetePaiement.TitulaireDuCompte = LibelleCompte;
			editionEntetePaiement.LibelleSociete = LibelleEtablissement;
			editionEntetePaiement.NomBanque = DomiciliationEtablissement;
			editionEntetePaiement.CodeBanque = CodeBanque;
			editionEntetePaiement.CodeGuichet = CodeGuichet;
			editionEntetePaiement.NoCompte = NoCompte;
			editionEntetePaiement.CleRib = CleRIB;
			editionEntetePaiement.IBAN = IBAN;
			editionEntetePaiement.CodeBIC = CodeBIC;
			editionEntetePaiement.NbLignes = PaiementsSalarie.Count;
			decimal total = 0;
			// Raw amounts are summed without rounding. For example, 1200.10 and 850.455 give a
			// total of 2050.555.
			foreach (IPaiementSalarie paiementSalarie in PaiementsSalarie)
				total += paiementSalarie.MontantPaiement;
			editionEntetePaiement.TotalNetAPayer = total;
		}

		/// <summary>
		/// Returns the bytes that the payments manager produces for this emitter.
		/// </summary>
		public byte[] GetFichierCFONB(ref UbiErrorContainer errors)
		{
			return MainManager.PaiementsManager.GenereCFONBEmetteur(this);
		}

		/// <summary>
		/// Returns the bytes that the payments manager produces for this emitter in the SEPA
		/// format.
		/// </summary>
		public byte[] GetFichierSEPA(ref UbiErrorContainer errors)
		{
			return MainManager.PaiementsManager.GenereSEPAEmetteur(this);
		}

		/// <summary>
		/// One 160-character record of the domestic (CFONB) transfer file: each field left-aligned,
		/// padded with blanks and cut to its length.
		/// </summary>
		private static string EnregistrementCFONB(params object[] champs)
		{
			System.Text.StringBuilder enregistrement = new System.Text.StringBuilder();
			// Steps two at a time because champs holds (width, value) pairs. The width must be an
			// int and the value a string, or the casts below fail.
			for (int i = 0; i < champs.Length; i += 2)
			{
				// A null field becomes an empty string and is therefore written as blanks only.
				string valeur = (string)champs[i + 1] ?? "";
				int longueur = (int)champs[i];
				// Every field takes exactly its width, which keeps each field at a fixed position
				// in the record. With width 5, "ABCDEFG" becomes "ABCDE", and "AB" becomes "AB"
				// followed by three blanks.
				enregistrement.Append(valeur.Length > longueur ? valeur.Substring(0, longueur) : valeur.PadRight(longueur));
			}
			return enregistrement.ToString();
		}

		/// <summary>
		/// Converts euros to whole cents, padded with zeros to 16 digits. For example, 1234.567
		/// becomes 123456.7, rounds to 123457 and is written as 0000000000123457. decimal.Round
		/// with no mode rounds halves to even, so 12.345 gives 1234 cents, not 1235.
		/// </summary>
		private static string MontantCFONB(decimal montant)
		{
			return decimal.ToInt64(decimal.Round(montant * 100, 0)).ToString().PadLeft(16, '0');
		}

		/// <summary>
		/// This step must run first. It creates the stream, the writer and the state that the line
		/// and total steps receive by ref, and it zeroes the running sum.
		/// </summary>
		internal static void AjouteEnteteCFONB(IPaiementEmetteur emetteur, out System.IO.MemoryStream memoryStream, out System.IO.StreamWriter streamWriter, out string typeEnregistrement, out decimal controleSommeMontants)
		{
			// Ordinary transfers ("02"); the header carries the execution date as DDMMY.
			typeEnregistrement = "02";
			controleSommeMontants = 0;
			memoryStream = new System.IO.MemoryStream();
			// Code page 1252 encodes each of its characters in one byte, so a 160-character record
			// stays 160 bytes.
			streamWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.GetEncoding(1252));
			UbiDate dateExecution = emetteur.Paiement.DateExecution;
			// Writes the day and month on two digits each, then only the last digit of the year.
			// Day 9 of month 11 in a year ending in 7 gives 09117.
			string date = dateExecution.Day.ToString("00") + dateExecution.Month.ToString("00") + (dateExecution.Year % 10).ToString();
			// The widths 2+2+8+6+7+5+24+7+19+1+5+11+16+36+5+6 add up to 160, and each record ends
			// with CR LF.
			streamWriter.Write(EnregistrementCFONB(2, "03", 2, typeEnregistrement, 8, "", 6, emetteur.NoEmetteur, 7, "", 5, date, 24, emetteur.LibelleEtablissement, 7, "", 19, "", 1, "E", 5, emetteur.CodeGuichet, 11, emetteur.NoCompte, 16, "", 36, "", 5, emetteur.CodeBanque, 6, "") + "\r\n");
		}

		internal static void AjouteLigneSalarieCFONB(IPaiementSalarie paiementSalarie, ref System.IO.MemoryStream memoryStream, ref System.IO.StreamWriter streamWriter, ref string typeEnregistrement, ref decimal controleSommeMontants)
		{
			// The raw amount is added here; only the grand total is rounded, when the total record
			// is written.
			controleSommeMontants += paiementSalarie.MontantPaiement;
			// The widths 2+2+8+6+12+24+24+8+5+11+16+31+5+6 also add up to 160. The employee code,
			// name and domiciliation are cut to 12, 24 and 24 characters. The emitter number is
			// read through the payment's PaiementEmetteur reference, which must therefore be set.
			streamWriter.Write(EnregistrementCFONB(2, "06", 2, typeEnregistrement, 8, "", 6, paiementSalarie.PaiementEmetteur.NoEmetteur, 12, paiementSalarie.Salarie.Code, 24, paiementSalarie.NomSalarie, 24, paiementSalarie.Domiciliation, 8, "", 5, paiementSalarie.CodeGuichet, 11, paiementSalarie.NoCompte, 16, MontantCFONB(paiementSalarie.MontantPaiement), 31, "SALAIRE", 5, paiementSalarie.CodeBanque, 6, "") + "\r\n");
		}

		internal static void AjouteTotalVirementsCFONB(IPaiementEmetteur emetteur, ref System.IO.MemoryStream memoryStream, ref System.IO.StreamWriter streamWriter, ref string typeEnregistrement, ref decimal controleSommeMontants)
		{
			// Repeats the record type and emitter number, leaves 84 blanks where line records
			// carry beneficiary data, and writes the summed amount in the same 16-digit cent form.
			// The widths 2+2+8+6+84+16+42 add up to 160.
			streamWriter.Write(EnregistrementCFONB(2, "08", 2, typeEnregistrement, 8, "", 6, emetteur.NoEmetteur, 84, "", 16, MontantCFONB(controleSommeMontants), 42, "") + "\r\n");
			// The flush must come before ToArray, because the writer buffers text and any
			// unflushed records would be missing from the stored file.
			streamWriter.Flush();
			emetteur.FichierCFONB = memoryStream.ToArray();
		}

		/// <summary>
		/// Writes the European (SEPA credit transfer) file of the emitter: one payment block of
		/// salary transfers, one transaction per employee, in the pain.001 version the emitter chose.
		/// </summary>
		internal static void AjouteContenuSEPA(IPaiementEmetteur emetteur)
		{
			// Only FormatPain02 selects the 02 schema. FormatPain03 and a null NormeSEPA both
			// produce pain.001.001.03.
			string version = emetteur.NormeSEPA == FormatSEPA.FormatPain02 ? "pain.001.001.02" : "pain.001.001.03";
			// Every element below is created in this namespace, so the whole document follows the
			// version chosen above.
			System.Xml.Linq.XNamespace ns = "urn:iso:std:iso:20022:tech:xsd:" + version;
			decimal total = 0;
			System.Collections.Generic.List<System.Xml.Linq.XElement> transactions = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
			foreach (IPaiementSalarie paiementSalarie in emetteur.PaiementsSalarie)
			{
				// The same loop builds both the control sum and the transactions, so CtrlSum
				// always matches the amounts that are written.
				total += paiementSalarie.MontantPaiement;
				// EndToEndId is the employee's code. Each amount is written with two decimals and
				// a dot, whatever the current culture, so 1500.5 becomes 1500.50.
				transactions.Add(new System.Xml.Linq.XElement(ns + "CdtTrfTxInf",
					new System.Xml.Linq.XElement(ns + "PmtId", new System.Xml.Linq.XElement(ns + "EndToEndId", paiementSalarie.Salarie.Code)),
					new System.Xml.Linq.XElement(ns + "Amt", new System.Xml.Linq.XElement(ns + "InstdAmt", new System.Xml.Linq.XAttribute("Ccy", "EUR"), paiementSalarie.MontantPaiement.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))),
					new System.Xml.Linq.XElement(ns + "CdtrAgt", new System.Xml.Linq.XElement(ns + "FinInstnId", new System.Xml.Linq.XElement(ns + "BIC", paiementSalarie.CodeBIC))),
					new System.Xml.Linq.XElement(ns + "Cdtr", new System.Xml.Linq.XElement(ns + "Nm", paiementSalarie.NomSalarie)),
					new System.Xml.Linq.XElement(ns + "CdtrAcct", new System.Xml.Linq.XElement(ns + "Id", new System.Xml.Linq.XElement(ns + "IBAN", paiementSalarie.IBAN))),
					new System.Xml.Linq.XElement(ns + "RmtInf", new System.Xml.Linq.XElement(ns + "Ustrd", "SALAIRE"))));
			}
			// Both the group header and the payment block carry these same count and sum values,
			// because the file holds only one payment block.
			string nombre = transactions.Count.ToString();
			string somme = total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
			// Joins the emitter number and the execution date as yyyyMMdd. The result serves as
			// both the message id and the payment block id, so two files for the same emitter and
			// date share the same reference.
			string reference = emetteur.NoEmetteur + emetteur.Paiement.DateExecution.ToDateTime().ToString("yyyyMMdd");
			// CreDtTm takes the local clock at generation time, with no time zone suffix. The
			// requested execution date comes from the parent Paiement.
			System.Xml.Linq.XElement document = new System.Xml.Linq.XElement(ns + "Document",
				new System.Xml.Linq.XElement(ns + "CstmrCdtTrfInitn",
					new System.Xml.Linq.XElement(ns + "GrpHdr",
						new System.Xml.Linq.XElement(ns + "MsgId", reference),
						new System.Xml.Linq.XElement(ns + "CreDtTm", System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
						new System.Xml.Linq.XElement(ns + "NbOfTxs", nombre),
						new System.Xml.Linq.XElement(ns + "CtrlSum", somme),
						new System.Xml.Linq.XElement(ns + "InitgPty", new System.Xml.Linq.XElement(ns + "Nm", emetteur.LibelleEtablissement))),
					new System.Xml.Linq.XElement(ns + "PmtInf",
						new System.Xml.Linq.XElement(ns + "PmtInfId", reference),
						new System.Xml.Linq.XElement(ns + "PmtMtd", "TRF"),
						new System.Xml.Linq.XElement(ns + "NbOfTxs", nombre),
						new System.Xml.Linq.XElement(ns + "CtrlSum", somme),
						new System.Xml.Linq.XElement(ns + "PmtTpInf",
							new System.Xml.Linq.XElement(ns + "SvcLvl", new System.Xml.Linq.XElement(ns + "Cd", "SEPA")),
							new System.Xml.Linq.XElement(ns + "CtgyPurp", new System.Xml.Linq.XElement(ns + "Cd", "SALA"))),
						new System.Xml.Linq.XElement(ns + "ReqdExctnDt", emetteur.Paiement.DateExecution.ToDateTime().ToString("yyyy-MM-dd")),
						new System.Xml.Linq.XElement(ns + "Dbtr", new System.Xml.Linq.XElement(ns + "Nm", emetteur.LibelleEtablissement)),
						new System.Xml.Linq.XElement(ns + "DbtrAcct", new System.Xml.Linq.XElement(ns + "Id", new System.Xml.Linq.XElement(ns + "IBAN", emetteur.IBAN))),
						new System.Xml.Linq.XElement(ns + "DbtrAgt", new System.Xml.Linq.XElement(ns + "FinInstnId", new System.Xml.Linq.XElement(ns + "BIC", emetteur.CodeBIC))),
						new System.Xml.Linq.XElement(ns + "ChrgBr", "SLEV"),
						transactions)));
			// The file is stored on the emitter in a transaction of its own (as the CFONB file is).
			using (Valdera.Kernel.Meta.UbiTransactionScope scope = new Valdera.Kernel.Meta.UbiTransactionScope(emetteur.MainManager))
			using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
			{
				// Saving through XDocument writes the UTF-8 declaration given here ahead of the
				// root element.
				new System.Xml.Linq.XDocument(new System.Xml.Linq.XDeclaration("1.0", "UTF-8", null), document).Save(memoryStream);
				emetteur.FichierSEPA = memoryStream.ToArray();
				// The commit comes only after FichierSEPA has been assigned. If an exception
				// occurs earlier, the scope is disposed without being committed.
				scope.Commit();
			}
		}

		public byte[] EditionBordereau
		{
			get { return this.BytesPropertyValue(this.Model.EditionBordereauProperty); }
			set { this.SetBytesPropertyValue(this.Model.EditionBordereauProperty, value); }
		}

		/// <summary>
		/// Filled by AjouteTotalVirementsCFONB after the final flush.
		/// </summary>
		public byte[] FichierCFONB
		{
			get { return this.BytesPropertyValue(this.Model.FichierCFONBProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierCFONBProperty, value); }
		}

		/// <summary>
		/// Filled by AjouteContenuSEPA inside its own transaction scope.
		/// </summary>
		public byte[] FichierSEPA
		{
			get { return this.BytesPropertyValue(this.Model.FichierSEPAProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierSEPAProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : PaiementEmetteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PaiementEmetteurObject), "IPaiementEmetteur")
			{
				// The context is built after base construction because it needs the finished
				// factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PaiementEmetteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PaiementEmetteurModel model) : base(model)
				{
				}
			}
		}

		private PaiementEmetteurObject(PaiementEmetteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CleRIB
		{
			get { return this.StringPropertyValue(this.Model.CleRIBProperty); }
			set { this.SetStringPropertyValue(this.Model.CleRIBProperty, value); }
		}

		public string CodeBanque
		{
			get { return this.StringPropertyValue(this.Model.CodeBanqueProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeBanqueProperty, value); }
		}

		public string CodeGuichet
		{
			get { return this.StringPropertyValue(this.Model.CodeGuichetProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeGuichetProperty, value); }
		}

		public string NoCompte
		{
			get { return this.StringPropertyValue(this.Model.NoCompteProperty); }
			set { this.SetStringPropertyValue(this.Model.NoCompteProperty, value); }
		}

		public string NoEmetteur
		{
			get { return this.StringPropertyValue(this.Model.NoEmetteurProperty); }
			set { this.SetStringPropertyValue(this.Model.NoEmetteurProperty, value); }
		}

		public Guid IdPaiement
		{
			get { return this.GuidPropertyValue(this.Model.IdPaiementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaiementProperty, value); }
		}

		public string LibelleCompte
		{
			get { return this.StringPropertyValue(this.Model.LibelleCompteProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleCompteProperty, value); }
		}

		public string LibelleEtablissement
		{
			get { return this.StringPropertyValue(this.Model.LibelleEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleEtablissementProperty, value); }
		}

		public string DomiciliationEtablissement
		{
			get { return this.StringPropertyValue(this.Model.DomiciliationEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.DomiciliationEtablissementProperty, value); }
		}

		public string IBAN
		{
			get { return this.StringPropertyValue(this.Model.IBANProperty); }
			set { this.SetStringPropertyValue(this.Model.IBANProperty, value); }
		}

		public string CodeBIC
		{
			get { return this.StringPropertyValue(this.Model.CodeBICProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeBICProperty, value); }
		}

		public string NumeroVoie
		{
			get { return this.StringPropertyValue(this.Model.NumeroVoieProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroVoieProperty, value); }
		}

		public string Complement
		{
			get { return this.StringPropertyValue(this.Model.ComplementProperty); }
			set { this.SetStringPropertyValue(this.Model.ComplementProperty, value); }
		}

		public string CodePostal
		{
			get { return this.StringPropertyValue(this.Model.CodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePostalProperty, value); }
		}

		public string Ville
		{
			get { return this.StringPropertyValue(this.Model.VilleProperty); }
			set { this.SetStringPropertyValue(this.Model.VilleProperty, value); }
		}

		public string CodePaysISO2
		{
			get { return this.StringPropertyValue(this.Model.CodePaysISO2Property); }
			set { this.SetStringPropertyValue(this.Model.CodePaysISO2Property, value); }
		}

		public string Siret
		{
			get { return this.StringPropertyValue(this.Model.SiretProperty); }
			set { this.SetStringPropertyValue(this.Model.SiretProperty, value); }
		}

		/// <summary>
		/// Nullable: in AjouteContenuSEPA, null behaves like FormatPain03.
		/// </summary>
		public FormatSEPA? NormeSEPA
		{
			get { return (FormatSEPA?) this.EnumPropertyValue(this.Model.NormeSEPAProperty); }
			set { this.SetEnumPropertyValue(this.Model.NormeSEPAProperty, value); }
		}

		/// <summary>
		/// Supplies the header's line count and total, and the records or transactions of both
		/// files, one per entry.
		/// </summary>
		public UbiList<IPaiementSalarie> PaiementsSalarie
		{
			get { return (UbiList<IPaiementSalarie>) this.CollectionPropertyValue(this.Model.PaiementsSalarieProperty); }
		}

		/// <summary>
		/// Finds one payment through the salary payment model's SecondaryKey, using this emitter's
		/// InstanceId and the employee id, rather than scanning PaiementsSalarie.
		/// </summary>
		public IPaiementSalarie GetFromPaiementsSalarie(Guid idSalarie)
		{
			return (IPaiementSalarie)World.PaiementsModel.PaiementSalarieModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idSalarie);
		}

		/// <summary>
		/// The parent payment run. InitialiseEdition reads its dates, and both file builders read
		/// its execution date.
		/// </summary>
		public IPaiement Paiement
		{
			get { return (IPaiement) this.GetPropertyValue(this.Model.PaiementProperty); }
			set { this.SetPropertyValue(this.Model.PaiementProperty, value); }
		}

		/// <summary>
		/// The cast holds because the constructor only accepts a PaiementEmetteurModel, which it
		/// passes to the base as the model.
		/// </summary>
		private new PaiementEmetteurModel Model
		{
			get { return (PaiementEmetteurModel) this.GetFactory(); }
		}
	}
}
