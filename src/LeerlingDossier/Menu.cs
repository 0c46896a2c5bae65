/*
 * Builds a vertical side menu of ten MenuButtons, each bound to one DossierActivity, and all start
 * disabled. Clicking a button resets every button, marks the clicked one active and raises
 * MenuClick with that button's activity. SelectActivityMenu does the same highlighting from code
 * but records the activity in the static CurrentActivity and raises no event.
 */
namespace LeerlingDossier
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using LeerlingDossier.Data;
    using LeerlingDossier.UI.SubControl;
    using System.Drawing;
    using System.ComponentModel;

	public class Menu : UserControl
	{
        private IContainer components;
        /// <summary>
        /// Static, so every Menu instance shares one value; within this class only
        /// SelectActivityMenu writes it.
        /// </summary>
        public static DossierActivity CurrentActivity =  DossierActivity.s00_Start;
        private MenuButton btnLeerlingDossier;
        private MenuButton btnLeerlingOpvoeren;
        private MenuButton btnBeschrijving;
        private MenuButton btnToetsgegevens;
        private MenuButton btnOnderbouwingAchterstand;
        private MenuButton btnOnderbouwingHardnekkigheid;
        private MenuButton btnAanvullendeObservatie;
        private MenuButton btnFormulier;
        private MenuButton mnuAanvullendeToetsgegevens;
        private MenuButton btnOnderbouwingHardnekkigheid2;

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
            this.btnFormulier = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnAanvullendeObservatie = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnOnderbouwingHardnekkigheid2 = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnOnderbouwingHardnekkigheid = new LeerlingDossier.UI.SubControl.MenuButton();
            this.mnuAanvullendeToetsgegevens = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnOnderbouwingAchterstand = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnToetsgegevens = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnBeschrijving = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnLeerlingOpvoeren = new LeerlingDossier.UI.SubControl.MenuButton();
            this.btnLeerlingDossier = new LeerlingDossier.UI.SubControl.MenuButton();
            this.SuspendLayout();
            // 
            // btnFormulier
            // 
            this.btnFormulier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormulier.ButtonActivity = LeerlingDossier.Data.DossierActivity.s98_OverzichtsFormulier;
            this.btnFormulier.Caption = "Overzicht";
            this.btnFormulier.Enabled = false;
            this.btnFormulier.Location = new System.Drawing.Point(3, 490);
            this.btnFormulier.Name = "btnFormulier";
            this.btnFormulier.Size = new System.Drawing.Size(200, 47);
            this.btnFormulier.TabIndex = 1;
            this.btnFormulier.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnAanvullendeObservatie
            // 
            this.btnAanvullendeObservatie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAanvullendeObservatie.ButtonActivity = LeerlingDossier.Data.DossierActivity.s08_AanvullendeObservatie;
            this.btnAanvullendeObservatie.Caption = "Aanvullende observatie en achtergrond";
            this.btnAanvullendeObservatie.Enabled = false;
            this.btnAanvullendeObservatie.Location = new System.Drawing.Point(1, 436);
            this.btnAanvullendeObservatie.Name = "btnAanvullendeObservatie";
            this.btnAanvullendeObservatie.Size = new System.Drawing.Size(200, 47);
            this.btnAanvullendeObservatie.TabIndex = 1;
            this.btnAanvullendeObservatie.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnOnderbouwingHardnekkigheid2
            // 
            this.btnOnderbouwingHardnekkigheid2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOnderbouwingHardnekkigheid2.ButtonActivity = LeerlingDossier.Data.DossierActivity.s07_OnderbouwingHardnekkigheidPeriode2;
            this.btnOnderbouwingHardnekkigheid2.Caption = "Tweede interventieperiode";
            this.btnOnderbouwingHardnekkigheid2.Enabled = false;
            this.btnOnderbouwingHardnekkigheid2.Location = new System.Drawing.Point(1, 382);
            this.btnOnderbouwingHardnekkigheid2.Name = "btnOnderbouwingHardnekkigheid2";
            this.btnOnderbouwingHardnekkigheid2.Size = new System.Drawing.Size(200, 47);
            this.btnOnderbouwingHardnekkigheid2.TabIndex = 1;
            this.btnOnderbouwingHardnekkigheid2.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnOnderbouwingHardnekkigheid
            // 
            this.btnOnderbouwingHardnekkigheid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOnderbouwingHardnekkigheid.ButtonActivity = LeerlingDossier.Data.DossierActivity.s06_OnderbouwingHardnekkigheid;
            this.btnOnderbouwingHardnekkigheid.Caption = "Eerste interventieperiode";
            this.btnOnderbouwingHardnekkigheid.Enabled = false;
            this.btnOnderbouwingHardnekkigheid.Location = new System.Drawing.Point(1, 328);
            this.btnOnderbouwingHardnekkigheid.Name = "btnOnderbouwingHardnekkigheid";
            this.btnOnderbouwingHardnekkigheid.Size = new System.Drawing.Size(200, 47);
            this.btnOnderbouwingHardnekkigheid.TabIndex = 1;
            this.btnOnderbouwingHardnekkigheid.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // mnuAanvullendeToetsgegevens
            // 
            this.mnuAanvullendeToetsgegevens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mnuAanvullendeToetsgegevens.ButtonActivity = LeerlingDossier.Data.DossierActivity.s05_OnderbouwingAchterstandAanvullend;
            this.mnuAanvullendeToetsgegevens.Caption = "Aanvullende toetsgegevens";
            this.mnuAanvullendeToetsgegevens.Enabled = false;
            this.mnuAanvullendeToetsgegevens.Location = new System.Drawing.Point(1, 274);
            this.mnuAanvullendeToetsgegevens.Name = "mnuAanvullendeToetsgegevens";
            this.mnuAanvullendeToetsgegevens.Size = new System.Drawing.Size(200, 47);
            this.mnuAanvullendeToetsgegevens.TabIndex = 1;
            this.mnuAanvullendeToetsgegevens.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnOnderbouwingAchterstand
            // 
            this.btnOnderbouwingAchterstand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOnderbouwingAchterstand.ButtonActivity = LeerlingDossier.Data.DossierActivity.s04_OnderbouwingAchterstand;
            this.btnOnderbouwingAchterstand.Caption = "Onderbouwing achterstand";
            this.btnOnderbouwingAchterstand.Enabled = false;
            this.btnOnderbouwingAchterstand.Location = new System.Drawing.Point(1, 220);
            this.btnOnderbouwingAchterstand.Name = "btnOnderbouwingAchterstand";
            this.btnOnderbouwingAchterstand.Size = new System.Drawing.Size(200, 47);
            this.btnOnderbouwingAchterstand.TabIndex = 1;
            this.btnOnderbouwingAchterstand.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnToetsgegevens
            // 
            this.btnToetsgegevens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToetsgegevens.ButtonActivity = LeerlingDossier.Data.DossierActivity.s03_Toetsgegevens;
            this.btnToetsgegevens.Caption = "Toetsmomenten";
            this.btnToetsgegevens.Enabled = false;
            this.btnToetsgegevens.Location = new System.Drawing.Point(1, 166);
            this.btnToetsgegevens.Name = "btnToetsgegevens";
            this.btnToetsgegevens.Size = new System.Drawing.Size(200, 47);
            this.btnToetsgegevens.TabIndex = 1;
            this.btnToetsgegevens.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnBeschrijving
            // 
            this.btnBeschrijving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBeschrijving.ButtonActivity = LeerlingDossier.Data.DossierActivity.s02_Beschrijving;
            this.btnBeschrijving.Caption = "Beschrijving";
            this.btnBeschrijving.Enabled = false;
            this.btnBeschrijving.Location = new System.Drawing.Point(1, 112);
            this.btnBeschrijving.Name = "btnBeschrijving";
            this.btnBeschrijving.Size = new System.Drawing.Size(200, 47);
            this.btnBeschrijving.TabIndex = 1;
            this.btnBeschrijving.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnLeerlingOpvoeren
            // 
            this.btnLeerlingOpvoeren.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeerlingOpvoeren.ButtonActivity = LeerlingDossier.Data.DossierActivity.s01_LeerlingInvoer;
            this.btnLeerlingOpvoeren.Caption = "Leerlinggegevens";
            this.btnLeerlingOpvoeren.Enabled = false;
            this.btnLeerlingOpvoeren.Location = new System.Drawing.Point(1, 58);
            this.btnLeerlingOpvoeren.Name = "btnLeerlingOpvoeren";
            this.btnLeerlingOpvoeren.Size = new System.Drawing.Size(200, 47);
            this.btnLeerlingOpvoeren.TabIndex = 1;
            this.btnLeerlingOpvoeren.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnLeerlingDossier
            // 
            this.btnLeerlingDossier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeerlingDossier.ButtonActivity = LeerlingDossier.Data.DossierActivity.s00_Start;
            this.btnLeerlingDossier.Caption = "Leerlingdossier";
            this.btnLeerlingDossier.Enabled = false;
            this.btnLeerlingDossier.Location = new System.Drawing.Point(1, 4);
            this.btnLeerlingDossier.Name = "btnLeerlingDossier";
            this.btnLeerlingDossier.Size = new System.Drawing.Size(200, 47);
            this.btnLeerlingDossier.TabIndex = 1;
            this.btnLeerlingDossier.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.btnFormulier);
            this.Controls.Add(this.btnAanvullendeObservatie);
            this.Controls.Add(this.btnOnderbouwingHardnekkigheid2);
            this.Controls.Add(this.btnOnderbouwingHardnekkigheid);
            this.Controls.Add(this.mnuAanvullendeToetsgegevens);
            this.Controls.Add(this.btnOnderbouwingAchterstand);
            this.Controls.Add(this.btnToetsgegevens);
            this.Controls.Add(this.btnBeschrijving);
            this.Controls.Add(this.btnLeerlingOpvoeren);
            this.Controls.Add(this.btnLeerlingDossier);
            this.Name = "Menu";
            this.Size = new System.Drawing.Size(203, 600);
            this.ResumeLayout(false);

		}

        public event ActivityHandler MenuClick;

        public Menu()
        {
            this.InitializeComponent();
        }

        public void SelectActivityMenu(DossierActivity Activity)
        {
            Menu.CurrentActivity = Activity;
            // Passing false keeps a programmatic selection from raising MenuClick; if no button
            // has this activity, only the reset of all buttons happens.
            this.ExecuteMenu(this.GetFromActivity(Activity), false);
        }

        public void InitButtons()
        {
            foreach (Control control in base.Controls)
            {
                // An exact type comparison, so a control whose type derives from MenuButton is
                // skipped here and in GetFromActivity.
                if (control.GetType() == typeof(MenuButton))
                {
                    ((MenuButton)control).Initialize();
                }
            }
        }

        protected void ExecuteMenu(MenuButton MenuButton, bool SendEvent)
        {
            // Every button is reset before the chosen one is marked, so the previous selection is
            // cleared first.
            this.InitButtons();
            if (MenuButton != null)
            {
                MenuButton.InitActive();
            }
            if (SendEvent && (this.MenuClick != null))
            {
                this.MenuClick(MenuButton.ButtonActivity);
            }
        }

        protected MenuButton GetFromActivity(DossierActivity Activity)
        {
            foreach (Control control in base.Controls)
            {
                if (control.GetType() == typeof(MenuButton))
                {
                    MenuButton button = (MenuButton)control;
                    if (button.ButtonActivity == Activity)
                    {
                        return button;
                    }
                }
            }
            // Null means no button carries the activity.
            return null;
        }

        private void MenuButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is always the MenuButton this handler was attached to in
                // InitializeComponent.
                this.ExecuteMenu((MenuButton)sender, true);
            }
            catch (ApplicationException exception)
            {
                // ApplicationException messages are shown as they are; any other exception gets a
                // fixed generic message instead.
                MessageBox.Show(exception.Message);
            }
            catch
            {
                MessageBox.Show("Er is een technische fout opgetreden!");
            }
        }
    }
}
