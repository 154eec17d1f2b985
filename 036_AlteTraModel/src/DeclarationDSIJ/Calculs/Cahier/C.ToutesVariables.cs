/*
 * Typed single-value wrappers and packaged declaration sections built on base classes defined
 * elsewhere. The Simple_ types wrap one string or decimal and set per-type constraints such as
 * length bounds, digit counts or a date pattern. Type converters and implicit operators turn plain
 * strings and decimals into these wrappers. The Package_ types create their owned child objects in
 * their constructors, expose them through GetEnfants, and decide through EstDansFlux whether they
 * belong in the output. Most of those decisions read the form type through a parent salarié
 * context. Two list types re-sort on every Add, and some XML-facing properties return null or a
 * freshly built list depending on the form type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using AlteTra.Model.Main;
using System.Text.RegularExpressions;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier {
	#region [classes simples]
	/// <summary>
	/// TypeConverter routes type-descriptor conversions to Simple_CodeTypeRepriseActiviteConverter.
	/// The two implicit operators map null to null in both directions and otherwise wrap or unwrap
	/// Valeur, so a plain string can be assigned wherever this type is expected.
	/// </summary>
	[global::System.Serializable(), TypeConverter(typeof(Simple_CodeTypeRepriseActiviteConverter))]
	public class Simple_CodeTypeRepriseActivite : Base_7295 {
		/// <summary>
		/// Reachable from outside only through the implicit string conversion, which hands the raw
		/// string to the base value constructor.
		/// </summary>
		protected Simple_CodeTypeRepriseActivite(string value): base(value) {}
		public static implicit operator string(Simple_CodeTypeRepriseActivite x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_CodeTypeRepriseActivite(string y) { if (y != null) return new Simple_CodeTypeRepriseActivite(y); else return null; }
		public Simple_CodeTypeRepriseActivite() {}
		public Simple_CodeTypeRepriseActivite(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		/// <summary>
		/// Both length bounds are 3, so exactly one length fits between them. The obsolete
		/// identifier types below follow the same pattern with their own bounds.
		/// </summary>
		[Obsolete] internal class Simple_CPAM: Simple_NumeroIdentite {
			public Simple_CPAM(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		protected override int LongueurMin { get { return 3; } }
		protected override int LongueurMax { get { return 3; } }
	}

		/// <summary>
		/// Both bounds are 2, so only two-character values fall between them.
		/// </summary>
		[Obsolete] internal class Simple_CRAM: Simple_NumeroIdentite {
			public Simple_CRAM(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		protected override int LongueurMin { get { return 2; } }
		protected override int LongueurMax { get { return 2; } }
	}

	[global::System.Serializable()]
	public class Simple_Date : Base_2380 {
		public Simple_Date() {}
		public Simple_Date(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }

		/// <summary>
		/// The pattern asks for four digits, a hyphen, two digits, a hyphen and two digits. A new
		/// Regex is built on each read of the property.
		/// </summary>
		protected override Regex Pattern { get { return new Regex(@"\d{4}-\d{2}-\d{2}"); } }
	}

		/// <summary>
		/// Declares no length overrides, so it keeps whatever bounds Simple_NumeroIdentite defines.
		/// </summary>
		[Obsolete] internal class Simple_DSINDS: Simple_NumeroIdentite {
			public Simple_DSINDS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_ElementMateriel: Simple_Circonstance {
			public Simple_ElementMateriel(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		/// <summary>
		/// Min and max are both 9, which fixes a single length.
		/// </summary>
		[Obsolete] internal class Simple_FINESS: Simple_NumeroIdentite {
			public Simple_FINESS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		protected override int LongueurMin { get { return 9; } }
		protected override int LongueurMax { get { return 9; } }
	}

		[Obsolete] internal class Simple_HT: Simple_Montant {
			public Simple_HT(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	[global::System.Serializable()]
	public class Simple_IndiceRepetition : Base_3286 {
		public Simple_IndiceRepetition() {}
		public Simple_IndiceRepetition(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }

		/// <summary>
		/// Accepts anything from 1 to 38 characters, the same bounds used by the address and
		/// street-name types below.
		/// </summary>
		protected override int LongueurMin { get { return 1; } }
		protected override int LongueurMax { get { return 38; } }
	}

		[Obsolete] internal class Simple_LASER: Simple_NumeroIdentite {
			public Simple_LASER(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		/// <summary>
		/// Both bounds are 22, the same as Simple_VITALE1.
		/// </summary>
		protected override int LongueurMin { get { return 22; } }
		protected override int LongueurMax { get { return 22; } }
	}

		[Obsolete] internal class Simple_LibSpecialitePS: Simple_AttributProfessionnel {
			public Simple_LibSpecialitePS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_LieuAccident: Simple_Circonstance {
			public Simple_LieuAccident(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	internal class Simple_LigneAdresseConverter : Base_3286Converter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// Convert.ToString turns any incoming object into text, and the implicit operator on
			// Simple_LigneAdresse builds the instance from it. No null check is made before the
			// conversion, unlike Simple_MontantConverter.
			return ((Simple_LigneAdresse)Convert.ToString(value));
		}
	}

	[global::System.Serializable(), TypeConverter(typeof(Simple_LigneAdresseConverter))]
	public class Simple_LigneAdresse : Base_3286 {
		protected Simple_LigneAdresse(string value): base(value) {}
		public static implicit operator string(Simple_LigneAdresse x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_LigneAdresse(string y) { if (y != null) return new Simple_LigneAdresse(y); else return null; }
		public Simple_LigneAdresse() {}
		public Simple_LigneAdresse(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
		/// <summary>
		/// With bounds 1 and 38, a one-character line and a 38-character line are inside the range,
		/// while a 39-character line is outside it.
		/// </summary>
		protected override int LongueurMin { get { return 1; } }
		protected override int LongueurMax { get { return 38; } }
	}

	internal class Simple_MontantConverter : Base_5004Converter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// Null is checked first and returned as null, so it never reaches Convert.ToDecimal. A
			// non-numeric string there raises FormatException, and the cast relies on a decimal
			// conversion declared on Simple_Montant.
			if (value != null)
				return (Simple_Montant)Convert.ToDecimal(value);

			return null;
		}
	}

	[global::System.Serializable()]
	public class Simple_MotifArret : Simple_CodeCause {
		public Simple_MotifArret() {}
		public Simple_MotifArret(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_MotifSanction: Simple_CodeCause {
			public Simple_MotifSanction(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_MRG: Simple_Montant {
			public Simple_MRG(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_NatureExercice: Simple_AttributProfessionnel {
			public Simple_NatureExercice(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_NET: Simple_Montant {
			public Simple_NET(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	internal class Simple_NumeroIdentiteConverter : Base_3039Converter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// The result is a plain Simple_NumeroIdentite. The derived converters below override
			// this method so they return their own subtype instead.
			return((Simple_NumeroIdentite)Convert.ToString(value));
		}
	}

	internal class Simple_NIRConverter : Simple_NumeroIdentiteConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// Without this override, Simple_NIR values would come back from the inherited
			// converter as the base identifier type.
			return((Simple_NIR)Convert.ToString(value));
		}
	}

	[global::System.Serializable(), TypeConverter(typeof(Simple_NIRConverter))]
	public class Simple_NIR : Simple_NumeroIdentite {
		protected Simple_NIR(string value): base(value) {}
		public static implicit operator string(Simple_NIR x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_NIR(string y) { if (y != null) return new Simple_NIR(y); else return null; }
		/// <summary>
		/// The parameterless constructor is protected here and on Simple_SIRET, whereas most other
		/// wrappers expose it publicly.
		/// </summary>
		protected Simple_NIR() { }
		public Simple_NIR(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
		/// <summary>
		/// Both bounds are 15, so only 15-character values fit. A 14-character value is below the
		/// minimum and a 16-character value is above the maximum.
		/// </summary>
		protected override int LongueurMin { get { return 15; } }
		protected override int LongueurMax { get { return 15; } }
	}

	internal class Simple_NomVoieConverter : Base_3286Converter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// Same string-then-implicit-cast route as the address-line converter, targeting
			// Simple_NomVoie.
			return ((Simple_NomVoie)Convert.ToString(value));
		}
	}

	[global::System.Serializable(), TypeConverter(typeof(Simple_NomVoieConverter))]
	public class Simple_NomVoie : Base_3286 {
		protected Simple_NomVoie(string value): base(value) {}
		public static implicit operator string(Simple_NomVoie x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_NomVoie(string y) { if (y != null) return new Simple_NomVoie(y); else return null; }
		public Simple_NomVoie() {}
		public Simple_NomVoie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
		protected override int LongueurMin { get { return 1; } }
		protected override int LongueurMax { get { return 38; } }
	}

		[Obsolete] internal class Simple_NTPPRS: Simple_NumeroIdentite {
			public Simple_NTPPRS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	[global::System.Serializable()]
	public class Simple_NumeroVoie : Base_3286 {
		public Simple_NumeroVoie() {}
		public Simple_NumeroVoie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }

		protected override int LongueurMin { get { return 1; } }
		/// <summary>
		/// Bounds 1 and 4: a value such as "12" fits, while a five-character value exceeds the
		/// maximum.
		/// </summary>
		protected override int LongueurMax { get { return 4; } }
	}

	[global::System.Serializable()]
	public class Simple_NumSeq : Base_1050 {
		public Simple_NumSeq() {}
		public Simple_NumSeq(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_ORGIR: Simple_NumeroIdentite {
			public Simple_ORGIR(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		/// <summary>
		/// Unlike the fixed-length identifiers, this one allows a range: 9 or 10 characters.
		/// </summary>
		protected override int LongueurMin { get { return 9; } }
		protected override int LongueurMax { get { return 10; } }
	}

		[Obsolete] internal class Simple_Profession: Simple_TitreQualite {
			public Simple_Profession(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_PSAM: Simple_NumeroIdentite {
			public Simple_PSAM(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		protected override int LongueurMin { get { return 9; } }
		protected override int LongueurMax { get { return 9; } }
	}

		[Obsolete] internal class Simple_REF: Simple_Montant {
			public Simple_REF(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_REV: Simple_Montant {
			public Simple_REV(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_RPPS: Simple_NumeroIdentite {
			public Simple_RPPS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		/// <summary>
		/// Both bounds are 11, which fixes the length.
		/// </summary>
		protected override int LongueurMin { get { return 11; } }
		protected override int LongueurMax { get { return 11; } }
	}

	internal class Simple_SIRETConverter : Simple_NumeroIdentiteConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
			// Returns a Simple_SIRET through its implicit string conversion rather than the base
			// identifier type.
			return((Simple_SIRET)Convert.ToString(value));
		}
	}

	[global::System.Serializable(), TypeConverter(typeof(Simple_SIRETConverter))]
	public class Simple_SIRET : Simple_NumeroIdentite {
		protected Simple_SIRET(string value): base(value) {}
		public static implicit operator string(Simple_SIRET x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_SIRET(string y) { if (y != null) return new Simple_SIRET(y); else return null; }
		protected Simple_SIRET() { }
		public Simple_SIRET(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
		/// <summary>
		/// Both bounds are 14, so only 14-character values fit.
		/// </summary>
		protected override int LongueurMin { get { return 14; } }
		protected override int LongueurMax { get { return 14; } }
	}

		[Obsolete] internal class Simple_SpecialitePS: Simple_AttributProfessionnel {
			public Simple_SpecialitePS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	[global::System.Serializable()]
	public class Simple_Taux : Base_5482 {
		protected Simple_Taux(decimal value): base(value) {}
		/// <summary>
		/// The nullable conversions map a null wrapper or an empty decimal? to null. A null value
		/// is never turned into zero.
		/// </summary>
		public static implicit operator decimal?(Simple_Taux x) { if (x!= null) return x.Valeur; else return null; }
		public static implicit operator Simple_Taux(decimal? y) { if (y.HasValue) return new Simple_Taux(y.Value); else return null; }
		/// <summary>
		/// The conversion to non-nullable decimal throws a plain Exception on null, so code
		/// assigning a Simple_Taux to a decimal must first make sure it is set.
		/// </summary>
		public static implicit operator decimal(Simple_Taux x) { if (x != null) return x.Valeur; else throw new Exception("Decimal can't be null"); }
		/// <summary>
		/// Converting from a plain decimal always builds a new wrapper, because a non-nullable
		/// decimal cannot be null.
		/// </summary>
		public static implicit operator Simple_Taux(decimal y) { return new Simple_Taux(y); }
		public Simple_Taux() {}
		public Simple_Taux(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
		/// <summary>
		/// Declares 3 digits and 0 decimals as this type's numeric limits.
		/// </summary>
		protected override int NbChiffres { get { return 3; } }
		protected override int NbDecimales { get { return 0; } }
	}

		[Obsolete] internal class Simple_TTC: Simple_Montant {
			public Simple_TTC(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_TVA: Simple_Montant {
			public Simple_TVA(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	[global::System.Serializable()]
	public class Simple_TypeContratTravail : Base_7433 {
		public Simple_TypeContratTravail() {}
		public Simple_TypeContratTravail(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

	[global::System.Serializable()]
	public class Simple_TypeVoie : Base_3286 {
		public Simple_TypeVoie() {}
		public Simple_TypeVoie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }

		protected override int LongueurMin { get { return 1; } }
		/// <summary>
		/// Shares the 1 to 38 character bounds of the other address parts, except
		/// Simple_NumeroVoie.
		/// </summary>
		protected override int LongueurMax { get { return 38; } }
	}

		[Obsolete] internal class Simple_URSSAF: Simple_NumeroIdentite {
			public Simple_URSSAF(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}

		[Obsolete] internal class Simple_V1: Simple_NumeroIdentite {
			public Simple_V1(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		/// <summary>
		/// Both bounds are 17.
		/// </summary>
		protected override int LongueurMin { get { return 17; } }
		protected override int LongueurMax { get { return 17; } }
	}

		[Obsolete] internal class Simple_VITALE1: Simple_NumeroIdentite {
			public Simple_VITALE1(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}

		protected override int LongueurMin { get { return 22; } }
		protected override int LongueurMax { get { return 22; } }
	}

		[Obsolete] internal class Simple_ZoneTarif: Simple_AttributProfessionnel {
			public Simple_ZoneTarif(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur) {}
	}
	#endregion

	#region [classes packageables]
	/// <summary>
	/// Counts as part of the output only when the work-stoppage form type is AT.
	/// </summary>
	[global::System.Serializable()]
	public class Package_Accident: Class_Accident {
		#region [Contournements de dépendances circulaires]
		private Package_ContexteSalarie_Plus _salarie;
        /// <summary>
        /// Chains to the public constructor with a null parent, so _salarie stays null on objects
        /// built this way.
        /// </summary>
        private Package_Accident() : this(null) { }
		#endregion

		public Package_Accident(Class_Base parent) : base(parent) {
          // The as-cast leaves _salarie null whenever the parent is not a
          // Package_ContexteSalarie_Plus.
          _salarie = parent as Package_ContexteSalarie_Plus;
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
            // Returns a new list copied from the base children, so callers can change it without
            // touching the base list. No children are added here.
            System.Collections.Generic.List<Class_Base> enfants = new System.Collections.Generic.List<Class_Base>(base.GetEnfants());
			return enfants;
		}

		public override bool EstDansFlux() 
		{
            // Reads the form type through _salarie.ArretDeTravail, so the parent must be a
            // Package_ContexteSalarie_Plus whose ArretDeTravail is set when this is called.
            return _salarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT;
        }
	}

	/// <summary>
	/// Counterpart of Package_Accident: included only for the Maladie form type.
	/// </summary>
	[global::System.Serializable()]
	public class Package_Activite: Class_Activite {
		#region [Contournements de dépendances circulaires]
        private Package_ContexteSalarie_Plus _salarie;
        private Package_Activite() : this(null) { }
        #endregion

		public Package_Activite(Class_Base parent) : base(parent) {
          _salarie = parent as Package_ContexteSalarie_Plus;
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
            System.Collections.Generic.List<Class_Base> enfants = new System.Collections.Generic.List<Class_Base>(base.GetEnfants());
			return enfants;
		}


		public override bool EstDansFlux() {
            // Same dependency on the parent context as Package_Accident, but it tests for Maladie
            // instead of AT.
            return _salarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.Maladie;
        }
	}

	[global::System.Serializable()]
	public class Package_ArretDeTravail: Class_ArretDeTravail {
		/// <summary>
		/// Created once in the constructor with this object as parent, and never replaced, since
		/// neither property below can change it.
		/// </summary>
		private Class_ReprisedActivite _reprisedActivite;
        private Package_ArretDeTravail() : this(null) { }

		public Package_ArretDeTravail(Class_Base parent) : base(parent) {
			_reprisedActivite = new Class_ReprisedActivite(this);
		}
		[XmlElement("ReprisedActivite")]
		public Class_ReprisedActivite ReprisedActivite_ForXml {
		 // Returning null for the InterruptionSup6Mois form type makes XmlSerializer leave the
		 // ReprisedActivite element out. For any other form type the single child is written.
		 get{ if (Salarie.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois) return null;
			 else return _reprisedActivite;}
		 // The setter exists only to satisfy the property shape; any assignment throws.
		 set { throw new Exception("Cannot set read-only property "); }
		}
		/// <summary>
		/// XmlIgnore stops the serializer from writing the same child a second time under this
		/// name. Code reads the child here whatever the form type.
		/// </summary>
		[XmlIgnore]
		public Class_ReprisedActivite ReprisedActivite {
		 get{ return _reprisedActivite; }
		}

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
			// The child is always appended, even when ReprisedActivite_ForXml hides it, so
			// anything walking GetEnfants still reaches it.
			return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							_reprisedActivite
							};
		}
	}

	[global::System.Serializable()]
	public class Package_DestinataireReglement: Class_DestinataireReglement {
        private Package_DestinataireReglement() : this(null) { }

		public Package_DestinataireReglement(Class_Base parent) : base(parent) {
		}

		/// <summary>
		/// Returns a copy of the base children with nothing added, the same as Package_Accident.
		/// </summary>
		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
            System.Collections.Generic.List<Class_Base> enfants = new System.Collections.Generic.List<Class_Base>(base.GetEnfants());
			 return enfants;
		}
	}

	[global::System.Serializable()]
	public class Package_Emetteur: Class_Emetteur {
		/// <summary>
		/// Contact person owned by the emitter and created in the constructor.
		/// </summary>
		private Class_Pphysique _pphysique;
        private Package_Emetteur() : this(null) { }

		public Package_Emetteur(Class_Base parent) : base(parent) {
          _pphysique = new Class_Pphysique(this);
        }

		public Class_Pphysique Pphysique {
          get{ return _pphysique; }
          // Having a setter makes this a read/write property, which XmlSerializer needs to write a
          // non-collection member. Assigning it throws, so the child from the constructor stays in
          // place.
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
          // Puts the contact person after the inherited children.
          return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							   _pphysique
		};
		}

		/// <summary>
		/// Maps the three contact property names to their own messages. Any other name falls
		/// through to the base message.
		/// </summary>
		public override string MessageChampObligatoire(string propertyName) {
			if (propertyName == "Contact")	return " - Emetteur : le contact est obligatoire.";
			if (propertyName == "Usage")	return " - Emetteur : le nom du contact est obligatoire.";
			if (propertyName == "Prenom")	return " - Emetteur : le prénom du contact est obligatoire.";
			return base.MessageChampObligatoire(propertyName);
		}

		/// <summary>
		/// Checks run in order and return at the first failure. For example, a contact with a
		/// surname but an empty first name yields the Prenom message, and base.Verifie runs only
		/// when all three checks pass.
		/// </summary>
		protected override string Verifie() {
			if(Pphysique == null || Pphysique.Nom == null)			return MessageChampObligatoire("Contact");
			if(string.IsNullOrEmpty(Pphysique.Nom.Usage))			return MessageChampObligatoire("Usage");
			if(string.IsNullOrEmpty(Pphysique.Nom.Prenom))			return MessageChampObligatoire("Prenom");
			return base.Verifie();
		}
	}

	[global::System.Serializable()]
	public class Package_Employeur: Class_Employeur {
		/// <summary>
		/// Legal-entity child created in the constructor and exposed read-only, as the contact
		/// person is in Package_Emetteur.
		/// </summary>
		private Class_Pmorale _pmorale;
        private Package_Employeur() : this(null) { }

		public Package_Employeur(Class_Base parent) : base(parent) {
          	_pmorale = new Class_Pmorale(this);
        }

		public Class_Pmorale Pmorale {
          get { return _pmorale; }
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
			// Appends the legal-entity child so traversal through GetEnfants includes it.
			return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							_pmorale
};
		}
	}

	[global::System.Serializable()]
	public class Package_Enfant: Class_Enfant {
		/// <summary>
		/// Each Package_Enfant owns its own person record, with the package as that record's
		/// parent.
		/// </summary>
		private Class_Pphysique _pphysique;
        private Package_Enfant() : this(null) { }

		public Package_Enfant(Class_Base parent) : base(parent) {
          _pphysique = new Class_Pphysique(this);
        }

		public Class_Pphysique Pphysique {
          get{ return _pphysique; }
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
           // Appends the person record to a copy of the inherited children.
           return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
																_pphysique
          };
		}
	}

	[global::System.Serializable()]
	public class Package_EtablissementAttache: Class_EtablissementAttache {
      private Package_ContexteSalarie_Plus _salarie;
      private Class_Pmorale _pmorale;
      private Package_EtablissementAttache() : this(null) { }

		public Package_EtablissementAttache(Class_Base parent) : base(parent) {
          _pmorale = new Class_Pmorale(this);
          // The as-cast yields null for any other parent type, which EstDansFlux would then
          // dereference.
          _salarie = parent as Package_ContexteSalarie_Plus;
        }

		public Class_Pmorale Pmorale {
          get { return _pmorale; }
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
			return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							   _pmorale
		};
		}


		public override bool EstDansFlux() 
		{
            // Included only for the AT form type, the same test as Package_Accident.
            return _salarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT;
        }
	}

	[global::System.Serializable()]
	public class Package_Interlocuteur: Class_Interlocuteur {
      /// <summary>
      /// Person record of the contact, built together with the package.
      /// </summary>
      private Class_Pphysique _pphysique;
      private Package_Interlocuteur() : this(null) { }

		public Package_Interlocuteur(Class_Base parent) : base(parent) {
          _pphysique = new Class_Pphysique(this);
        }

		public Class_Pphysique Pphysique {
          get{ return _pphysique; }
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
          // Adds the person record after the inherited children.
          return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							   _pphysique
		};
		}
	}

    /// <summary>
    /// List of entitlement proofs kept in ascending Indice order after each Add.
    /// </summary>
    public class ListeJustificatifDeDroits : System.Collections.Generic.List<Package_JustificatifDeDroits>
    {
        public ListeJustificatifDeDroits()
        {
        }

        public ListeJustificatifDeDroits(System.Collections.Generic.List<Package_JustificatifDeDroits> liste) :
            this()
        {
            // AddRange is List's own method, not the new Add below, so the items passed in keep
            // their given order until the next Add sorts the list.
            this.AddRange(liste);
        }

        /// <summary>
        /// "new" hides List.Add rather than overriding it, so calls made through a
        /// List&lt;Package_JustificatifDeDroits&gt; reference skip the sort.
        /// </summary>
        public new void Add(Package_JustificatifDeDroits justificatif)
        {
            base.Add(justificatif);

            // The whole list is re-sorted on each Add. Indices 3 and 1 followed by an added 2 end
            // up as 1, 2, 3. List.Sort is not stable, so items with equal Indice may swap places.
            this.Sort(delegate(Package_JustificatifDeDroits item1, Package_JustificatifDeDroits item2)
            {
                return (item1.Indice.CompareTo(item2.Indice));
            });
        }

    }
    
	[global::System.Serializable()]
	public class Package_JustificatifDeDroits: Class_JustificatifDeDroits {
        private Package_ContexteSalarie_Plus _salarie;
        /// <summary>
        /// Passes a null parent and index 0, so _salarie is null on objects built this way.
        /// </summary>
        private Package_JustificatifDeDroits() : this(null, 0) { }

        public Package_JustificatifDeDroits(Class_Base parent, int indice) : base(parent, indice)
        {
            _salarie = parent as Package_ContexteSalarie_Plus;

        }

        protected override System.Collections.Generic.List<Class_Base> GetEnfants()
        {
            System.Collections.Generic.List<Class_Base> enfants = new System.Collections.Generic.List<Class_Base>(base.GetEnfants());
            return enfants;
        }

        public override bool EstDansFlux()
        {
            // In the output unless the return-to-work type equals one of the three
            // RepriseActivite_Type constants. Every other value, including one not set to those
            // constants, counts as included.
            return _salarie.ArretDeTravail.ReprisedActivite.Type != RepriseActivite_Type_RPE
                && _salarie.ArretDeTravail.ReprisedActivite.Type != RepriseActivite_Type_TPE
                && _salarie.ArretDeTravail.ReprisedActivite.Type != RepriseActivite_Type_MME;
        }
    }


	[global::System.Serializable()]
	public class Package_MedecinDuTravail: Class_MedecinDuTravail {
      /// <summary>
      /// Person record of the occupational doctor, created with this package as its parent.
      /// </summary>
      private Class_Pphysique _pphysique;
      private Package_MedecinDuTravail() : this(null) { }

		public Package_MedecinDuTravail(Class_Base parent) : base(parent) {
          _pphysique = new Class_Pphysique(this);
        }

		public Class_Pphysique Pphysique {
          get{ return _pphysique; }
          set { throw new Exception("Cannot set read-only property "); }
        }

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
          // Appends the doctor's person record to the copied children.
          return new System.Collections.Generic.List<Class_Base>(base.GetEnfants()){
							   _pphysique
		};
		}
	}

    /// <summary>
    /// Wage list kept sorted by end date after each Add, with the same caveat as
    /// ListeJustificatifDeDroits: only calls to this Add re-sort it.
    /// </summary>
    public class ListeSalaires : System.Collections.Generic.List<Package_Salaire>
    {
        public ListeSalaires()
        {
        }

        /// <summary>
        /// Items added through this constructor stay in the given order, because AddRange does not
        /// sort.
        /// </summary>
        public ListeSalaires(System.Collections.Generic.List<Package_Salaire> liste) :
            this()
        {
            this.AddRange(liste);
        }

        public new void Add(Package_Salaire salaire)
        {
            base.Add(salaire);

            //Tri en ordre décroissant sur les dates de fin
            this.Sort(delegate(Package_Salaire item1, Package_Salaire item2)
            {
                // Negating the comparer reverses it. End dates in March, January and February,
                // compared within one year, come out as March, February, January. Where null dates
                // go depends on PaieOutils.CompareNullableProperty.
                return (-1 * AlteTra.Model.Main.PaieOutils.CompareNullableProperty(item1.Fin, item2.Fin));
            });
        }

        public Package_Salaire FindByDates(DateTime? debut, DateTime? fin)
        {
            // Returns the first wage whose start and end both equal the arguments, or null if none
            // match. Nullable equality treats two nulls as equal, so passing null for both finds
            // an item with neither date set.
            return this.Find(delegate(Package_Salaire item)
            {
                return ((item.Debut == debut) && (item.Fin == fin));
            });
        }
    }

	[global::System.Serializable()]
	public class Package_Salaire: Class_Salaire {
		#region [Contournements de dépendances circulaires]
		/// <summary>
		/// The as-cast leaves _revenu null unless the parent is a Package_Revenu, and
		/// _remplitInterruptions reads its form type.
		/// </summary>
		private Package_Revenu _revenu;
        private Package_Salaire() : this(null) { }
		#endregion

		public Package_Salaire(Class_Base parent) : base(parent) {
          _revenu = parent as Package_Revenu; }

		/// <summary>
		/// Builds a new interruption list on each call, creating fresh objects every time rather
		/// than caching them.
		/// </summary>
		private System.Collections.Generic.List<Class_InterruptiondActivite> _remplitInterruptions()
		{
			System.Collections.Generic.List<Class_InterruptiondActivite> interruptions = new System.Collections.Generic.List<Class_InterruptiondActivite>();
			// For any form type other than InterruptionSup6Mois, the result is an empty list.
			if (_revenu.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
			{
					// An empty but non-null motif list produces one interruption with a null
					// motif. A null list produces none at all.
					if (UI_Interruption_Motifs != null && UI_Interruption_Motifs.Count == 0)
					{
						Class_InterruptiondActivite interruption = new Class_InterruptiondActivite(this, null
																, UI_Interruption_TravailleReel
																, UI_Interruption_TravailleTheorique
																, UI_Interruption_SalaireRetabli
															);
						if (interruption.EstDansFlux()) interruptions.Add(interruption);
					}

					if (UI_Interruption_Motifs != null)
					foreach(string motif in UI_Interruption_Motifs){
					    Class_InterruptiondActivite interruption = new Class_InterruptiondActivite(this, motif
														, UI_Interruption_TravailleReel
														, UI_Interruption_TravailleTheorique
														, UI_Interruption_SalaireRetabli
														);
							// An interruption is kept only when its own EstDansFlux says it
							// belongs in the output.
							if (interruption.EstDansFlux()) interruptions.Add(interruption);
					}
			}
			return interruptions;
		}

		[XmlElement(ElementName="InterruptiondActivite")] 
		public System.Collections.Generic.List<Class_InterruptiondActivite> InterruptionsActivite {
			get{ 
				return _remplitInterruptions();
			}
			set { throw new Exception("Cannot set read-only property "); }
		}

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
            System.Collections.Generic.List<Class_Base> enfants = new System.Collections.Generic.List<Class_Base>(base.GetEnfants());
			// Reading InterruptionsActivite here builds new interruption objects. ConvertAll only
			// upcasts each one to Class_Base so it can join the copied children.
			enfants.AddRange(InterruptionsActivite.ConvertAll<Class_Base>(delegate(Class_InterruptiondActivite item) { return item; }));

			return enfants;
		}
	}

	#endregion

}
