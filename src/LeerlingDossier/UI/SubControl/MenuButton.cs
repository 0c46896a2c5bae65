/*
 * A bordered side-menu button with a hand cursor, made of a caption label and a small check image;
 * clicks on either child are raised again as the button's own Click, so a single handler on the
 * button covers its whole surface. Initialize and InitActive switch between the normal and the
 * highlighted look, and each reads Completed only when it runs, so after Completed changes one of
 * them must be called again for the check image to follow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LeerlingDossier.Data;

namespace LeerlingDossier.UI.SubControl
{
    /// <summary>
    /// Knop in het zijmenu voor een stap van het dossier. Een klik op het tekstvlak of het
    /// vinkje geldt als klik op de knop.
    /// </summary>
    public class MenuButton : UserControl
    {
        private IContainer components;
        private Label lblCaption;
        private PictureBox picCheck;

        public MenuButton()
        {
            InitializeComponent();
            // Initialize runs after InitializeComponent because it restyles lblCaption and
            // picCheck, which only exist once InitializeComponent has created them.
            Initialize();
        }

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
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCheck = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(8, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(160, 47);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.Click += new System.EventHandler(this.onderdeel_Click);
            // 
            // picCheck
            // 
            this.picCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCheck.Location = new System.Drawing.Point(172, 15);
            this.picCheck.Name = "picCheck";
            this.picCheck.Size = new System.Drawing.Size(16, 16);
            this.picCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheck.TabIndex = 1;
            this.picCheck.TabStop = false;
            this.picCheck.Click += new System.EventHandler(this.onderdeel_Click);
            // 
            // MenuButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.picCheck);
            this.Controls.Add(this.lblCaption);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "MenuButton";
            this.Size = new System.Drawing.Size(200, 47);
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).EndInit();
            this.ResumeLayout(false);
        }

        public String Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public DossierActivity ButtonActivity { get; set; }

        /// <summary>
        /// De stap is volledig ingevuld; de knop toont dan een vinkje.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Completed { get; set; }

        /// <summary>
        /// Gewone weergave, met imgCheck als de stap gereed is.
        /// </summary>
        public void Initialize()
        {
            this.BackColor = SystemColors.ButtonFace;
            this.lblCaption.ForeColor = SystemColors.ControlText;
            // new Font(existing, style) builds a fresh font from the current one, so the family
            // and size set in InitializeComponent are kept and only the style changes.
            this.lblCaption.Font = new Font(this.lblCaption.Font, FontStyle.Regular);
            this.picCheck.Image = this.Completed ? MyResource.imgCheck : null;
        }

        /// <summary>
        /// Weergave van de gekozen stap, met CheckBlue als de stap gereed is.
        /// </summary>
        public void InitActive()
        {
            this.BackColor = Color.SteelBlue;
            this.lblCaption.ForeColor = Color.White;
            this.lblCaption.Font = new Font(this.lblCaption.Font, FontStyle.Bold);
            this.picCheck.Image = this.Completed ? MyResource.CheckBlue : null;
        }

        private void onderdeel_Click(object sender, EventArgs e)
        {
            // OnClick raises the button's Click event with the child's EventArgs, so listeners on
            // the MenuButton do not need to know whether the label or the image was hit.
            this.OnClick(e);
        }
    }
}
