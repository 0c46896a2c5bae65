/*
 * Edits one Toets in a single row: the test version (picked from a list or typed after choosing
 * "Anders nl..."), the date it was taken, who took it (same list-or-text pattern), the raw score
 * and the level. Assigning Toets shows its values through toonToets, and every control event then
 * writes its change straight back into that same Toets object, so no separate save step exists.
 * Set ToetsLijst and Periode before the control loads. Load fills both lists from LijstData and
 * runs toonToets again, so stored values can be matched against the list items. The minus button
 * only raises DeleteRequested and leaves removal to the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl
{
    public class ToetsControl : UserControl
    {
        #region Windows Form Designer generated code

        private IContainer components;
        private Button btnToetsBack;
        private TextBox txtToets;
        private TextBox txtNiveau;
        private TextBox txtScore;
        private TextBox txtAfgenomenDoor;
        private DateTimePicker dtmAfname;
        private ComboBox cboAfgenomenDoor;
        private ComboBox cboToets;
        private Button btnAfgenomenBack;
        private ToolTip ToetsInfoTip;
        private Button buttonMin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnToetsBack = new System.Windows.Forms.Button();
            this.txtToets = new System.Windows.Forms.TextBox();
            this.txtNiveau = new System.Windows.Forms.TextBox();
            this.txtScore = new System.Windows.Forms.TextBox();
            this.txtAfgenomenDoor = new System.Windows.Forms.TextBox();
            this.dtmAfname = new System.Windows.Forms.DateTimePicker();
            this.cboAfgenomenDoor = new System.Windows.Forms.ComboBox();
            this.cboToets = new System.Windows.Forms.ComboBox();
            this.btnAfgenomenBack = new System.Windows.Forms.Button();
            this.ToetsInfoTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonMin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnToetsBack
            // 
            this.btnToetsBack.Location = new System.Drawing.Point(0, 5);
            this.btnToetsBack.Name = "btnToetsBack";
            this.btnToetsBack.Size = new System.Drawing.Size(15, 20);
            this.btnToetsBack.TabIndex = 12;
            this.btnToetsBack.Text = "<";
            this.btnToetsBack.UseVisualStyleBackColor = true;
            this.btnToetsBack.Visible = false;
            this.btnToetsBack.Click += new System.EventHandler(this.btnToetsBack_Click);
            // 
            // txtToets
            // 
            this.txtToets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToets.Location = new System.Drawing.Point(14, 5);
            this.txtToets.MaxLength = 100;
            this.txtToets.Name = "txtToets";
            this.txtToets.Size = new System.Drawing.Size(218, 21);
            this.txtToets.TabIndex = 14;
            this.txtToets.Visible = false;
            this.txtToets.TextChanged += new System.EventHandler(this.txtAndersNl_TextChanged);
            // 
            // txtNiveau
            // 
            this.txtNiveau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNiveau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNiveau.Location = new System.Drawing.Point(530, 0);
            this.txtNiveau.MaxLength = 10;
            this.txtNiveau.Name = "txtNiveau";
            this.txtNiveau.Size = new System.Drawing.Size(48, 21);
            this.txtNiveau.TabIndex = 19;
            this.txtNiveau.TextChanged += new System.EventHandler(this.txtNiveau_TextChanged);
            // 
            // txtScore
            // 
            this.txtScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScore.Location = new System.Drawing.Point(476, 0);
            this.txtScore.MaxLength = 10;
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(48, 21);
            this.txtScore.TabIndex = 18;
            this.txtScore.TextChanged += new System.EventHandler(this.txtScore_TextChanged);
            // 
            // txtAfgenomenDoor
            // 
            this.txtAfgenomenDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAfgenomenDoor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAfgenomenDoor.Location = new System.Drawing.Point(372, 3);
            this.txtAfgenomenDoor.MaxLength = 50;
            this.txtAfgenomenDoor.Name = "txtAfgenomenDoor";
            this.txtAfgenomenDoor.Size = new System.Drawing.Size(98, 21);
            this.txtAfgenomenDoor.TabIndex = 16;
            this.txtAfgenomenDoor.Visible = false;
            this.txtAfgenomenDoor.TextChanged += new System.EventHandler(this.txtAfgenomenDoor_TextChanged);
            // 
            // dtmAfname
            // 
            this.dtmAfname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtmAfname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtmAfname.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtmAfname.Location = new System.Drawing.Point(238, 1);
            this.dtmAfname.Name = "dtmAfname";
            this.dtmAfname.Size = new System.Drawing.Size(113, 21);
            this.dtmAfname.TabIndex = 15;
            this.dtmAfname.ValueChanged += new System.EventHandler(this.dtmAfname_ValueChanged);
            this.dtmAfname.Validating += new System.ComponentModel.CancelEventHandler(this.dtmAfname_Validating);
            // 
            // cboAfgenomenDoor
            // 
            this.cboAfgenomenDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAfgenomenDoor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAfgenomenDoor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAfgenomenDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAfgenomenDoor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAfgenomenDoor.FormattingEnabled = true;
            this.cboAfgenomenDoor.Location = new System.Drawing.Point(358, 0);
            this.cboAfgenomenDoor.Name = "cboAfgenomenDoor";
            this.cboAfgenomenDoor.Size = new System.Drawing.Size(112, 23);
            this.cboAfgenomenDoor.TabIndex = 17;
            this.cboAfgenomenDoor.SelectedIndexChanged += new System.EventHandler(this.cboAfgenomenDoor_SelectedIndexChanged);
            this.cboAfgenomenDoor.DropDownClosed += new System.EventHandler(this.cboAfgenomenDoor_SelectedIndexChanged);
            // 
            // cboToets
            // 
            this.cboToets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboToets.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboToets.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboToets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboToets.FormattingEnabled = true;
            this.cboToets.Location = new System.Drawing.Point(0, 0);
            this.cboToets.Name = "cboToets";
            this.cboToets.Size = new System.Drawing.Size(232, 23);
            this.cboToets.TabIndex = 13;
            this.cboToets.SelectedIndexChanged += new System.EventHandler(this.cboToets_SelectedIndexChanged);
            this.cboToets.DropDownClosed += new System.EventHandler(this.cboToets_SelectedIndexChanged);
            // 
            // btnAfgenomenBack
            // 
            this.btnAfgenomenBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAfgenomenBack.Location = new System.Drawing.Point(357, 2);
            this.btnAfgenomenBack.Name = "btnAfgenomenBack";
            this.btnAfgenomenBack.Size = new System.Drawing.Size(15, 20);
            this.btnAfgenomenBack.TabIndex = 20;
            this.btnAfgenomenBack.Text = "<";
            this.btnAfgenomenBack.UseVisualStyleBackColor = true;
            this.btnAfgenomenBack.Visible = false;
            this.btnAfgenomenBack.Click += new System.EventHandler(this.btnAfgenomenBack_Click);
            // 
            // buttonMin
            // 
            this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMin.Location = new System.Drawing.Point(584, -1);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(23, 24);
            this.buttonMin.TabIndex = 21;
            this.buttonMin.Text = "-";
            this.buttonMin.UseVisualStyleBackColor = true;
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            // 
            // ToetsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.buttonMin);
            this.Controls.Add(this.btnAfgenomenBack);
            this.Controls.Add(this.btnToetsBack);
            this.Controls.Add(this.txtToets);
            this.Controls.Add(this.txtNiveau);
            this.Controls.Add(this.txtScore);
            this.Controls.Add(this.txtAfgenomenDoor);
            this.Controls.Add(this.dtmAfname);
            this.Controls.Add(this.cboAfgenomenDoor);
            this.Controls.Add(this.cboToets);
            this.Name = "ToetsControl";
            this.Size = new System.Drawing.Size(615, 30);
            this.Load += new System.EventHandler(this.ToetsControl_Load);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ToetsControl_Validating);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The Toets being edited. Handlers change it in place, so the caller's reference sees
        /// every edit.
        /// </summary>
        private Toets toets;
        /// <summary>
        /// Chooses which LijstData list fills cboToets on Load, and whether the row starts in
        /// free-text mode.
        /// </summary>
        private LijstDataItem toetsLijst;
        /// <summary>
        /// A public delegate field, not an event. The owner assigns it to remove this row when the
        /// minus button is clicked.
        /// </summary>
        public EventHandler DeleteRequested;

        #region Constructors

        public ToetsControl()
        {
            this.InitializeComponent();
        }

        #endregion

        public LijstDataItem ToetsLijst
        {
            get
            {
                return this.toetsLijst;
            }
            set
            {
                this.toetsLijst = value;
                // ToetsenAnders means the tests have no fixed list, so the row switches to plain
                // text entry.
                this.aanpassenInvoer(this.toetsLijst == LijstDataItem.ToetsenAnders);
            }
        }
        public Toets Toets
        {
            get
            {
                return this.toets;
            }
            set
            {
                this.toets = value;
                this.toonToets();
            }
        }
        /// <summary>
        /// The test period. It supplies the default date and the allowed range used by
        /// dtmAfname_Validating. It may be null, and then neither is applied.
        /// </summary>
        public ToetsPeriode Periode { get; set; }
        /// <summary>
        /// Stored as the visibility of the minus button, so hiding the button is what stops
        /// removal.
        /// </summary>
        public bool AllowRemove
        {
            get
            {
                return this.buttonMin.Visible;
            }
            set
            {
                this.buttonMin.Visible = value;
            }
        }
        /// <summary>
        /// False until Toets is assigned or toonToets creates one. The TextChanged and ValueChanged
        /// handlers check it so they don't write into a null Toets.
        /// </summary>
        protected bool HasInfo
        {
            get
            {
                return this.toets != null;
            }
        }
        /// <summary>
        /// Checks the date, version, taken-by, score and level in that order and focuses the
        /// control for the first empty one. For version and taken-by it picks the text box when the
        /// combo shows "Anders nl...", because the combo is hidden then.
        /// </summary>
        public void FocusInvalidField()
        {
            if (this.Toets.AfnameDatum == DateTime.MinValue)
            {
                this.dtmAfname.Focus();
            }
            else if (this.Toets.ToetsVersie == null || this.Toets.ToetsVersie.Trim() == string.Empty)
            {
                if (this.cboToets.Text == "Anders nl...")
                {
                    this.txtToets.Focus();
                }
                else
                {
                    this.cboToets.Focus();
                }
            }
            else if (this.Toets.AfgenomenDoor == null || this.Toets.AfgenomenDoor.Trim() == string.Empty)
            {
                if (this.cboAfgenomenDoor.Text == "Anders nl...")
                {
                    this.txtAfgenomenDoor.Focus();
                }
                else
                {
                    this.cboAfgenomenDoor.Focus();
                }
            }
            else if (this.Toets.RuweScore == null || this.Toets.RuweScore.Trim() == string.Empty)
            {
                this.txtScore.Focus();
            }
            else if (this.Toets.Niveu == null || this.Toets.Niveu.Trim() == string.Empty)
            {
                this.txtNiveau.Focus();
            }
        }
        private void toonToets()
        {
            // After this runs, HasInfo stays true, so later edits always have an object to write
            // into.
            if (this.toets == null)
            {
                this.toets = new Toets();
            }

            // An empty value, or one found in the list items, goes into the combo. Any other value
            // counts as free text and is shown through "Anders nl...".
            if (this.toets.ToetsVersie == null || this.toets.ToetsVersie.Trim() == string.Empty ||
                this.cboToets.Items.Contains(this.toets.ToetsVersie))
            {
                this.cboToets.Text = this.toets.ToetsVersie;
            }
            else
            {
                // txtToets is filled before the combo text changes. If that change selects "Anders
                // nl...", cboToets_SelectedIndexChanged copies txtToets into ToetsVersie, and the
                // text must already hold the stored value.
                this.txtToets.Text = this.toets.ToetsVersie;
                this.cboToets.Text = "Anders nl...";
            }

            if (this.toets.AfgenomenDoor == null || this.toets.AfgenomenDoor.Trim() == string.Empty ||
                this.cboAfgenomenDoor.Items.Contains(this.toets.AfgenomenDoor))
            {
                this.cboAfgenomenDoor.Text = this.toets.AfgenomenDoor;
            }
            else
            {
                this.txtAfgenomenDoor.Text = this.toets.AfgenomenDoor;
                this.cboAfgenomenDoor.Text = "Anders nl...";
            }

            // DateTime.MinValue marks a date that was never set. If Periode is set, the picker
            // falls back to day 1 of PeriodeMaandStart in year SchoolJaar. Because HasInfo is
            // true, ValueChanged then also writes that default into the Toets.
            if (this.toets.AfnameDatum != DateTime.MinValue)
            {
                this.dtmAfname.Value = this.toets.AfnameDatum;
            }
            else if(this.Periode != null)
            {
                this.dtmAfname.Value = new DateTime(this.Periode.SchoolJaar, this.Periode.PeriodeMaandStart, 1);
            }

            this.txtScore.Text = this.toets.RuweScore;
            this.txtNiveau.Text = this.toets.Niveu;
        }
        private void resetToetsInfo()
        {
            this.cboToets.Text = string.Empty;
            this.txtToets.Text = string.Empty;
            this.dtmAfname.ResetText();
            this.cboAfgenomenDoor.Text = string.Empty;
            this.txtAfgenomenDoor.Text = string.Empty;
            this.txtScore.Text = string.Empty;
            this.txtNiveau.Text = string.Empty;
        }
        /// <summary>
        /// Free-text mode puts txtToets exactly over the combo. Otherwise txtToets is shifted right
        /// by the back button's width, e.g. Left 0 + 15 = 15 and Width 232 - 15 = 217 with the
        /// designer sizes.
        /// </summary>
        private void aanpassenInvoer(bool VrijeInvoer)
        {
            this.txtToets.Top = this.cboToets.Top;
            this.txtToets.Left = VrijeInvoer ? this.cboToets.Left : this.cboToets.Left + this.btnToetsBack.Width;
            this.txtToets.Width = VrijeInvoer ? this.cboToets.Width : this.cboToets.Width - this.btnToetsBack.Width;
            this.txtToets.Visible = VrijeInvoer;
            this.btnToetsBack.Visible = !VrijeInvoer && this.cboToets.Text == "Anders nl...";
            this.cboToets.Visible = !VrijeInvoer && this.cboToets.Text != "Anders nl...";
        }

        #region Event Handlers
        /// <summary>
        /// Also wired to DropDownClosed, so choosing the same item again after the back button
        /// still runs this code and restores the combo even though the index did not change.
        /// </summary>
        private void cboToets_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.toets == null)
                {
                    return;
                }

                // The tooltip shows the full name, which may not fit the combo's width.
                this.ToetsInfoTip.SetToolTip(this.cboToets, this.cboToets.Text);

                if (this.cboToets.Text == "Anders nl...")
                {
                    this.txtToets.Visible = this.btnToetsBack.Visible = true;
                    this.txtToets.Top = this.btnToetsBack.Top = this.cboToets.Top;
                    this.txtToets.Focus();
                    this.cboToets.Visible = false;
                    // Switching to "Anders nl..." takes whatever text is already typed as the
                    // version, which may be empty.
                    this.toets.ToetsVersie = this.txtToets.Text;
                }
                else
                {
                    this.txtToets.Visible = this.btnToetsBack.Visible = false;
                    this.toets.ToetsVersie = this.cboToets.Text;
                    this.cboToets.Visible = true;
                }
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }
        private void dtmAfname_ValueChanged(object sender, EventArgs e)
        {
            if (this.HasInfo)
            {
                this.toets.AfnameDatum = this.dtmAfname.Value;
            }
        }
        private void txtScore_TextChanged(object sender, EventArgs e)
        {
            if (this.HasInfo)
            {
                this.toets.RuweScore = this.txtScore.Text;
            }
        }
        private void txtNiveau_TextChanged(object sender, EventArgs e)
        {
            if (this.HasInfo)
            {
                this.toets.Niveu = this.txtNiveau.Text;
            }
        }
        private void btnToetsBack_Click(object sender, EventArgs e)
        {
            // Only the view changes here. ToetsVersie keeps the typed text until the user picks
            // another list item.
            this.txtToets.Visible = this.btnToetsBack.Visible  = false;
            this.cboToets.Visible = true;
            this.cboToets.DroppedDown = true;
        }
        private void txtAndersNl_TextChanged(object sender, EventArgs e)
        {
            if (this.HasInfo)
            {
                this.toets.ToetsVersie = this.txtToets.Text;
            }
        }
        private void cboAfgenomenDoor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.toets == null)
                {
                    return;
                }

                // The text box and back button are visible only when "Anders nl..." is selected,
                // and the combo only when it is not.
                this.txtAfgenomenDoor.Visible = this.btnAfgenomenBack.Visible = this.cboAfgenomenDoor.Text == "Anders nl...";
                this.cboAfgenomenDoor.Visible = this.cboAfgenomenDoor.Text != "Anders nl...";
                if (this.cboAfgenomenDoor.Text == "Anders nl...")
                {
                    this.txtAfgenomenDoor.Top = this.btnAfgenomenBack.Top = this.cboAfgenomenDoor.Top;
                    this.txtAfgenomenDoor.Focus();
                    this.cboAfgenomenDoor.Visible = false;
                    this.toets.AfgenomenDoor = this.txtAfgenomenDoor.Text;
                }
                else
                {
                    this.toets.AfgenomenDoor = this.cboAfgenomenDoor.Text;
                }
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }
        private void btnAfgenomenBack_Click(object sender, EventArgs e)
        {

        }
        private void txtAfgenomenDoor_TextChanged(object sender, EventArgs e)
        {
            if (this.HasInfo)
            {
                this.toets.AfgenomenDoor = this.txtAfgenomenDoor.Text;
            }
        }
        private void ToetsControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Both branches load the list that ToetsLijst names.
                if (this.toetsLijst == LijstDataItem.ToetsenAlgemeen)
                {
                    this.cboToets.Items.AddRange(LijstData.GetLijst(LijstDataItem.ToetsenAlgemeen));
                }
                else
                {
                    this.cboToets.Items.AddRange(LijstData.GetLijst(this.ToetsLijst));
                }

                this.cboAfgenomenDoor.Items.AddRange(LijstData.GetLijst(LijstDataItem.AfgenomenDoor));
                // Runs again because the Toets may have been assigned before the lists were
                // filled, when no stored value could match an item.
                this.toonToets();
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }
        /// <summary>
        /// Rejects a date outside Periode first, then one on or after today. Either case shows a
        /// warning and resets the picker to the start of the period, if Periode is set. e.Cancel
        /// stays false, so focus may still leave after the warning.
        /// </summary>
        private void dtmAfname_Validating(object sender, CancelEventArgs e)
        {
            if (this.Periode != null && this.Periode.BinnenPeriode(this.dtmAfname.Value) == false)
            {
                MessageBox.Show("De afname dag valt niet binnen de toets periode.", 
                    "Afnamedatum", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.dtmAfname.Value = new DateTime(this.Periode.SchoolJaar, this.Periode.PeriodeMaandStart, 1);
                e.Cancel = false;
            }
            else if (this.dtmAfname.Value >= DateTime.Today)
            {
                MessageBox.Show("De afname dag moet voor vandaag liggen.",
                    "Afnamedatum", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = false;

                // Without a Periode the date that is today or later stays in the picker and in the
                // Toets.
                if (this.Periode != null)
                {
                    this.dtmAfname.Value = new DateTime(this.Periode.SchoolJaar, this.Periode.PeriodeMaandStart, 1);
                }
            }
        }
        private void buttonMin_Click(object sender, EventArgs e)
        {
            if (this.DeleteRequested != null)
            {
                this.DeleteRequested(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Repeats the date check when focus leaves the whole row, not just the picker.
        /// </summary>
        private void ToetsControl_Validating(object sender, CancelEventArgs e)
        {
            this.dtmAfname_Validating(sender, e);
        }
    }
}
