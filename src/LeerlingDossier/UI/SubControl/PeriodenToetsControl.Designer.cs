using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl {
    partial class PeriodenToetsControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeriodenToetsControl));
            this.chkShowToetsen = new System.Windows.Forms.CheckBox();
            this.linkShowToetsen = new System.Windows.Forms.LinkLabel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtVaardigheid = new System.Windows.Forms.TextBox();
            this.panelVaardigheid = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toetsInfoControl1 = new LeerlingDossier.UI.SubControl.PeriodeToetsenControl();
            this.toetsInfoControl2 = new LeerlingDossier.UI.SubControl.PeriodeToetsenControl();
            this.toetsInfoControl3 = new LeerlingDossier.UI.SubControl.PeriodeToetsenControl();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.panelToetsmomenten = new System.Windows.Forms.FlowLayoutPanel();
            this.panelVaardigheid.SuspendLayout();
            this.panelDetails.SuspendLayout();
            this.panelToetsmomenten.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkShowToetsen
            // 
            this.chkShowToetsen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowToetsen.Location = new System.Drawing.Point(0, 2);
            this.chkShowToetsen.Name = "chkShowToetsen";
            this.chkShowToetsen.Size = new System.Drawing.Size(31, 21);
            this.chkShowToetsen.TabIndex = 1;
            this.chkShowToetsen.UseVisualStyleBackColor = true;
            this.chkShowToetsen.CheckedChanged += new System.EventHandler(this.chkShowToetsen_CheckedChanged);
            // 
            // linkShowToetsen
            // 
            this.linkShowToetsen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkShowToetsen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkShowToetsen.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkShowToetsen.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkShowToetsen.Location = new System.Drawing.Point(19, 2);
            this.linkShowToetsen.Name = "linkShowToetsen";
            this.linkShowToetsen.Size = new System.Drawing.Size(626, 17);
            this.linkShowToetsen.TabIndex = 2;
            this.linkShowToetsen.TabStop = true;
            this.linkShowToetsen.Text = "linkLabel1";
            this.linkShowToetsen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowToetsen_LinkClicked);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(3, 33);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(592, 23);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "...";
            this.lblInfo.Visible = false;
            // 
            // txtVaardigheid
            // 
            this.txtVaardigheid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVaardigheid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVaardigheid.Location = new System.Drawing.Point(104, 1);
            this.txtVaardigheid.MaxLength = 100;
            this.txtVaardigheid.Name = "txtVaardigheid";
            this.txtVaardigheid.Size = new System.Drawing.Size(482, 23);
            this.txtVaardigheid.TabIndex = 7;
            this.txtVaardigheid.TextChanged += new System.EventHandler(this.txtVaardigheid_TextChanged);
            // 
            // panelVaardigheid
            // 
            this.panelVaardigheid.Controls.Add(this.txtVaardigheid);
            this.panelVaardigheid.Controls.Add(this.label1);
            this.panelVaardigheid.Location = new System.Drawing.Point(3, 0);
            this.panelVaardigheid.Name = "panelVaardigheid";
            this.panelVaardigheid.Size = new System.Drawing.Size(589, 26);
            this.panelVaardigheid.TabIndex = 8;
            this.panelVaardigheid.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Vaardigheid: ";
            // 
            // toetsInfoControl1
            // 
            this.toetsInfoControl1.AutoSize = true;
            this.toetsInfoControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toetsInfoControl1.Caption = "Toetsmoment 1:";
            this.toetsInfoControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toetsInfoControl1.Location = new System.Drawing.Point(3, 3);
            this.toetsInfoControl1.Name = "toetsInfoControl1";
            this.toetsInfoControl1.Periode = null;
            this.toetsInfoControl1.Size = new System.Drawing.Size(633, 114);
            this.toetsInfoControl1.TabIndex = 3;
            this.toetsInfoControl1.Toetsen = ((ToetsList)(resources.GetObject("toetsInfoControl1.Toetsen")));
            this.toetsInfoControl1.ToetsLijst = LeerlingDossier.Data.LijstDataItem.AfgenomenDoor;
            // 
            // toetsInfoControl2
            // 
            this.toetsInfoControl2.AutoSize = true;
            this.toetsInfoControl2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toetsInfoControl2.Caption = "Toetsmoment 2:";
            this.toetsInfoControl2.Location = new System.Drawing.Point(3, 123);
            this.toetsInfoControl2.Name = "toetsInfoControl2";
            this.toetsInfoControl2.Periode = null;
            this.toetsInfoControl2.Size = new System.Drawing.Size(633, 114);
            this.toetsInfoControl2.TabIndex = 4;
            this.toetsInfoControl2.Toetsen = ((ToetsList)(resources.GetObject("toetsInfoControl2.Toetsen")));
            this.toetsInfoControl2.ToetsLijst = LeerlingDossier.Data.LijstDataItem.AfgenomenDoor;
            // 
            // toetsInfoControl3
            // 
            this.toetsInfoControl3.AutoSize = true;
            this.toetsInfoControl3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toetsInfoControl3.Caption = "Toetsmoment 3:";
            this.toetsInfoControl3.Location = new System.Drawing.Point(3, 243);
            this.toetsInfoControl3.Name = "toetsInfoControl3";
            this.toetsInfoControl3.Periode = null;
            this.toetsInfoControl3.Size = new System.Drawing.Size(633, 114);
            this.toetsInfoControl3.TabIndex = 5;
            this.toetsInfoControl3.Toetsen = ((ToetsList)(resources.GetObject("toetsInfoControl3.Toetsen")));
            this.toetsInfoControl3.ToetsLijst = LeerlingDossier.Data.LijstDataItem.AfgenomenDoor;
            // 
            // panelDetails
            // 
            this.panelDetails.AutoSize = true;
            this.panelDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDetails.Controls.Add(this.panelVaardigheid);
            this.panelDetails.Controls.Add(this.panelToetsmomenten);
            this.panelDetails.Location = new System.Drawing.Point(0, 29);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(655, 375);
            this.panelDetails.TabIndex = 10;
            // 
            // panelToetsmomenten
            // 
            this.panelToetsmomenten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelToetsmomenten.AutoSize = true;
            this.panelToetsmomenten.Controls.Add(this.toetsInfoControl1);
            this.panelToetsmomenten.Controls.Add(this.toetsInfoControl2);
            this.panelToetsmomenten.Controls.Add(this.toetsInfoControl3);
            this.panelToetsmomenten.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelToetsmomenten.Location = new System.Drawing.Point(0, 0);
            this.panelToetsmomenten.Name = "panelToetsmomenten";
            this.panelToetsmomenten.Size = new System.Drawing.Size(652, 372);
            this.panelToetsmomenten.TabIndex = 11;
            // 
            // PeriodenToetsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelDetails);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.linkShowToetsen);
            this.Controls.Add(this.chkShowToetsen);
            this.Name = "PeriodenToetsControl";
            this.Size = new System.Drawing.Size(658, 407);
            this.panelVaardigheid.ResumeLayout(false);
            this.panelVaardigheid.PerformLayout();
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            this.panelToetsmomenten.ResumeLayout(false);
            this.panelToetsmomenten.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PeriodeToetsenControl toetsInfoControl3;
        private PeriodeToetsenControl toetsInfoControl2;
        private PeriodeToetsenControl toetsInfoControl1;
        private System.Windows.Forms.CheckBox chkShowToetsen;
        private System.Windows.Forms.LinkLabel linkShowToetsen;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtVaardigheid;
        private System.Windows.Forms.Panel panelVaardigheid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelDetails;
        private System.Windows.Forms.FlowLayoutPanel panelToetsmomenten;
    }
}
