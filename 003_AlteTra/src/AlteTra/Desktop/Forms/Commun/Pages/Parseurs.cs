/*
 * XML-serializable value wrappers and a container that uses them. SimpleType keeps its string in
 * Valeur, written as element text, and converts implicitly to and from string. Each subclass in
 * the chain A, B, C, D redeclares both conversions, so assigning a string to a variable of that
 * subclass builds an instance of that exact subclass. Schema exposes these wrappers through
 * properties typed either SimpleType or SimpleType_B, together with a plain string and an
 * attestation object.
 */
using System.Xml.Serialization;


namespace AlteTra.Desktop.Forms.Commun.Pages {
    /// <remarks/>
    public abstract class SimpleAbstractType {
        
        protected SimpleAbstractType() {
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleType_C))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleType_B))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleType_D))]
    public class SimpleType : SimpleAbstractType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Valeur;

        /// <summary>
        /// Protected constructors mean outside code normally gets an instance with a value through
        /// the implicit conversion from string.
        /// </summary>
        protected SimpleType() {
        }

        protected SimpleType(string value) {
    			this.Valeur = value;
        }

		/// <summary>
		/// Always builds a plain SimpleType: for example, assigning "x" to a SimpleType-typed
		/// property yields a SimpleType with Valeur "x", not one of the subclasses.
		/// </summary>
		public static implicit operator SimpleType(string value) 
		{
			return new SimpleType(value);
		}
		
		public static implicit operator string(SimpleType value)
		{
			return (value.Valeur);
		}

        /// <summary>
        /// XmlSerializer checks this flag and leaves the text out when Valeur is null; XmlIgnore
        /// keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ValeurSpecified {
            get {
                return (this.Valeur!=null);
            }
        }
    }

    /// <remarks/>
    public class SimpleType_A : SimpleType {

        protected SimpleType_A() {
        }

        protected SimpleType_A(string value): base(value) {
        }

		public static implicit operator SimpleType_A(string value) 
		{
			return new SimpleType_A(value);
		}
		
		public static implicit operator string(SimpleType_A value)
		{
			return (value.Valeur);
		}
    }
    
    /// <remarks/>
    public class SimpleType_B : SimpleType_A {

        /// <summary>
        /// This is the only public constructor in the hierarchy, and Schema uses it to prefill
        /// TypeSimple_B_2.
        /// </summary>
        public SimpleType_B() : base() {
        }

        protected SimpleType_B(string value) : base(value) {
        }

		public static implicit operator SimpleType_B(string value) 
		{
			return new SimpleType_B(value);
		}
		
		public static implicit operator string(SimpleType_B value)
		{
			return (value.Valeur);
		}
    }
    
    /// <remarks/>
    public class SimpleType_C : SimpleType_B {

        protected SimpleType_C() {
        }

        protected SimpleType_C(string value) : base(value) {
        }

		public static implicit operator SimpleType_C(string value) 
		{
			return new SimpleType_C(value);
		}
		
		public static implicit operator string(SimpleType_C value)
		{
			return (value.Valeur);
		}
    }
    
    /// <remarks/>
    public class SimpleType_D : SimpleType_C {

        protected SimpleType_D() {
        }

        protected SimpleType_D(string value) : base(value) {
        }

		public static implicit operator SimpleType_D(string value) 
		{
			return new SimpleType_D(value);
		}
		
		public static implicit operator string(SimpleType_D value)
		{
			return (value.Valeur);
		}
    }
    
    /// <remarks/>
    public class Schema {
        
        private string valeurField;
        
        private SimpleType simpleType_BField;
        
        /// <summary>
        /// Starts as an empty SimpleType_B with Valeur null, so ValeurSpecified is false, while the
        /// other wrapper fields start as null.
        /// </summary>
        private SimpleType simpleType_BField1 = new SimpleType_B();
        
        private SimpleType_B simpleType_CField;
        
        private SimpleType simpleType_DField;

        /// <remarks/>
        public string Valeur {
            get {
                return this.valeurField;
            }
            set {
                this.valeurField = value;
            }
        }
        
        /// <remarks/>
        public SimpleType TypeSimple_B {
            // Typed SimpleType, so a string assigned here goes through SimpleType's conversion and
            // is stored as a plain SimpleType, not a SimpleType_B.
            get {
                return this.simpleType_BField;
            }
            set {
                this.simpleType_BField = value;
            }
        }
        
        /// <remarks/>
        public SimpleType TypeSimple_B_2 {
            get {
                return this.simpleType_BField1;
            }
            set {
                this.simpleType_BField1 = value;
            }
        }
        
        /// <remarks/>
        public SimpleType_B TypeSimple_C {
            // Typed SimpleType_B, so an assigned string becomes a SimpleType_B; the property can
            // also hold C or D instances.
            get {
                return this.simpleType_CField;
            }
            set {
                this.simpleType_CField = value;
            }
        }
        
        /// <remarks/>
        public SimpleType TypeSimple_D {
            get {
                return this.simpleType_DField;
            }
            set {
                this.simpleType_DField = value;
            }
        }

        public string SS { get; set; }

        /// <summary>
        /// Initialised with an empty AttestationDeSalaire, so AA is non-null as soon as a Schema is
        /// constructed.
        /// </summary>
        public AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.AttestationDeSalaire AA { get; set; } = new AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.AttestationDeSalaire();
    }
}
