using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.Main.Binding;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Accident du travail, maladie professionnelle, ou indemnités journalières sur un arrêt pour prolongation de la maladie.
	/// </summary>
	[Serializable()]
    public abstract class Class_Accident : Class_Base
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		public Class_Accident(Class_Base parent) : base(parent)
		{
		}

		//------------------------------------

        private Base_2380Date _date;

        /// <summary>
        /// Date de l'accident ou de la maladie.
        /// </summary>
        [PaieFieldDescriptor(Mandatory = true)]
        [XmlElement(DataType = "date")]
        public DateTime? Date
        {
            get
            {
                return _date;
            }
            set
            {
                // Date is marked mandatory; a missing value is reported by Verifie using the
                // message below.
                SetValue(ref _date, value, "Date");
            }
        }

		//------------------------------------

		private Base_7364Boolean _autreVictime = false;

		/// <summary>
		/// Il y a au moins une autre victime.
		/// </summary>
        public bool? AutreVictime
		{
			get
			{
				return _autreVictime;
			}
			set
			{
				// Defaults to false, not null, so the field is set even when it is never entered.
				SetValue(ref _autreVictime, value, "AutreVictime");
			}
		}

        //------------------------------------

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }

        public override string MessageChampObligatoire(string propertyName)
        {
            // Gives a message specific to the accident date; all other properties fall back to the
            // base message.
            if (propertyName == "Date")
            {
                return " - La date de l'accident ou de la maladie est obligatoire.";
            }
            return base.MessageChampObligatoire(propertyName);
        }

        /// <summary>
        /// Vérifie que la date de l'accident ou de la maladie est saisie.
        /// </summary>
        /// <returns></returns>
        protected override string Verifie()
        {
            // Checked before the base checks so the missing date is the message returned.
            if (!Date.HasValue)
            {
                return MessageChampObligatoire("Date");
            }
            return base.Verifie();
        }
	}
}
