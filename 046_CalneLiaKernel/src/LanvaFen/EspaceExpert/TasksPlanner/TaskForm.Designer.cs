namespace LanvaFen.EspaceExpert.TasksPlanner
{
    sealed partial class TaskForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.monthsList = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.taskName = new System.Windows.Forms.Label();
            this.taskCommand = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.daysList = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_heures = new System.Windows.Forms.ComboBox();
            this.tb_horaire = new System.Windows.Forms.TextBox();
            this.taskCategory = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rb_horaire = new System.Windows.Forms.RadioButton();
            this.rb_frequence = new System.Windows.Forms.RadioButton();
            this.cb_minutes = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_debutHeures = new System.Windows.Forms.ComboBox();
            this.cb_debutMinutes = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.tb_heure = new System.Windows.Forms.TextBox();
            this.tb_minutes = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.taskComment = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.tb_horaire2 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthsList
            // 
            this.monthsList.FormattingEnabled = true;
            this.monthsList.Location = new System.Drawing.Point(140, 98);
            this.monthsList.MultiColumn = true;
            this.monthsList.Name = "monthsList";
            this.monthsList.Size = new System.Drawing.Size(519, 79);
            this.monthsList.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mois :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nom de la tâche :";
            // 
            // taskName
            // 
            this.taskName.AutoSize = true;
            this.taskName.Location = new System.Drawing.Point(137, 41);
            this.taskName.Name = "taskName";
            this.taskName.Size = new System.Drawing.Size(55, 13);
            this.taskName.TabIndex = 3;
            this.taskName.Text = "taskName";
            // 
            // taskCommand
            // 
            this.taskCommand.AutoSize = true;
            this.taskCommand.Location = new System.Drawing.Point(137, 69);
            this.taskCommand.Name = "taskCommand";
            this.taskCommand.Size = new System.Drawing.Size(74, 13);
            this.taskCommand.TabIndex = 5;
            this.taskCommand.Text = "taskCommand";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Commande :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Jours :";
            // 
            // daysList
            // 
            this.daysList.FormattingEnabled = true;
            this.daysList.Location = new System.Drawing.Point(140, 183);
            this.daysList.MultiColumn = true;
            this.daysList.Name = "daysList";
            this.daysList.Size = new System.Drawing.Size(519, 79);
            this.daysList.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 420);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Heure d'exécution :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 450);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Fréquence d'exécution :";
            // 
            // cb_heures
            // 
            this.cb_heures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_heures.FormattingEnabled = true;
            this.cb_heures.Location = new System.Drawing.Point(139, 442);
            this.cb_heures.Name = "cb_heures";
            this.cb_heures.Size = new System.Drawing.Size(131, 21);
            this.cb_heures.TabIndex = 10;
            this.cb_heures.TextChanged += new System.EventHandler(this.cb_heures_TextChanged);
            // 
            // tb_horaire
            // 
            this.tb_horaire.Enabled = false;
            this.tb_horaire.Location = new System.Drawing.Point(537, 41);
            this.tb_horaire.Name = "tb_horaire";
            this.tb_horaire.Size = new System.Drawing.Size(121, 20);
            this.tb_horaire.TabIndex = 11;
            this.tb_horaire.Visible = false;
            // 
            // taskCategory
            // 
            this.taskCategory.AutoSize = true;
            this.taskCategory.Location = new System.Drawing.Point(137, 15);
            this.taskCategory.Name = "taskCategory";
            this.taskCategory.Size = new System.Drawing.Size(69, 13);
            this.taskCategory.TabIndex = 13;
            this.taskCategory.Text = "taskCategory";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Catégorie de la tâche :";
            // 
            // rb_horaire
            // 
            this.rb_horaire.AutoSize = true;
            this.rb_horaire.Location = new System.Drawing.Point(15, 377);
            this.rb_horaire.Name = "rb_horaire";
            this.rb_horaire.Size = new System.Drawing.Size(78, 17);
            this.rb_horaire.TabIndex = 14;
            this.rb_horaire.TabStop = true;
            this.rb_horaire.Text = "Horaire fixe";
            this.rb_horaire.UseVisualStyleBackColor = true;
            this.rb_horaire.Click += new System.EventHandler(this.rb_horaire_Click);
            // 
            // rb_frequence
            // 
            this.rb_frequence.AutoSize = true;
            this.rb_frequence.Location = new System.Drawing.Point(140, 377);
            this.rb_frequence.Name = "rb_frequence";
            this.rb_frequence.Size = new System.Drawing.Size(76, 17);
            this.rb_frequence.TabIndex = 15;
            this.rb_frequence.TabStop = true;
            this.rb_frequence.Text = "Fréquence";
            this.rb_frequence.UseVisualStyleBackColor = true;
            this.rb_frequence.Click += new System.EventHandler(this.rb_frequence_Click);
            // 
            // cb_minutes
            // 
            this.cb_minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_minutes.FormattingEnabled = true;
            this.cb_minutes.Location = new System.Drawing.Point(281, 442);
            this.cb_minutes.Name = "cb_minutes";
            this.cb_minutes.Size = new System.Drawing.Size(131, 21);
            this.cb_minutes.TabIndex = 16;
            this.cb_minutes.TextChanged += new System.EventHandler(this.cb_minutes_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 480);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Commence à :";
            // 
            // cb_debutHeures
            // 
            this.cb_debutHeures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_debutHeures.FormattingEnabled = true;
            this.cb_debutHeures.Location = new System.Drawing.Point(139, 472);
            this.cb_debutHeures.Name = "cb_debutHeures";
            this.cb_debutHeures.Size = new System.Drawing.Size(131, 21);
            this.cb_debutHeures.TabIndex = 18;
            this.cb_debutHeures.TextChanged += new System.EventHandler(this.cb_debutHeures_TextChanged);
            // 
            // cb_debutMinutes
            // 
            this.cb_debutMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_debutMinutes.FormattingEnabled = true;
            this.cb_debutMinutes.Location = new System.Drawing.Point(281, 472);
            this.cb_debutMinutes.Name = "cb_debutMinutes";
            this.cb_debutMinutes.Size = new System.Drawing.Size(131, 21);
            this.cb_debutMinutes.TabIndex = 19;
            this.cb_debutMinutes.TextChanged += new System.EventHandler(this.cb_debutMinutes_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_horaire2);
            this.groupBox1.Location = new System.Drawing.Point(418, 377);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 115);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Horaires d'exécution";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(281, 520);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(153, 30);
            this.btn_save.TabIndex = 21;
            this.btn_save.Text = "Valider";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // tb_heure
            // 
            this.tb_heure.Location = new System.Drawing.Point(139, 413);
            this.tb_heure.Name = "tb_heure";
            this.tb_heure.Size = new System.Drawing.Size(45, 20);
            this.tb_heure.TabIndex = 22;
            this.tb_heure.TextChanged += new System.EventHandler(this.tb_heure_TextChanged);
            // 
            // tb_minutes
            // 
            this.tb_minutes.Location = new System.Drawing.Point(281, 413);
            this.tb_minutes.Name = "tb_minutes";
            this.tb_minutes.Size = new System.Drawing.Size(45, 20);
            this.tb_minutes.TabIndex = 23;
            this.tb_minutes.TextChanged += new System.EventHandler(this.tb_minutes_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(215, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Minute :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Commentaire :";
            // 
            // taskComment
            // 
            this.taskComment.Location = new System.Drawing.Point(140, 271);
            this.taskComment.Multiline = true;
            this.taskComment.Name = "taskComment";
            this.taskComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.taskComment.Size = new System.Drawing.Size(518, 83);
            this.taskComment.ReadOnly = true;
            this.taskComment.TabIndex = 27;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(505, 520);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(153, 30);
            this.btn_cancel.TabIndex = 28;
            this.btn_cancel.Text = "Annuler";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // tb_horaire2
            // 
            this.tb_horaire2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_horaire2.Location = new System.Drawing.Point(3, 16);
            this.tb_horaire2.Multiline = true;
            this.tb_horaire2.Name = "tb_horaire2";
            this.tb_horaire2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_horaire2.Size = new System.Drawing.Size(234, 96);
            this.tb_horaire2.ReadOnly = true;
            this.tb_horaire2.TabIndex = 1;
            // 
            // TaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 562);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.taskComment);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tb_minutes);
            this.Controls.Add(this.tb_heure);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cb_debutMinutes);
            this.Controls.Add(this.cb_debutHeures);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_minutes);
            this.Controls.Add(this.rb_frequence);
            this.Controls.Add(this.rb_horaire);
            this.Controls.Add(this.taskCategory);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_horaire);
            this.Controls.Add(this.cb_heures);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.daysList);
            this.Controls.Add(this.taskCommand);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.taskName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.monthsList);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(687, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(687, 600);
            this.Name = "TaskForm";
            this.Text = "Tâche planifiée";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox monthsList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label taskName;
        private System.Windows.Forms.Label taskCommand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox daysList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_heures;
        private System.Windows.Forms.TextBox tb_horaire;
        private System.Windows.Forms.Label taskCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb_horaire;
        private System.Windows.Forms.RadioButton rb_frequence;
        private System.Windows.Forms.ComboBox cb_minutes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_debutHeures;
        private System.Windows.Forms.ComboBox cb_debutMinutes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.TextBox tb_heure;
        private System.Windows.Forms.TextBox tb_minutes;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox taskComment;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.TextBox tb_horaire2;
    }
}
