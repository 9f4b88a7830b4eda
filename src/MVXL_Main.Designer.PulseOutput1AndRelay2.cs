/*
 * Sets fonts, positions, texts and event handlers for the open collector and relay output panels,
 * leaving many sub-panels hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        private void InitializeComponentPart6()
        {
                this.panOC2Alarm.Visible = false;
                // 
                // lblPOutSet2
                // 
                this.lblPOutSet2.AutoSize = true;
                this.lblPOutSet2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutSet2.Location = new System.Drawing.Point(0, 0);
                this.lblPOutSet2.Name = "lblPOutSet2";
                this.lblPOutSet2.Size = new System.Drawing.Size(57, 16);
                this.lblPOutSet2.TabIndex = 22;
                this.lblPOutSet2.Text = "set point";
                // 
                // txtPOutSet2
                // 
                this.txtPOutSet2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutSet2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutSet2.Location = new System.Drawing.Point(2, 17);
                this.txtPOutSet2.Name = "txtPOutSet2";
                this.txtPOutSet2.Size = new System.Drawing.Size(78, 22);
                this.txtPOutSet2.TabIndex = 23;
                this.txtPOutSet2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutSet2_KeyPress);
                this.txtPOutSet2.Leave += new System.EventHandler(this.txtPOutSet2_Leave);
                // 
                // lblPOutReset2
                // 
                this.lblPOutReset2.AutoSize = true;
                this.lblPOutReset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutReset2.Location = new System.Drawing.Point(0, 44);
                this.lblPOutReset2.Name = "lblPOutReset2";
                this.lblPOutReset2.Size = new System.Drawing.Size(69, 16);
                this.lblPOutReset2.TabIndex = 24;
                this.lblPOutReset2.Text = "reset point";
                // 
                // txtPOutReset2
                // 
                this.txtPOutReset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutReset2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutReset2.Location = new System.Drawing.Point(2, 61);
                this.txtPOutReset2.Name = "txtPOutReset2";
                this.txtPOutReset2.Size = new System.Drawing.Size(78, 22);
                this.txtPOutReset2.TabIndex = 25;
                this.txtPOutReset2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutReset2_KeyPress);
                this.txtPOutReset2.Leave += new System.EventHandler(this.txtPOutReset2_Leave);
                // 
                // lblPOutResetU2
                // 
                this.lblPOutResetU2.AutoSize = true;
                this.lblPOutResetU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutResetU2.Location = new System.Drawing.Point(80, 65);
                this.lblPOutResetU2.Name = "lblPOutResetU2";
                this.lblPOutResetU2.Size = new System.Drawing.Size(43, 13);
                this.lblPOutResetU2.TabIndex = 59;
                this.lblPOutResetU2.Text = "gal/sec";
                // 
                // lblPOutSetU2
                // 
                this.lblPOutSetU2.AutoSize = true;
                this.lblPOutSetU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutSetU2.Location = new System.Drawing.Point(80, 22);
                this.lblPOutSetU2.Name = "lblPOutSetU2";
                this.lblPOutSetU2.Size = new System.Drawing.Size(43, 13);
                this.lblPOutSetU2.TabIndex = 60;
                this.lblPOutSetU2.Text = "gal/sec";
                // 
                // txtPOutMessage2
                // 
                this.txtPOutMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutMessage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutMessage2.Location = new System.Drawing.Point(22, 280);
                this.txtPOutMessage2.Name = "txtPOutMessage2";
                this.txtPOutMessage2.Size = new System.Drawing.Size(121, 22);
                this.txtPOutMessage2.TabIndex = 75;
                this.txtPOutMessage2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutMessage2_KeyPress);
                this.txtPOutMessage2.Leave += new System.EventHandler(this.txtPOutMessage2_Leave);
                // 
                // lblPOutMessage2
                // 
                this.lblPOutMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutMessage2.Location = new System.Drawing.Point(23, 303);
                this.lblPOutMessage2.Name = "lblPOutMessage2";
                this.lblPOutMessage2.Size = new System.Drawing.Size(157, 32);
                this.lblPOutMessage2.TabIndex = 74;
                this.lblPOutMessage2.Text = "message is displayed every 10 sec. if output is active";
                // 
                // chkPOutMessage2
                // 
                this.chkPOutMessage2.AutoCheck = false;
                this.chkPOutMessage2.AutoSize = true;
                this.chkPOutMessage2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.chkPOutMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chkPOutMessage2.Location = new System.Drawing.Point(22, 260);
                this.chkPOutMessage2.Margin = new System.Windows.Forms.Padding(2);
                this.chkPOutMessage2.Name = "chkPOutMessage2";
                this.chkPOutMessage2.Size = new System.Drawing.Size(84, 21);
                this.chkPOutMessage2.TabIndex = 73;
                this.chkPOutMessage2.Text = "message";
                this.chkPOutMessage2.UseVisualStyleBackColor = true;
                this.chkPOutMessage2.Click += new System.EventHandler(this.chkPOutMessage2_Click);
                // 
                // cboPOutFunction2
                // 
                this.cboPOutFunction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutFunction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutFunction2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutFunction2.FormattingEnabled = true;
                this.cboPOutFunction2.Items.AddRange(new object[] {
            "off",
            "PV1",
            "PV2",
            "total",
            "g total",
            "quad",
            "test",
            "alarm",
            "timer single",
            "timer continuous",
            "total reset",
            "stopwatch"});
                this.cboPOutFunction2.Location = new System.Drawing.Point(22, 97);
                this.cboPOutFunction2.Name = "cboPOutFunction2";
                this.cboPOutFunction2.Size = new System.Drawing.Size(166, 24);
                this.cboPOutFunction2.TabIndex = 21;
                this.cboPOutFunction2.Visible = false;
                this.cboPOutFunction2.SelectionChangeCommitted += new System.EventHandler(this.cboPOutFunction2_SelectionChangeCommitted);
                // 
                // lblPOutFunction2
                // 
                this.lblPOutFunction2.AutoSize = true;
                this.lblPOutFunction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutFunction2.Location = new System.Drawing.Point(222, 34);
                this.lblPOutFunction2.Name = "lblPOutFunction2";
                this.lblPOutFunction2.Size = new System.Drawing.Size(88, 16);
                this.lblPOutFunction2.TabIndex = 15;
                this.lblPOutFunction2.Text = "pulse function";
                this.lblPOutFunction2.Visible = false;
                // 
                // cboPOutType2
                // 
                this.cboPOutType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutType2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutType2.FormattingEnabled = true;
                this.cboPOutType2.Items.AddRange(new object[] {
            "disable",
            "pulse",
            "alarm",
            "timer",
            "total reset",
            "stopwatch"});
                this.cboPOutType2.Location = new System.Drawing.Point(22, 53);
                this.cboPOutType2.Name = "cboPOutType2";
                this.cboPOutType2.Size = new System.Drawing.Size(166, 24);
                this.cboPOutType2.TabIndex = 13;
                this.cboPOutType2.SelectionChangeCommitted += new System.EventHandler(this.cboPOutType2_SelectionChangeCommitted);
                // 
                // label98
                // 
                this.label98.AutoSize = true;
                this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label98.Location = new System.Drawing.Point(22, 34);
                this.label98.Name = "label98";
                this.label98.Size = new System.Drawing.Size(72, 16);
                this.label98.TabIndex = 12;
                this.label98.Text = "output type";
                // 
                // cboPOutAlarm2
                // 
                this.cboPOutAlarm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutAlarm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutAlarm2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutAlarm2.FormattingEnabled = true;
                this.cboPOutAlarm2.Items.AddRange(new object[] {
            "PV1",
            "PV2",
            "total",
            "g total",
            "digital input",
            "off"});
                this.cboPOutAlarm2.Location = new System.Drawing.Point(223, 53);
                this.cboPOutAlarm2.Name = "cboPOutAlarm2";
                this.cboPOutAlarm2.Size = new System.Drawing.Size(166, 24);
                this.cboPOutAlarm2.TabIndex = 10;
                this.cboPOutAlarm2.Visible = false;
                this.cboPOutAlarm2.SelectionChangeCommitted += new System.EventHandler(this.cboPOutAlarm2_SelectionChangeCommitted);
                // 
                // label99
                // 
                this.label99.AutoSize = true;
                this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label99.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.label99.Location = new System.Drawing.Point(18, 8);
                this.label99.Name = "label99";
                this.label99.Size = new System.Drawing.Size(77, 24);
                this.label99.TabIndex = 9;
                this.label99.Text = "output 2";
                // 
                // panPOut1
                // 
                this.panPOut1.Controls.Add(this.panOC1Timer);
                this.panPOut1.Controls.Add(this.panOC1Delay);
                this.panPOut1.Controls.Add(this.panOC1Alarm);
                this.panPOut1.Controls.Add(this.panOC1Manual);
                this.panPOut1.Controls.Add(this.panOC1Interval);
                this.panPOut1.Controls.Add(this.panOC1Clock);
                this.panPOut1.Controls.Add(this.panPOut1ResetAction);
                this.panPOut1.Controls.Add(this.panOC1CountFactor);
                this.panPOut1.Controls.Add(this.panOC1AlarmFlags);
                this.panPOut1.Controls.Add(this.txtPOutMessage1);
                this.panPOut1.Controls.Add(this.lblPOutMessage1);
                this.panPOut1.Controls.Add(this.chkPOutMessage1);
                this.panPOut1.Controls.Add(this.cboPOutFunction1);
                this.panPOut1.Controls.Add(this.lblPOutFunction1);
                this.panPOut1.Controls.Add(this.cboPOutType1);
                this.panPOut1.Controls.Add(this.label68);
                this.panPOut1.Controls.Add(this.cboPOutAlarm1);
                this.panPOut1.Controls.Add(this.label70);
                this.panPOut1.Location = new System.Drawing.Point(57, 54);
                this.panPOut1.Name = "panPOut1";
                this.panPOut1.Size = new System.Drawing.Size(414, 381);
                this.panPOut1.TabIndex = 13;
                // 
                // panOC1Timer
                // 
                this.panOC1Timer.Controls.Add(this.panOC1OffTimer);
                this.panOC1Timer.Controls.Add(this.panOC1OnTimer);
                this.panOC1Timer.Location = new System.Drawing.Point(285, 143);
                this.panOC1Timer.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Timer.Name = "panOC1Timer";
                this.panOC1Timer.Size = new System.Drawing.Size(116, 89);
                this.panOC1Timer.TabIndex = 65;
                this.panOC1Timer.Visible = false;
                // 
                // panOC1OffTimer
                // 
                this.panOC1OffTimer.Controls.Add(this.txtPOutTimerOff1);
                this.panOC1OffTimer.Controls.Add(this.label18);
                this.panOC1OffTimer.Controls.Add(this.label32);
                this.panOC1OffTimer.Location = new System.Drawing.Point(1, 1);
                this.panOC1OffTimer.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1OffTimer.Name = "panOC1OffTimer";
                this.panOC1OffTimer.Size = new System.Drawing.Size(106, 42);
                this.panOC1OffTimer.TabIndex = 66;
                // 
                // txtPOutTimerOff1
                // 
                this.txtPOutTimerOff1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutTimerOff1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutTimerOff1.Location = new System.Drawing.Point(2, 18);
                this.txtPOutTimerOff1.Name = "txtPOutTimerOff1";
                this.txtPOutTimerOff1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutTimerOff1.TabIndex = 69;
                this.txtPOutTimerOff1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutTimerOff1_KeyPress);
                this.txtPOutTimerOff1.Leave += new System.EventHandler(this.txtPOutTimerOff1_Leave);
                // 
                // label18
                // 
                this.label18.AutoSize = true;
                this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label18.Location = new System.Drawing.Point(80, 23);
                this.label18.Name = "label18";
                this.label18.Size = new System.Drawing.Size(24, 13);
                this.label18.TabIndex = 71;
                this.label18.Text = "sec";
                // 
                // label32
                // 
                this.label32.AutoSize = true;
                this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label32.Location = new System.Drawing.Point(1, 1);
                this.label32.Name = "label32";
                this.label32.Size = new System.Drawing.Size(49, 16);
                this.label32.TabIndex = 68;
                this.label32.Text = "off time";
                // 
                // panOC1OnTimer
                // 
                this.panOC1OnTimer.Controls.Add(this.label46);
                this.panOC1OnTimer.Controls.Add(this.label26);
                this.panOC1OnTimer.Controls.Add(this.txtPOutTimerOn1);
                this.panOC1OnTimer.Location = new System.Drawing.Point(1, 45);
                this.panOC1OnTimer.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1OnTimer.Name = "panOC1OnTimer";
                this.panOC1OnTimer.Size = new System.Drawing.Size(106, 40);
                this.panOC1OnTimer.TabIndex = 66;
                // 
                // label46
                // 
                this.label46.AutoSize = true;
                this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label46.Location = new System.Drawing.Point(1, 1);
                this.label46.Name = "label46";
                this.label46.Size = new System.Drawing.Size(50, 16);
                this.label46.TabIndex = 66;
                this.label46.Text = "on time";
                // 
                // label26
                // 
                this.label26.AutoSize = true;
                this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label26.Location = new System.Drawing.Point(80, 23);
                this.label26.Name = "label26";
                this.label26.Size = new System.Drawing.Size(24, 13);
                this.label26.TabIndex = 70;
                this.label26.Text = "sec";
                // 
                // txtPOutTimerOn1
                // 
                this.txtPOutTimerOn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutTimerOn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutTimerOn1.Location = new System.Drawing.Point(2, 18);
                this.txtPOutTimerOn1.Name = "txtPOutTimerOn1";
                this.txtPOutTimerOn1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutTimerOn1.TabIndex = 67;
                this.txtPOutTimerOn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutTimerOn1_KeyPress);
                this.txtPOutTimerOn1.Leave += new System.EventHandler(this.txtPOutTimerOn1_Leave);
                // 
                // panOC1Delay
                // 
                this.panOC1Delay.Controls.Add(this.txtPOutOffDelay1);
                this.panOC1Delay.Controls.Add(this.lblPOutOffDelayU1);
                this.panOC1Delay.Controls.Add(this.lblPOutOnDelayU1);
                this.panOC1Delay.Controls.Add(this.lblPOutOffDelay1);
                this.panOC1Delay.Controls.Add(this.lblPOutOnDelay1);
                this.panOC1Delay.Controls.Add(this.txtPOutOnDelay1);
                this.panOC1Delay.Location = new System.Drawing.Point(270, 158);
                this.panOC1Delay.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Delay.Name = "panOC1Delay";
                this.panOC1Delay.Size = new System.Drawing.Size(126, 86);
                this.panOC1Delay.TabIndex = 66;
                this.panOC1Delay.Visible = false;
                // 
                // txtPOutOffDelay1
                // 
                this.txtPOutOffDelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutOffDelay1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutOffDelay1.Location = new System.Drawing.Point(2, 62);
                this.txtPOutOffDelay1.Name = "txtPOutOffDelay1";
                this.txtPOutOffDelay1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutOffDelay1.TabIndex = 33;
                this.txtPOutOffDelay1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutOffDelay1_KeyPress);
                this.txtPOutOffDelay1.Leave += new System.EventHandler(this.txtPOutOffDelay1_Leave);
                // 
                // lblPOutOffDelayU1
                // 
                this.lblPOutOffDelayU1.AutoSize = true;
                this.lblPOutOffDelayU1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutOffDelayU1.Location = new System.Drawing.Point(80, 66);
                this.lblPOutOffDelayU1.Name = "lblPOutOffDelayU1";
                this.lblPOutOffDelayU1.Size = new System.Drawing.Size(24, 13);
                this.lblPOutOffDelayU1.TabIndex = 34;
                this.lblPOutOffDelayU1.Text = "sec";
                // 
                // lblPOutOnDelayU1
                // 
                this.lblPOutOnDelayU1.AutoSize = true;
                this.lblPOutOnDelayU1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutOnDelayU1.Location = new System.Drawing.Point(80, 22);
                this.lblPOutOnDelayU1.Name = "lblPOutOnDelayU1";
                this.lblPOutOnDelayU1.Size = new System.Drawing.Size(24, 13);
                this.lblPOutOnDelayU1.TabIndex = 35;
                this.lblPOutOnDelayU1.Text = "sec";
                // 
                // lblPOutOffDelay1
                // 
                this.lblPOutOffDelay1.AutoSize = true;
                this.lblPOutOffDelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutOffDelay1.Location = new System.Drawing.Point(0, 44);
                this.lblPOutOffDelay1.Name = "lblPOutOffDelay1";
                this.lblPOutOffDelay1.Size = new System.Drawing.Size(58, 16);
                this.lblPOutOffDelay1.TabIndex = 32;
                this.lblPOutOffDelay1.Text = "off delay";
                // 
                // lblPOutOnDelay1
                // 
                this.lblPOutOnDelay1.AutoSize = true;
                this.lblPOutOnDelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutOnDelay1.Location = new System.Drawing.Point(0, 0);
                this.lblPOutOnDelay1.Name = "lblPOutOnDelay1";
                this.lblPOutOnDelay1.Size = new System.Drawing.Size(59, 16);
                this.lblPOutOnDelay1.TabIndex = 30;
                this.lblPOutOnDelay1.Text = "on delay";
                // 
                // txtPOutOnDelay1
                // 
                this.txtPOutOnDelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutOnDelay1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutOnDelay1.Location = new System.Drawing.Point(2, 18);
                this.txtPOutOnDelay1.Name = "txtPOutOnDelay1";
                this.txtPOutOnDelay1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutOnDelay1.TabIndex = 31;
                this.txtPOutOnDelay1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutOnDelay1_KeyPress);
                this.txtPOutOnDelay1.Leave += new System.EventHandler(this.txtPOutOnDelay1_Leave);
                // 
                // panOC1Alarm
                // 
                this.panOC1Alarm.Controls.Add(this.lblPOutSet1);
                this.panOC1Alarm.Controls.Add(this.txtPOutSet1);
                this.panOC1Alarm.Controls.Add(this.lblPOutReset1);
                this.panOC1Alarm.Controls.Add(this.txtPOutReset1);
                this.panOC1Alarm.Controls.Add(this.lblPOutSetU1);
                this.panOC1Alarm.Controls.Add(this.lblPOutResetU1);
                this.panOC1Alarm.Location = new System.Drawing.Point(295, 112);
                this.panOC1Alarm.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Alarm.Name = "panOC1Alarm";
                this.panOC1Alarm.Size = new System.Drawing.Size(157, 86);
                this.panOC1Alarm.TabIndex = 65;
                this.panOC1Alarm.Visible = false;
                // 
                // lblPOutSet1
                // 
                this.lblPOutSet1.AutoSize = true;
                this.lblPOutSet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutSet1.Location = new System.Drawing.Point(0, 0);
                this.lblPOutSet1.Name = "lblPOutSet1";
                this.lblPOutSet1.Size = new System.Drawing.Size(57, 16);
                this.lblPOutSet1.TabIndex = 22;
                this.lblPOutSet1.Text = "set point";
                // 
                // txtPOutSet1
                // 
                this.txtPOutSet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutSet1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutSet1.Location = new System.Drawing.Point(2, 17);
                this.txtPOutSet1.Name = "txtPOutSet1";
                this.txtPOutSet1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutSet1.TabIndex = 23;
                this.txtPOutSet1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutSet1_KeyPress);
                this.txtPOutSet1.Leave += new System.EventHandler(this.txtPOutSet1_Leave);
                // 
                // lblPOutReset1
                // 
                this.lblPOutReset1.AutoSize = true;
                this.lblPOutReset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutReset1.Location = new System.Drawing.Point(0, 44);
                this.lblPOutReset1.Name = "lblPOutReset1";
                this.lblPOutReset1.Size = new System.Drawing.Size(69, 16);
                this.lblPOutReset1.TabIndex = 24;
                this.lblPOutReset1.Text = "reset point";
                // 
                // txtPOutReset1
                // 
                this.txtPOutReset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutReset1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutReset1.Location = new System.Drawing.Point(2, 61);
                this.txtPOutReset1.Name = "txtPOutReset1";
                this.txtPOutReset1.Size = new System.Drawing.Size(78, 22);
                this.txtPOutReset1.TabIndex = 25;
                this.txtPOutReset1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutReset1_KeyPress);
                this.txtPOutReset1.Leave += new System.EventHandler(this.txtPOutReset1_Leave);
                // 
                // lblPOutSetU1
                // 
                this.lblPOutSetU1.AutoSize = true;
                this.lblPOutSetU1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutSetU1.Location = new System.Drawing.Point(80, 22);
                this.lblPOutSetU1.Name = "lblPOutSetU1";
                this.lblPOutSetU1.Size = new System.Drawing.Size(43, 13);
                this.lblPOutSetU1.TabIndex = 53;
                this.lblPOutSetU1.Text = "gal/sec";
                // 
                // lblPOutResetU1
                // 
                this.lblPOutResetU1.AutoSize = true;
                this.lblPOutResetU1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutResetU1.Location = new System.Drawing.Point(80, 65);
                this.lblPOutResetU1.Name = "lblPOutResetU1";
                this.lblPOutResetU1.Size = new System.Drawing.Size(43, 13);
                this.lblPOutResetU1.TabIndex = 54;
                this.lblPOutResetU1.Text = "gal/sec";
                // 
                // panOC1Manual
                // 
                this.panOC1Manual.Controls.Add(this.radPOutManOff1);
                this.panOC1Manual.Controls.Add(this.radPOutManOn1);
                this.panOC1Manual.Location = new System.Drawing.Point(39, 153);
                this.panOC1Manual.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Manual.Name = "panOC1Manual";
                this.panOC1Manual.Size = new System.Drawing.Size(125, 24);
                this.panOC1Manual.TabIndex = 66;
                this.panOC1Manual.Visible = false;
                // 
                // radPOutManOff1
                // 
                this.radPOutManOff1.AutoCheck = false;
                this.radPOutManOff1.AutoSize = true;
                this.radPOutManOff1.Location = new System.Drawing.Point(76, 4);
                this.radPOutManOff1.Margin = new System.Windows.Forms.Padding(2);
                this.radPOutManOff1.Name = "radPOutManOff1";
                this.radPOutManOff1.Size = new System.Drawing.Size(37, 17);
                this.radPOutManOff1.TabIndex = 59;
                this.radPOutManOff1.TabStop = true;
                this.radPOutManOff1.Text = "off";
                this.radPOutManOff1.UseVisualStyleBackColor = true;
                this.radPOutManOff1.Click += new System.EventHandler(this.radPOutManOff1_Click);
                // 
                // radPOutManOn1
                // 
                this.radPOutManOn1.AutoCheck = false;
                this.radPOutManOn1.AutoSize = true;
                this.radPOutManOn1.Location = new System.Drawing.Point(9, 4);
                this.radPOutManOn1.Margin = new System.Windows.Forms.Padding(2);
                this.radPOutManOn1.Name = "radPOutManOn1";
                this.radPOutManOn1.Size = new System.Drawing.Size(37, 17);
                this.radPOutManOn1.TabIndex = 58;
                this.radPOutManOn1.TabStop = true;
                this.radPOutManOn1.Text = "on";
                this.radPOutManOn1.UseVisualStyleBackColor = true;
                this.radPOutManOn1.Click += new System.EventHandler(this.radPOutManOn1_Click);
                // 
                // panOC1Interval
                // 
                this.panOC1Interval.Controls.Add(this.label237);
                this.panOC1Interval.Controls.Add(this.label238);
                this.panOC1Interval.Controls.Add(this.label137);
                this.panOC1Interval.Location = new System.Drawing.Point(202, 272);
                this.panOC1Interval.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Interval.Name = "panOC1Interval";
                this.panOC1Interval.Size = new System.Drawing.Size(152, 91);
                this.panOC1Interval.TabIndex = 69;
                this.panOC1Interval.Visible = false;
                // 
                // label237
                // 
                this.label237.AutoSize = true;
                this.label237.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label237.Location = new System.Drawing.Point(80, 70);
                this.label237.Name = "label237";
                this.label237.Size = new System.Drawing.Size(24, 13);
                this.label237.TabIndex = 89;
                this.label237.Text = "sec";
                // 
                // label238
                // 
                this.label238.AutoSize = true;
                this.label238.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label238.Location = new System.Drawing.Point(1, 44);
                this.label238.Name = "label238";
                this.label238.Size = new System.Drawing.Size(92, 16);
                this.label238.TabIndex = 88;
                this.label238.Text = "alarm duration";
                // 
                // label137
                // 
                this.label137.AutoSize = true;
                this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label137.Location = new System.Drawing.Point(1, 1);
                this.label137.Name = "label137";
                this.label137.Size = new System.Drawing.Size(87, 16);
                this.label137.TabIndex = 85;
                this.label137.Text = "alarm interval";
                // 
                // panOC1Clock
                // 
                this.panOC1Clock.Controls.Add(this.label233);
                this.panOC1Clock.Controls.Add(this.label234);
                this.panOC1Clock.Controls.Add(this.label106);
                this.panOC1Clock.Location = new System.Drawing.Point(58, 191);
                this.panOC1Clock.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1Clock.Name = "panOC1Clock";
                this.panOC1Clock.Size = new System.Drawing.Size(273, 172);
                this.panOC1Clock.TabIndex = 68;
                this.panOC1Clock.Visible = false;
                // 
                // label233
                // 
                this.label233.AutoSize = true;
                this.label233.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label233.Location = new System.Drawing.Point(216, 147);
                this.label233.Name = "label233";
                this.label233.Size = new System.Drawing.Size(24, 13);
                this.label233.TabIndex = 90;
                this.label233.Text = "sec";
                // 
                // label234
                // 
                this.label234.AutoSize = true;
                this.label234.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label234.Location = new System.Drawing.Point(44, 146);
                this.label234.Name = "label234";
                this.label234.Size = new System.Drawing.Size(92, 16);
                this.label234.TabIndex = 89;
                this.label234.Text = "alarm duration";
                // 
                // label106
                // 
                this.label106.AutoSize = true;
                this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label106.Location = new System.Drawing.Point(71, 8);
                this.label106.Name = "label106";
                this.label106.Size = new System.Drawing.Size(149, 16);
                this.label106.TabIndex = 85;
                this.label106.Text = "alarm clock - day && time";
                // 
                // panPOut1ResetAction
                // 
                this.panPOut1ResetAction.Controls.Add(this.label43);
                this.panPOut1ResetAction.Controls.Add(this.cboPOutResetAction1);
                this.panPOut1ResetAction.Location = new System.Drawing.Point(318, 83);
                this.panPOut1ResetAction.Margin = new System.Windows.Forms.Padding(2);
                this.panPOut1ResetAction.Name = "panPOut1ResetAction";
                this.panPOut1ResetAction.Size = new System.Drawing.Size(142, 42);
                this.panPOut1ResetAction.TabIndex = 67;
                this.panPOut1ResetAction.Visible = false;
                // 
                // label43
                // 
                this.label43.AutoSize = true;
                this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label43.Location = new System.Drawing.Point(0, 0);
                this.label43.Name = "label43";
                this.label43.Size = new System.Drawing.Size(76, 16);
                this.label43.TabIndex = 55;
                this.label43.Text = "reset action";
                // 
                // cboPOutResetAction1
                // 
                this.cboPOutResetAction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutResetAction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutResetAction1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutResetAction1.FormattingEnabled = true;
                this.cboPOutResetAction1.Items.AddRange(new object[] {
            "automatic",
            "auto  & manual",
            "latch",
            "latch with clear"});
                this.cboPOutResetAction1.Location = new System.Drawing.Point(1, 17);
                this.cboPOutResetAction1.Name = "cboPOutResetAction1";
                this.cboPOutResetAction1.Size = new System.Drawing.Size(137, 24);
                this.cboPOutResetAction1.TabIndex = 56;
                this.cboPOutResetAction1.SelectionChangeCommitted += new System.EventHandler(this.cboPOutResetAction1_SelectionChangeCommitted);
                // 
                // panOC1CountFactor
                // 
                this.panOC1CountFactor.Controls.Add(this.txtPOutCount1);
                this.panOC1CountFactor.Controls.Add(this.lblPOutCount1);
                this.panOC1CountFactor.Controls.Add(this.lblOC1CountU);
                this.panOC1CountFactor.Location = new System.Drawing.Point(56, 122);
                this.panOC1CountFactor.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1CountFactor.Name = "panOC1CountFactor";
                this.panOC1CountFactor.Size = new System.Drawing.Size(157, 40);
                this.panOC1CountFactor.TabIndex = 65;
                this.panOC1CountFactor.Visible = false;
                // 
                // txtPOutCount1
                // 
                this.txtPOutCount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutCount1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutCount1.Location = new System.Drawing.Point(1, 17);
                this.txtPOutCount1.Name = "txtPOutCount1";
                this.txtPOutCount1.Size = new System.Drawing.Size(85, 22);
                this.txtPOutCount1.TabIndex = 38;
                this.txtPOutCount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutCount1_KeyPress);
                this.txtPOutCount1.Leave += new System.EventHandler(this.txtPOutCount1_Leave);
                // 
                // lblPOutCount1
                // 
                this.lblPOutCount1.AutoSize = true;
                this.lblPOutCount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutCount1.Location = new System.Drawing.Point(0, 0);
                this.lblPOutCount1.Name = "lblPOutCount1";
                this.lblPOutCount1.Size = new System.Drawing.Size(65, 16);
                this.lblPOutCount1.TabIndex = 37;
                this.lblPOutCount1.Text = "rate count";
                // 
                // lblOC1CountU
                // 
                this.lblOC1CountU.AutoSize = true;
                this.lblOC1CountU.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblOC1CountU.Location = new System.Drawing.Point(88, 22);
                this.lblOC1CountU.Name = "lblOC1CountU";
                this.lblOC1CountU.Size = new System.Drawing.Size(22, 13);
                this.lblOC1CountU.TabIndex = 52;
                this.lblOC1CountU.Text = "Hz";
                this.lblOC1CountU.Visible = false;
                // 
                // panOC1AlarmFlags
                // 
                this.panOC1AlarmFlags.Controls.Add(this.label109);
                this.panOC1AlarmFlags.Controls.Add(this.chkPOutADRed1);
                this.panOC1AlarmFlags.Controls.Add(this.chkPOutFailSafe1);
                this.panOC1AlarmFlags.Controls.Add(this.chkPOutADFlash1);
                this.panOC1AlarmFlags.Location = new System.Drawing.Point(248, 208);
                this.panOC1AlarmFlags.Margin = new System.Windows.Forms.Padding(2);
                this.panOC1AlarmFlags.Name = "panOC1AlarmFlags";
                this.panOC1AlarmFlags.Size = new System.Drawing.Size(146, 80);
                this.panOC1AlarmFlags.TabIndex = 65;
                this.panOC1AlarmFlags.Visible = false;
                // 
                // label109
                // 
                this.label109.AutoSize = true;
                this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label109.Location = new System.Drawing.Point(0, 0);
                this.label109.Name = "label109";
                this.label109.Size = new System.Drawing.Size(41, 16);
                this.label109.TabIndex = 67;
                this.label109.Text = "alarm";
                // 
                // chkPOutADRed1
                // 
                this.chkPOutADRed1.AutoCheck = false;
                this.chkPOutADRed1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.chkPOutADRed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chkPOutADRed1.Location = new System.Drawing.Point(6, 38);
                this.chkPOutADRed1.Margin = new System.Windows.Forms.Padding(2);
                this.chkPOutADRed1.Name = "chkPOutADRed1";
                this.chkPOutADRed1.Size = new System.Drawing.Size(122, 22);
                this.chkPOutADRed1.TabIndex = 58;
                this.chkPOutADRed1.Text = "red backlight";
                this.chkPOutADRed1.UseVisualStyleBackColor = true;
                this.chkPOutADRed1.Click += new System.EventHandler(this.chkPOutADRed1_Click);
                // 
                // chkPOutFailSafe1
                // 
                this.chkPOutFailSafe1.AutoCheck = false;
                this.chkPOutFailSafe1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.chkPOutFailSafe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chkPOutFailSafe1.Location = new System.Drawing.Point(6, 18);
                this.chkPOutFailSafe1.Margin = new System.Windows.Forms.Padding(2);
                this.chkPOutFailSafe1.Name = "chkPOutFailSafe1";
                this.chkPOutFailSafe1.Size = new System.Drawing.Size(122, 22);
                this.chkPOutFailSafe1.TabIndex = 57;
                this.chkPOutFailSafe1.Text = "failsafe";
                this.chkPOutFailSafe1.UseVisualStyleBackColor = true;
                this.chkPOutFailSafe1.Click += new System.EventHandler(this.chkPOutFailSafe1_Click);
                // 
                // chkPOutADFlash1
                // 
                this.chkPOutADFlash1.AutoCheck = false;
                this.chkPOutADFlash1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.chkPOutADFlash1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chkPOutADFlash1.Location = new System.Drawing.Point(6, 58);
                this.chkPOutADFlash1.Margin = new System.Windows.Forms.Padding(2);
                this.chkPOutADFlash1.Name = "chkPOutADFlash1";
                this.chkPOutADFlash1.Size = new System.Drawing.Size(122, 22);
                this.chkPOutADFlash1.TabIndex = 61;
                this.chkPOutADFlash1.Text = "flash display ";
                this.chkPOutADFlash1.UseVisualStyleBackColor = true;
                this.chkPOutADFlash1.Click += new System.EventHandler(this.chkPOutADFlash1_Click);
                // 
                // txtPOutMessage1
                // 
                this.txtPOutMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPOutMessage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtPOutMessage1.Location = new System.Drawing.Point(22, 280);
                this.txtPOutMessage1.Name = "txtPOutMessage1";
                this.txtPOutMessage1.Size = new System.Drawing.Size(121, 22);
                this.txtPOutMessage1.TabIndex = 64;
                this.txtPOutMessage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutMessage1_KeyPress);
                this.txtPOutMessage1.Leave += new System.EventHandler(this.txtPOutMessage1_Leave);
                // 
                // lblPOutMessage1
                // 
                this.lblPOutMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutMessage1.Location = new System.Drawing.Point(23, 303);
                this.lblPOutMessage1.Name = "lblPOutMessage1";
                this.lblPOutMessage1.Size = new System.Drawing.Size(157, 32);
                this.lblPOutMessage1.TabIndex = 63;
                this.lblPOutMessage1.Text = "message is displayed every 10 sec. if output is active";
                // 
                // chkPOutMessage1
                // 
                this.chkPOutMessage1.AutoCheck = false;
                this.chkPOutMessage1.AutoSize = true;
                this.chkPOutMessage1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.chkPOutMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chkPOutMessage1.Location = new System.Drawing.Point(22, 260);
                this.chkPOutMessage1.Margin = new System.Windows.Forms.Padding(2);
                this.chkPOutMessage1.Name = "chkPOutMessage1";
                this.chkPOutMessage1.Size = new System.Drawing.Size(84, 21);
                this.chkPOutMessage1.TabIndex = 62;
                this.chkPOutMessage1.Text = "message";
                this.chkPOutMessage1.UseVisualStyleBackColor = true;
                this.chkPOutMessage1.Click += new System.EventHandler(this.chkPOutMessage1_Click);
                // 
                // cboPOutFunction1
                // 
                this.cboPOutFunction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutFunction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutFunction1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutFunction1.FormattingEnabled = true;
                this.cboPOutFunction1.Items.AddRange(new object[] {
            "off",
            "PV1",
            "PV2",
            "total",
            "g total",
            "quad",
            "test",
            "alarm",
            "timer single",
            "timer continuous",
            "total reset",
            "stopwatch"});
                this.cboPOutFunction1.Location = new System.Drawing.Point(54, 86);
                this.cboPOutFunction1.Name = "cboPOutFunction1";
                this.cboPOutFunction1.Size = new System.Drawing.Size(166, 24);
                this.cboPOutFunction1.TabIndex = 21;
                this.cboPOutFunction1.Visible = false;
                this.cboPOutFunction1.SelectionChangeCommitted += new System.EventHandler(this.cboPOutFunction1_SelectionChangeCommitted);
                // 
                // lblPOutFunction1
                // 
                this.lblPOutFunction1.AutoSize = true;
                this.lblPOutFunction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPOutFunction1.Location = new System.Drawing.Point(222, 34);
                this.lblPOutFunction1.Name = "lblPOutFunction1";
                this.lblPOutFunction1.Size = new System.Drawing.Size(88, 16);
                this.lblPOutFunction1.TabIndex = 15;
                this.lblPOutFunction1.Text = "pulse function";
                this.lblPOutFunction1.Visible = false;
                // 
                // cboPOutType1
                // 
                this.cboPOutType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutType1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutType1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutType1.FormattingEnabled = true;
                this.cboPOutType1.Items.AddRange(new object[] {
            "disable",
            "pulse",
            "alarm",
            "timer",
            "total reset",
            "stopwatch"});
                this.cboPOutType1.Location = new System.Drawing.Point(22, 53);
                this.cboPOutType1.Name = "cboPOutType1";
                this.cboPOutType1.Size = new System.Drawing.Size(166, 25);
                this.cboPOutType1.TabIndex = 13;
                this.cboPOutType1.SelectionChangeCommitted += new System.EventHandler(this.cboPOutType1_SelectionChangeCommitted);
                // 
                // label68
                // 
                this.label68.AutoSize = true;
                this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label68.Location = new System.Drawing.Point(22, 34);
                this.label68.Name = "label68";
                this.label68.Size = new System.Drawing.Size(72, 16);
                this.label68.TabIndex = 12;
                this.label68.Text = "output type";
                // 
                // cboPOutAlarm1
                // 
                this.cboPOutAlarm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboPOutAlarm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboPOutAlarm1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboPOutAlarm1.FormattingEnabled = true;
                this.cboPOutAlarm1.Items.AddRange(new object[] {
            "PV1",
            "PV2",
            "total",
            "g total",
            "digital input",
            "off"});
                this.cboPOutAlarm1.Location = new System.Drawing.Point(223, 53);
                this.cboPOutAlarm1.Name = "cboPOutAlarm1";
                this.cboPOutAlarm1.Size = new System.Drawing.Size(166, 24);
                this.cboPOutAlarm1.TabIndex = 10;
                this.cboPOutAlarm1.Visible = false;
                this.cboPOutAlarm1.SelectionChangeCommitted += new System.EventHandler(this.cboPOutAlarm1_SelectionChangeCommitted);
                // 
                // label70
                // 
                this.label70.AutoSize = true;
                this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.label70.Location = new System.Drawing.Point(18, 8);
                this.label70.Name = "label70";
                this.label70.Size = new System.Drawing.Size(77, 24);
                this.label70.TabIndex = 9;
                this.label70.Text = "output 1";
                // 
                // label71
                // 
                this.label71.AutoSize = true;
                this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label71.Location = new System.Drawing.Point(46, 10);
                this.label71.Name = "label71";
                this.label71.Size = new System.Drawing.Size(336, 37);
                this.label71.TabIndex = 12;
                this.label71.Text = "open collector output";
                // 
                // panRelayOutScreen
                // 
                this.panRelayOutScreen.Controls.Add(this.panRelayOut2);
                this.panRelayOutScreen.Controls.Add(this.label81);
                this.panRelayOutScreen.Controls.Add(this.label82);
                this.panRelayOutScreen.Controls.Add(this.panRelayOut1);
                this.panRelayOutScreen.Controls.Add(this.label176);
                this.panRelayOutScreen.Location = new System.Drawing.Point(1049, 622);
                this.panRelayOutScreen.Name = "panRelayOutScreen";
                this.panRelayOutScreen.Size = new System.Drawing.Size(960, 490);
                this.panRelayOutScreen.TabIndex = 53;
                // 
                // panRelayOut2
                // 
                this.panRelayOut2.Controls.Add(this.panRly2Manual);
                this.panRelayOut2.Controls.Add(this.panRly2Interval);
                this.panRelayOut2.Controls.Add(this.panRly2Clock);
                this.panRelayOut2.Controls.Add(this.panBatchCount2);
                this.panRelayOut2.Controls.Add(this.panRly2Sample);
                this.panRelayOut2.Controls.Add(this.panRly2Batch);
                this.panRelayOut2.Controls.Add(this.panRly2PumpCtrl);
                this.panRelayOut2.Controls.Add(this.panRly2AlarmFlags);
                this.panRelayOut2.Controls.Add(this.panRly2Delay);
                this.panRelayOut2.Controls.Add(this.panRly2Alarm);
                this.panRelayOut2.Controls.Add(this.panRly2Timer);
                this.panRelayOut2.Controls.Add(this.lblBatchFunc2);
                this.panRelayOut2.Controls.Add(this.panRly2ResetAction);
                this.panRelayOut2.Controls.Add(this.lblPumpFunc2);
                this.panRelayOut2.Controls.Add(this.txtROutMessage2);
                this.panRelayOut2.Controls.Add(this.lblROutMessage2);
                this.panRelayOut2.Controls.Add(this.chkROutMessage2);
                this.panRelayOut2.Controls.Add(this.cboROutFunction2);
                this.panRelayOut2.Controls.Add(this.lblROutFunction2);
                this.panRelayOut2.Controls.Add(this.cboROutType2);
                this.panRelayOut2.Controls.Add(this.lblROutType2);
                this.panRelayOut2.Controls.Add(this.cboROutAlarm2);
                this.panRelayOut2.Controls.Add(this.label107);
                this.panRelayOut2.Location = new System.Drawing.Point(490, 54);
                this.panRelayOut2.Name = "panRelayOut2";
                this.panRelayOut2.Size = new System.Drawing.Size(414, 382);
                this.panRelayOut2.TabIndex = 14;
                // 
                // panRly2Manual
                // 
                this.panRly2Manual.Controls.Add(this.radROutManOff2);
                this.panRly2Manual.Controls.Add(this.radROutManOn2);
                this.panRly2Manual.Location = new System.Drawing.Point(19, 192);
                this.panRly2Manual.Margin = new System.Windows.Forms.Padding(2);
                this.panRly2Manual.Name = "panRly2Manual";
                this.panRly2Manual.Size = new System.Drawing.Size(125, 24);
                this.panRly2Manual.TabIndex = 109;
                this.panRly2Manual.Visible = false;
                // 
                // radROutManOff2
                // 
                this.radROutManOff2.AutoCheck = false;
                this.radROutManOff2.AutoSize = true;
                this.radROutManOff2.Location = new System.Drawing.Point(76, 4);
                this.radROutManOff2.Margin = new System.Windows.Forms.Padding(2);
                this.radROutManOff2.Name = "radROutManOff2";
                this.radROutManOff2.Size = new System.Drawing.Size(37, 17);
                this.radROutManOff2.TabIndex = 59;
                this.radROutManOff2.TabStop = true;
                this.radROutManOff2.Text = "off";
                this.radROutManOff2.UseVisualStyleBackColor = true;
                this.radROutManOff2.Click += new System.EventHandler(this.radROutManOff2_Click);
                // 
                // radROutManOn2
                // 
                this.radROutManOn2.AutoCheck = false;
                this.radROutManOn2.AutoSize = true;
                this.radROutManOn2.Location = new System.Drawing.Point(9, 4);
                this.radROutManOn2.Margin = new System.Windows.Forms.Padding(2);
                this.radROutManOn2.Name = "radROutManOn2";
                this.radROutManOn2.Size = new System.Drawing.Size(37, 17);
                this.radROutManOn2.TabIndex = 58;
                this.radROutManOn2.TabStop = true;
                this.radROutManOn2.Text = "on";
                this.radROutManOn2.UseVisualStyleBackColor = true;
                this.radROutManOn2.Click += new System.EventHandler(this.radROutManOn2_Click);
                // 
                // panRly2Interval
                // 
                this.panRly2Interval.Controls.Add(this.label241);
                this.panRly2Interval.Controls.Add(this.label242);
                this.panRly2Interval.Controls.Add(this.label183);
                this.panRly2Interval.Location = new System.Drawing.Point(232, 245);
                this.panRly2Interval.Margin = new System.Windows.Forms.Padding(2);
                this.panRly2Interval.Name = "panRly2Interval";
                this.panRly2Interval.Size = new System.Drawing.Size(152, 91);
                this.panRly2Interval.TabIndex = 108;
                this.panRly2Interval.Visible = false;
                // 
                // label241
                // 
                this.label241.AutoSize = true;
                this.label241.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label241.Location = new System.Drawing.Point(80, 70);
                this.label241.Name = "label241";
                this.label241.Size = new System.Drawing.Size(24, 13);
                this.label241.TabIndex = 89;
                this.label241.Text = "sec";
                // 
                // label242
                // 
                this.label242.AutoSize = true;
                this.label242.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label242.Location = new System.Drawing.Point(1, 44);
                this.label242.Name = "label242";
                this.label242.Size = new System.Drawing.Size(92, 16);
                this.label242.TabIndex = 88;
                this.label242.Text = "alarm duration";
                // 
                // label183
                // 
                this.label183.AutoSize = true;
                this.label183.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label183.Location = new System.Drawing.Point(1, 1);
                this.label183.Name = "label183";
                this.label183.Size = new System.Drawing.Size(87, 16);
                this.label183.TabIndex = 85;
                this.label183.Text = "alarm interval";
                // 
                // panRly2Clock
                // 
                this.panRly2Clock.Controls.Add(this.label231);
                this.panRly2Clock.Controls.Add(this.label232);
                this.panRly2Clock.Controls.Add(this.label64);
                this.panRly2Clock.Location = new System.Drawing.Point(12, 212);
                this.panRly2Clock.Margin = new System.Windows.Forms.Padding(2);
                this.panRly2Clock.Name = "panRly2Clock";
                this.panRly2Clock.Size = new System.Drawing.Size(273, 172);
                this.panRly2Clock.TabIndex = 66;
                this.panRly2Clock.Visible = false;
                // 
                // label231
                // 
                this.label231.AutoSize = true;
                this.label231.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label231.Location = new System.Drawing.Point(216, 147);
                this.label231.Name = "label231";
                this.label231.Size = new System.Drawing.Size(24, 13);
                this.label231.TabIndex = 90;
                this.label231.Text = "sec";
                // 
                // label232
                // 
                this.label232.AutoSize = true;
                this.label232.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label232.Location = new System.Drawing.Point(44, 146);
                this.label232.Name = "label232";
                this.label232.Size = new System.Drawing.Size(92, 16);
                this.label232.TabIndex = 89;
                this.label232.Text = "alarm duration";
                // 
                // label64
                // 
                this.label64.AutoSize = true;
                this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label64.Location = new System.Drawing.Point(60, 8);
                this.label64.Name = "label64";
                this.label64.Size = new System.Drawing.Size(149, 16);
                this.label64.TabIndex = 85;
                this.label64.Text = "alarm clock - day && time";
                // 
                // panBatchCount2
                // 
                this.panBatchCount2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panBatchCount2.Controls.Add(this.radRlyBatchPreset2);
                this.panBatchCount2.Controls.Add(this.radRlyBatchPreclose2);
                this.panBatchCount2.Location = new System.Drawing.Point(59, 154);
                this.panBatchCount2.Margin = new System.Windows.Forms.Padding(2);
                this.panBatchCount2.Name = "panBatchCount2";
                this.panBatchCount2.Size = new System.Drawing.Size(194, 28);
                this.panBatchCount2.TabIndex = 1;
                this.panBatchCount2.Visible = false;
                // 
                // radRlyBatchPreset2
                // 
                this.radRlyBatchPreset2.AutoCheck = false;
                this.radRlyBatchPreset2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.radRlyBatchPreset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.radRlyBatchPreset2.Location = new System.Drawing.Point(86, 3);
                this.radRlyBatchPreset2.Margin = new System.Windows.Forms.Padding(2);
                this.radRlyBatchPreset2.Name = "radRlyBatchPreset2";
                this.radRlyBatchPreset2.Size = new System.Drawing.Size(99, 19);
                this.radRlyBatchPreset2.TabIndex = 1;
                this.radRlyBatchPreset2.TabStop = true;
                this.radRlyBatchPreset2.Text = "preset";
                this.radRlyBatchPreset2.UseVisualStyleBackColor = true;
                this.radRlyBatchPreset2.Click += new System.EventHandler(this.radRlyBatchPreset2_Click);
                // 
                // radRlyBatchPreclose2
                // 
                this.radRlyBatchPreclose2.AutoCheck = false;
                this.radRlyBatchPreclose2.AutoSize = true;
                this.radRlyBatchPreclose2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.radRlyBatchPreclose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.radRlyBatchPreclose2.Location = new System.Drawing.Point(1, 3);
                this.radRlyBatchPreclose2.Margin = new System.Windows.Forms.Padding(2);
                this.radRlyBatchPreclose2.Name = "radRlyBatchPreclose2";
                this.radRlyBatchPreclose2.Size = new System.Drawing.Size(80, 21);
                this.radRlyBatchPreclose2.TabIndex = 0;
                this.radRlyBatchPreclose2.TabStop = true;
                this.radRlyBatchPreclose2.Text = "preclose";
                this.radRlyBatchPreclose2.UseVisualStyleBackColor = true;
                this.radRlyBatchPreclose2.Click += new System.EventHandler(this.radRlyBatchPreclose2_Click);
                // 
                // panRly2Sample
                // 
                this.panRly2Sample.Controls.Add(this.lblRly2SCU);
                this.panRly2Sample.Controls.Add(this.label157);
                this.panRly2Sample.Controls.Add(this.label159);
                this.panRly2Sample.Controls.Add(this.txtRly2SampleTime);
                this.panRly2Sample.Controls.Add(this.label160);
                this.panRly2Sample.Controls.Add(this.txtRly2SampleCount);
                this.panRly2Sample.Controls.Add(this.label165);
                this.panRly2Sample.Controls.Add(this.cboRly2SampleMode);
                this.panRly2Sample.Location = new System.Drawing.Point(292, 352);
                this.panRly2Sample.Margin = new System.Windows.Forms.Padding(2);
                this.panRly2Sample.Name = "panRly2Sample";
                this.panRly2Sample.Size = new System.Drawing.Size(170, 130);
                this.panRly2Sample.TabIndex = 104;
                this.panRly2Sample.Visible = false;
                // 
                // lblRly2SCU
                // 
                this.lblRly2SCU.AutoSize = true;
                this.lblRly2SCU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblRly2SCU.Location = new System.Drawing.Point(106, 66);
                this.lblRly2SCU.Name = "lblRly2SCU";
                this.lblRly2SCU.Size = new System.Drawing.Size(24, 13);
                this.lblRly2SCU.TabIndex = 91;
                this.lblRly2SCU.Text = "sec";
                // 
                // label157
                // 
                this.label157.AutoSize = true;
                this.label157.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label157.Location = new System.Drawing.Point(106, 109);
                this.label157.Name = "label157";
                this.label157.Size = new System.Drawing.Size(24, 13);
                this.label157.TabIndex = 89;
                this.label157.Text = "sec";
                // 
                // label159
                // 
                this.label159.AutoSize = true;
                this.label159.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label159.Location = new System.Drawing.Point(10, 88);
                this.label159.Name = "label159";
                this.label159.Size = new System.Drawing.Size(80, 16);
                this.label159.TabIndex = 88;
                this.label159.Text = "sample time";
                // 
                // txtRly2SampleTime
                // 
                this.txtRly2SampleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtRly2SampleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtRly2SampleTime.Location = new System.Drawing.Point(10, 105);
                this.txtRly2SampleTime.Name = "txtRly2SampleTime";
                this.txtRly2SampleTime.Size = new System.Drawing.Size(93, 22);
                this.txtRly2SampleTime.TabIndex = 87;
                this.txtRly2SampleTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRly2SampleTime_KeyPress);
                this.txtRly2SampleTime.Leave += new System.EventHandler(this.txtRly2SampleTime_Leave);
                // 
                // label160
                // 
                this.label160.AutoSize = true;
                this.label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label160.Location = new System.Drawing.Point(10, 44);
                this.label160.Name = "label160";
                this.label160.Size = new System.Drawing.Size(87, 16);
                this.label160.TabIndex = 86;
                this.label160.Text = "sample count";
                // 
                // txtRly2SampleCount
                // 
                this.txtRly2SampleCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtRly2SampleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtRly2SampleCount.Location = new System.Drawing.Point(10, 62);
                this.txtRly2SampleCount.Name = "txtRly2SampleCount";
                this.txtRly2SampleCount.Size = new System.Drawing.Size(93, 22);
                this.txtRly2SampleCount.TabIndex = 84;
                this.txtRly2SampleCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRly2SampleCount_KeyPress);
                this.txtRly2SampleCount.Leave += new System.EventHandler(this.txtRly2SampleCount_Leave);
                // 
                // label165
                // 
                this.label165.AutoSize = true;
                this.label165.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label165.Location = new System.Drawing.Point(0, 0);
                this.label165.Name = "label165";
                this.label165.Size = new System.Drawing.Size(90, 16);
                this.label165.TabIndex = 85;
                this.label165.Text = "sample mode";
                // 
                // cboRly2SampleMode
                // 
                this.cboRly2SampleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboRly2SampleMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cboRly2SampleMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.cboRly2SampleMode.FormattingEnabled = true;
                this.cboRly2SampleMode.Items.AddRange(new object[] {
            "total",
            "grand total"});
                this.cboRly2SampleMode.Location = new System.Drawing.Point(1, 18);
                this.cboRly2SampleMode.Name = "cboRly2SampleMode";
                this.cboRly2SampleMode.Size = new System.Drawing.Size(166, 24);
                this.cboRly2SampleMode.TabIndex = 84;
                this.cboRly2SampleMode.SelectionChangeCommitted += new System.EventHandler(this.cboRly2SampleMode_SelectionChangeCommitted);
                // 
                // panRly2Batch
                // 
                this.panRly2Batch.Controls.Add(this.lblPresetU2);
                this.panRly2Batch.Controls.Add(this.lblRlyPreclose2);
                this.panRly2Batch.Controls.Add(this.txtRlyPreclose2);
                this.panRly2Batch.Location = new System.Drawing.Point(326, 324);
                this.panRly2Batch.Margin = new System.Windows.Forms.Padding(2);
                this.panRly2Batch.Name = "panRly2Batch";
                this.panRly2Batch.Size = new System.Drawing.Size(137, 44);
                this.panRly2Batch.TabIndex = 105;
                this.panRly2Batch.Visible = false;
                // 
                // lblPresetU2
                // 
                this.lblPresetU2.AutoSize = true;
                this.lblPresetU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPresetU2.Location = new System.Drawing.Point(80, 26);
                this.lblPresetU2.Name = "lblPresetU2";
                this.lblPresetU2.Size = new System.Drawing.Size(29, 13);
                this.lblPresetU2.TabIndex = 44;
                this.lblPresetU2.Text = "units";
                // 
                // lblRlyPreclose2
                // 
                this.lblRlyPreclose2.AutoSize = true;
                this.lblRlyPreclose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblRlyPreclose2.Location = new System.Drawing.Point(0, 3);
                this.lblRlyPreclose2.Name = "lblRlyPreclose2";
                this.lblRlyPreclose2.Size = new System.Drawing.Size(102, 16);
                this.lblRlyPreclose2.TabIndex = 42;
                this.lblRlyPreclose2.Text = "preclose/preset";
                // 
                // txtRlyPreclose2
                // 
                this.txtRlyPreclose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtRlyPreclose2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
                this.txtRlyPreclose2.Location = new System.Drawing.Point(2, 21);
                this.txtRlyPreclose2.Name = "txtRlyPreclose2";
                this.txtRlyPreclose2.Size = new System.Drawing.Size(78, 22);
                this.txtRlyPreclose2.TabIndex = 43;
                this.txtRlyPreclose2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRlyPreclose2_KeyPress);
                this.txtRlyPreclose2.Leave += new System.EventHandler(this.txtRlyPreclose2_Leave);
                // 
                // panRly2PumpCtrl
                // 
                this.panRly2PumpCtrl.Controls.Add(this.radROutPCAlt2);
                this.panRly2PumpCtrl.Controls.Add(this.radROutPCOn2);
                this.panRly2PumpCtrl.Controls.Add(this.lblROutPumpC2);
            }           
    }
}
