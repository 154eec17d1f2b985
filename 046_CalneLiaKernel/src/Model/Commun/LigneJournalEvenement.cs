/*
 * Represents one event-log line. It holds who recorded the event, a day number plus seconds within
 * that day, an optional period day, an integer event type, a free label and a dictionary of extra
 * fields. Typed properties used from C# convert these raw fields and call Touch when they change.
 * The script engine reads and writes the same fields by symbol name through GetPerformedValue and
 * SetPerformedValue, and falls back to the base class's generic value storage for any other name.
 * Ecrire_ and Read_ stream the fields in one fixed order, and LigneJournalEvenementClass declares
 * the script variables and creates instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Core;
using CalneLia.Core.Converter;
using CalneLia.Core.Model.Common;
using CalneLia.Kernel.Core;

namespace CalneLia.Kernel.Model.Commun
{
    [SuppressMessage("ReSharper", "ConvertToAutoProperty")]
    public class LigneJournalEvenement : ObjetLangageGOO, IEvent
    {
        private string collaborateur;
        /// <summary>
        /// Stored as an integer day number; the time of day is kept separately in heure, as seconds
        /// since midnight.
        /// </summary>
        private int dateEvenement;
        /// <summary>
        /// Zero is the no-period marker, which PeriodDate turns into null and back.
        /// </summary>
        private int datePeriode;
        private String libelleLibre;
        private int heure;
        /// <summary>
        /// Integer value of the EventType enum; Initialize sets it to 0.
        /// </summary>
        private int typeEvenement;
        /// <summary>
        /// May stay null until Additionals is assigned or Read_ fills it; the Additionals getter
        /// then returns an empty dictionary.
        /// </summary>
        private CoalaDictionary champsSupl;

        /// <summary>
        /// Shared class object returned by ThisClass for every instance.
        /// </summary>
        public static LigneJournalEvenementClass ligneJournalEvtClass = new LigneJournalEvenementClass();
        private static CoalaCollection litteral_ContexteExecutionAu__1 = new CoalaCollection { null };

        public string User
        {
            get { return collaborateur; }
            set
            {
                collaborateur = value;
                Touch();
            }
        }

        public DateTime EventDate
        {
            // Recombines the day number with the seconds of day; for example heure 52200 adds 14 h
            // 30 min to midnight of that day.
            get { return CoalaDateTime.CoalaDate2Date(dateEvenement).AddSeconds(heure); }
            set
            {
                // Splits the value in two: the day goes to dateEvenement and the time of day goes
                // to heure, so 14:30:00 is stored as 52200.
                dateEvenement = CoalaDateTime.Date2CoalaDate(value);
                heure = value.SecondesDuJour();
                Touch();
            }
        }

        public string EventLabel
        {
            get { return libelleLibre; }
            set
            {
                libelleLibre = value;
                Touch();
            }
        }

        public EventType EventType
        {
            get { return (EventType)typeEvenement; }
            set
            {
                typeEvenement = (int)value;
                Touch();
            }
        }

        public DateTime? PeriodDate
        {
            get
            {
                // A zero day number means no date, so it maps to null instead of being converted.
                return datePeriode == 0 ? null : CoalaDateTime.CoalaDate2Date(datePeriode);
            }
            set
            {
                Touch();
                // Null is stored back as 0, the same marker the getter reads as no date.
                datePeriode = value.HasValue ? CoalaDateTime.Date2CoalaDate(value.Value) : 0;
            }
        }

        public int Hour
        {
            get { return heure; }
            set
            {
                heure = value;
                Touch();
            }
        }

        public string DisplayedLabel
        {
            get
            {
                // The resource manager is registered before EnumToLabel so the label lookup can
                // find the enum texts.
                EnumExtensions.RegisterResource(EnumResources.ResourceManager);

                var type = EventType.EnumToLabel();
                if (string.IsNullOrEmpty(EventLabel))
                    return type;

                // With a free label the result reads "<type label> ( <free label> )"; with a null
                // or empty label only the type label is returned.
                return type + " ( " + EventLabel + " )";
            }
        }

        public Dictionary<string, object> Additionals
        {
            get
            {
                // A fresh copy is built on each read, so changes to the returned dictionary do not
                // reach champsSupl; reassign the property to store them.
                var result = new Dictionary<string, object>();
                if (champsSupl != null)
                {
                    foreach (DictionaryEntry supl in champsSupl)
                    {
                        // Every key must be a string: the as cast turns any other key into null,
                        // and Dictionary.Add throws ArgumentNullException for a null key.
                        result.Add(supl.Key as string, supl.Value);
                    }
                }
                return result;
            }
            set
            {
                // Replaces the whole extra-field dictionary rather than merging into the previous
                // one.
                champsSupl = new CoalaDictionary();
                foreach (var entry in value)
                {
                    champsSupl.Add(entry.Key, entry.Value);
                }
            }
        }

        /// <summary>
        /// Gives a new line its defaults: the connected collaborator's name lowercased with the
        /// current culture, today as both the event and the period day, the current seconds of day,
        /// type 0 and an empty label.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            collaborateur = SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom.ToLower(CultureInfo.CurrentCulture);
            dateEvenement = CoalaDateTime.Aujourdhui();
            datePeriode = CoalaDateTime.Aujourdhui();
            heure = DateHelper.SecondesDuJour();
            typeEvenement = 0;
            libelleLibre = string.Empty;
        }

        /// <summary>
        /// Writes the fields after the base data in a fixed order that Read_ mirrors. Adding,
        /// removing or reordering a field here without the same change in Read_ shifts every later
        /// value when a stream is read back.
        /// </summary>
        public override void Ecrire_(ISosSerializer sos)
        {
            base.Ecrire_(sos);
            sos.EcrireChaine_(collaborateur);
            sos.EcrireEntier_(dateEvenement);
            sos.EcrireEntier_(heure);
            sos.EcrireEntier_(datePeriode);
            sos.EcrireEntier_(typeEvenement);
            sos.EcrireChaine_(libelleLibre);
            sos.EcrireObjet_(champsSupl);
        }

        /// <summary>
        /// Reads in the order Ecrire_ writes: collaborator, event day, seconds of day, period day,
        /// type, label, then the extra-field dictionary.
        /// </summary>
        public override void Read_(ISosSerializer sos)
        {
            base.Read_(sos);
            collaborateur = sos.LireChaineUnique();
            dateEvenement = sos.LireEntier();
            heure = sos.LireEntier();
            datePeriode = sos.LireEntier();
            typeEvenement = sos.LireEntier();
            libelleLibre = sos.LireChaineUnique();
            // The cast throws InvalidCastException if the streamed object has another type; a null
            // reference passes through and leaves champsSupl null.
            champsSupl = (CoalaDictionary)sos.ReadObject2();
        }

        #region ObjetPerformable implementation

        /// <summary>
        /// Declares that this object is reached through the Perform methods below.
        /// </summary>
        public override bool EstAccedeParPerform()
        {
            return true;
        }

        /// <summary>
        /// Answers script reads. Known field names return the raw stored values, so dates come back
        /// as day numbers and heureEvenement as seconds. Any other symbol is looked up in the base
        /// value storage according to the requested type: long first, then double, otherwise as an
        /// object.
        /// </summary>
        public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date)
        {
            switch (symbol)
            {
                case "collaborateur":
                    return collaborateur;
                case "dateEvenement":
                    return dateEvenement;
                case "typeEvenement":
                    return typeEvenement;
                case "libelleLibre":
                    return libelleLibre;
                case "heureEvenement":
                    return heure;
                case "datePeriode":
                    return datePeriode;
                case "champsSupl":
                    return champsSupl;
            }
            if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
            {
                return GetValueLongFor_date_(symbol, date);
            }
            if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
            {
                return GetValueDoubleFor_date_(symbol, date);
            }
            return GetValueIdFor_date_(symbol, date);
        }

        /// <summary>
        /// Maps a variable name to the symbol used to read it. collaborateur and estVerrouillee map
        /// to getter-style names, and the other fields map to their own names. Anything else,
        /// libelleType included, gets a generic typed getter, with double tested before long.
        /// </summary>
        public override string GetSymbolFor_type_(string uneVar, int unType)
        {
            if (uneVar == "collaborateur")
            {
                return "getCollaborateur";
            }
            if (uneVar == "dateEvenement")
            {
                return "dateEvenement";
            }
            if (uneVar == "typeEvenement")
            {
                return "typeEvenement";
            }
            if (uneVar == "libelleLibre")
            {
                return "libelleLibre";
            }
            if (uneVar == "heureEvenement")
            {
                return "heureEvenement";
            }
            if (uneVar == "datePeriode")
            {
                return "datePeriode";
            }
            if (uneVar == "champsSupl")
            {
                return "champsSupl";
            }
            if (uneVar == "estVerrouillee")
            {
                return "getEstVerrouillee";
            }
            if (SymbolsPoolUtilities.EstTypeDouble(unType))
            {
                return "getValueDoubleFor:date:";
            }
            if (SymbolsPoolUtilities.EstTypeLong(unType))
            {
                return "getValueLongFor:date:";
            }
            return "getValueIdFor:date:";
        }

        /// <summary>
        /// Applies script writes. The direct field cases assign without calling Touch; only
        /// collaborateur, through User, and libelleType, through EventType, mark the object as
        /// changed. Each cast throws InvalidCastException when the value has another type.
        /// </summary>
        public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch)
        {

            switch (symbol)
            {
                case "collaborateur":
                    SetCollaborateur_((string)value);
                    return;
                case "dateEvenement":
                    {
                        dateEvenement = (int)value;
                        return;
                    }

                case "typeEvenement":
                    {
                        typeEvenement = (int)value;
                        return;
                    }

                case "libelleLibre":
                    {
                        libelleLibre = (string)value;
                        return;
                    }

                case "libelleType":
                    {
                        EnumExtensions.RegisterResource(EnumResources.ResourceManager);

                        // Parses the text into an EventType and falls back to default(EventType),
                        // numeric 0, when it does not match.
                        EventType = ((string)value).ParseEnumOrDefault(default(EventType));
                        return;
                    }

                case "heureEvenement":
                    {
                        heure = (int)value;
                        return;
                    }

                case "datePeriode":
                    {
                        datePeriode = (int)value;
                        return;
                    }

                case "champsSupl":
                    {
                        champsSupl = (CoalaDictionary)value;
                        return;
                    }
            }
            // Other symbols go to the base class's generic storage, with long tested before
            // double, in the same order as GetPerformedValue.
            if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
            {
                SetValueFor_withLong_type_date_noFuture_touch_(symbol, (int)value, typeCoala, date, noFuture, touch);
                return;
            }

            if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
            {
                SetValueFor_withDouble_type_date_noFuture_touch_(symbol, (Double)value, typeCoala, date, noFuture, touch);
                return;
            }

            SetValueFor_withId_type_date_noFuture_touch_(symbol, value, typeCoala, date, noFuture, touch);

            return;
        }

        /// <summary>
        /// Counterpart of GetSymbolFor_type_ for writes, with libelleType added so the type can be
        /// set from its text.
        /// </summary>
        public override string SetSymbolFor_type_(string uneVar, int unType)
        {
            if (uneVar == "collaborateur")
            {
                // The setter symbol for the collaborator is its own name, handled by
                // SetPerformedValue.
                return "collaborateur";
            }
            if (uneVar == "dateEvenement")
            {
                return "dateEvenement";
            }
            if (uneVar == "typeEvenement")
            {
                return "typeEvenement";
            }
            if (uneVar == "libelleLibre")
            {
                return "libelleLibre";
            }
            if (uneVar == "libelleType")
            {
                return "libelleType";
            }
            if (uneVar == "heureEvenement")
            {
                return "heureEvenement";
            }
            if (uneVar == "datePeriode")
            {
                return "datePeriode";
            }
            if (uneVar == "champsSupl")
            {
                return "champsSupl";
            }
            if (uneVar == "estVerrouillee")
            {
                return "setEstVerrouillee";
            }
            if (SymbolsPoolUtilities.EstTypeDouble(unType))
            {
                return "setValueDoubleFor:date:";
            }
            if (SymbolsPoolUtilities.EstTypeLong(unType))
            {
                return "setValueLongFor:date:";
            }
            return "setValueIdFor:date:";
        }

        #endregion ObjetPerformable implementation

        /// <summary>
        /// Takes the next context from the shared context class and binds it to this object and the
        /// requested day. It also stores this object under key 10069.
        /// </summary>
        public override ContexteExecution ContexteExecutionAu_(int uneDate)
        {
            var litteralValues = litteral_ContexteExecutionAu__1;

            // on initialise les objets singletons static si besoin
            if (litteralValues.At_(1) == null)
            {
                litteralValues.At_put_(1, objetLangageGOOClass.NewInstance());
            }

            var contexteExecution = ContexteExecution.contexteExecutionClass._NextContext();
            contexteExecution.Objet = this;
            contexteExecution.DateCourante = uneDate;
            contexteExecution.ObjetsAt_put_(10069, this);
            return contexteExecution;
        }

        /// <summary>
        /// Relinks the base valeurs dictionary once the stream has been read, keeping the reference
        /// that LinkObject_ returns.
        /// </summary>
        public override void Link_(ISosSerializer sos)
        {
            valeurs = (CoalaDictionary)sos.LinkObject_(valeurs);
        }

        public override CoalaClass ThisClass
        {
            get
            {
                return ligneJournalEvtClass;
            }
        }

        public string GetCollaborateur()
        {
            return collaborateur;
        }

        /// <summary>
        /// Goes through User so that a change made from script also calls Touch.
        /// </summary>
        public void SetCollaborateur_(string aString)
        {
            User = aString;
        }

    }

    [SuppressMessage("ReSharper", "ConvertToAutoProperty")]
    public class LigneJournalEvenementClass : ObjetLangageGOOClass
    {
        public override string _NomClasseCoala()
        {
            return "LigneJournalEvenement";
        }

        public override string _NomContexte()
        {
            return "ligneDeLog";
        }

        /// <summary>
        /// Lists this class's own variables first, followed by the inherited ones.
        /// </summary>
        public override Tiroir _Variables()
        {
            return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
        }

        /// <summary>
        /// Declares the variables visible to scripts, each added to the attributes drawer by
        /// _Nom_dans_. estVerrouillee and estValide are declared here without a matching field in
        /// this class. The drawer is marked with DevientNonHistorique before it is returned.
        /// </summary>
        public override Tiroir _VariablesSpecifiques()
        {
            var attributes = Tiroir.tiroirClass._Nom_dans_("LigneJournalEvenement", null);
            VariableChaine.variableChaineClass._Nom_dans_("collaborateur", attributes);
            VariableDate.variableDateClass._Nom_dans_("dateEvenement", attributes);
            VariableChaine.variableChaineClass._Nom_dans_("heureEvenement", attributes);
            VariableDate.variableDateClass._Nom_dans_("datePeriode", attributes);
            VariableChaine.variableChaineClass._Nom_dans_("typeEvenement", attributes);
            VariableChaine.variableChaineClass._Nom_dans_("libelleLibre", attributes);
            VariableObjet.variableObjetClass._Nom_dans_("champsSupl", attributes);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estVerrouillee", attributes);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estValide", attributes);
            attributes.DevientNonHistorique();
            return attributes;
        }

        /// <summary>
        /// Factory used through the class object to build a new line.
        /// </summary>
        public override object NewInstance()
        {
            return new LigneJournalEvenement();
        }
    }
}
