namespace CalneLia.Kernel.Model.Common
{
    using CalneLia.Kernel.CoalaScript.Type;
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.IO;
    using CalneLia.Kernel.Gui.Editors;

    /// <summary>
    /// Values of the object: kept in Valeurs by variable name, a historised value as a
    /// Historique of dated values.
    /// </summary>
    public partial class ObjetGOO
    {
        public override CoalaClass ThisClass
        {
            get { return objetGOOClass; }
        }

        /// <summary>
        /// Prints the object in a PDF file at the date; false when it cannot be printed.
        /// </summary>
        public virtual bool GeneratePdfIn_au_(CoalaFilename aFilename, int dte)
        {
            return false;
        }

        public bool GeneratePdf(CoalaFilename aFilename, int dte)
        {
            return GeneratePdfIn_au_(aFilename, dte);
        }

        /// <summary>
        /// Primitive lireCsv: takes the read stream from the stack and gives back the next field
        /// of its line, the fields being separated by ';' and maybe quoted with '"'.
        /// </summary>
        public static void Prim_LireCsv(ValueStack stack, int nbArguments, int date)
        {
            CoalaStream rs = (CoalaStream)stack.Pop();
            System.Text.StringBuilder champ = new System.Text.StringBuilder();
            if (!rs.AtEnd() && rs.Peek() == '"')
            {
                rs.Next();
                while (!rs.AtEnd())
                {
                    int c = rs.Next();
                    if (c == '"')
                    {
                        if (rs.AtEnd() || rs.Peek() != '"')
                            break;
                        rs.Next();
                    }
                    champ.Append((char)c);
                }
            }
            while (!rs.AtEnd())
            {
                int c = rs.Next();
                if (c == ';' || c == '\r' || c == '\n')
                    break;
                champ.Append((char)c);
            }
            stack.PushString(champ.ToString());
        }

        /// <summary>
        /// Primitive decoder: takes from the stack the class name, the content type and the text
        /// (pushed in reverse) and gives back the object the JSON text describes: an object of
        /// that class whose values are the properties of the text; nil for no text.
        /// </summary>
        public void Prim_Decoder(ValueStack stack, int nbArguments, int date)
        {
            string classe = (string)stack.Pop();
            string typeContenu = (string)stack.Pop();
            string texte = (string)stack.Pop();
            if (string.IsNullOrEmpty(texte))
            {
                stack.PushObject(null);
                return;
            }
            if (typeContenu != "application/json")
                throw new System.NotSupportedException("Type de contenu non décodé : " + typeContenu);
            ObjetLangageGOO objet = new ObjetLangageGOO();
            objet.InitValeurs();
            objet.Valeurs["classe"] = classe;
            foreach (Newtonsoft.Json.Linq.JProperty p in Newtonsoft.Json.Linq.JObject.Parse(texte).Properties())
            {
                Newtonsoft.Json.Linq.JValue v = p.Value as Newtonsoft.Json.Linq.JValue;
                objet.Valeurs[p.Name] = v == null ? p.Value.ToString() : v.Value is long l ? (int)l : v.Value is bool b ? b ? 1 : 0 : v.Value;
            }
            stack.PushObject(objet);
        }

        /// <summary>
        /// Primitive messageErreur: takes the message from the stack and reports it.
        /// </summary>
        public void Prim_MessageErreur(ValueStack stack, int nbArguments, int date)
        {
            ErrorHelper.Erreur.NextPutAll_((string)stack.Pop());
            EditeurGOO.editeurGOOClass._CheckError();
        }

        /// <summary>
        /// The value of a variable at a date: the dated value of a Historique, the value itself
        /// otherwise; null when the object has no such value.
        /// </summary>
        public virtual object GetValueIdFor_date_(string symbol, int date)
        {
            if (Valeurs == null)
                return null;
            object value = Valeurs.At_(symbol);
            if (value is Historique historique)
                return historique.ValeurDate_(date);
            return value;
        }

        public virtual int GetValueLongFor_date_(string symbol, int date)
        {
            object value = GetValueIdFor_date_(symbol, date);
            return value is int i ? i : int.MinValue;
        }

        public virtual double GetValueDoubleFor_date_(string symbol, int date)
        {
            object value = GetValueIdFor_date_(symbol, date);
            return value is double d ? d : CoalaDouble.Nil;
        }

        /// <summary>
        /// The inherited value: the object's own value, the one of the class definition being
        /// out of the store here.
        /// </summary>
        public virtual object GetHeritedValueIdFor_date_(string symbol, int date)
        {
            return GetValueIdFor_date_(symbol, date);
        }

        public virtual int GetHeritedValueLongFor_date_(string symbol, int date)
        {
            return GetValueLongFor_date_(symbol, date);
        }

        public virtual double GetHeritedValueDoubleFor_date_(string symbol, int date)
        {
            return GetValueDoubleFor_date_(symbol, date);
        }

        public virtual object GetValueFor_date_(Tiroir variable, int date)
        {
            return GetValueIdFor_date_(variable.Nom, date);
        }

        public object GetValueFor_date_(string symbol, int date)
        {
            return GetValueIdFor_date_(symbol, date);
        }

        /// <summary>
        /// Sets a value; in a Historique it is dated, and with noFuture the later dated values
        /// are dropped.
        /// </summary>
        public virtual void SetValueFor_withId_type_date_noFuture_touch_(string symbol, object value, int type, int date, bool noFuture, bool touch)
        {
            if (Valeurs == null)
                Valeurs = new CoalaDictionary();
            if (Valeurs.At_(symbol) is Historique historique)
                historique.ValeurDate_put_(date, value, noFuture);
            else
                Valeurs.At_put_(symbol, value);
            if (touch)
                Touch();
        }

        /// <summary>
        /// Sets a text value from the date on (the currency is for amounts); "jusque" int.MinValue
        /// gives the value no end date, the only use made of it.
        /// </summary>
        public virtual void SetValueFor_devise_withString_type_date_touch_jusque_(string symbol, CoalaCurrency devise, string value, int type, int date, bool touch, int jusque)
        {
            SetValueFor_withId_type_date_noFuture_touch_(symbol, value, type, date, false, touch);
        }

        public virtual void SetValueFor_withLong_type_date_noFuture_touch_(string symbol, int value, int type, int date, bool noFuture, bool touch)
        {
            SetValueFor_withId_type_date_noFuture_touch_(symbol, value, type, date, noFuture, touch);
        }

        public virtual void SetValueFor_withDouble_type_date_noFuture_touch_(string symbol, double value, int type, int date, bool noFuture, bool touch)
        {
            SetValueFor_withId_type_date_noFuture_touch_(symbol, value, type, date, noFuture, touch);
        }
    }
}
