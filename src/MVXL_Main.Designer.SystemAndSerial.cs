/*
 * Lays out the system and serial-settings panels, then finishes the form by adding its top-level
 * controls, setting form properties and resuming layout.
 */
using System.Windows.Forms;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        private void InitializeComponentPart10()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MVXL_Main));

            // 
            // panFWVer
            // 
            panFWVer.Controls.Add(this.label9);
            panFWVer.Location = new System.Drawing.Point(52, 62);
            panFWVer.Name = "panFWVer";
            panFWVer.Size = new System.Drawing.Size(269, 184);
            panFWVer.TabIndex = 25;

            // 
            // txtSystemTag
            // 
            this.txtSystemTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSystemTag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtSystemTag.Location = new System.Drawing.Point(25, 135);
            this.txtSystemTag.Name = "txtSystemTag";
            this.txtSystemTag.Size = new System.Drawing.Size(197, 22);
            this.txtSystemTag.TabIndex = 49;
            this.txtSystemTag.Text = "10";
            this.txtSystemTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSystemTag_KeyPress);
            this.txtSystemTag.Leave += new System.EventHandler(this.txtSystemTag_Leave);
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label211.Location = new System.Drawing.Point(22, 118);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(72, 16);
            this.label211.TabIndex = 48;
            this.label211.Text = "system tag";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label1.Location = new System.Drawing.Point(20, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 24);
            this.label1.TabIndex = 47;
            this.label1.Text = "SFT / firmware version";
            // 
            // txtFWVersion
            // 
            this.txtFWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFWVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtFWVersion.Location = new System.Drawing.Point(22, 94);
            this.txtFWVersion.Name = "txtFWVersion";
            this.txtFWVersion.ReadOnly = true;
            this.txtFWVersion.Size = new System.Drawing.Size(199, 22);
            this.txtFWVersion.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 45;
            this.label2.Text = "firmware version";
            // 
            // txtSFTNumber
            // 
            this.txtSFTNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSFTNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtSFTNumber.Location = new System.Drawing.Point(22, 52);
            this.txtSFTNumber.Name = "txtSFTNumber";
            this.txtSFTNumber.ReadOnly = true;
            this.txtSFTNumber.Size = new System.Drawing.Size(199, 22);
            this.txtSFTNumber.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(22, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 16);
            this.label9.TabIndex = 43;
            this.label9.Text = "SFT number";
            // 
            // panFactDefs
            // 
            panFactDefs.Controls.Add(this.picFactDefs);
            panFactDefs.Controls.Add(this.label171);
            panFactDefs.ForeColor = System.Drawing.Color.White;
            panFactDefs.Location = new System.Drawing.Point(628, 62);
            panFactDefs.Name = "panFactDefs";
            panFactDefs.Size = new System.Drawing.Size(269, 74);
            panFactDefs.TabIndex = 24;

            // picFactDefs
            this.picFactDefs.Location = new System.Drawing.Point(81, 38);
            this.picFactDefs.Name = "picFactDefs";
            this.picFactDefs.Size = new System.Drawing.Size(106, 22);
            this.picFactDefs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFactDefs.TabIndex = 21;
            this.picFactDefs.TabStop = false;
            this.picFactDefs.Click += new System.EventHandler(this.picFactDefs_Click);
            this.picFactDefs.MouseEnter += new System.EventHandler(this.picFactDefs_MouseEnter);
            this.picFactDefs.MouseLeave += new System.EventHandler(this.picFactDefs_MouseLeave);
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label171.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label171.Location = new System.Drawing.Point(64, 6);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(133, 24);
            this.label171.TabIndex = 9;
            this.label171.Text = "factory defaults";
            // 
            // panSerialSettings
            // 
            this.panSerialSettings.Controls.Add(this.txtModbusTag);
            this.panSerialSettings.Controls.Add(this.label255);
            this.panSerialSettings.Controls.Add(this.cboSlaveID);
            this.panSerialSettings.Controls.Add(this.label149);
            this.panSerialSettings.Controls.Add(this.cboParity);
            this.panSerialSettings.Controls.Add(this.label166);
            this.panSerialSettings.Controls.Add(this.label150);
            this.panSerialSettings.Controls.Add(this.txtXmitDelay);
            this.panSerialSettings.Controls.Add(this.label153);
            this.panSerialSettings.Controls.Add(this.label155);
            this.panSerialSettings.Controls.Add(this.cboBaudRate);
            this.panSerialSettings.Controls.Add(this.label156);
            this.panSerialSettings.Location = new System.Drawing.Point(628, 243);
            this.panSerialSettings.Name = "panSerialSettings";
            this.panSerialSettings.Size = new System.Drawing.Size(269, 171);
            this.panSerialSettings.TabIndex = 19;

            // 
            // txtModbusTag
            // 
            this.txtModbusTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtModbusTag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtModbusTag.Location = new System.Drawing.Point(26, 52);
            this.txtModbusTag.Name = "txtModbusTag";
            this.txtModbusTag.Size = new System.Drawing.Size(218, 22);
            this.txtModbusTag.TabIndex = 44;
            this.txtModbusTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtModbusTag_KeyPress);
            this.txtModbusTag.Leave += new System.EventHandler(this.txtModbusTag_Leave);
            // 
            // label255
            // 
            this.label255.AutoSize = true;
            this.label255.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label255.Location = new System.Drawing.Point(89, 35);
            this.label255.Name = "label255";
            this.label255.Size = new System.Drawing.Size(78, 16);
            this.label255.TabIndex = 43;
            this.label255.Text = "Modbus tag";
            // 
            // cboSlaveID
            // 
            this.cboSlaveID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlaveID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSlaveID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboSlaveID.FormattingEnabled = true;
            this.cboSlaveID.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboSlaveID.Location = new System.Drawing.Point(27, 94);
            this.cboSlaveID.Name = "cboSlaveID";
            this.cboSlaveID.Size = new System.Drawing.Size(89, 24);
            this.cboSlaveID.TabIndex = 42;
            this.cboSlaveID.SelectionChangeCommitted += new System.EventHandler(this.cboSlaveID_SelectionChangeCommitted);
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label149.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label149.Location = new System.Drawing.Point(218, 142);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(40, 13);
            this.label149.TabIndex = 40;
            this.label149.Text = "millisec";
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboParity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Items.AddRange(new object[] {
            "none, 1 stop",
            "none, 2 stop",
            "even",
            "odd"});
            this.cboParity.Location = new System.Drawing.Point(27, 137);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(106, 24);
            this.cboParity.TabIndex = 39;
            this.cboParity.SelectionChangeCommitted += new System.EventHandler(this.cboParity_SelectionChangeCommitted);
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label166.Location = new System.Drawing.Point(152, 77);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(64, 16);
            this.label166.TabIndex = 38;
            this.label166.Text = "baud rate";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label150.Location = new System.Drawing.Point(24, 120);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(40, 16);
            this.label150.TabIndex = 35;
            this.label150.Text = "parity";
            // 
            // txtXmitDelay
            // 
            this.txtXmitDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtXmitDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtXmitDelay.Location = new System.Drawing.Point(155, 137);
            this.txtXmitDelay.Name = "txtXmitDelay";
            this.txtXmitDelay.Size = new System.Drawing.Size(61, 22);
            this.txtXmitDelay.TabIndex = 34;
            this.txtXmitDelay.Text = "2";
            this.txtXmitDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXmitDelay_KeyPress);
            this.txtXmitDelay.Leave += new System.EventHandler(this.txtXmitDelay_Leave);
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.Location = new System.Drawing.Point(152, 120);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(90, 16);
            this.label153.TabIndex = 33;
            this.label153.Text = "transmit delay";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label155.Location = new System.Drawing.Point(24, 77);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(61, 16);
            this.label155.TabIndex = 30;
            this.label155.Text = "server ID";
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBaudRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboBaudRate.FormattingEnabled = true;
            this.cboBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600"});
            this.cboBaudRate.Location = new System.Drawing.Point(155, 94);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(89, 24);
            this.cboBaudRate.TabIndex = 29;
            this.cboBaudRate.SelectionChangeCommitted += new System.EventHandler(this.cboBaudRate_SelectionChangeCommitted);
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label156.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label156.Location = new System.Drawing.Point(43, 8);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(175, 24);
            this.label156.TabIndex = 9;
            this.label156.Text = "meter serial settings";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label164.Location = new System.Drawing.Point(46, 10);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(123, 37);
            this.label164.TabIndex = 16;
            this.label164.Text = "system";
            // 
            // tmrMonitorPoll
            // 
            this.tmrMonitorPoll.Interval = 5000;
            this.tmrMonitorPoll.Tick += new System.EventHandler(this.tmrMonitorPoll_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1105, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 22);
            this.button1.TabIndex = 18;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // picImage3
            // 
            this.picImage3.Location = new System.Drawing.Point(32, 392);
            this.picImage3.Name = "picImage3";
            this.picImage3.Size = new System.Drawing.Size(445, 118);
            this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage3.TabIndex = 19;
            this.picImage3.TabStop = false;
            // 
            // picImage7
            // 
            this.picImage7.Location = new System.Drawing.Point(482, 517);
            this.picImage7.Name = "picImage7";
            this.picImage7.Size = new System.Drawing.Size(445, 68);
            this.picImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage7.TabIndex = 20;
            this.picImage7.TabStop = false;
            // 
            // picImage6
            // 
            this.picImage6.Location = new System.Drawing.Point(482, 216);
            this.picImage6.Name = "picImage6";
            this.picImage6.Size = new System.Drawing.Size(445, 68);
            this.picImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage6.TabIndex = 21;
            this.picImage6.TabStop = false;
            // 
            // picImage4
            // 
            this.picImage4.Location = new System.Drawing.Point(32, 517);
            this.picImage4.Name = "picImage4";
            this.picImage4.Size = new System.Drawing.Size(445, 68);
            this.picImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage4.TabIndex = 22;
            this.picImage4.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.textBox1.Location = new System.Drawing.Point(1320, 65);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(350, 26);
            this.textBox1.TabIndex = 23;
            this.textBox1.Text = "PC Port test";
            this.textBox1.Visible = false;
            // 
            // ttpConfig
            // 
            this.ttpConfig.IsBalloon = true;
            // 
            // butForceDefalts
            // 
            this.butForceDefalts.Enabled = false;
            this.butForceDefalts.Location = new System.Drawing.Point(1026, 66);
            this.butForceDefalts.Name = "butForceDefalts";
            this.butForceDefalts.Size = new System.Drawing.Size(80, 22);
            this.butForceDefalts.TabIndex = 24;
            this.butForceDefalts.Text = "force defs";
            this.butForceDefalts.UseVisualStyleBackColor = true;
            this.butForceDefalts.Visible = false;
            this.butForceDefalts.Click += new System.EventHandler(this.butForceDefalts_Click);
            // 
            // picTest
            // 
            this.picTest.Location = new System.Drawing.Point(1006, 270);
            this.picTest.Name = "picTest";
            this.picTest.Size = new System.Drawing.Size(54, 50);
            this.picTest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTest.TabIndex = 54;
            this.picTest.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1015, 304);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "label11";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label191);
            this.panel8.Controls.Add(this.label192);
            this.panel8.Controls.Add(this.label193);
            this.panel8.Controls.Add(this.button4);
            this.panel8.Controls.Add(this.label194);
            this.panel8.Controls.Add(this.label195);
            this.panel8.Controls.Add(this.label196);
            this.panel8.Controls.Add(this.pictureBox1);
            this.panel8.Controls.Add(this.label197);
            this.panel8.Controls.Add(this.label198);
            this.panel8.Controls.Add(this.label199);
            this.panel8.Controls.Add(this.label200);
            this.panel8.Controls.Add(this.label201);
            this.panel8.Controls.Add(this.label202);
            this.panel8.Controls.Add(this.label203);
            this.panel8.Location = new System.Drawing.Point(1081, 115);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(248, 144);
            this.panel8.TabIndex = 70;
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label191.Location = new System.Drawing.Point(0, 3);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(102, 20);
            this.label191.TabIndex = 12;
            this.label191.Text = "flow readings";
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label192.Location = new System.Drawing.Point(3, 23);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(59, 16);
            this.label192.TabIndex = 13;
            this.label192.Text = "flow rate:";
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label193.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label193.Location = new System.Drawing.Point(136, 23);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(95, 16);
            this.label193.TabIndex = 14;
            this.label193.Text = "0.0 gal/second";
            // 
            // button4
            // 
            this.button4.AutoSize = true;
            this.button4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.button4.Location = new System.Drawing.Point(206, 2);
            this.button4.Margin = new System.Windows.Forms.Padding(2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 23);
            this.button4.TabIndex = 66;
            this.button4.Text = "reset";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label194.Location = new System.Drawing.Point(3, 43);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(61, 16);
            this.label194.TabIndex = 15;
            this.label194.Text = "flow total:";
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label195.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label195.Location = new System.Drawing.Point(136, 43);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(46, 16);
            this.label195.TabIndex = 16;
            this.label195.Text = "0.0 gal";
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label196.Location = new System.Drawing.Point(3, 63);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(73, 16);
            this.label196.TabIndex = 17;
            this.label196.Text = "grand total:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(137, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 17);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label197.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label197.Location = new System.Drawing.Point(136, 63);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(81, 16);
            this.label197.TabIndex = 18;
            this.label197.Text = "39011.00 gal";
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label198.Location = new System.Drawing.Point(4, 83);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(35, 16);
            this.label198.TabIndex = 19;
            this.label198.Text = "max:";
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label199.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label199.Location = new System.Drawing.Point(138, 83);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(79, 16);
            this.label199.TabIndex = 20;
            this.label199.Text = "0.0 gal / day";
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label200.Location = new System.Drawing.Point(4, 103);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(31, 16);
            this.label200.TabIndex = 21;
            this.label200.Text = "min:";
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label201.Location = new System.Drawing.Point(138, 103);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(79, 16);
            this.label201.TabIndex = 22;
            this.label201.Text = "0.0 gal / day";
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label202.Location = new System.Drawing.Point(4, 123);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(54, 16);
            this.label202.TabIndex = 23;
            this.label202.Text = "k-factor:";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label203.Location = new System.Drawing.Point(138, 123);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(86, 16);
            this.label203.TabIndex = 24;
            this.label203.Text = "1 pulses / gal";
            // 
            // picSendLR
            // 
            this.picSendLR.Location = new System.Drawing.Point(771, 624);
            this.picSendLR.Name = "picSendLR";
            this.picSendLR.Size = new System.Drawing.Size(61, 36);
            this.picSendLR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSendLR.TabIndex = 77;
            this.picSendLR.TabStop = false;
            this.picSendLR.Click += new System.EventHandler(this.picSendLR_Click);
            this.picSendLR.MouseEnter += new System.EventHandler(this.picSendLR_MouseEnter);
            this.picSendLR.MouseLeave += new System.EventHandler(this.picSendLR_MouseLeave);
            // 
            // picReadLR
            // 
            this.picReadLR.Location = new System.Drawing.Point(843, 624);
            this.picReadLR.Name = "picReadLR";
            this.picReadLR.Size = new System.Drawing.Size(61, 36);
            this.picReadLR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picReadLR.TabIndex = 78;
            this.picReadLR.TabStop = false;
            this.picReadLR.Click += new System.EventHandler(this.picReadLR_Click);
            this.picReadLR.MouseEnter += new System.EventHandler(this.picReadLR_MouseEnter);
            this.picReadLR.MouseLeave += new System.EventHandler(this.picReadLR_MouseLeave);
            // 
            // pDoc
            // 
            this.pDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pDoc_PrintPage);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(1506, 761);
            this.Controls.Add(this.panRelayOutScreen);
            this.Controls.Add(this.panAdvanceScreen);
            this.Controls.Add(this.pan420mAScreen);
            this.Controls.Add(this.panKFactScreen);
            this.Controls.Add(this.panDisplayScreen);
            this.Controls.Add(this.panPulseOutScreen);
            this.Controls.Add(this.panSystemScreen);
            this.Controls.Add(this.panMainScreen);
            this.Controls.Add(this.picSendLR);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.picReadLR);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.picTest);
            this.Controls.Add(this.picPOutTStart1);
            this.Controls.Add(this.picPOutTStart2);
            this.Controls.Add(this.butForceDefalts);
            this.Controls.Add(this.txtPacCount);
            this.Controls.Add(this.txtScaleDummy);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblMUpdate);
            this.Controls.Add(this.picImage4);
            this.Controls.Add(this.picImage6);
            this.Controls.Add(this.picImage7);
            this.Controls.Add(this.picImage3);
            this.Controls.Add(this.picImage2);
            this.Controls.Add(this.lblPwrStat);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblPulseStat);
            this.Controls.Add(this.panIntroInfo);
            this.Controls.Add(this.lblCOName);
            this.Controls.Add(this.lblLogStat);
            this.Controls.Add(this.picPwrStat);
            this.Controls.Add(this.picImage5);
            this.Controls.Add(this.picPulseStat);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.panTabs);
            this.Controls.Add(this.picLogStat);
            this.Controls.Add(this.panBottomStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(20, 20);
            this.MaximizeBox = false;
            this.Name = "MVXL_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MVXL_Main_FormClosing);
            this.Load += new System.EventHandler(this.MVXL_Main_Load);
            this.LocationChanged += new System.EventHandler(this.MVXL_Main_LocationChanged);
            this.panTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSystemOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvanceOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRelayOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic420mAOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPulseOutOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisplayOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKFactOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMSOn)).EndInit();
            this.panHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).EndInit();
            this.panIntroInfo.ResumeLayout(false);
            this.panIntroInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReadMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            this.panMainScreen.ResumeLayout(false);
            this.panMainScreen.PerformLayout();
            this.panManualCtrl.ResumeLayout(false);
            this.panManualCtrl.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panMainReset.ResumeLayout(false);
            this.panMainReset.PerformLayout();
            this.panTotalResetBut.ResumeLayout(false);
            this.panTotalResetBut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picResetGTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResetTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResetMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResetMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picManCtrl)).EndInit();
            this.panPCLogSetup.ResumeLayout(false);
            this.panPCLogSetup.PerformLayout();
            this.panPCLogFields.ResumeLayout(false);
            this.panPCLogFields.PerformLayout();
            this.panMeterTime.ResumeLayout(false);
            this.panMeterTime.PerformLayout();
            this.panMeterValues.ResumeLayout(false);
            this.panMeterValues.PerformLayout();
            this.panTopFeet.ResumeLayout(false);
            this.panTopFeet.PerformLayout();
            this.panBarGraph.ResumeLayout(false);
            this.panBGMax.ResumeLayout(false);
            this.panRelayInfo.ResumeLayout(false);
            this.panRelayInfo.PerformLayout();
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClearR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRelayInfo)).EndInit();
            this.panReadings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMainReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainEdit)).EndInit();
            this.panReadingLabelEdit.ResumeLayout(false);
            this.panReadingLabelEdit.PerformLayout();
            this.panMainLogState.ResumeLayout(false);
            this.panMainLogState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClockStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPwrStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPulseStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogStat)).EndInit();
            this.panKFactScreen.ResumeLayout(false);
            this.panKFactScreen.PerformLayout();
            this.panKFact.ResumeLayout(false);
            this.panKFact.PerformLayout();
            this.panScale4.ResumeLayout(false);
            this.panScale4.PerformLayout();
            this.panPV2Grid.ResumeLayout(false);
            this.panPV2Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPV2Scale)).EndInit();
            this.panPV2RHT.ResumeLayout(false);
            this.panPV2RHT.PerformLayout();
            this.panPV2UnitName.ResumeLayout(false);
            this.panPV2UnitName.PerformLayout();
            this.panPV2ScalePoints.ResumeLayout(false);
            this.panPV2ScalePoints.PerformLayout();
            this.panScale3.ResumeLayout(false);
            this.panScale3.PerformLayout();
            this.panUnitName.ResumeLayout(false);
            this.panUnitName.PerformLayout();
            this.panScaleExpo.ResumeLayout(false);
            this.panScaleExpo.PerformLayout();
            this.panScalePoints.ResumeLayout(false);
            this.panScalePoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScaleData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImport)).EndInit();
            this.panInput.ResumeLayout(false);
            this.panInput.PerformLayout();
            this.panInputTotal.ResumeLayout(false);
            this.panInputTotal.PerformLayout();
            this.panGateSettings.ResumeLayout(false);
            this.panGateSettings.PerformLayout();
            this.panDualScale.ResumeLayout(false);
            this.panDualScale.PerformLayout();
            this.panDisplayScreen.ResumeLayout(false);
            this.panDisplayScreen.PerformLayout();
            this.panTagUnitTime.ResumeLayout(false);
            this.panTagUnitTime.PerformLayout();
            this.panDispPV2.ResumeLayout(false);
            this.panDispPV2.PerformLayout();
            this.panBacklight.ResumeLayout(false);
            this.panBacklight.PerformLayout();
            this.panLCDSleep.ResumeLayout(false);
            this.panLCDSleep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBacklight)).EndInit();
            this.panDispBG.ResumeLayout(false);
            this.panDispBG.PerformLayout();
            this.panDispGrandTotal.ResumeLayout(false);
            this.panDispGrandTotal.PerformLayout();
            this.panDispTotal.ResumeLayout(false);
            this.panDispTotal.PerformLayout();
            this.panDispUpper.ResumeLayout(false);
            this.panDispUpper.PerformLayout();
            this.panDispLower.ResumeLayout(false);
            this.panDispLower.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panDispRate.ResumeLayout(false);
            this.panDispRate.PerformLayout();
            this.panPulseOutScreen.ResumeLayout(false);
            this.panPulseOutScreen.PerformLayout();
            this.panPOut2.ResumeLayout(false);
            this.panPOut2.PerformLayout();
            this.panOC2Timer.ResumeLayout(false);
            this.panOC2OffTimer.ResumeLayout(false);
            this.panOC2OffTimer.PerformLayout();
            this.panOC2OnTimer.ResumeLayout(false);
            this.panOC2OnTimer.PerformLayout();
            this.panOC2Manual.ResumeLayout(false);
            this.panOC2Manual.PerformLayout();
            this.panOC2Interval.ResumeLayout(false);
            this.panOC2Interval.PerformLayout();
            this.panOC2Clock.ResumeLayout(false);
            this.panOC2Clock.PerformLayout();
            this.panPOut2ResetAction.ResumeLayout(false);
            this.panPOut2ResetAction.PerformLayout();
            this.panOC2CountFactor.ResumeLayout(false);
            this.panOC2CountFactor.PerformLayout();
            this.panOC2AlarmFlags.ResumeLayout(false);
            this.panOC2AlarmFlags.PerformLayout();
            this.panOC2Delay.ResumeLayout(false);
            this.panOC2Delay.PerformLayout();
            this.panOC2Alarm.ResumeLayout(false);
            this.panOC2Alarm.PerformLayout();
            this.panPOut1.ResumeLayout(false);
            this.panPOut1.PerformLayout();
            this.panOC1Timer.ResumeLayout(false);
            this.panOC1OffTimer.ResumeLayout(false);
            this.panOC1OffTimer.PerformLayout();
            this.panOC1OnTimer.ResumeLayout(false);
            this.panOC1OnTimer.PerformLayout();
            this.panOC1Delay.ResumeLayout(false);
            this.panOC1Delay.PerformLayout();
            this.panOC1Alarm.ResumeLayout(false);
            this.panOC1Alarm.PerformLayout();
            this.panOC1Manual.ResumeLayout(false);
            this.panOC1Manual.PerformLayout();
            this.panOC1Interval.ResumeLayout(false);
            this.panOC1Interval.PerformLayout();
            this.panOC1Clock.ResumeLayout(false);
            this.panOC1Clock.PerformLayout();
            this.panPOut1ResetAction.ResumeLayout(false);
            this.panPOut1ResetAction.PerformLayout();
            this.panOC1CountFactor.ResumeLayout(false);
            this.panOC1CountFactor.PerformLayout();
            this.panOC1AlarmFlags.ResumeLayout(false);
            this.panOC1AlarmFlags.PerformLayout();
            this.panRelayOutScreen.ResumeLayout(false);
            this.panRelayOutScreen.PerformLayout();
            this.panRelayOut2.ResumeLayout(false);
            this.panRelayOut2.PerformLayout();
            this.panRly2Manual.ResumeLayout(false);
            this.panRly2Manual.PerformLayout();
            this.panRly2Interval.ResumeLayout(false);
            this.panRly2Interval.PerformLayout();
            this.panRly2Clock.ResumeLayout(false);
            this.panRly2Clock.PerformLayout();
            this.panBatchCount2.ResumeLayout(false);
            this.panBatchCount2.PerformLayout();
            this.panRly2Sample.ResumeLayout(false);
            this.panRly2Sample.PerformLayout();
            this.panRly2Batch.ResumeLayout(false);
            this.panRly2Batch.PerformLayout();
            this.panRly2PumpCtrl.ResumeLayout(false);
            this.panRly2PumpCtrl.PerformLayout();
            this.panRly2AlarmFlags.ResumeLayout(false);
            this.panRly2AlarmFlags.PerformLayout();
            this.panRly2Delay.ResumeLayout(false);
            this.panRly2Delay.PerformLayout();
            this.panRly2Alarm.ResumeLayout(false);
            this.panRly2Alarm.PerformLayout();
            this.panRly2Timer.ResumeLayout(false);
            this.panRly2Timer.PerformLayout();
            this.panRly2ResetAction.ResumeLayout(false);
            this.panRly2ResetAction.PerformLayout();
            this.panRelayOut1.ResumeLayout(false);
            this.panRelayOut1.PerformLayout();
            this.panRly1Clock.ResumeLayout(false);
            this.panRly1Clock.PerformLayout();
            this.panRly1Manual.ResumeLayout(false);
            this.panRly1Manual.PerformLayout();
            this.panRly1Batch.ResumeLayout(false);
            this.panRly1Batch.PerformLayout();
            this.panRly1Sample.ResumeLayout(false);
            this.panRly1Sample.PerformLayout();
            this.panRly1AlarmFlags.ResumeLayout(false);
            this.panRly1AlarmFlags.PerformLayout();
            this.panRly1Delay.ResumeLayout(false);
            this.panRly1Delay.PerformLayout();
            this.panRly1Interval.ResumeLayout(false);
            this.panRly1Interval.PerformLayout();
            this.panBatchCount1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panRly1Timer.ResumeLayout(false);
            this.panRly1Timer.PerformLayout();
            this.panRly1PumpCtrl.ResumeLayout(false);
            this.panRly1PumpCtrl.PerformLayout();
            this.panRly1Alarm.ResumeLayout(false);
            this.panRly1Alarm.PerformLayout();
            this.panRly1ResetAction.ResumeLayout(false);
            this.panRly1ResetAction.PerformLayout();
            this.panPumpAltTime1.ResumeLayout(false);
            this.panPumpAltTime1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPOutTStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPOutTStart1)).EndInit();
            this.pan420mAScreen.ResumeLayout(false);
            this.pan420mAScreen.PerformLayout();
            this.panmALimits.ResumeLayout(false);
            this.panmALimits.PerformLayout();
            this.panmAOut.ResumeLayout(false);
            this.panmAOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogErase)).EndInit();
            this.panSetTime.ResumeLayout(false);
            this.panSetTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetMeterTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGetPCTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogDownload)).EndInit();
            this.panLogTimeSetup.ResumeLayout(false);
            this.panLogTimeSetup.PerformLayout();
            this.panLogSchedule.ResumeLayout(false);
            this.panLogSchedule.PerformLayout();
            this.panEventLog.ResumeLayout(false);
            this.panEventLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEventLog)).EndInit();
            this.panAdvanceScreen.ResumeLayout(false);
            this.panAdvanceScreen.PerformLayout();
            this.panFuncKey.ResumeLayout(false);
            this.panFuncKey.PerformLayout();
            this.panCutoff.ResumeLayout(false);
            this.panCutoff.PerformLayout();
            this.panBypass.ResumeLayout(false);
            this.panBypass.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panTotalReset.ResumeLayout(false);
            this.panTotalReset.PerformLayout();
            this.panTResetTOD.ResumeLayout(false);
            this.panTResetTOD.PerformLayout();
            this.panGTResetTOD.ResumeLayout(false);
            this.panGTResetTOD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTTOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGTTOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitGTotalSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInitTotalSet)).EndInit();
            this.panGTResetEnable.ResumeLayout(false);
            this.panGTResetEnable.PerformLayout();
            this.panPassword.ResumeLayout(false);
            this.panPassword.PerformLayout();
            this.panTotalPW.ResumeLayout(false);
            this.panTotalPW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPWGTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPWTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPWMain)).EndInit();
            this.panSystemScreen.ResumeLayout(false);
            this.panSystemScreen.PerformLayout();
            this.panSafeTBut.ResumeLayout(false);
            this.panSafeTBut.PerformLayout();
            this.panFactoryUseOnly.ResumeLayout(false);
            this.panFactoryUseOnly.PerformLayout();
            this.panPowerOption.ResumeLayout(false);
            this.panPowerOption.PerformLayout();
            this.panBattery.ResumeLayout(false);
            this.panBattery.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panFactUseOnly.ResumeLayout(false);
            this.panFactUseOnly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFactUseOnly)).EndInit();
            this.panFWVer.ResumeLayout(false);
            this.panFWVer.PerformLayout();
            this.panFactDefs.ResumeLayout(false);
            this.panFactDefs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFactDefs)).EndInit();
            this.panSerialSettings.ResumeLayout(false);
            this.panSerialSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTest)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSendLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReadLR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
