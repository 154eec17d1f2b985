/*
 * Edits the schedule of a Task in a dialog. The constructor fills the lists, then InitializeTask
 * copies the task's Hour, Minute, Month and DayOfWeek strings into the controls: a single hour and
 * minute selects fixed-time mode, and a comma list or "*" in either field selects frequency mode.
 * Every input change calls CalculateTime, which rebuilds the read-only preview of run times in
 * tb_horaire2 from the controls alone. The task is written only in btn_save_Click, where
 * FromHours, FromMinutes, FromMonths and FromDays turn the controls back into strings that
 * ConvertHours, ConvertMinutes and the list matching read again on the next opening.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LanvaFen.EspaceExpert.TasksPlanner
{
    public sealed partial class TaskForm : Form
    {
        /// <summary>
        /// Holds the task given to the constructor; btn_save_Click writes the schedule fields into
        /// it before closing with DialogResult.OK.
        /// </summary>
        public Task task;

        public TaskForm(Task aTask)
        {
            InitializeComponent();
            // The combos and lists must be filled before InitializeTask runs, because it selects
            // combo entries by their text and ticks list entries by matching their strings; task
            // is assigned before that call because InitializeTask reads it.
            InitializeComboBoxes();
            InitializeCheckboxes();
            task = aTask;

            InitializeTask();
        }

        /// <summary>
        /// Later code tells these captions apart by exact text or by the digits they contain, so
        /// changing a caption here also changes how CalculateTime, FromHours, FromMinutes and
        /// ConvertHours read it. The start lists hold plain numbers so they can be parsed back with
        /// int.TryParse.
        /// </summary>
        private void InitializeComboBoxes()
        {
            cb_heures.Items.Add("Toutes les heures");
            cb_heures.Items.Add("Toutes les 2 heures");
            cb_heures.Items.Add("Toutes les 3 heures");
            cb_heures.Items.Add("Toutes les 6 heures");

            cb_minutes.Items.Add("Toutes les 15 minutes");
            cb_minutes.Items.Add("Toutes les 30 minutes");

            for (int i = 0; i <= 59; ++i)
                cb_debutMinutes.Items.Add(i.ToString() ?? "");
            for (int i = 0; i <= 23; ++i)
                cb_debutHeures.Items.Add(i.ToString() ?? "");
        }

        private void InitializeCheckboxes()
        {
            // Each Add receives the value of the assignment expression, which is the string, so
            // the items are plain strings. Index 0 is the "all" entry that FromMonths and the
            // ItemCheck handler treat specially.
            monthsList.Items.Add(new CheckBox().Name = "Tous les mois");
            monthsList.Items.Add(new CheckBox().Name = "Janvier");
            monthsList.Items.Add(new CheckBox().Name = "Février");
            monthsList.Items.Add(new CheckBox().Name = "Mars");
            monthsList.Items.Add(new CheckBox().Name = "Avril");
            monthsList.Items.Add(new CheckBox().Name = "Mai");
            monthsList.Items.Add(new CheckBox().Name = "Juin");
            monthsList.Items.Add(new CheckBox().Name = "Juillet");
            monthsList.Items.Add(new CheckBox().Name = "Août");
            monthsList.Items.Add(new CheckBox().Name = "Septembre");
            monthsList.Items.Add(new CheckBox().Name = "Octobre");
            monthsList.Items.Add(new CheckBox().Name = "Novembre");
            monthsList.Items.Add(new CheckBox().Name = "Décembre");
            // Attached only after the items exist, so adding them raises no check handling.
            monthsList.ItemCheck += new ItemCheckEventHandler(monthsList_ItemCheck);

            daysList.Items.Add(new CheckBox().Name = "Tous les jours");
            daysList.Items.Add(new CheckBox().Name = "Lundi");
            daysList.Items.Add(new CheckBox().Name = "Mardi");
            daysList.Items.Add(new CheckBox().Name = "Mercredi");
            daysList.Items.Add(new CheckBox().Name = "Jeudi");
            daysList.Items.Add(new CheckBox().Name = "Vendredi");
            daysList.Items.Add(new CheckBox().Name = "Samedi");
            daysList.Items.Add(new CheckBox().Name = "Dimanche");
            daysList.ItemCheck += new ItemCheckEventHandler(daysList_ItemCheck);
        }

        private void InitializeTask()
        {
            // Falls back to the task's own ToString when the command has no description.
            var taskname = !string.IsNullOrEmpty(task.Command.Description) ? task.Command.Description : task.ToString();
            Text = "Gestion de la tâche planifiée " + taskname;
            taskName.Text = taskname;
            taskCategory.Text = task.Command.Category;
            taskCommand.Text = task.Command.ToString();
            taskComment.Text = task.Command.Comment;

            // A comma list or "*" in Hour or Minute means a repeating schedule. A single hour and
            // minute, such as "8" and "30", is shown as a fixed time.
            if (task.Hour != null && (task.Hour.Contains(",") || task.Minute.Contains(",") || task.Hour == "*" || task.Minute == "*"))
            {
                rb_frequence.Checked = true;
                // ConvertMinutes and ConvertHours also set the start combos. Each Text assignment
                // here raises a TextChanged handler, so the preview is recomputed as each value
                // lands.
                FrequenceCheck();
                cb_minutes.Text = ConvertMinutes(task.Minute);
                cb_heures.Text = ConvertHours(task.Hour);
            }
            else
            {
                rb_horaire.Checked = true;
                HoraireCheck();
                // In fixed mode the frequency combos are cleared. Setting the text boxes goes
                // through their TextChanged handlers, which replace anything that is not an
                // in-range number with "0".
                cb_heures.Text = "";
                cb_minutes.Text = "";
                tb_heure.Text = task.Hour;
                tb_minutes.Text = task.Minute;
            }

            var months = task.Month;
            // Each item string found anywhere inside the stored month text is ticked, so "Janvier,
            // Mars" ticks those two. Indices are collected first and ticked in a second pass.
            var indexList = new ArrayList();
            foreach (string item in monthsList.Items)
                if (months != null && months.Contains(item))
                    indexList.Add(monthsList.Items.IndexOf(item));
            foreach (int index in indexList)
                monthsList.SetItemChecked(index, true);

            var days = task.DayOfWeek;
            indexList = new ArrayList();

            foreach (string item in daysList.Items)
                if (days != null && days.Contains(item))
                    indexList.Add(daysList.Items.IndexOf(item));
            foreach (int index in indexList)
                daysList.SetItemChecked(index, true);

            // For the "all" value the first pass ticks only index 0, so this loop ticks every
            // month as well. This matches what the ItemCheck handler does when a user ticks the
            // first entry.
            if (task.Month == "Tous les mois")
                for (var i = 0; i < monthsList.Items.Count; ++i)
                    monthsList.SetItemChecked(i, true);

            if (task.DayOfWeek == "Tous les jours")
                for (var i = 0; i < daysList.Items.Count; ++i)
                    daysList.SetItemChecked(i, true);

            // Builds the first preview once all inputs are in place.
            CalculateTime();
        }
        
        /// <summary>
        /// Maps a stored minute list back to a combo caption by its element count, and puts its
        /// first element in the start-minute combo. "50,5,20,35" gives start 50 and "Toutes les 15
        /// minutes", two elements give the 30-minute caption, "*" gives start 0, and any other text
        /// is returned unchanged.
        /// </summary>
        private string ConvertMinutes(string minutes)
        {
            var minuteArray = minutes.Split(',');
            if (minutes == "*")
            {
                cb_debutMinutes.Text = "0";
                return "à 0 minute";
            }
            cb_debutMinutes.Text = minuteArray[0];

            if (minuteArray.Length == 4)
                return "Toutes les 15 minutes";
            if (minuteArray.Length == 2)
                return "Toutes les 30 minutes";
            return minutes;
        }

        /// <summary>
        /// Maps a stored hour list back to a caption. "*" means every hour and leaves the start
        /// combo alone. Otherwise the first element becomes the start hour, and 12, 8 or 4 elements
        /// give the 2-, 3- or 6-hour caption, so "22,4,10,16" comes back as every 6 hours from 22.
        /// </summary>
        private string ConvertHours(string hours)
        {
            var hourArray = hours.Split(',');

            if (hours == "*")
                return "Toutes les heures";

            cb_debutHeures.Text = hourArray[0];
            if (hourArray.Length == 12)
                return "Toutes les 2 heures";
            if (hourArray.Length == 8)
                return "Toutes les 3 heures";
            if (hourArray.Length == 4)
                return "Toutes les 6 heures";
            return hours;
        }

        private void CalculateTime()
        {
            var sHoraire = "";
            var heure = 0;
            // TryParse leaves 0 on empty or invalid text, so a blank box counts as hour or minute
            // 0.
            int.TryParse(tb_heure.Text, out heure);
            var minute = 0;
            int.TryParse(tb_minutes.Text, out minute);

            // The range check reads the fixed-time boxes in both modes; on failure the previous
            // preview stays in place.
            if (heure < 0 || heure > 23 || minute < 0 || minute > 59)
            {
                MessageBox.Show("Mauvais format des heures ou minutes.\nHeure compris entre 0 et 23.\nMinute compris entre 0 et 59.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (rb_horaire.Checked)
            {
                if (!string.IsNullOrEmpty(tb_heure.Text) && !string.IsNullOrEmpty(tb_minutes.Text))
                {
                    // "{0,-2:00}" pads each part to two digits, so 8 and 5 display as "08:05".
                    sHoraire = String.Format("{0,-2:00}", int.Parse(tb_heure.Text)) + ":" + String.Format("{0,-2:00}", int.Parse(tb_minutes.Text));
                }
            }
            else
            {
                //Commence à
                var debHeure = 0;
                var debMinutes = 0;
                if (!string.IsNullOrEmpty(cb_debutHeures.Text))
                    int.TryParse(cb_debutHeures.Text, out debHeure);
                if (!string.IsNullOrEmpty(cb_debutMinutes.Text))
                    int.TryParse(cb_debutMinutes.Text, out debMinutes);
                
                int.TryParse(tb_minutes.Text,out minute);

                var newHour = String.Format("{0,-2:00}", debHeure) + ":" + String.Format("{0,-2:00}", debMinutes) + "  ";
                sHoraire += newHour;

                var countHour = 1;
                var countMiutes = -1;

                // The 6 and 3 tests run before the 2 test, and the hourly caption has no digit.
                // Empty or unmatched text leaves countHour at 1, so only one line is built.
                if (cb_heures.Text.Contains("6"))
                    countHour = 4;
                else if (cb_heures.Text.Contains("3"))
                    countHour = 8;
                else if (cb_heures.Text.Contains("2"))
                    countHour = 12;
                else if (cb_heures.Text == "Toutes les heures")
                    countHour = 24;

                // With no match countMiutes stays -1, so the inner loop never runs and each line
                // shows only its start time.
                if (cb_minutes.Text.Contains("15"))
                    countMiutes = 4;
                else if (cb_minutes.Text.Contains("30"))
                    countMiutes = 2;
                else if (cb_minutes.Text == "Toutes les minutes")
                    countMiutes = 60;

                // Each outer pass is one preview line. For every 6 hours and every 15 minutes from
                // 22:50, the lines are "22:50 23:05 23:20 23:35", then "04:50 05:05 …", then
                // "10:50 …" and "16:50 …".
                for (var i = 0; i < countHour; i++)
                {
                    for (var j = 1; j < countMiutes; j++)
                    {
                        var isNewHour = false;
                        var nbMinute = debMinutes + (60 / countMiutes * j);
                        // A minute past 59 borrows one hour for this entry only. The hour is given
                        // back right after formatting, so later entries on the same line still
                        // count from the line's start hour.
                        if (nbMinute >= 60)
                        {
                            isNewHour = true;
                            nbMinute = nbMinute - 60;
                            debHeure++;
                        }
                        // Subtracting 24 once is enough here: the start hour (at most 23), plus
                        // the line offsets (at most 24 minus the step), plus a borrowed hour never
                        // exceeds 47.
                        newHour = String.Format("{0,-2:00}", debHeure >= 24 ? debHeure - 24 : debHeure) + ":" + String.Format("{0,-2:00}", nbMinute) + "  ";
                        if (isNewHour)
                            debHeure--;
                        sHoraire += newHour;
                    }
                    // After each line the hour advances by 24 / countHour, and the next line's
                    // start time is written unless this was the last line.
                    sHoraire += "\n";
                    //calculer la prochaine heure
                    debHeure = debHeure + (24 / countHour);

                    if (i < countHour - 1)
                        sHoraire += String.Format("{0,-2:00}", debHeure >= 24 ? debHeure - 24 : debHeure) + ":" + String.Format("{0,-2:00}", debMinutes) + "  ";
                }
            }
            tb_horaire2.Text = sHoraire;
        }

        /// <summary>
        /// Returns "Tous les mois" when the first entry is ticked or nothing is ticked. Otherwise
        /// it joins the ticked names with ", " and trims the trailing separator, giving for example
        /// "Janvier, Mars", the form InitializeTask matches back by substring.
        /// </summary>
        private string FromMonths()
        {
            var months = "Tous les mois";
            //si tous les mois sont checked
            if (monthsList.GetItemChecked(0))
                return months;
            //si aucun mois n'est checked
            if (monthsList.CheckedItems.Count == 0)
                return months;

            months = "";
            foreach (string itemChecked in monthsList.CheckedItems)
                months += itemChecked + ", ";
            months = months.TrimEnd(' ').TrimEnd(',');
            return months;
        }

        /// <summary>
        /// Same rule for weekdays: the first entry ticked, or nothing ticked, gives "Tous les
        /// jours"; otherwise for example "Lundi, Vendredi".
        /// </summary>
        private string FromDays()
        {
            var days = "Tous les jours";
            //si tous les jours sont checked
            if (daysList.GetItemChecked(0))
                return days;
            //si aucun jours n'est checked
            if (daysList.CheckedItems.Count == 0)
                return days;
            
            days = "";
            foreach (string itemChecked in daysList.CheckedItems)
                days += itemChecked + ", ";
            days = days.TrimEnd(' ').TrimEnd(',');
            return days;
        }

        /// <summary>
        /// In fixed mode returns the parsed hour, or "*" when the box does not parse. In frequency
        /// mode it lists nbLoop hours spaced by interval from the start hour, wrapped with % 24:
        /// start 22 every 6 hours gives "22,4,10,16", whose count ConvertHours reads back. Every
        /// hour, or an unmatched caption, gives "*".
        /// </summary>
        private string FromHours()
        {
            var heures = "*";
            if (rb_horaire.Checked)
            {
                var heure = 0;
                if (Int32.TryParse(tb_heure.Text, out heure))
                    return heure.ToString();
            }
            else
            {
                var debHeure = 0;
                //Commence à
                if (!string.IsNullOrEmpty(cb_debutHeures.Text))
                    int.TryParse(cb_debutHeures.Text, out debHeure);

                int nbLoop = 0, interval = 0;
                if (cb_heures.Text == "Toutes les heures")
                    return "*";
                if (cb_heures.Text == "Toutes les 2 heures")
                {
                    nbLoop = 12;
                    interval = 2;
                }
                else if (cb_heures.Text == "Toutes les 3 heures")
                {
                    nbLoop = 8;
                    interval = 3;
                }
                else if (cb_heures.Text == "Toutes les 6 heures")
                {
                    nbLoop = 4;
                    interval = 6;
                }
                else
                    return "*";

                heures = debHeure.ToString();
                for (var i = 1; i < nbLoop; i++)
                {
                    heures += "," + (((debHeure + (interval * i)) % 24).ToString());
                }
            }
            return heures;
        }

        /// <summary>
        /// In fixed mode returns the parsed minute, or "*". In frequency mode it lists minutes from
        /// the start value, subtracting 60 once when past 59: start 50 every 15 minutes gives
        /// "50,5,20,35". An unmatched caption, including empty, gives "0".
        /// </summary>
        private string FromMinutes()
        {
            var minutes = "*";
            if (rb_horaire.Checked)
            {
                var minute = 0;
                if (int.TryParse(tb_minutes.Text, out minute))
                    return minute.ToString();
            }
            else
            {
                //Commence à
                var debMinutes = 0;
                if (!string.IsNullOrEmpty(cb_debutMinutes.Text))
                    int.TryParse(cb_debutMinutes.Text, out debMinutes);

                int nbLoop = 0, interval = 0;
                if (cb_minutes.Text == "Toutes les minutes")
                    return "*";
                if (cb_minutes.Text == "Toutes les 15 minutes")    
                {
                    nbLoop = 4;
                    interval = 15;
                }                
                else if (cb_minutes.Text == "Toutes les 30 minutes")
                {
                    nbLoop = 2;
                    interval = 30;
                }
                else
                    return "0";

                minutes = debMinutes.ToString();
                for (var i = 1; i < nbLoop; i++)
                {
                    var temp = debMinutes + (interval * i) >= 60 ? (debMinutes + (interval * i)) - 60 : (debMinutes + (interval * i));
                    minutes += "," + temp;
                }
            }
            return minutes;
        }

        /// <summary>
        /// Only switches which inputs are editable; the radio click handlers recompute the preview
        /// afterwards.
        /// </summary>
        private void FrequenceCheck()
        {
            rb_horaire.Checked = false;
            tb_heure.Enabled = false;
            tb_minutes.Enabled = false;

            cb_heures.Enabled = true;
            cb_minutes.Enabled = true;
            cb_debutHeures.Enabled = true;
            cb_debutMinutes.Enabled = true;
        }

        private void HoraireCheck()
        {
            rb_frequence.Checked = false;
            tb_heure.Enabled = true;
            tb_minutes.Enabled = true;

            cb_heures.Enabled = false;
            cb_minutes.Enabled = false;
            cb_debutHeures.Enabled = false;
            cb_debutMinutes.Enabled = false;
        }

        private void rb_frequence_Click(object sender, EventArgs e)
        {
            FrequenceCheck();
            CalculateTime();
        }

        private void rb_horaire_Click(object sender, EventArgs e)
        {
            HoraireCheck();
            CalculateTime();
        }

        /// <summary>
        /// DayOfMonth is always saved as "*". The From methods read only the controls, so the order
        /// of these assignments does not change the result.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            task.DayOfMonth = "*";
            task.DayOfWeek = FromDays();
            task.Hour = FromHours();
            task.Minute = FromMinutes();
            task.Month = FromMonths();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without writing anything to the task.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ItemCheck is raised before the item's state changes, with the coming state in
        /// e.NewValue. The handler decides by the list's Text, the selected item's text, which
        /// follows the item being toggled. When nothing is selected Text is empty, so ticks set
        /// from code in InitializeTask return at the first test.
        /// </summary>
        private void monthsList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if ((sender as CheckedListBox).Text == String.Empty) return;
                // si "Tous les mois" est selectionné
                if ((sender as CheckedListBox).Text == "Tous les mois")
                {
                    // Detached while it sets other items so those changes do not re-enter it;
                    // removing a new delegate for the same method and target removes the attached
                    // one. It is reattached after the loop.
                    monthsList.ItemCheck -= new
                    ItemCheckEventHandler(monthsList_ItemCheck);
                    // si "Tous les mois" ne sont pas checked
                    if (e.NewValue == CheckState.Checked)
                    {
                        monthsList.SelectedItems.Clear();
                        for (int i = 0; i < monthsList.Items.Count; i++)
                        {
                            monthsList.SetItemCheckState(i, CheckState.Checked);
                        }
                    }
                    else //si "Tous les mois" sont checked
                    {
                        monthsList.SelectedItems.Clear();
                        for (int i = 0; i < monthsList.Items.Count; i++)
                        {
                            monthsList.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }
                    monthsList.ItemCheck += new ItemCheckEventHandler(monthsList_ItemCheck);
                }
                else if (monthsList.GetItemChecked(0))
                {
                    monthsList.ItemCheck -= new ItemCheckEventHandler(monthsList_ItemCheck);
                    monthsList.SetItemChecked(0, false);
                    monthsList.ItemCheck += new ItemCheckEventHandler(monthsList_ItemCheck);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same rules as monthsList_ItemCheck to the weekday list, where index 0 is
        /// "Tous les jours".
        /// </summary>
        private void daysList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if ((sender as CheckedListBox).Text == String.Empty) return;
                if ((sender as CheckedListBox).Text == "Tous les jours")
                {
                    daysList.ItemCheck -= new
                    ItemCheckEventHandler(daysList_ItemCheck);
                    if (e.NewValue == CheckState.Checked)
                    {
                        daysList.SelectedItems.Clear();
                        for (int i = 0; i < daysList.Items.Count; i++)
                        {
                            daysList.SetItemChecked(i, true);
                        }
                    }
                    else
                    {
                        daysList.SelectedItems.Clear();
                        for (int i = 0; i < daysList.Items.Count; i++)
                        {
                            daysList.SetItemChecked(i, false);
                        }
                    }
                    daysList.ItemCheck += new ItemCheckEventHandler(daysList_ItemCheck);
                }
                else if (daysList.GetItemChecked(0))
                {
                    daysList.ItemCheck -= new ItemCheckEventHandler(daysList_ItemCheck);
                    daysList.SetItemChecked(0, false);
                    daysList.ItemCheck += new ItemCheckEventHandler(daysList_ItemCheck);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each start or frequency combo change recomputes the preview from the current controls.
        /// </summary>
        private void cb_debutHeures_TextChanged(object sender, EventArgs e)
        {
            CalculateTime();
        }

        private void cb_debutMinutes_TextChanged(object sender, EventArgs e)
        {
            CalculateTime();
        }

        private void cb_heures_TextChanged(object sender, EventArgs e)
        {
            CalculateTime();
        }

        private void cb_minutes_TextChanged(object sender, EventArgs e)
        {
            CalculateTime();
        }

        private void tb_horaire_TextChanged(object sender, EventArgs e)
        {
            CalculateTime();
        }

        /// <summary>
        /// Keeps the hour box to an integer from 0 to 23. Any other text, including empty, is
        /// replaced by "0", which raises TextChanged again and passes, so the preview is recomputed
        /// on that second pass.
        /// </summary>
        private void tb_heure_TextChanged(object sender, EventArgs e)
        {
            var x = 0;
            if (Int32.TryParse(tb_heure.Text, out x))
            {
                if (x <= 23 && x >= 0)
                {
                    CalculateTime();
                    return;
                }
            }
            tb_heure.Text = "0";
        }

        /// <summary>
        /// Keeps the minute box to an integer from 0 to 59 in the same way, resetting bad or empty
        /// text to "0".
        /// </summary>
        private void tb_minutes_TextChanged(object sender, EventArgs e)
        {
            var x = 0;
            if (Int32.TryParse(tb_minutes.Text, out x))
            {
                if (x <= 59 && x >= 0)
                {
                    CalculateTime();
                    return;
                }
            }
            tb_minutes.Text = "0";
        }
    }
}
