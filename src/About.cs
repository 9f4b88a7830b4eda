/*
 * Shows a borderless about box that is built once and reused, since user closes are cancelled and
 * the Close button only hides it. On load it places itself under the main form, loads the logo
 * from the Resources folder when that file exists, and fills its read-only boxes from the static
 * MVXL_APP_ID values that read_app_ID fills from the definitions file. CustPanel2 is a panel that
 * paints a border with a settable colour and width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MeterView_XL
{
    public class About : Form
    {
        private IContainer components;
        private PictureBox picPLLogo;
        private TextBox txtName;
        private TextBox txtCoptRight;
        private TextBox txtVersion;
        private TextBox txtCompanyName;
        private TextBox txtContact;
        private Button butClose;
        public MVXL_Main MainForm;
	
	  public About(MVXL_Main locClass)
        {
            MainForm = locClass;
            InitializeComponent();
            this.FormClosing += about_FormClosing;
        }

	    /// <summary>
	    /// Closing by the user is cancelled, so this one instance survives and can be shown again;
	    /// butClose_Click only hides it.
	    /// </summary>
	    private void about_FormClosing(object sender, FormClosingEventArgs e)
	    {
		    // avoid disposing of the form and hiding it instead
		    if (e.CloseReason == CloseReason.UserClosing)
		    {
			    e.Cancel = true;
		    }
	    }
              
        private void About_Load(object sender, EventArgs e)
        {
            this.Top = MainForm.MainFormTop + 100;
            // Centres the box on the main form: MainFormLeft 200, MainFormWidth 800 and Width 404
            // give Left = 200 + (800 - 404) / 2 = 398.
            this.Left = MainForm.MainFormLeft + (MainForm.MainFormWidth - this.Width)/2;

            // load the images used 
            set_pl_image(picPLLogo, "PLImage5.png");
            
            txtName.Text = MVXL_APP_ID.AppName;
            txtVersion.Text = "Version " + MainForm.AssmVersionStr;
            txtCoptRight.Text = "Copyright " + "2018";
            txtCompanyName.Text = MVXL_APP_ID.CoName;
            txtContact.Text = MVXL_APP_ID.AboutText;
        }

        // set picture box image, if the image is not there use the default 
        private void set_pl_image(PictureBox locControl, string imageName)
        {
            string path = Application.StartupPath + "\\Resources\\";
            // GetFiles returns full paths built from this same prefix, so the exact string compare
            // finds the file only when the name also matches in case; otherwise the picture box is
            // left unchanged.
            if (Directory.GetFiles(path).Contains(path + imageName))
            {
                locControl.Load(path + imageName);               
            }
        }
        
        private void butClose_Click(object sender, EventArgs e)
        {
	        MainForm.picAbout.Image = global::MeterView_XL.Properties.Resources.About;
	        MainForm.AboutClickFlag = false;
            this.Visible = false;
        }

        // reposition the about window based on the size of the MainForm window
        public void position_about()
        {
            // Unlike About_Load, the 100-pixel drop is scaled by HeightFactor, so 1.5 gives 150;
            // the int cast drops any fraction.
            this.Top = MainForm.MainFormTop + (int)(100 * MainForm.HeightFactor);
            this.Left = MainForm.MainFormLeft + (MainForm.MainFormWidth - this.Width)/2;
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
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(About));
            this.picPLLogo = new PictureBox();
            this.txtName = new TextBox();
            this.txtCoptRight = new TextBox();
            txtVersion = new TextBox();
            this.txtCompanyName = new TextBox();
            this.txtContact = new TextBox();
            this.butClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPLLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picPLLogo
            // 
            this.picPLLogo.Location = new System.Drawing.Point(30, 40);
            this.picPLLogo.Name = "picPLLogo";
            this.picPLLogo.Size = new System.Drawing.Size(124, 50);
            this.picPLLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPLLogo.TabIndex = 4;
            this.picPLLogo.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(160, 20);
            this.txtName.TabIndex = 5;
            // 
            // txtCoptRight
            // 
            this.txtCoptRight.Location = new System.Drawing.Point(220, 80);
            this.txtCoptRight.Name = "txtCoptRight";
            this.txtCoptRight.ReadOnly = true;
            this.txtCoptRight.Size = new System.Drawing.Size(160, 20);
            this.txtCoptRight.TabIndex = 6;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(220, 50);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(160, 20);
            this.txtVersion.TabIndex = 7;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyName.Location = new System.Drawing.Point(30, 120);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ReadOnly = true;
            this.txtCompanyName.Size = new System.Drawing.Size(350, 29);
            this.txtCompanyName.TabIndex = 8;
            this.txtCompanyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtContact
            // 
            this.txtContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContact.Location = new System.Drawing.Point(60, 170);
            this.txtContact.Multiline = true;
            this.txtContact.Name = "txtContact";
            this.txtContact.ReadOnly = true;
            this.txtContact.Size = new System.Drawing.Size(290, 160);
            this.txtContact.TabIndex = 9;
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(165, 336);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 23);
            this.butClose.TabIndex = 10;
            this.butClose.Text = "Close";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 370);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtCoptRight);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.picPLLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "About";
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPLLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #region Custom Panel Control
    public class CustPanel2 : Panel
    {
        private Color colorBorder = Color.FromArgb(0, 109, 179);
        //Default colors

        private int brushWidth;

        public CustPanel2()
        {
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border follows the clip rectangle, which is the area being repainted, and is
            // shrunk by brushWidth so its right and bottom edges stay inside it: a 100 by 50 clip
            // with width 4 draws a 96 by 46 outline.
            Rectangle rectangle = e.ClipRectangle;
            rectangle.Width = rectangle.Width - brushWidth;
            rectangle.Height = rectangle.Height - brushWidth;

            e.Graphics.DrawRectangle(new Pen(new SolidBrush(colorBorder), brushWidth), rectangle);

        }//Method

        public Color BorderColor
        {
            get => colorBorder;
            set => colorBorder = value;
        }

        public int BrushWidth
        {
            set => brushWidth = value;
        }

    }
    #endregion
}
