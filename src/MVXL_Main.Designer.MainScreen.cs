using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        #region InitializeComponentPart2

        /// <summary>
        /// Second part of the designer-generated InitializeComponent.
        /// Lays out the header and tab strips, the intro panel, and the main
        /// screen with its manual control, reset, PC logging and meter value panels.
        /// </summary>
        private void InitializeComponentPart2()
        {
            panFuncKey.SuspendLayout();
            panCutoff.SuspendLayout();
            panBypass.SuspendLayout();
            panel5.SuspendLayout();
            panTotalReset.SuspendLayout();
            panTResetTOD.SuspendLayout();
            panGTResetTOD.SuspendLayout();
            ((ISupportInitialize)this.picTTOD).BeginInit();
            ((ISupportInitialize)this.picGTTOD).BeginInit();
            ((ISupportInitialize)this.picInitGTotalSet).BeginInit();
            ((ISupportInitialize)this.picInitTotalSet).BeginInit();
            panGTResetEnable.SuspendLayout();
            panPassword.SuspendLayout();
            panTotalPW.SuspendLayout();
            ((ISupportInitialize)this.picPWGTotal).BeginInit();
            ((ISupportInitialize)this.picPWTotal).BeginInit();
            ((ISupportInitialize)this.picPWMain).BeginInit();
            panSystemScreen.SuspendLayout();
            panSafeTBut.SuspendLayout();
            panFactoryUseOnly.SuspendLayout();
            panPowerOption.SuspendLayout();
            panBattery.SuspendLayout();
            panel14.SuspendLayout();
            panFactUseOnly.SuspendLayout();
            ((ISupportInitialize)this.picFactUseOnly).BeginInit();
            panFWVer.SuspendLayout();
            panFactDefs.SuspendLayout();
            ((ISupportInitialize)this.picFactDefs).BeginInit();
            panSerialSettings.SuspendLayout();
            ((ISupportInitialize)this.picImage3).BeginInit();
            ((ISupportInitialize)this.picImage7).BeginInit();
            ((ISupportInitialize)this.picImage6).BeginInit();
            ((ISupportInitialize)this.picImage4).BeginInit();
            ((ISupportInitialize)this.picTest).BeginInit();
            panel8.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.picSendLR).BeginInit();
            ((ISupportInitialize)this.picReadLR).BeginInit();
            SuspendLayout();
            // 
            // panBottomStrip
            // 
            this.panBottomStrip.BackColor = Color.FromArgb(0, 82, 186);
            this.panBottomStrip.Location = new Point(0, 667);
            this.panBottomStrip.Name = "panBottomStrip";
            this.panBottomStrip.Size = new Size(960, 14);
            this.panBottomStrip.TabIndex = 0;
            // 
            // panTabs
            // 
            this.panTabs.BackColor = SystemColors.ButtonShadow;
            this.panTabs.Controls.Add(this.picSystemOn);
            this.panTabs.Controls.Add(this.picAdvanceOn);
            this.panTabs.Controls.Add(this.picRelayOn);
            this.panTabs.Controls.Add(this.pic420mAOn);
            this.panTabs.Controls.Add(this.picPulseOutOn);
            this.panTabs.Controls.Add(this.picDisplayOn);
            this.panTabs.Controls.Add(this.picKFactOn);
            this.panTabs.Controls.Add(this.picMSOn);
            this.panTabs.Location = new Point(0, 65);
            this.panTabs.Name = "panTabs";
            this.panTabs.Size = new Size(960, 107);
            this.panTabs.TabIndex = 1;
            this.panTabs.Paint += new PaintEventHandler(panTabs_Paint);
            // 
            // picSystemOn
            // 
            this.picSystemOn.Location = new Point(832, 6);
            this.picSystemOn.Name = "picSystemOn";
            this.picSystemOn.Size = new Size(112, 94);
            this.picSystemOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picSystemOn.TabIndex = 8;
            this.picSystemOn.TabStop = false;
            this.picSystemOn.Click += new EventHandler(picSystemOnOff_Click);
            this.picSystemOn.MouseEnter += new EventHandler(picSystemOn_MouseEnter);
            this.picSystemOn.MouseLeave += new EventHandler(picSystemOn_MouseLeave);
            // 
            // picAdvanceOn
            // 
            this.picAdvanceOn.Location = new Point(714, 6);
            this.picAdvanceOn.Name = "picAdvanceOn";
            this.picAdvanceOn.Size = new Size(112, 94);
            this.picAdvanceOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picAdvanceOn.TabIndex = 7;
            this.picAdvanceOn.TabStop = false;
            this.picAdvanceOn.Click += new EventHandler(picAdvanceOnOff_Click);
            this.picAdvanceOn.MouseEnter += new EventHandler(picAdvanceOn_MouseEnter);
            this.picAdvanceOn.MouseLeave += new EventHandler(picAdvanceOn_MouseLeave);
            // 
            // picRelayOn
            // 
            this.picRelayOn.Location = new Point(480, 6);
            this.picRelayOn.Name = "picRelayOn";
            this.picRelayOn.Size = new Size(112, 94);
            this.picRelayOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRelayOn.TabIndex = 6;
            this.picRelayOn.TabStop = false;
            this.picRelayOn.Click += new EventHandler(picRelayOnOff_Click);
            this.picRelayOn.MouseEnter += new EventHandler(picRelayOn_MouseEnter);
            this.picRelayOn.MouseLeave += new EventHandler(picRelayOn_MouseLeave);
            // 
            // pic420mAOn
            // 
            this.pic420mAOn.Location = new Point(597, 6);
            this.pic420mAOn.Name = "pic420mAOn";
            this.pic420mAOn.Size = new Size(112, 94);
            this.pic420mAOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic420mAOn.TabIndex = 5;
            this.pic420mAOn.TabStop = false;
            this.pic420mAOn.Click += new EventHandler(pic420mAOnOff_Click);
            this.pic420mAOn.MouseEnter += new EventHandler(pic420mAOn_MouseEnter);
            this.pic420mAOn.MouseLeave += new EventHandler(pic420mAOn_MouseLeave);
            // 
            // picPulseOutOn
            // 
            this.picPulseOutOn.Location = new Point(362, 6);
            this.picPulseOutOn.Name = "picPulseOutOn";
            this.picPulseOutOn.Size = new Size(112, 94);
            this.picPulseOutOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picPulseOutOn.TabIndex = 4;
            this.picPulseOutOn.TabStop = false;
            this.picPulseOutOn.Click += new EventHandler(picPulseOutOnOff_Click);
            this.picPulseOutOn.MouseEnter += new EventHandler(picPulseOutOn_MouseEnter);
            this.picPulseOutOn.MouseLeave += new EventHandler(picPulseOutOn_MouseLeave);
            // 
            // picDisplayOn
            // 
            this.picDisplayOn.Location = new Point(245, 6);
            this.picDisplayOn.Name = "picDisplayOn";
            this.picDisplayOn.Size = new Size(112, 94);
            this.picDisplayOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picDisplayOn.TabIndex = 3;
            this.picDisplayOn.TabStop = false;
            this.picDisplayOn.Click += new EventHandler(picDisplayOnOff_Click);
            this.picDisplayOn.MouseEnter += new EventHandler(picDisplayOn_MouseEnter);
            this.picDisplayOn.MouseLeave += new EventHandler(picDisplayOn_MouseLeave);
            // 
            // picKFactOn
            // 
            this.picKFactOn.Location = new Point(128, 6);
            this.picKFactOn.Name = "picKFactOn";
            this.picKFactOn.Size = new Size(112, 94);
            this.picKFactOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picKFactOn.TabIndex = 2;
            this.picKFactOn.TabStop = false;
            this.picKFactOn.Click += new EventHandler(picKFactOnOff_Click);
            this.picKFactOn.MouseEnter += new EventHandler(picKFactOn_MouseEnter);
            this.picKFactOn.MouseLeave += new EventHandler(picKFactOn_MouseLeave);
            // 
            // picMSOn
            // 
            this.picMSOn.Location = new Point(10, 6);
            this.picMSOn.Name = "picMSOn";
            this.picMSOn.Size = new Size(112, 94);
            this.picMSOn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picMSOn.TabIndex = 1;
            this.picMSOn.TabStop = false;
            this.picMSOn.Click += new EventHandler(picMSOnOff_Click);
            this.picMSOn.MouseEnter += new EventHandler(picMSOn_MouseEnter);
            this.picMSOn.MouseLeave += new EventHandler(picMSOn_MouseLeave);
            // 
            // panHeader
            // 
            this.panHeader.BackColor = Color.FromArgb(0, 109, 179);
            this.panHeader.Controls.Add(this.picAbout);
            this.panHeader.Controls.Add(this.picImage1);
            this.panHeader.Controls.Add(this.picRead);
            this.panHeader.Controls.Add(this.picDisconnect);
            this.panHeader.Controls.Add(this.picLoad);
            this.panHeader.Controls.Add(this.picApply);
            this.panHeader.Controls.Add(this.picPrint);
            this.panHeader.Controls.Add(this.picSave);
            this.panHeader.Controls.Add(this.picConnection);
            this.panHeader.Location = new Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new Size(960, 65);
            this.panHeader.TabIndex = 2;
            this.panHeader.Visible = false;
            // 
            // picAbout
            // 
            this.picAbout.BackColor = Color.Transparent;
            this.picAbout.Location = new Point(658, 9);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new Size(60, 50);
            this.picAbout.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picAbout.TabIndex = 22;
            this.picAbout.TabStop = false;
            this.picAbout.Click += new EventHandler(picAbout_Click_1);
            this.picAbout.MouseEnter += new EventHandler(picAbout_MouseEnter_1);
            this.picAbout.MouseLeave += new EventHandler(picAbout_MouseLeave_1);
            // 
            // picImage1
            // 
            this.picImage1.BackColor = Color.White;
            this.picImage1.Location = new Point(0, 0);
            this.picImage1.Name = "picImage1";
            this.picImage1.Padding = new Padding(8);
            this.picImage1.Size = new Size(296, 65);
            this.picImage1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage1.TabIndex = 20;
            this.picImage1.TabStop = false;
            // 
            // picRead
            // 
            this.picRead.BackColor = Color.Transparent;
            this.picRead.Location = new Point(590, 9);
            this.picRead.Name = "picRead";
            this.picRead.Size = new Size(60, 50);
            this.picRead.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRead.TabIndex = 21;
            this.picRead.TabStop = false;
            this.picRead.Click += new EventHandler(picRead_Click);
            this.picRead.MouseEnter += new EventHandler(picRead_MouseEnter);
            this.picRead.MouseLeave += new EventHandler(picRead_MouseLeave);
            // 
            // picDisconnect
            // 
            this.picDisconnect.BackColor = Color.Transparent;
            this.picDisconnect.Location = new Point(873, 9);
            this.picDisconnect.Name = "picDisconnect";
            this.picDisconnect.Size = new Size(65, 50);
            this.picDisconnect.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picDisconnect.TabIndex = 5;
            this.picDisconnect.TabStop = false;
            this.picDisconnect.Click += new EventHandler(picDisconnect_Click);
            this.picDisconnect.MouseEnter += new EventHandler(picDisconnect_MouseEnter);
            this.picDisconnect.MouseLeave += new EventHandler(picDisconnect_MouseLeave);
            // 
            // picLoad
            // 
            this.picLoad.BackColor = Color.Transparent;
            this.picLoad.Location = new Point(318, 9);
            this.picLoad.Name = "picLoad";
            this.picLoad.Size = new Size(60, 50);
            this.picLoad.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLoad.TabIndex = 1;
            this.picLoad.TabStop = false;
            this.picLoad.Click += new EventHandler(picLoad_Click);
            this.picLoad.MouseEnter += new EventHandler(picLoad_MouseEnter);
            this.picLoad.MouseLeave += new EventHandler(picLoad_MouseLeave);
            // 
            // picApply
            // 
            this.picApply.BackColor = Color.Transparent;
            this.picApply.Location = new Point(522, 9);
            this.picApply.Name = "picApply";
            this.picApply.Size = new Size(60, 50);
            this.picApply.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picApply.TabIndex = 2;
            this.picApply.TabStop = false;
            this.picApply.Click += new EventHandler(picApply_Click);
            this.picApply.MouseEnter += new EventHandler(picApply_MouseEnter);
            this.picApply.MouseLeave += new EventHandler(picApply_MouseLeave);
            // 
            // picPrint
            // 
            this.picPrint.BackColor = Color.Transparent;
            this.picPrint.Location = new Point(454, 9);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new Size(60, 50);
            this.picPrint.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picPrint.TabIndex = 3;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new EventHandler(picPrint_Click);
            this.picPrint.MouseEnter += new EventHandler(picPrint_MouseEnter);
            this.picPrint.MouseLeave += new EventHandler(picPrint_MouseLeave);
            // 
            // picSave
            // 
            this.picSave.BackColor = Color.Transparent;
            this.picSave.Location = new Point(386, 9);
            this.picSave.Name = "picSave";
            this.picSave.Size = new Size(60, 50);
            this.picSave.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picSave.TabIndex = 4;
            this.picSave.TabStop = false;
            this.picSave.Click += new EventHandler(picSave_Click);
            this.picSave.MouseEnter += new EventHandler(picSave_MouseEnter);
            this.picSave.MouseLeave += new EventHandler(picSave_MouseLeave);
            // 
            // picConnection
            // 
            this.picConnection.BackColor = Color.Transparent;
            this.picConnection.Location = new Point(797, 9);
            this.picConnection.Name = "picConnection";
            this.picConnection.Size = new Size(65, 50);
            this.picConnection.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picConnection.TabIndex = 19;
            this.picConnection.TabStop = false;
            this.picConnection.Click += new EventHandler(picConnection_Click);
            this.picConnection.MouseEnter += new EventHandler(picConnection_MouseEnter);
            this.picConnection.MouseLeave += new EventHandler(picConnection_MouseLeave);
            // 
            // txtPacCount
            // 
            this.txtPacCount.Location = new Point(1120, 58);
            this.txtPacCount.Margin = new Padding(2);
            this.txtPacCount.Name = "txtPacCount";
            this.txtPacCount.Size = new Size(81, 20);
            this.txtPacCount.TabIndex = 21;
            this.txtPacCount.Click += new EventHandler(txtPacCount_Click);
            // 
            // picImage5
            // 
            this.picImage5.Location = new Point(50, 630);
            this.picImage5.Name = "picImage5";
            this.picImage5.Size = new Size(94, 27);
            this.picImage5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage5.TabIndex = 3;
            this.picImage5.TabStop = false;
            // 
            // lblCOName
            // 
            this.lblCOName.AutoSize = true;
            this.lblCOName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCOName.ForeColor = Color.FromArgb(0, 82, 186);
            this.lblCOName.Location = new Point(160, 635);
            this.lblCOName.Name = "lblCOName";
            this.lblCOName.Size = new Size(642, 18);
            this.lblCOName.TabIndex = 4;
            this.lblCOName.Text = "Sample Meter Works Inc. | 1 Example Street, Springfield 00000 USA | www.samplemeterworks.example";
            this.lblCOName.UseMnemonic = false;
            // 
            // panIntroInfo
            // 
            this.panIntroInfo.Controls.Add(this.picReadMeter);
            this.panIntroInfo.Controls.Add(this.picEdit);
            this.panIntroInfo.Controls.Add(this.cboMeterType);
            this.panIntroInfo.Controls.Add(this.label5);
            this.panIntroInfo.Controls.Add(this.label4);
            this.panIntroInfo.Controls.Add(this.label3);
            this.panIntroInfo.Controls.Add(this.txtPortStatus);
            this.panIntroInfo.Location = new Point(595, 292);
            this.panIntroInfo.Name = "panIntroInfo";
            this.panIntroInfo.Size = new Size(240, 216);
            this.panIntroInfo.TabIndex = 6;
            // 
            // picReadMeter
            // 
            this.picReadMeter.Location = new Point(26, 178);
            this.picReadMeter.Name = "picReadMeter";
            this.picReadMeter.Size = new Size(80, 20);
            this.picReadMeter.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picReadMeter.TabIndex = 15;
            this.picReadMeter.TabStop = false;
            this.picReadMeter.Visible = false;
            this.picReadMeter.Click += new EventHandler(picReadMeter_Click);
            this.picReadMeter.MouseEnter += new EventHandler(picReadMeter_MouseEnter);
            this.picReadMeter.MouseLeave += new EventHandler(picReadMeter_MouseLeave);
            // 
            // picEdit
            // 
            this.picEdit.Location = new Point(26, 36);
            this.picEdit.Name = "picEdit";
            this.picEdit.Size = new Size(80, 20);
            this.picEdit.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEdit.TabIndex = 12;
            this.picEdit.TabStop = false;
            this.picEdit.Click += new EventHandler(picEdit_Click);
            this.picEdit.MouseEnter += new EventHandler(picEdit_MouseEnter);
            this.picEdit.MouseLeave += new EventHandler(picEdit_MouseLeave);
            // 
            // cboMeterType
            // 
            this.cboMeterType.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboMeterType.ForeColor = Color.FromArgb(0, 82, 186);
            this.cboMeterType.FormattingEnabled = true;
            this.cboMeterType.Items.AddRange(new object[] { "PD6624", "PD6734", "PD6834", "PD6934" });
            this.cboMeterType.Location = new Point(26, 140);
            this.cboMeterType.Name = "cboMeterType";
            this.cboMeterType.Size = new Size(189, 28);
            this.cboMeterType.TabIndex = 9;
            this.cboMeterType.SelectedIndexChanged += new EventHandler(cboMeterType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.FromArgb(0, 82, 186);
            this.label5.Location = new Point(22, 116);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "meter type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.FromArgb(0, 82, 186);
            this.label4.Location = new Point(22, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(87, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(23, 64);
            this.label3.Name = "label3";
            this.label3.Size = new Size(42, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "status";
            // 
            // txtPortStatus
            // 
            this.txtPortStatus.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPortStatus.ForeColor = Color.FromArgb(0, 82, 186);
            this.txtPortStatus.Location = new Point(26, 84);
            this.txtPortStatus.Name = "txtPortStatus";
            this.txtPortStatus.ReadOnly = true;
            this.txtPortStatus.Size = new Size(189, 23);
            this.txtPortStatus.TabIndex = 5;
            // 
            // picImage2
            // 
            this.picImage2.Location = new Point(32, 216);
            this.picImage2.Name = "picImage2";
            this.picImage2.Size = new Size(445, 170);
            this.picImage2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage2.TabIndex = 17;
            this.picImage2.TabStop = false;
            // 
            // panMainScreen
            // 
            this.panMainScreen.Controls.Add(this.panManualCtrl);
            this.panMainScreen.Controls.Add(this.panMainReset);
            this.panMainScreen.Controls.Add(this.picManCtrl);
            this.panMainScreen.Controls.Add(this.panPCLogSetup);
            this.panMainScreen.Controls.Add(this.panMeterTime);
            this.panMainScreen.Controls.Add(this.panMeterValues);
            this.panMainScreen.Controls.Add(this.panRelayInfo);
            this.panMainScreen.Controls.Add(this.picRelayInfo);
            this.panMainScreen.Controls.Add(this.panReadings);
            this.panMainScreen.Controls.Add(this.panReadingLabelEdit);
            this.panMainScreen.Controls.Add(this.panMainLogState);
            this.panMainScreen.Controls.Add(this.lblMAOut);
            this.panMainScreen.Controls.Add(this.label19);
            this.panMainScreen.Controls.Add(this.lblRelay_2);
            this.panMainScreen.Controls.Add(this.label58);
            this.panMainScreen.Controls.Add(this.lblRelay_1);
            this.panMainScreen.Controls.Add(this.label60);
            this.panMainScreen.Controls.Add(this.lblOpenCollect_2);
            this.panMainScreen.Controls.Add(this.label51);
            this.panMainScreen.Controls.Add(this.lblOpenCollect_1);
            this.panMainScreen.Controls.Add(this.label53);
            this.panMainScreen.Controls.Add(this.picClockStat);
            this.panMainScreen.Controls.Add(this.lblPasswordState);
            this.panMainScreen.Controls.Add(this.label24);
            this.panMainScreen.Controls.Add(this.lblMAIn);
            this.panMainScreen.Controls.Add(this.label28);
            this.panMainScreen.Controls.Add(this.label29);
            this.panMainScreen.Controls.Add(this.lblModelNumber);
            this.panMainScreen.Controls.Add(this.label8);
            this.panMainScreen.Controls.Add(this.label7);
            this.panMainScreen.Controls.Add(this.label6);
            this.panMainScreen.Controls.Add(this.picMeter);
            this.panMainScreen.Location = new Point(145, 410);
            this.panMainScreen.Name = "panMainScreen";
            this.panMainScreen.Size = new Size(960, 490);
            this.panMainScreen.TabIndex = 10;
            // 
            // panManualCtrl
            // 
            this.panManualCtrl.BorderStyle = BorderStyle.FixedSingle;
            this.panManualCtrl.Controls.Add(this.txtMCmAValue);
            this.panManualCtrl.Controls.Add(this.butMCApply);
            this.panManualCtrl.Controls.Add(this.butMCAutoAll);
            this.panManualCtrl.Controls.Add(this.radMCmAAuto);
            this.panManualCtrl.Controls.Add(this.label254);
            this.panManualCtrl.Controls.Add(this.panel13);
            this.panManualCtrl.Controls.Add(this.panel6);
            this.panManualCtrl.Controls.Add(this.panel4);
            this.panManualCtrl.Controls.Add(this.panel2);
            this.panManualCtrl.Controls.Add(this.label253);
            this.panManualCtrl.Controls.Add(this.label252);
            this.panManualCtrl.Controls.Add(this.label251);
            this.panManualCtrl.Controls.Add(this.label246);
            this.panManualCtrl.Controls.Add(this.label245);
            this.panManualCtrl.Controls.Add(this.label244);
            this.panManualCtrl.Controls.Add(this.label243);
            this.panManualCtrl.Controls.Add(this.label108);
            this.panManualCtrl.Controls.Add(this.label105);
            this.panManualCtrl.Controls.Add(this.label80);
            this.panManualCtrl.Controls.Add(this.label50);
            this.panManualCtrl.Controls.Add(this.butMCClose);
            this.panManualCtrl.Location = new Point(307, 22);
            this.panManualCtrl.Margin = new Padding(2);
            this.panManualCtrl.Name = "panManualCtrl";
            this.panManualCtrl.Size = new Size(192, 240);
            this.panManualCtrl.TabIndex = 76;
            this.panManualCtrl.Visible = false;
            // 
            // txtMCmAValue
            // 
            this.txtMCmAValue.Location = new Point(77, 150);
            this.txtMCmAValue.Margin = new Padding(2);
            this.txtMCmAValue.Name = "txtMCmAValue";
            this.txtMCmAValue.Size = new Size(51, 20);
            this.txtMCmAValue.TabIndex = 95;
            this.txtMCmAValue.KeyPress += new KeyPressEventHandler(txtMCmAValue_KeyPress);
            this.txtMCmAValue.Leave += new EventHandler(txtMCmAValue_Leave);
            // 
            // butMCApply
            // 
            this.butMCApply.AutoSize = true;
            this.butMCApply.BackColor = SystemColors.ControlLight;
            this.butMCApply.Location = new Point(102, 178);
            this.butMCApply.Margin = new Padding(2);
            this.butMCApply.Name = "butMCApply";
            this.butMCApply.Size = new Size(67, 23);
            this.butMCApply.TabIndex = 94;
            this.butMCApply.Text = "apply";
            this.butMCApply.UseVisualStyleBackColor = false;
            this.butMCApply.Click += new EventHandler(butMCApply_Click);
            // 
            // butMCAutoAll
            // 
            this.butMCAutoAll.AutoSize = true;
            this.butMCAutoAll.BackColor = SystemColors.ControlLight;
            this.butMCAutoAll.Location = new Point(20, 178);
            this.butMCAutoAll.Margin = new Padding(2);
            this.butMCAutoAll.Name = "butMCAutoAll";
            this.butMCAutoAll.Size = new Size(67, 23);
            this.butMCAutoAll.TabIndex = 93;
            this.butMCAutoAll.Text = "auto all";
            this.butMCAutoAll.UseVisualStyleBackColor = false;
            this.butMCAutoAll.Click += new EventHandler(butMCAutoAll_Click);
            // 
            // radMCmAAuto
            // 
            this.radMCmAAuto.AutoSize = true;
            this.radMCmAAuto.Location = new Point(157, 153);
            this.radMCmAAuto.Margin = new Padding(2);
            this.radMCmAAuto.Name = "radMCmAAuto";
            this.radMCmAAuto.Size = new Size(14, 13);
            this.radMCmAAuto.TabIndex = 92;
            this.radMCmAAuto.TabStop = true;
            this.radMCmAAuto.UseVisualStyleBackColor = true;
            // 
            // label254
            // 
            this.label254.AutoSize = true;
            this.label254.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label254.Location = new Point(128, 153);
            this.label254.Name = "label254";
            this.label254.Size = new Size(22, 13);
            this.label254.TabIndex = 91;
            this.label254.Text = "mA";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.radMCRly2Auto);
            this.panel13.Controls.Add(this.radMCRly2Off);
            this.panel13.Controls.Add(this.radMCRly2On);
            this.panel13.Location = new Point(76, 122);
            this.panel13.Margin = new Padding(2);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(106, 15);
            this.panel13.TabIndex = 89;
            // 
            // radMCRly2Auto
            // 
            this.radMCRly2Auto.AutoSize = true;
            this.radMCRly2Auto.Location = new Point(81, 1);
            this.radMCRly2Auto.Margin = new Padding(2);
            this.radMCRly2Auto.Name = "radMCRly2Auto";
            this.radMCRly2Auto.Size = new Size(14, 13);
            this.radMCRly2Auto.TabIndex = 2;
            this.radMCRly2Auto.TabStop = true;
            this.radMCRly2Auto.UseVisualStyleBackColor = true;
            // 
            // radMCRly2Off
            // 
            this.radMCRly2Off.AutoSize = true;
            this.radMCRly2Off.Location = new Point(40, 1);
            this.radMCRly2Off.Margin = new Padding(2);
            this.radMCRly2Off.Name = "radMCRly2Off";
            this.radMCRly2Off.Size = new Size(14, 13);
            this.radMCRly2Off.TabIndex = 1;
            this.radMCRly2Off.TabStop = true;
            this.radMCRly2Off.UseVisualStyleBackColor = true;
            // 
            // radMCRly2On
            // 
            this.radMCRly2On.AutoSize = true;
            this.radMCRly2On.Location = new Point(3, 1);
            this.radMCRly2On.Margin = new Padding(2);
            this.radMCRly2On.Name = "radMCRly2On";
            this.radMCRly2On.Size = new Size(14, 13);
            this.radMCRly2On.TabIndex = 0;
            this.radMCRly2On.TabStop = true;
            this.radMCRly2On.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radMCRly1Auto);
            this.panel6.Controls.Add(this.radMCRly1Off);
            this.panel6.Controls.Add(this.radMCRly1On);
            this.panel6.Location = new Point(76, 105);
            this.panel6.Margin = new Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(106, 15);
            this.panel6.TabIndex = 88;
            // 
            // radMCRly1Auto
            // 
            this.radMCRly1Auto.AutoSize = true;
            this.radMCRly1Auto.Location = new Point(81, 1);
            this.radMCRly1Auto.Margin = new Padding(2);
            this.radMCRly1Auto.Name = "radMCRly1Auto";
            this.radMCRly1Auto.Size = new Size(14, 13);
            this.radMCRly1Auto.TabIndex = 2;
            this.radMCRly1Auto.TabStop = true;
            this.radMCRly1Auto.UseVisualStyleBackColor = true;
            // 
            // radMCRly1Off
            // 
            this.radMCRly1Off.AutoSize = true;
            this.radMCRly1Off.Location = new Point(40, 1);
            this.radMCRly1Off.Margin = new Padding(2);
            this.radMCRly1Off.Name = "radMCRly1Off";
            this.radMCRly1Off.Size = new Size(14, 13);
            this.radMCRly1Off.TabIndex = 1;
            this.radMCRly1Off.TabStop = true;
            this.radMCRly1Off.UseVisualStyleBackColor = true;
            // 
            // radMCRly1On
            // 
            this.radMCRly1On.AutoSize = true;
            this.radMCRly1On.Location = new Point(3, 1);
            this.radMCRly1On.Margin = new Padding(2);
            this.radMCRly1On.Name = "radMCRly1On";
            this.radMCRly1On.Size = new Size(14, 13);
            this.radMCRly1On.TabIndex = 0;
            this.radMCRly1On.TabStop = true;
            this.radMCRly1On.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radMCOC2Auto);
            this.panel4.Controls.Add(this.radMCOC2Off);
            this.panel4.Controls.Add(this.radMCOC2On);
            this.panel4.Location = new Point(76, 87);
            this.panel4.Margin = new Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(106, 15);
            this.panel4.TabIndex = 87;
            // 
            // radMCOC2Auto
            // 
            this.radMCOC2Auto.AutoSize = true;
            this.radMCOC2Auto.Location = new Point(81, 1);
            this.radMCOC2Auto.Margin = new Padding(2);
            this.radMCOC2Auto.Name = "radMCOC2Auto";
            this.radMCOC2Auto.Size = new Size(14, 13);
            this.radMCOC2Auto.TabIndex = 2;
            this.radMCOC2Auto.TabStop = true;
            this.radMCOC2Auto.UseVisualStyleBackColor = true;
            // 
            // radMCOC2Off
            // 
            this.radMCOC2Off.AutoSize = true;
            this.radMCOC2Off.Location = new Point(40, 1);
            this.radMCOC2Off.Margin = new Padding(2);
            this.radMCOC2Off.Name = "radMCOC2Off";
            this.radMCOC2Off.Size = new Size(14, 13);
            this.radMCOC2Off.TabIndex = 1;
            this.radMCOC2Off.TabStop = true;
            this.radMCOC2Off.UseVisualStyleBackColor = true;
            // 
            // radMCOC2On
            // 
            this.radMCOC2On.AutoSize = true;
            this.radMCOC2On.Location = new Point(3, 1);
            this.radMCOC2On.Margin = new Padding(2);
            this.radMCOC2On.Name = "radMCOC2On";
            this.radMCOC2On.Size = new Size(14, 13);
            this.radMCOC2On.TabIndex = 0;
            this.radMCOC2On.TabStop = true;
            this.radMCOC2On.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radMCOC1Auto);
            this.panel2.Controls.Add(this.radMCOC1Off);
            this.panel2.Controls.Add(this.radMCOC1On);
            this.panel2.Location = new Point(76, 70);
            this.panel2.Margin = new Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(106, 15);
            this.panel2.TabIndex = 86;
            // 
            // radMCOC1Auto
            // 
            this.radMCOC1Auto.AutoSize = true;
            this.radMCOC1Auto.Location = new Point(81, 1);
            this.radMCOC1Auto.Margin = new Padding(2);
            this.radMCOC1Auto.Name = "radMCOC1Auto";
            this.radMCOC1Auto.Size = new Size(14, 13);
            this.radMCOC1Auto.TabIndex = 2;
            this.radMCOC1Auto.TabStop = true;
            this.radMCOC1Auto.UseVisualStyleBackColor = true;
            // 
            // radMCOC1Off
            // 
            this.radMCOC1Off.AutoSize = true;
            this.radMCOC1Off.Location = new Point(40, 1);
            this.radMCOC1Off.Margin = new Padding(2);
            this.radMCOC1Off.Name = "radMCOC1Off";
            this.radMCOC1Off.Size = new Size(14, 13);
            this.radMCOC1Off.TabIndex = 1;
            this.radMCOC1Off.TabStop = true;
            this.radMCOC1Off.UseVisualStyleBackColor = true;
            // 
            // radMCOC1On
            // 
            this.radMCOC1On.AutoSize = true;
            this.radMCOC1On.Location = new Point(3, 1);
            this.radMCOC1On.Margin = new Padding(2);
            this.radMCOC1On.Name = "radMCOC1On";
            this.radMCOC1On.Size = new Size(14, 13);
            this.radMCOC1On.TabIndex = 0;
            this.radMCOC1On.TabStop = true;
            this.radMCOC1On.UseVisualStyleBackColor = true;
            // 
            // label253
            // 
            this.label253.AutoSize = true;
            this.label253.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label253.Location = new Point(8, 150);
            this.label253.Name = "label253";
            this.label253.Size = new Size(49, 16);
            this.label253.TabIndex = 85;
            this.label253.Text = "analog";
            // 
            // label252
            // 
            this.label252.AutoSize = true;
            this.label252.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label252.Location = new Point(8, 122);
            this.label252.Name = "label252";
            this.label252.Size = new Size(47, 16);
            this.label252.TabIndex = 84;
            this.label252.Text = "relay 2";
            // 
            // label251
            // 
            this.label251.AutoSize = true;
            this.label251.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label251.Location = new Point(8, 105);
            this.label251.Name = "label251";
            this.label251.Size = new Size(47, 16);
            this.label251.TabIndex = 83;
            this.label251.Text = "relay 1";
            // 
            // label246
            // 
            this.label246.AutoSize = true;
            this.label246.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label246.Location = new Point(8, 87);
            this.label246.Name = "label246";
            this.label246.Size = new Size(36, 16);
            this.label246.TabIndex = 82;
            this.label246.Text = "OC 2";
            // 
            // label245
            // 
            this.label245.AutoSize = true;
            this.label245.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label245.Location = new Point(8, 70);
            this.label245.Name = "label245";
            this.label245.Size = new Size(36, 16);
            this.label245.TabIndex = 81;
            this.label245.Text = "OC 1";
            // 
            // label244
            // 
            this.label244.AutoSize = true;
            this.label244.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label244.Location = new Point(8, 50);
            this.label244.Name = "label244";
            this.label244.Size = new Size(43, 16);
            this.label244.TabIndex = 80;
            this.label244.Text = "output";
            // 
            // label243
            // 
            this.label243.AutoSize = true;
            this.label243.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label243.Location = new Point(149, 50);
            this.label243.Name = "label243";
            this.label243.Size = new Size(33, 16);
            this.label243.TabIndex = 79;
            this.label243.Text = "auto";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label108.Location = new Point(112, 50);
            this.label108.Name = "label108";
            this.label108.Size = new Size(21, 16);
            this.label108.TabIndex = 78;
            this.label108.Text = "off";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label105.Location = new Point(76, 50);
            this.label105.Name = "label105";
            this.label105.Size = new Size(22, 16);
            this.label105.TabIndex = 77;
            this.label105.Text = "on";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label80.Location = new Point(79, 35);
            this.label80.Name = "label80";
            this.label80.Size = new Size(51, 16);
            this.label80.TabIndex = 76;
            this.label80.Text = "manual";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label50.Location = new Point(30, 6);
            this.label50.Name = "label50";
            this.label50.Size = new Size(133, 16);
            this.label50.TabIndex = 75;
            this.label50.Text = "output manual control";
            // 
            // butMCClose
            // 
            this.butMCClose.AutoSize = true;
            this.butMCClose.BackColor = SystemColors.ControlLight;
            this.butMCClose.Location = new Point(61, 210);
            this.butMCClose.Margin = new Padding(2);
            this.butMCClose.Name = "butMCClose";
            this.butMCClose.Size = new Size(67, 23);
            this.butMCClose.TabIndex = 74;
            this.butMCClose.Text = "close";
            this.butMCClose.UseVisualStyleBackColor = false;
            this.butMCClose.Click += new EventHandler(butMCClose_Click);
            // 
            // panMainReset
            // 
            this.panMainReset.BorderStyle = BorderStyle.FixedSingle;
            this.panMainReset.Controls.Add(this.panTotalResetBut);
            this.panMainReset.Controls.Add(this.picResetMin);
            this.panMainReset.Controls.Add(this.picResetMax);
            this.panMainReset.Controls.Add(this.butResetClose);
            this.panMainReset.Controls.Add(this.chkResetMin);
            this.panMainReset.Controls.Add(this.chkResetMax);
            this.panMainReset.Controls.Add(this.label10);
            this.panMainReset.Enabled = false;
            this.panMainReset.Location = new Point(436, 6);
            this.panMainReset.Margin = new Padding(2);
            this.panMainReset.Name = "panMainReset";
            this.panMainReset.Size = new Size(166, 162);
            this.panMainReset.TabIndex = 67;
            this.panMainReset.Visible = false;
            // 
            // panTotalResetBut
            // 
            this.panTotalResetBut.Controls.Add(this.chkResetGT);
            this.panTotalResetBut.Controls.Add(this.chkResetTotal);
            this.panTotalResetBut.Controls.Add(this.picResetGTotal);
            this.panTotalResetBut.Controls.Add(this.picResetTotal);
            this.panTotalResetBut.Location = new Point(7, 80);
            this.panTotalResetBut.Margin = new Padding(2);
            this.panTotalResetBut.Name = "panTotalResetBut";
            this.panTotalResetBut.Size = new Size(150, 49);
            this.panTotalResetBut.TabIndex = 73;
            // 
            // chkResetGT
            // 
            this.chkResetGT.AutoSize = true;
            this.chkResetGT.Location = new Point(1, 28);
            this.chkResetGT.Margin = new Padding(2);
            this.chkResetGT.Name = "chkResetGT";
            this.chkResetGT.Size = new Size(67, 17);
            this.chkResetGT.TabIndex = 10;
            this.chkResetGT.Text = "reset GT";
            this.chkResetGT.UseVisualStyleBackColor = true;
            this.chkResetGT.Click += new EventHandler(chkResetGT_Click);
            // 
            // chkResetTotal
            // 
            this.chkResetTotal.AutoSize = true;
            this.chkResetTotal.Location = new Point(1, 4);
            this.chkResetTotal.Margin = new Padding(2);
            this.chkResetTotal.Name = "chkResetTotal";
            this.chkResetTotal.Size = new Size(72, 17);
            this.chkResetTotal.TabIndex = 0;
            this.chkResetTotal.Text = "reset total";
            this.chkResetTotal.UseVisualStyleBackColor = true;
            this.chkResetTotal.Click += new EventHandler(chkResetTotal_Click);
            // 
            // picResetGTotal
            // 
            this.picResetGTotal.Enabled = false;
            this.picResetGTotal.Location = new Point(80, 27);
            this.picResetGTotal.Name = "picResetGTotal";
            this.picResetGTotal.Size = new Size(67, 17);
            this.picResetGTotal.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picResetGTotal.TabIndex = 75;
            this.picResetGTotal.TabStop = false;
            this.picResetGTotal.Click += new EventHandler(picResetGTotal_Click);
            this.picResetGTotal.MouseEnter += new EventHandler(picResetGTotal_MouseEnter);
            this.picResetGTotal.MouseLeave += new EventHandler(picResetGTotal_MouseLeave);
            // 
            // picResetTotal
            // 
            this.picResetTotal.Enabled = false;
            this.picResetTotal.Location = new Point(80, 3);
            this.picResetTotal.Name = "picResetTotal";
            this.picResetTotal.Size = new Size(67, 17);
            this.picResetTotal.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picResetTotal.TabIndex = 74;
            this.picResetTotal.TabStop = false;
            this.picResetTotal.Click += new EventHandler(picResetTotal_Click);
            this.picResetTotal.MouseEnter += new EventHandler(picResetTotal_MouseEnter);
            this.picResetTotal.MouseLeave += new EventHandler(picResetTotal_MouseLeave);
            // 
            // picResetMin
            // 
            this.picResetMin.Enabled = false;
            this.picResetMin.Location = new Point(86, 59);
            this.picResetMin.Name = "picResetMin";
            this.picResetMin.Size = new Size(67, 17);
            this.picResetMin.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picResetMin.TabIndex = 77;
            this.picResetMin.TabStop = false;
            this.picResetMin.Click += new EventHandler(picResetMin_Click);
            this.picResetMin.MouseEnter += new EventHandler(picResetMin_MouseEnter);
            this.picResetMin.MouseLeave += new EventHandler(picResetMin_MouseLeave);
            // 
            // picResetMax
            // 
            this.picResetMax.Enabled = false;
            this.picResetMax.Location = new Point(87, 35);
            this.picResetMax.Name = "picResetMax";
            this.picResetMax.Size = new Size(67, 17);
            this.picResetMax.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picResetMax.TabIndex = 76;
            this.picResetMax.TabStop = false;
            this.picResetMax.Click += new EventHandler(picResetMax_Click);
            this.picResetMax.MouseEnter += new EventHandler(picResetMax_MouseEnter);
            this.picResetMax.MouseLeave += new EventHandler(picResetMax_MouseLeave);
            // 
            // butResetClose
            // 
            this.butResetClose.AutoSize = true;
            this.butResetClose.BackColor = SystemColors.ControlLight;
            this.butResetClose.Location = new Point(48, 134);
            this.butResetClose.Margin = new Padding(2);
            this.butResetClose.Name = "butResetClose";
            this.butResetClose.Size = new Size(67, 23);
            this.butResetClose.TabIndex = 71;
            this.butResetClose.Text = "close";
            this.butResetClose.UseVisualStyleBackColor = false;
            this.butResetClose.Click += new EventHandler(butResetClose_Click);
            // 
            // chkResetMin
            // 
            this.chkResetMin.AutoSize = true;
            this.chkResetMin.Location = new Point(8, 60);
            this.chkResetMin.Margin = new Padding(2);
            this.chkResetMin.Name = "chkResetMin";
            this.chkResetMin.Size = new Size(68, 17);
            this.chkResetMin.TabIndex = 12;
            this.chkResetMin.Text = "reset min";
            this.chkResetMin.UseVisualStyleBackColor = true;
            this.chkResetMin.Click += new EventHandler(chkResetMin_Click);
            // 
            // chkResetMax
            // 
            this.chkResetMax.AutoSize = true;
            this.chkResetMax.Location = new Point(8, 36);
            this.chkResetMax.Margin = new Padding(2);
            this.chkResetMax.Name = "chkResetMax";
            this.chkResetMax.Size = new Size(71, 17);
            this.chkResetMax.TabIndex = 11;
            this.chkResetMax.Text = "reset max";
            this.chkResetMax.UseVisualStyleBackColor = true;
            this.chkResetMax.Click += new EventHandler(chkResetMax_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(34, 7);
            this.label10.Name = "label10";
            this.label10.Size = new Size(92, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "reset functions";
            // 
            // picManCtrl
            // 
            this.picManCtrl.Location = new Point(359, 333);
            this.picManCtrl.Name = "picManCtrl";
            this.picManCtrl.Size = new Size(76, 22);
            this.picManCtrl.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picManCtrl.TabIndex = 75;
            this.picManCtrl.TabStop = false;
            this.picManCtrl.Click += new EventHandler(picManCtrl_Click);
            this.picManCtrl.MouseEnter += new EventHandler(picManCtrl_MouseEnter);
            this.picManCtrl.MouseLeave += new EventHandler(picManCtrl_MouseLeave);
            // 
            // panPCLogSetup
            // 
            this.panPCLogSetup.BorderStyle = BorderStyle.FixedSingle;
            this.panPCLogSetup.Controls.Add(this.butLogSetCancel);
            this.panPCLogSetup.Controls.Add(this.panPCLogFields);
            this.panPCLogSetup.Controls.Add(this.butLogSetSave);
            this.panPCLogSetup.Controls.Add(this.label59);
            this.panPCLogSetup.Location = new Point(879, 107);
            this.panPCLogSetup.Margin = new Padding(2);
            this.panPCLogSetup.Name = "panPCLogSetup";
            this.panPCLogSetup.Size = new Size(232, 314);
            this.panPCLogSetup.TabIndex = 74;
            this.panPCLogSetup.Visible = false;
            // 
            // butLogSetCancel
            // 
            this.butLogSetCancel.AutoSize = true;
            this.butLogSetCancel.BackColor = SystemColors.ControlLight;
            this.butLogSetCancel.Location = new Point(14, 282);
            this.butLogSetCancel.Margin = new Padding(2);
            this.butLogSetCancel.Name = "butLogSetCancel";
            this.butLogSetCancel.Size = new Size(67, 23);
            this.butLogSetCancel.TabIndex = 80;
            this.butLogSetCancel.Text = "cancel";
            this.butLogSetCancel.UseVisualStyleBackColor = false;
            this.butLogSetCancel.Click += new EventHandler(butLogSetCancel_Click);
            // 
            // panPCLogFields
            // 
            this.panPCLogFields.Controls.Add(this.chkLogRLRunTime);
            this.panPCLogFields.Controls.Add(this.label225);
            this.panPCLogFields.Controls.Add(this.chkLogOCRLState);
            this.panPCLogFields.Controls.Add(this.txtPCLogFileName);
            this.panPCLogFields.Controls.Add(this.chkLogMaxMin);
            this.panPCLogFields.Controls.Add(this.butSaveAs);
            this.panPCLogFields.Controls.Add(this.chkLogGTotal);
            this.panPCLogFields.Controls.Add(this.dtpPCLogInterval);
            this.panPCLogFields.Controls.Add(this.chkLogTotal);
            this.panPCLogFields.Controls.Add(this.label226);
            this.panPCLogFields.Controls.Add(this.chkLogRate);
            this.panPCLogFields.Location = new Point(14, 34);
            this.panPCLogFields.Margin = new Padding(2);
            this.panPCLogFields.Name = "panPCLogFields";
            this.panPCLogFields.Size = new Size(199, 240);
            this.panPCLogFields.TabIndex = 79;
            // 
            // chkLogRLRunTime
            // 
            this.chkLogRLRunTime.AutoSize = true;
            this.chkLogRLRunTime.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogRLRunTime.Location = new Point(30, 214);
            this.chkLogRLRunTime.Margin = new Padding(2);
            this.chkLogRLRunTime.Name = "chkLogRLRunTime";
            this.chkLogRLRunTime.Size = new Size(129, 17);
            this.chkLogRLRunTime.TabIndex = 83;
            this.chkLogRLRunTime.Text = "Rly1-2 runtime & cycles";
            this.chkLogRLRunTime.UseVisualStyleBackColor = true;
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label225.Location = new Point(3, 14);
            this.label225.Name = "label225";
            this.label225.Size = new Size(50, 16);
            this.label225.TabIndex = 75;
            this.label225.Text = "interval";
            // 
            // chkLogOCRLState
            // 
            this.chkLogOCRLState.AutoSize = true;
            this.chkLogOCRLState.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogOCRLState.Location = new Point(30, 194);
            this.chkLogOCRLState.Margin = new Padding(2);
            this.chkLogOCRLState.Name = "chkLogOCRLState";
            this.chkLogOCRLState.Size = new Size(118, 17);
            this.chkLogOCRLState.TabIndex = 82;
            this.chkLogOCRLState.Text = "OC1-2, Rly1-2 state";
            this.chkLogOCRLState.UseVisualStyleBackColor = true;
            // 
            // txtPCLogFileName
            // 
            this.txtPCLogFileName.Enabled = false;
            this.txtPCLogFileName.Location = new Point(5, 62);
            this.txtPCLogFileName.Multiline = true;
            this.txtPCLogFileName.Name = "txtPCLogFileName";
            this.txtPCLogFileName.ReadOnly = true;
            this.txtPCLogFileName.Size = new Size(191, 45);
            this.txtPCLogFileName.TabIndex = 30;
            // 
            // chkLogMaxMin
            // 
            this.chkLogMaxMin.AutoSize = true;
            this.chkLogMaxMin.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogMaxMin.Location = new Point(30, 174);
            this.chkLogMaxMin.Margin = new Padding(2);
            this.chkLogMaxMin.Name = "chkLogMaxMin";
            this.chkLogMaxMin.Size = new Size(73, 17);
            this.chkLogMaxMin.TabIndex = 81;
            this.chkLogMaxMin.Text = "max && min";
            this.chkLogMaxMin.UseVisualStyleBackColor = true;
            // 
            // butSaveAs
            // 
            this.butSaveAs.Location = new Point(5, 38);
            this.butSaveAs.Name = "butSaveAs";
            this.butSaveAs.Size = new Size(190, 22);
            this.butSaveAs.TabIndex = 31;
            this.butSaveAs.Text = "Save Log As";
            this.butSaveAs.UseVisualStyleBackColor = true;
            this.butSaveAs.Click += new EventHandler(butSaveAs_Click);
            // 
            // chkLogGTotal
            // 
            this.chkLogGTotal.AutoSize = true;
            this.chkLogGTotal.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogGTotal.Location = new Point(30, 154);
            this.chkLogGTotal.Margin = new Padding(2);
            this.chkLogGTotal.Name = "chkLogGTotal";
            this.chkLogGTotal.Size = new Size(76, 17);
            this.chkLogGTotal.TabIndex = 80;
            this.chkLogGTotal.Text = "grand total";
            this.chkLogGTotal.UseVisualStyleBackColor = true;
            // 
            // dtpPCLogInterval
            // 
            this.dtpPCLogInterval.CustomFormat = "HH:mm:ss";
            this.dtpPCLogInterval.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpPCLogInterval.Format = DateTimePickerFormat.Custom;
            this.dtpPCLogInterval.Location = new Point(58, 10);
            this.dtpPCLogInterval.Margin = new Padding(2);
            this.dtpPCLogInterval.Name = "dtpPCLogInterval";
            this.dtpPCLogInterval.ShowUpDown = true;
            this.dtpPCLogInterval.Size = new Size(81, 23);
            this.dtpPCLogInterval.TabIndex = 76;
            this.dtpPCLogInterval.ValueChanged += new EventHandler(dtpPCLogInterval_ValueChanged);
            // 
            // chkLogTotal
            // 
            this.chkLogTotal.AutoSize = true;
            this.chkLogTotal.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogTotal.Location = new Point(30, 134);
            this.chkLogTotal.Margin = new Padding(2);
            this.chkLogTotal.Name = "chkLogTotal";
            this.chkLogTotal.Size = new Size(46, 17);
            this.chkLogTotal.TabIndex = 79;
            this.chkLogTotal.Text = "total";
            this.chkLogTotal.UseVisualStyleBackColor = true;
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label226.Location = new Point(143, 14);
            this.label226.Name = "label226";
            this.label226.Size = new Size(51, 13);
            this.label226.TabIndex = 77;
            this.label226.Text = "hh:mm:ss";
            // 
            // chkLogRate
            // 
            this.chkLogRate.AutoSize = true;
            this.chkLogRate.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLogRate.Location = new Point(30, 114);
            this.chkLogRate.Margin = new Padding(2);
            this.chkLogRate.Name = "chkLogRate";
            this.chkLogRate.Size = new Size(44, 17);
            this.chkLogRate.TabIndex = 78;
            this.chkLogRate.Text = "rate";
            this.chkLogRate.UseVisualStyleBackColor = true;
            // 
            // butLogSetSave
            // 
            this.butLogSetSave.AutoSize = true;
            this.butLogSetSave.BackColor = SystemColors.ControlLight;
            this.butLogSetSave.Location = new Point(146, 282);
            this.butLogSetSave.Margin = new Padding(2);
            this.butLogSetSave.Name = "butLogSetSave";
            this.butLogSetSave.Size = new Size(67, 23);
            this.butLogSetSave.TabIndex = 74;
            this.butLogSetSave.Text = "save";
            this.butLogSetSave.UseVisualStyleBackColor = false;
            this.butLogSetSave.Click += new EventHandler(butLogSetSave_Click);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label59.Location = new Point(47, 12);
            this.label59.Name = "label59";
            this.label59.Size = new Size(139, 16);
            this.label59.TabIndex = 27;
            this.label59.Text = "PC data logging setup";
            // 
            // panMeterTime
            // 
            this.panMeterTime.Controls.Add(this.label214);
            this.panMeterTime.Controls.Add(this.lblTimeIn);
            this.panMeterTime.Location = new Point(50, 356);
            this.panMeterTime.Margin = new Padding(2);
            this.panMeterTime.Name = "panMeterTime";
            this.panMeterTime.Size = new Size(307, 24);
            this.panMeterTime.TabIndex = 72;
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label214.Location = new Point(1, 1);
            this.label214.Name = "label214";
            this.label214.Size = new Size(72, 16);
            this.label214.TabIndex = 34;
            this.label214.Text = "meter time:";
            // 
            // lblTimeIn
            // 
            this.lblTimeIn.AutoSize = true;
            this.lblTimeIn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTimeIn.ForeColor = Color.FromArgb(0, 82, 186);
            this.lblTimeIn.Location = new Point(135, 1);
            this.lblTimeIn.Name = "lblTimeIn";
            this.lblTimeIn.Size = new Size(11, 16);
            this.lblTimeIn.TabIndex = 33;
            this.lblTimeIn.Text = "-";
            // 
            // panMeterValues
            // 
            this.panMeterValues.BackColor = Color.FromArgb(195, 196, 197);
            this.panMeterValues.Controls.Add(this.panTopFeet);
            this.panMeterValues.Controls.Add(this.txtBottomDisplay);
            this.panMeterValues.Controls.Add(this.txtTopDisplay);
            this.panMeterValues.Controls.Add(this.panBarGraph);
            this.panMeterValues.Location = new Point(554, 180);
            this.panMeterValues.Name = "panMeterValues";
            this.panMeterValues.Size = new Size(232, 116);
            this.panMeterValues.TabIndex = 39;
            // 
            // panTopFeet
            // 
            this.panTopFeet.BackColor = Color.FromArgb(195, 196, 197);
            this.panTopFeet.Controls.Add(this.label208);
            this.panTopFeet.Controls.Add(this.panel21);
            this.panTopFeet.Controls.Add(this.txtInch);
            this.panTopFeet.Controls.Add(this.panDash);
            this.panTopFeet.Controls.Add(this.lblNumerator);
            this.panTopFeet.Controls.Add(this.lblDenominator);
            this.panTopFeet.Controls.Add(this.label209);
            this.panTopFeet.Controls.Add(this.txtFeet);
            this.panTopFeet.Location = new Point(0, 6);
            this.panTopFeet.Name = "panTopFeet";
            this.panTopFeet.Size = new Size(188, 56);
            this.panTopFeet.TabIndex = 72;
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label208.Location = new Point(98, 2);
            this.label208.Name = "label208";
            this.label208.Size = new Size(20, 13);
            this.label208.TabIndex = 91;
            this.label208.Text = "FT";
            // 
            // panel21
            // 
            this.panel21.BackColor = SystemColors.ControlText;
            this.panel21.Location = new Point(102, 28);
            this.panel21.Margin = new Padding(2);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(12, 3);
            this.panel21.TabIndex = 97;
            // 
            // txtInch
            // 
            this.txtInch.BackColor = Color.FromArgb(195, 196, 197);
            this.txtInch.BorderStyle = BorderStyle.None;
            this.txtInch.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtInch.Location = new Point(102, 4);
            this.txtInch.Name = "txtInch";
            this.txtInch.ReadOnly = true;
        }

        #endregion
    }
}
