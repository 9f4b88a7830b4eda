/*
 * Lays out the advanced and system screen panels, setting each control's position, font, list
 * items and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UsbLibrary;

namespace MeterView_XL{
    public partial class MVXL_Main : Form {
        /// <summary>
        /// Must run after every control field is created, because it only sets properties and adds
        /// children.
        /// </summary>
        private void InitializeComponentPart9() {
            this.panFuncKey.Size = new System.Drawing.Size(269, 232);
            this.panFuncKey.TabIndex = 67;
            // 
            // cboDigInput
            // 
            this.cboDigInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDigInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDigInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboDigInput.FormattingEnabled = true;
            this.cboDigInput.Items.AddRange(new object[] {
            "enable",
            "disable"});
            this.cboDigInput.Location = new System.Drawing.Point(27, 190);
            this.cboDigInput.Name = "cboDigInput";
            this.cboDigInput.Size = new System.Drawing.Size(218, 24);
            this.cboDigInput.TabIndex = 54;
            this.cboDigInput.SelectionChangeCommitted += new System.EventHandler(this.cboDigInput_SelectionChangeCommitted);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label118.Location = new System.Drawing.Point(24, 172);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(74, 16);
            this.label118.TabIndex = 53;
            this.label118.Text = "digital input";
            // 
            // cboFkey3
            // 
            this.cboFkey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFkey3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFkey3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboFkey3.FormattingEnabled = true;
            this.cboFkey3.Items.AddRange(new object[] {
            "enable",
            "disable"});
            this.cboFkey3.Location = new System.Drawing.Point(27, 146);
            this.cboFkey3.Name = "cboFkey3";
            this.cboFkey3.Size = new System.Drawing.Size(218, 24);
            this.cboFkey3.TabIndex = 52;
            this.cboFkey3.SelectionChangeCommitted += new System.EventHandler(this.cboFkey3_SelectionChangeCommitted);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label119.Location = new System.Drawing.Point(24, 128);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(48, 16);
            this.label119.TabIndex = 51;
            this.label119.Text = "F3 Key";
            // 
            // cboFkey2
            // 
            this.cboFkey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFkey2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFkey2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboFkey2.FormattingEnabled = true;
            this.cboFkey2.Items.AddRange(new object[] {
            "enable",
            "disable"});
            this.cboFkey2.Location = new System.Drawing.Point(27, 102);
            this.cboFkey2.Name = "cboFkey2";
            this.cboFkey2.Size = new System.Drawing.Size(218, 24);
            this.cboFkey2.TabIndex = 50;
            this.cboFkey2.SelectionChangeCommitted += new System.EventHandler(this.cboFkey2_SelectionChangeCommitted);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label110.Location = new System.Drawing.Point(24, 84);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(48, 16);
            this.label110.TabIndex = 49;
            this.label110.Text = "F2 Key";
            // 
            // cboFkey1
            // 
            this.cboFkey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFkey1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFkey1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboFkey1.FormattingEnabled = true;
            this.cboFkey1.Items.AddRange(new object[] {
            "enable",
            "disable"});
            this.cboFkey1.Location = new System.Drawing.Point(27, 58);
            this.cboFkey1.Name = "cboFkey1";
            this.cboFkey1.Size = new System.Drawing.Size(218, 24);
            this.cboFkey1.TabIndex = 48;
            this.cboFkey1.SelectionChangeCommitted += new System.EventHandler(this.cboFkey1_SelectionChangeCommitted);
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.Location = new System.Drawing.Point(24, 40);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(48, 16);
            this.label123.TabIndex = 43;
            this.label123.Text = "F1 Key";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label125.Location = new System.Drawing.Point(18, 8);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(228, 24);
            this.label125.TabIndex = 9;
            this.label125.Text = "function keys / digital input";
            // 
            // lblAdvSource
            // 
            this.lblAdvSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvSource.Location = new System.Drawing.Point(160, 466);
            this.lblAdvSource.Name = "lblAdvSource";
            this.lblAdvSource.Size = new System.Drawing.Size(443, 16);
            this.lblAdvSource.TabIndex = 66;
            this.lblAdvSource.Text = "Meter config";
            this.lblAdvSource.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(160, 450);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(69, 13);
            this.label55.TabIndex = 65;
            this.label55.Text = "Configuration";
            this.label55.Visible = false;
            // 
            // panCutoff
            // 
            this.panCutoff.Controls.Add(this.panBypass);
            this.panCutoff.Controls.Add(this.panel5);
            this.panCutoff.Controls.Add(this.label85);
            this.panCutoff.Controls.Add(this.cboFilter);
            this.panCutoff.Controls.Add(this.label83);
            this.panCutoff.Controls.Add(this.lblCutoffU);
            this.panCutoff.Controls.Add(this.txtCutoff);
            this.panCutoff.Controls.Add(this.label135);
            this.panCutoff.Location = new System.Drawing.Point(57, 62);
            this.panCutoff.Name = "panCutoff";
            this.panCutoff.Size = new System.Drawing.Size(269, 124);
            this.panCutoff.TabIndex = 24;
            // 
            // panBypass
            // 
            this.panBypass.Controls.Add(this.txtBypass);
            this.panBypass.Controls.Add(this.label88);
            this.panBypass.Controls.Add(this.label84);
            this.panBypass.Location = new System.Drawing.Point(18, 94);
            this.panBypass.Margin = new System.Windows.Forms.Padding(2);
            this.panBypass.Name = "panBypass";
            this.panBypass.Size = new System.Drawing.Size(249, 28);
            this.panBypass.TabIndex = 68;
            // 
            // txtBypass
            // 
            this.txtBypass.CausesValidation = false;
            this.txtBypass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBypass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtBypass.Location = new System.Drawing.Point(78, 1);
            this.txtBypass.Name = "txtBypass";
            this.txtBypass.Size = new System.Drawing.Size(122, 22);
            this.txtBypass.TabIndex = 44;
            this.txtBypass.Text = "0.0";
            this.txtBypass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBypass_KeyPress);
            this.txtBypass.Leave += new System.EventHandler(this.txtBypass_Leave);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label88.Location = new System.Drawing.Point(206, 6);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(28, 13);
            this.label88.TabIndex = 45;
            this.label88.Text = "%FS";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label84.Location = new System.Drawing.Point(1, 5);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(53, 17);
            this.label84.TabIndex = 41;
            this.label84.Text = "bypass";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radCutoffDis);
            this.panel5.Controls.Add(this.radCutoffEnb);
            this.panel5.Location = new System.Drawing.Point(96, 10);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(144, 21);
            this.panel5.TabIndex = 65;
            // 
            // radCutoffDis
            // 
            this.radCutoffDis.AutoSize = true;
            this.radCutoffDis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCutoffDis.Location = new System.Drawing.Point(72, 2);
            this.radCutoffDis.Margin = new System.Windows.Forms.Padding(2);
            this.radCutoffDis.Name = "radCutoffDis";
            this.radCutoffDis.Size = new System.Drawing.Size(71, 21);
            this.radCutoffDis.TabIndex = 14;
            this.radCutoffDis.TabStop = true;
            this.radCutoffDis.Text = "disable";
            this.radCutoffDis.UseVisualStyleBackColor = true;
            this.radCutoffDis.Click += new System.EventHandler(this.radCutoffDis_Click);
            // 
            // radCutoffEnb
            // 
            this.radCutoffEnb.AutoSize = true;
            this.radCutoffEnb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCutoffEnb.Location = new System.Drawing.Point(1, 1);
            this.radCutoffEnb.Margin = new System.Windows.Forms.Padding(2);
            this.radCutoffEnb.Name = "radCutoffEnb";
            this.radCutoffEnb.Size = new System.Drawing.Size(69, 21);
            this.radCutoffEnb.TabIndex = 13;
            this.radCutoffEnb.TabStop = true;
            this.radCutoffEnb.Text = "enable";
            this.radCutoffEnb.UseVisualStyleBackColor = true;
            this.radCutoffEnb.Click += new System.EventHandler(this.radCutoffEnb_Click);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label85.Location = new System.Drawing.Point(222, 68);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(24, 13);
            this.label85.TabIndex = 43;
            this.label85.Text = "sec";
            // 
            // cboFilter
            // 
            this.cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboFilter.FormattingEnabled = true;
            this.cboFilter.Items.AddRange(new object[] {
            "Off",
            "1.0 Sec",
            "2.0 Sec",
            "4.0 Sec",
            "8.0 Sec",
            "16.0 Sec"});
            this.cboFilter.Location = new System.Drawing.Point(95, 61);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(122, 24);
            this.cboFilter.TabIndex = 42;
            this.cboFilter.SelectionChangeCommitted += new System.EventHandler(this.cboFilter_SelectionChangeCommitted);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label83.Location = new System.Drawing.Point(18, 66);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(35, 17);
            this.label83.TabIndex = 40;
            this.label83.Text = "filter";
            // 
            // lblCutoffU
            // 
            this.lblCutoffU.AutoSize = true;
            this.lblCutoffU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCutoffU.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCutoffU.Location = new System.Drawing.Point(178, 39);
            this.lblCutoffU.Name = "lblCutoffU";
            this.lblCutoffU.Size = new System.Drawing.Size(43, 13);
            this.lblCutoffU.TabIndex = 38;
            this.lblCutoffU.Text = "gal/sec";
            // 
            // txtCutoff
            // 
            this.txtCutoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutoff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtCutoff.Location = new System.Drawing.Point(95, 32);
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(73, 22);
            this.txtCutoff.TabIndex = 37;
            this.txtCutoff.Text = "0.0";
            this.txtCutoff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCutoff_KeyPress);
            this.txtCutoff.Leave += new System.EventHandler(this.txtCutoff_Leave);
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label135.Location = new System.Drawing.Point(18, 12);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(43, 17);
            this.label135.TabIndex = 9;
            this.label135.Text = "cutoff";
            // 
            // panTotalReset
            // 
            this.panTotalReset.Controls.Add(this.panTResetTOD);
            this.panTotalReset.Controls.Add(this.panGTResetTOD);
            this.panTotalReset.Controls.Add(this.radNonResetGT);
            this.panTotalReset.Controls.Add(this.chkTotalResetEnb);
            this.panTotalReset.Controls.Add(this.picTTOD);
            this.panTotalReset.Controls.Add(this.picGTTOD);
            this.panTotalReset.Controls.Add(this.picInitGTotalSet);
            this.panTotalReset.Controls.Add(this.picInitTotalSet);
            this.panTotalReset.Controls.Add(this.chkInitGTotalEnable);
            this.panTotalReset.Controls.Add(this.panGTResetEnable);
            this.panTotalReset.Controls.Add(this.cboTotalLimit);
            this.panTotalReset.Controls.Add(this.txtInitialGTotal);
            this.panTotalReset.Controls.Add(this.label96);
            this.panTotalReset.Controls.Add(this.label97);
            this.panTotalReset.Controls.Add(this.label100);
            this.panTotalReset.Controls.Add(this.cboGTotalLimit);
            this.panTotalReset.Controls.Add(this.chkInitTotalEnable);
            this.panTotalReset.Controls.Add(this.txtInitialTotal);
            this.panTotalReset.Controls.Add(this.label95);
            this.panTotalReset.Controls.Add(this.label94);
            this.panTotalReset.Controls.Add(this.label93);
            this.panTotalReset.Controls.Add(this.label134);
            this.panTotalReset.Location = new System.Drawing.Point(346, 63);
            this.panTotalReset.Name = "panTotalReset";
            this.panTotalReset.Size = new System.Drawing.Size(269, 370);
            this.panTotalReset.TabIndex = 22;
            // 
            // panTResetTOD
            // 
            this.panTResetTOD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panTResetTOD.Controls.Add(this.butSetTResetTOD);
            this.panTResetTOD.Controls.Add(this.label219);
            this.panTResetTOD.Location = new System.Drawing.Point(18, 35);
            this.panTResetTOD.Margin = new System.Windows.Forms.Padding(2);
            this.panTResetTOD.Name = "panTResetTOD";
            this.panTResetTOD.Size = new System.Drawing.Size(231, 186);
            this.panTResetTOD.TabIndex = 69;
            this.panTResetTOD.Visible = false;
            // 
            // butSetTResetTOD
            // 
            this.butSetTResetTOD.AutoSize = true;
            this.butSetTResetTOD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butSetTResetTOD.Location = new System.Drawing.Point(81, 149);
            this.butSetTResetTOD.Margin = new System.Windows.Forms.Padding(2);
            this.butSetTResetTOD.Name = "butSetTResetTOD";
            this.butSetTResetTOD.Size = new System.Drawing.Size(67, 23);
            this.butSetTResetTOD.TabIndex = 86;
            this.butSetTResetTOD.Text = "OK";
            this.butSetTResetTOD.UseVisualStyleBackColor = false;
            this.butSetTResetTOD.Click += new System.EventHandler(this.butSetTResetTOD_Click);
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label219.Location = new System.Drawing.Point(46, 8);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(133, 16);
            this.label219.TabIndex = 85;
            this.label219.Text = "total reset time of day";
            // 
            // panGTResetTOD
            // 
            this.panGTResetTOD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGTResetTOD.Controls.Add(this.butSetGTResetTOD);
            this.panGTResetTOD.Controls.Add(this.label220);
            this.panGTResetTOD.Location = new System.Drawing.Point(18, 168);
            this.panGTResetTOD.Margin = new System.Windows.Forms.Padding(2);
            this.panGTResetTOD.Name = "panGTResetTOD";
            this.panGTResetTOD.Size = new System.Drawing.Size(231, 186);
            this.panGTResetTOD.TabIndex = 70;
            this.panGTResetTOD.Visible = false;
            // 
            // butSetGTResetTOD
            // 
            this.butSetGTResetTOD.AutoSize = true;
            this.butSetGTResetTOD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butSetGTResetTOD.Location = new System.Drawing.Point(81, 149);
            this.butSetGTResetTOD.Margin = new System.Windows.Forms.Padding(2);
            this.butSetGTResetTOD.Name = "butSetGTResetTOD";
            this.butSetGTResetTOD.Size = new System.Drawing.Size(67, 23);
            this.butSetGTResetTOD.TabIndex = 86;
            this.butSetGTResetTOD.Text = "OK";
            this.butSetGTResetTOD.UseVisualStyleBackColor = false;
            this.butSetGTResetTOD.Click += new System.EventHandler(this.butSetGTResetTOD_Click);
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label220.Location = new System.Drawing.Point(27, 8);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(171, 16);
            this.label220.TabIndex = 85;
            this.label220.Text = "grand total reset time of day";
            // 
            // radNonResetGT
            // 
            this.radNonResetGT.AutoCheck = false;
            this.radNonResetGT.AutoSize = true;
            this.radNonResetGT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radNonResetGT.Location = new System.Drawing.Point(47, 246);
            this.radNonResetGT.Margin = new System.Windows.Forms.Padding(2);
            this.radNonResetGT.Name = "radNonResetGT";
            this.radNonResetGT.Size = new System.Drawing.Size(142, 21);
            this.radNonResetGT.TabIndex = 14;
            this.radNonResetGT.TabStop = true;
            this.radNonResetGT.Text = "non-resettable GT";
            this.radNonResetGT.UseVisualStyleBackColor = true;
            this.radNonResetGT.Click += new System.EventHandler(this.radNonResetGT_Click);
            // 
            // chkTotalResetEnb
            // 
            this.chkTotalResetEnb.AutoCheck = false;
            this.chkTotalResetEnb.Location = new System.Drawing.Point(47, 61);
            this.chkTotalResetEnb.Margin = new System.Windows.Forms.Padding(2);
            this.chkTotalResetEnb.Name = "chkTotalResetEnb";
            this.chkTotalResetEnb.Size = new System.Drawing.Size(70, 19);
            this.chkTotalResetEnb.TabIndex = 73;
            this.chkTotalResetEnb.Text = "manual";
            this.chkTotalResetEnb.UseVisualStyleBackColor = true;
            this.chkTotalResetEnb.Click += new System.EventHandler(this.chkTotalResetEnb_Click);
            // 
            // picTTOD
            // 
            this.picTTOD.Location = new System.Drawing.Point(160, 39);
            this.picTTOD.Name = "picTTOD";
            this.picTTOD.Size = new System.Drawing.Size(82, 18);
            this.picTTOD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTTOD.TabIndex = 72;
            this.picTTOD.TabStop = false;
            this.picTTOD.Click += new System.EventHandler(this.picTTOD_Click);
            this.picTTOD.MouseEnter += new System.EventHandler(this.picTTOD_MouseEnter);
            this.picTTOD.MouseLeave += new System.EventHandler(this.picTTOD_MouseLeave);
            // 
            // picGTTOD
            // 
            this.picGTTOD.Location = new System.Drawing.Point(160, 194);
            this.picGTTOD.Name = "picGTTOD";
            this.picGTTOD.Size = new System.Drawing.Size(82, 18);
            this.picGTTOD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGTTOD.TabIndex = 71;
            this.picGTTOD.TabStop = false;
            this.picGTTOD.Click += new System.EventHandler(this.picGTTOD_Click);
            this.picGTTOD.MouseEnter += new System.EventHandler(this.picGTTOD_MouseEnter);
            this.picGTTOD.MouseLeave += new System.EventHandler(this.picGTTOD_MouseLeave);
            // 
            // picInitGTotalSet
            // 
            this.picInitGTotalSet.Enabled = false;
            this.picInitGTotalSet.Location = new System.Drawing.Point(188, 327);
            this.picInitGTotalSet.Name = "picInitGTotalSet";
            this.picInitGTotalSet.Size = new System.Drawing.Size(54, 18);
            this.picInitGTotalSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInitGTotalSet.TabIndex = 70;
            this.picInitGTotalSet.TabStop = false;
            this.picInitGTotalSet.Click += new System.EventHandler(this.picInitGTotalSet_Click);
            this.picInitGTotalSet.MouseEnter += new System.EventHandler(this.picInitGTotalSet_MouseEnter);
            this.picInitGTotalSet.MouseLeave += new System.EventHandler(this.picInitGTotalSet_MouseLeave);
            // 
            // picInitTotalSet
            // 
            this.picInitTotalSet.Enabled = false;
            this.picInitTotalSet.Location = new System.Drawing.Point(188, 141);
            this.picInitTotalSet.Name = "picInitTotalSet";
            this.picInitTotalSet.Size = new System.Drawing.Size(54, 18);
            this.picInitTotalSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInitTotalSet.TabIndex = 69;
            this.picInitTotalSet.TabStop = false;
            this.picInitTotalSet.Click += new System.EventHandler(this.picInitTotalSet_Click);
            this.picInitTotalSet.MouseEnter += new System.EventHandler(this.picInitTotalSet_MouseEnter);
            this.picInitTotalSet.MouseLeave += new System.EventHandler(this.picInitTotalSet_MouseLeave);
            // 
            // chkInitGTotalEnable
            // 
            this.chkInitGTotalEnable.AutoCheck = false;
            this.chkInitGTotalEnable.Location = new System.Drawing.Point(126, 326);
            this.chkInitGTotalEnable.Margin = new System.Windows.Forms.Padding(2);
            this.chkInitGTotalEnable.Name = "chkInitGTotalEnable";
            this.chkInitGTotalEnable.Size = new System.Drawing.Size(70, 19);
            this.chkInitGTotalEnable.TabIndex = 66;
            this.chkInitGTotalEnable.Text = "enable";
            this.chkInitGTotalEnable.UseVisualStyleBackColor = true;
            this.chkInitGTotalEnable.Click += new System.EventHandler(this.chkInitGTotalEnable_Click);
            // 
            // panGTResetEnable
            // 
            this.panGTResetEnable.Controls.Add(this.radGTotalResetEnb);
            this.panGTResetEnable.Controls.Add(this.radGTotalResetDis);
            this.panGTResetEnable.Location = new System.Drawing.Point(46, 220);
            this.panGTResetEnable.Margin = new System.Windows.Forms.Padding(2);
            this.panGTResetEnable.Name = "panGTResetEnable";
            this.panGTResetEnable.Size = new System.Drawing.Size(170, 22);
            this.panGTResetEnable.TabIndex = 64;
            // 
            // radGTotalResetEnb
            // 
            this.radGTotalResetEnb.AutoSize = true;
            this.radGTotalResetEnb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGTotalResetEnb.Location = new System.Drawing.Point(1, 1);
            this.radGTotalResetEnb.Margin = new System.Windows.Forms.Padding(2);
            this.radGTotalResetEnb.Name = "radGTotalResetEnb";
            this.radGTotalResetEnb.Size = new System.Drawing.Size(69, 21);
            this.radGTotalResetEnb.TabIndex = 13;
            this.radGTotalResetEnb.Text = "enable";
            this.radGTotalResetEnb.UseVisualStyleBackColor = true;
            this.radGTotalResetEnb.Click += new System.EventHandler(this.radGTotalResetEnb_Click);
            // 
            // radGTotalResetDis
            // 
            this.radGTotalResetDis.AutoSize = true;
            this.radGTotalResetDis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGTotalResetDis.Location = new System.Drawing.Point(78, 1);
            this.radGTotalResetDis.Margin = new System.Windows.Forms.Padding(2);
            this.radGTotalResetDis.Name = "radGTotalResetDis";
            this.radGTotalResetDis.Size = new System.Drawing.Size(71, 21);
            this.radGTotalResetDis.TabIndex = 14;
            this.radGTotalResetDis.Text = "disable";
            this.radGTotalResetDis.UseVisualStyleBackColor = true;
            this.radGTotalResetDis.Click += new System.EventHandler(this.radGTotalResetDis_Click);
            // 
            // cboTotalLimit
            // 
            this.cboTotalLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTotalLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTotalLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboTotalLimit.FormattingEnabled = true;
            this.cboTotalLimit.Items.AddRange(new object[] {
            "8-digit",
            "13-digit"});
            this.cboTotalLimit.Location = new System.Drawing.Point(126, 90);
            this.cboTotalLimit.Name = "cboTotalLimit";
            this.cboTotalLimit.Size = new System.Drawing.Size(117, 24);
            this.cboTotalLimit.TabIndex = 63;
            this.cboTotalLimit.SelectionChangeCommitted += new System.EventHandler(this.cboTotalLimit_SelectionChangeCommitted);
            // 
            // txtInitialGTotal
            // 
            this.txtInitialGTotal.Enabled = false;
            this.txtInitialGTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInitialGTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtInitialGTotal.Location = new System.Drawing.Point(126, 301);
            this.txtInitialGTotal.Name = "txtInitialGTotal";
            this.txtInitialGTotal.Size = new System.Drawing.Size(117, 22);
            this.txtInitialGTotal.TabIndex = 61;
            this.txtInitialGTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInitialGTotal_KeyPress);
            this.txtInitialGTotal.Leave += new System.EventHandler(this.txtInitialGTotal_Leave);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.Location = new System.Drawing.Point(19, 304);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(59, 16);
            this.label96.TabIndex = 60;
            this.label96.Text = "initial GT";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.Location = new System.Drawing.Point(18, 278);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(52, 16);
            this.label97.TabIndex = 59;
            this.label97.Text = "GT limit";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.Location = new System.Drawing.Point(18, 195);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(66, 18);
            this.label100.TabIndex = 57;
            this.label100.Text = "GT reset";
            // 
            // cboGTotalLimit
            // 
            this.cboGTotalLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGTotalLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGTotalLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboGTotalLimit.FormattingEnabled = true;
            this.cboGTotalLimit.Items.AddRange(new object[] {
            "8-digit",
            "13-digit"});
            this.cboGTotalLimit.Location = new System.Drawing.Point(126, 276);
            this.cboGTotalLimit.Name = "cboGTotalLimit";
            this.cboGTotalLimit.Size = new System.Drawing.Size(117, 24);
            this.cboGTotalLimit.TabIndex = 56;
            this.cboGTotalLimit.SelectionChangeCommitted += new System.EventHandler(this.cboGTotalLimit_SelectionChangeCommitted);
            // 
            // chkInitTotalEnable
            // 
            this.chkInitTotalEnable.AutoCheck = false;
            this.chkInitTotalEnable.Location = new System.Drawing.Point(126, 140);
            this.chkInitTotalEnable.Margin = new System.Windows.Forms.Padding(2);
            this.chkInitTotalEnable.Name = "chkInitTotalEnable";
            this.chkInitTotalEnable.Size = new System.Drawing.Size(70, 19);
            this.chkInitTotalEnable.TabIndex = 55;
            this.chkInitTotalEnable.Text = "enable";
            this.chkInitTotalEnable.UseVisualStyleBackColor = true;
            this.chkInitTotalEnable.Click += new System.EventHandler(this.chkInitTotalEnable_Click);
            // 
            // txtInitialTotal
            // 
            this.txtInitialTotal.Enabled = false;
            this.txtInitialTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInitialTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtInitialTotal.Location = new System.Drawing.Point(126, 114);
            this.txtInitialTotal.Name = "txtInitialTotal";
            this.txtInitialTotal.Size = new System.Drawing.Size(117, 22);
            this.txtInitialTotal.TabIndex = 54;
            this.txtInitialTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInitialTotal_KeyPress);
            this.txtInitialTotal.Leave += new System.EventHandler(this.txtInitialTotal_Leave);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.Location = new System.Drawing.Point(19, 118);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(65, 16);
            this.label95.TabIndex = 53;
            this.label95.Text = "initial total";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.Location = new System.Drawing.Point(18, 92);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(58, 16);
            this.label94.TabIndex = 52;
            this.label94.Text = "total limit";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(18, 39);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(73, 18);
            this.label93.TabIndex = 50;
            this.label93.Text = "total reset";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label134.Location = new System.Drawing.Point(18, 6);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(111, 24);
            this.label134.TabIndex = 9;
            this.label134.Text = "total settings";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label152.Location = new System.Drawing.Point(45, 13);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(163, 37);
            this.label152.TabIndex = 17;
            this.label152.Text = "advanced";
            // 
            // panPassword
            // 
            this.panPassword.Controls.Add(this.panTotalPW);
            this.panPassword.Controls.Add(this.lblMainPWAD);
            this.panPassword.Controls.Add(this.picPWMain);
            this.panPassword.Controls.Add(this.label103);
            this.panPassword.Controls.Add(this.label104);
            this.panPassword.Location = new System.Drawing.Point(52, 265);
            this.panPassword.Name = "panPassword";
            this.panPassword.Size = new System.Drawing.Size(269, 150);
            this.panPassword.TabIndex = 54;
            // 
            // panTotalPW
            // 
            this.panTotalPW.Controls.Add(this.picPWGTotal);
            this.panTotalPW.Controls.Add(this.label102);
            this.panTotalPW.Controls.Add(this.picPWTotal);
            this.panTotalPW.Controls.Add(this.label101);
            this.panTotalPW.Controls.Add(this.lblGTotalPWAD);
            this.panTotalPW.Controls.Add(this.lblTotalPWAD);
            this.panTotalPW.Location = new System.Drawing.Point(1, 86);
            this.panTotalPW.Margin = new System.Windows.Forms.Padding(2);
            this.panTotalPW.Name = "panTotalPW";
            this.panTotalPW.Size = new System.Drawing.Size(266, 48);
            this.panTotalPW.TabIndex = 68;
            // 
            // picPWGTotal
            // 
            this.picPWGTotal.Location = new System.Drawing.Point(183, 26);
            this.picPWGTotal.Name = "picPWGTotal";
            this.picPWGTotal.Size = new System.Drawing.Size(62, 20);
            this.picPWGTotal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPWGTotal.TabIndex = 53;
            this.picPWGTotal.TabStop = false;
            this.picPWGTotal.Click += new System.EventHandler(this.picPWGTotal_Click);
            this.picPWGTotal.MouseEnter += new System.EventHandler(this.picPWGTotal_MouseEnter);
            this.picPWGTotal.MouseLeave += new System.EventHandler(this.picPWGTotal_MouseLeave);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(21, 5);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(65, 16);
            this.label102.TabIndex = 45;
            this.label102.Text = "total reset";
            // 
            // picPWTotal
            // 
            this.picPWTotal.Location = new System.Drawing.Point(183, 1);
            this.picPWTotal.Name = "picPWTotal";
            this.picPWTotal.Size = new System.Drawing.Size(62, 20);
            this.picPWTotal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPWTotal.TabIndex = 52;
            this.picPWTotal.TabStop = false;
            this.picPWTotal.Click += new System.EventHandler(this.picPWTotal_Click);
            this.picPWTotal.MouseEnter += new System.EventHandler(this.picPWTotal_MouseEnter);
            this.picPWTotal.MouseLeave += new System.EventHandler(this.picPWTotal_MouseLeave);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.Location = new System.Drawing.Point(21, 30);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(59, 16);
            this.label101.TabIndex = 47;
            this.label101.Text = "GT reset";
            // 
            // lblGTotalPWAD
            // 
            this.lblGTotalPWAD.AutoSize = true;
            this.lblGTotalPWAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGTotalPWAD.Location = new System.Drawing.Point(102, 30);
            this.lblGTotalPWAD.Name = "lblGTotalPWAD";
            this.lblGTotalPWAD.Size = new System.Drawing.Size(62, 16);
            this.lblGTotalPWAD.TabIndex = 51;
            this.lblGTotalPWAD.Text = "unlocked";
            // 
            // lblTotalPWAD
            // 
            this.lblTotalPWAD.AutoSize = true;
            this.lblTotalPWAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPWAD.Location = new System.Drawing.Point(102, 5);
            this.lblTotalPWAD.Name = "lblTotalPWAD";
            this.lblTotalPWAD.Size = new System.Drawing.Size(62, 16);
            this.lblTotalPWAD.TabIndex = 49;
            this.lblTotalPWAD.Text = "unlocked";
            // 
            // lblMainPWAD
            // 
            this.lblMainPWAD.AutoSize = true;
            this.lblMainPWAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainPWAD.Location = new System.Drawing.Point(102, 47);
            this.lblMainPWAD.Name = "lblMainPWAD";
            this.lblMainPWAD.Size = new System.Drawing.Size(62, 16);
            this.lblMainPWAD.TabIndex = 50;
            this.lblMainPWAD.Text = "unlocked";
            // 
            // picPWMain
            // 
            this.picPWMain.Location = new System.Drawing.Point(184, 43);
            this.picPWMain.Name = "picPWMain";
            this.picPWMain.Size = new System.Drawing.Size(62, 20);
            this.picPWMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPWMain.TabIndex = 48;
            this.picPWMain.TabStop = false;
            this.picPWMain.Click += new System.EventHandler(this.picPWMain_Click);
            this.picPWMain.MouseEnter += new System.EventHandler(this.picPWMain_MouseEnter);
            this.picPWMain.MouseLeave += new System.EventHandler(this.picPWMain_MouseLeave);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(22, 47);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(36, 16);
            this.label103.TabIndex = 43;
            this.label103.Text = "main";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label104.Location = new System.Drawing.Point(18, 8);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(91, 24);
            this.label104.TabIndex = 9;
            this.label104.Text = "password";
            // 
            // panSystemScreen
            // 
            this.panSystemScreen.Controls.Add(this.panSafeTBut);
            this.panSystemScreen.Controls.Add(this.panFactoryUseOnly);
            this.panSystemScreen.Controls.Add(this.panPassword);
            this.panSystemScreen.Controls.Add(this.panBattery);
            this.panSystemScreen.Controls.Add(this.panFactUseOnly);
            this.panSystemScreen.Controls.Add(this.lblSysSource);
            this.panSystemScreen.Controls.Add(this.label56);
            this.panSystemScreen.Controls.Add(this.panSetTime);
            this.panSystemScreen.Controls.Add(this.panFWVer);
            this.panSystemScreen.Controls.Add(this.panFactDefs);
            this.panSystemScreen.Controls.Add(this.panSerialSettings);
            this.panSystemScreen.Controls.Add(this.label164);
            this.panSystemScreen.Location = new System.Drawing.Point(1186, 568);
            this.panSystemScreen.Name = "panSystemScreen";
            this.panSystemScreen.Size = new System.Drawing.Size(960, 490);
            this.panSystemScreen.TabIndex = 17;
            // 
            // panSafeTBut
            // 
            this.panSafeTBut.Controls.Add(this.label221);
            this.panSafeTBut.Controls.Add(this.chkSafeTouch2);
            this.panSafeTBut.Location = new System.Drawing.Point(526, 14);
            this.panSafeTBut.Margin = new System.Windows.Forms.Padding(2);
            this.panSafeTBut.Name = "panSafeTBut";
            this.panSafeTBut.Size = new System.Drawing.Size(269, 74);
            this.panSafeTBut.TabIndex = 70;
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label221.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label221.Location = new System.Drawing.Point(19, 15);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(160, 24);
            this.label221.TabIndex = 117;
            this.label221.Text = "cap-touch buttons";
            // 
            // chkSafeTouch2
            // 
            this.chkSafeTouch2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSafeTouch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSafeTouch2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSafeTouch2.Location = new System.Drawing.Point(32, 40);
            this.chkSafeTouch2.Name = "chkSafeTouch2";
            this.chkSafeTouch2.Size = new System.Drawing.Size(132, 22);
            this.chkSafeTouch2.TabIndex = 116;
            this.chkSafeTouch2.Text = "delayed";
            this.chkSafeTouch2.UseVisualStyleBackColor = true;
            this.chkSafeTouch2.Click += new System.EventHandler(this.chkSafeTouch2_Click);
            // 
            // panFactoryUseOnly
            // 
            this.panFactoryUseOnly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panFactoryUseOnly.Controls.Add(this.panPowerOption);
            this.panFactoryUseOnly.Controls.Add(this.chkMMod);
            this.panFactoryUseOnly.Controls.Add(this.label54);
            this.panFactoryUseOnly.Controls.Add(this.butSaveModel);
            this.panFactoryUseOnly.Controls.Add(this.chkMHART);
            this.panFactoryUseOnly.Controls.Add(this.butCancelModel);
            this.panFactoryUseOnly.Controls.Add(this.lblSFT);
            this.panFactoryUseOnly.Controls.Add(this.chkMPL);
            this.panFactoryUseOnly.Location = new System.Drawing.Point(394, 32);
            this.panFactoryUseOnly.Margin = new System.Windows.Forms.Padding(2);
            this.panFactoryUseOnly.Name = "panFactoryUseOnly";
            this.panFactoryUseOnly.Size = new System.Drawing.Size(164, 416);
            this.panFactoryUseOnly.TabIndex = 69;
            this.panFactoryUseOnly.Visible = false;
            // 
            // panPowerOption
            // 
            this.panPowerOption.Controls.Add(this.chkLoopBat);
            this.panPowerOption.Controls.Add(this.chkLoopPwr);
            this.panPowerOption.Controls.Add(this.chkDCPwr);
            this.panPowerOption.Controls.Add(this.chkBatPwr);
            this.panPowerOption.Controls.Add(this.label22);
            this.panPowerOption.Location = new System.Drawing.Point(6, 187);
            this.panPowerOption.Name = "panPowerOption";
            this.panPowerOption.Size = new System.Drawing.Size(150, 117);
            this.panPowerOption.TabIndex = 108;
            // 
            // chkLoopBat
            // 
            this.chkLoopBat.AutoCheck = false;
            this.chkLoopBat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkLoopBat.Location = new System.Drawing.Point(12, 92);
            this.chkLoopBat.Name = "chkLoopBat";
            this.chkLoopBat.Size = new System.Drawing.Size(125, 20);
            this.chkLoopBat.TabIndex = 111;
            this.chkLoopBat.Text = "Y: loop &&  battery";
            this.chkLoopBat.UseVisualStyleBackColor = true;
            this.chkLoopBat.Click += new System.EventHandler(this.chkLoopBat_Click);
            // 
            // chkLoopPwr
            // 
            this.chkLoopPwr.AutoCheck = false;
            this.chkLoopPwr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkLoopPwr.Location = new System.Drawing.Point(12, 72);
            this.chkLoopPwr.Name = "chkLoopPwr";
            this.chkLoopPwr.Size = new System.Drawing.Size(125, 20);
            this.chkLoopPwr.TabIndex = 110;
            this.chkLoopPwr.Text = "C: loop power";
            this.chkLoopPwr.UseVisualStyleBackColor = true;
            this.chkLoopPwr.Click += new System.EventHandler(this.chkLoopPwr_Click);
            // 
            // chkDCPwr
            // 
            this.chkDCPwr.AutoCheck = false;
            this.chkDCPwr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkDCPwr.Location = new System.Drawing.Point(12, 52);
            this.chkDCPwr.Name = "chkDCPwr";
            this.chkDCPwr.Size = new System.Drawing.Size(125, 20);
            this.chkDCPwr.TabIndex = 109;
            this.chkDCPwr.Text = "D: DC power";
            this.chkDCPwr.UseVisualStyleBackColor = true;
            this.chkDCPwr.Click += new System.EventHandler(this.chkDCPwr_Click);
            // 
            // chkBatPwr
            // 
            this.chkBatPwr.AutoCheck = false;
            this.chkBatPwr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkBatPwr.Location = new System.Drawing.Point(12, 32);
            this.chkBatPwr.Name = "chkBatPwr";
            this.chkBatPwr.Size = new System.Drawing.Size(125, 20);
            this.chkBatPwr.TabIndex = 108;
            this.chkBatPwr.Text = "X: battery power";
            this.chkBatPwr.UseVisualStyleBackColor = true;
            this.chkBatPwr.Click += new System.EventHandler(this.chkBatPwr_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label22.Location = new System.Drawing.Point(8, 2);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 24);
            this.label22.TabIndex = 77;
            this.label22.Text = "Power Option";
            // 
            // chkMMod
            // 
            this.chkMMod.AutoCheck = false;
            this.chkMMod.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMMod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkMMod.Location = new System.Drawing.Point(75, 330);
            this.chkMMod.Name = "chkMMod";
            this.chkMMod.Size = new System.Drawing.Size(64, 20);
            this.chkMMod.TabIndex = 107;
            this.chkMMod.Text = "Modbus";
            this.chkMMod.UseVisualStyleBackColor = true;
            this.chkMMod.Visible = false;
            this.chkMMod.Click += new System.EventHandler(this.chkMMod_Click);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label54.Location = new System.Drawing.Point(6, 7);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(146, 24);
            this.label54.TabIndex = 76;
            this.label54.Text = "Model Selection";
            // 
            // butSaveModel
            // 
            this.butSaveModel.AutoSize = true;
            this.butSaveModel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butSaveModel.Location = new System.Drawing.Point(94, 380);
            this.butSaveModel.Margin = new System.Windows.Forms.Padding(2);
            this.butSaveModel.Name = "butSaveModel";
            this.butSaveModel.Size = new System.Drawing.Size(45, 23);
            this.butSaveModel.TabIndex = 74;
            this.butSaveModel.Text = "save";
            this.butSaveModel.UseVisualStyleBackColor = false;
            this.butSaveModel.Click += new System.EventHandler(this.butSaveModel_Click);
            // 
            // chkMHART
            // 
            this.chkMHART.AutoCheck = false;
            this.chkMHART.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMHART.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkMHART.Location = new System.Drawing.Point(74, 353);
            this.chkMHART.Name = "chkMHART";
            this.chkMHART.Size = new System.Drawing.Size(65, 20);
            this.chkMHART.TabIndex = 106;
            this.chkMHART.Text = "HART";
            this.chkMHART.UseVisualStyleBackColor = true;
            this.chkMHART.Click += new System.EventHandler(this.chkMHART_Click);
            // 
            // butCancelModel
            // 
            this.butCancelModel.AutoSize = true;
            this.butCancelModel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.butCancelModel.Location = new System.Drawing.Point(22, 380);
            this.butCancelModel.Margin = new System.Windows.Forms.Padding(2);
            this.butCancelModel.Name = "butCancelModel";
            this.butCancelModel.Size = new System.Drawing.Size(49, 23);
            this.butCancelModel.TabIndex = 73;
            this.butCancelModel.Text = "cancel";
            this.butCancelModel.UseVisualStyleBackColor = false;
            this.butCancelModel.Click += new System.EventHandler(this.butCancelModel_Click);
            // 
            // lblSFT
            // 
            this.lblSFT.AutoSize = true;
            this.lblSFT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSFT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblSFT.Location = new System.Drawing.Point(47, 38);
            this.lblSFT.Name = "lblSFT";
            this.lblSFT.Size = new System.Drawing.Size(66, 20);
            this.lblSFT.TabIndex = 75;
            this.lblSFT.Text = "SFT124";
            // 
            // chkMPL
            // 
            this.chkMPL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMPL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkMPL.Location = new System.Drawing.Point(22, 353);
            this.chkMPL.Name = "chkMPL";
            this.chkMPL.Size = new System.Drawing.Size(46, 20);
            this.chkMPL.TabIndex = 101;
            this.chkMPL.Text = "PL";
            this.chkMPL.UseVisualStyleBackColor = true;
            // 
            // panBattery
            // 
            this.panBattery.Controls.Add(this.panel14);
            this.panBattery.Controls.Add(this.chkSensorPwr);
            this.panBattery.Controls.Add(this.label224);
            this.panBattery.Controls.Add(this.label124);
            this.panBattery.Controls.Add(this.chkSafeTouch);
            this.panBattery.Controls.Add(this.chkBatInd);
            this.panBattery.Controls.Add(this.label162);
            this.panBattery.Location = new System.Drawing.Point(342, 215);
            this.panBattery.Name = "panBattery";
            this.panBattery.Size = new System.Drawing.Size(269, 199);
            this.panBattery.TabIndex = 68;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.radRS485Disable);
            this.panel14.Controls.Add(this.radRS485Always);
            this.panel14.Controls.Add(this.radRS485Interval);
            this.panel14.Controls.Add(this.dtpRS485Interval);
            this.panel14.Controls.Add(this.label215);
            this.panel14.Location = new System.Drawing.Point(31, 147);
            this.panel14.Margin = new System.Windows.Forms.Padding(2);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(230, 48);
            this.panel14.TabIndex = 71;
            // 
            // radRS485Disable
            // 
            this.radRS485Disable.AutoSize = true;
            this.radRS485Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRS485Disable.Location = new System.Drawing.Point(144, 1);
            this.radRS485Disable.Margin = new System.Windows.Forms.Padding(2);
            this.radRS485Disable.Name = "radRS485Disable";
            this.radRS485Disable.Size = new System.Drawing.Size(71, 21);
            this.radRS485Disable.TabIndex = 114;
            this.radRS485Disable.Text = "disable";
            this.radRS485Disable.UseVisualStyleBackColor = true;
            this.radRS485Disable.Click += new System.EventHandler(this.radRS485Disable_Click);
            // 
            // radRS485Always
            // 
            this.radRS485Always.AutoSize = true;
            this.radRS485Always.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRS485Always.Location = new System.Drawing.Point(1, 1);
            this.radRS485Always.Margin = new System.Windows.Forms.Padding(2);
            this.radRS485Always.Name = "radRS485Always";
            this.radRS485Always.Size = new System.Drawing.Size(88, 21);
            this.radRS485Always.TabIndex = 111;
            this.radRS485Always.Text = "always on";
            this.radRS485Always.UseVisualStyleBackColor = true;
            this.radRS485Always.Click += new System.EventHandler(this.radRS485Always_Click);
            // 
            // radRS485Interval
            // 
            this.radRS485Interval.AutoSize = true;
            this.radRS485Interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRS485Interval.Location = new System.Drawing.Point(1, 25);
            this.radRS485Interval.Margin = new System.Windows.Forms.Padding(2);
            this.radRS485Interval.Name = "radRS485Interval";
            this.radRS485Interval.Size = new System.Drawing.Size(72, 21);
            this.radRS485Interval.TabIndex = 113;
            this.radRS485Interval.Text = "interval";
            this.radRS485Interval.UseVisualStyleBackColor = true;
            this.radRS485Interval.Click += new System.EventHandler(this.radRS485Interval_Click);
            // 
            // dtpRS485Interval
            // 
            this.dtpRS485Interval.CustomFormat = "HH:mm:ss";
            this.dtpRS485Interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRS485Interval.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRS485Interval.Location = new System.Drawing.Point(73, 22);
            this.dtpRS485Interval.Margin = new System.Windows.Forms.Padding(2);
            this.dtpRS485Interval.Name = "dtpRS485Interval";
            this.dtpRS485Interval.ShowUpDown = true;
            this.dtpRS485Interval.Size = new System.Drawing.Size(78, 23);
            this.dtpRS485Interval.TabIndex = 70;
            this.dtpRS485Interval.ValueChanged += new System.EventHandler(this.dtpRS485Interval_ValueChanged);
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label215.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label215.Location = new System.Drawing.Point(156, 30);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(58, 13);
            this.label215.TabIndex = 71;
            this.label215.Text = "hh:mm:sec";
            // 
            // chkSensorPwr
            // 
            this.chkSensorPwr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSensorPwr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSensorPwr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkSensorPwr.Location = new System.Drawing.Point(18, 92);
            this.chkSensorPwr.Name = "chkSensorPwr";
            this.chkSensorPwr.Size = new System.Drawing.Size(171, 24);
            this.chkSensorPwr.TabIndex = 116;
            this.chkSensorPwr.Text = "sensor power";
            this.chkSensorPwr.UseVisualStyleBackColor = true;
            this.chkSensorPwr.Click += new System.EventHandler(this.chkSensorPwr_Click);
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label224.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label224.Location = new System.Drawing.Point(197, 66);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(58, 17);
            this.label224.TabIndex = 115;
            this.label224.Text = "delayed";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label124.Location = new System.Drawing.Point(19, 124);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(127, 18);
            this.label124.TabIndex = 114;
            this.label124.Text = "RS-485 on battery";
            // 
            // chkSafeTouch
            // 
            this.chkSafeTouch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSafeTouch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSafeTouch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkSafeTouch.Location = new System.Drawing.Point(32, 64);
            this.chkSafeTouch.Name = "chkSafeTouch";
            this.chkSafeTouch.Size = new System.Drawing.Size(158, 22);
            this.chkSafeTouch.TabIndex = 110;
            this.chkSafeTouch.Text = "cap-touch buttons";
            this.chkSafeTouch.UseVisualStyleBackColor = true;
            this.chkSafeTouch.Click += new System.EventHandler(this.chkSafeTouch_Click);
            // 
            // chkBatInd
            // 
            this.chkBatInd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBatInd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBatInd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.chkBatInd.Location = new System.Drawing.Point(32, 40);
            this.chkBatInd.Name = "chkBatInd";
            this.chkBatInd.Size = new System.Drawing.Size(158, 22);
            this.chkBatInd.TabIndex = 109;
            this.chkBatInd.Text = "battery indicator";
            this.chkBatInd.UseVisualStyleBackColor = true;
            this.chkBatInd.Click += new System.EventHandler(this.chkBatInd_Click);
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label162.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label162.Location = new System.Drawing.Point(19, 15);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(65, 24);
            this.label162.TabIndex = 9;
            this.label162.Text = "battery";
            // 
            // panFactUseOnly
            // 
            this.panFactUseOnly.Controls.Add(this.picFactUseOnly);
            this.panFactUseOnly.Controls.Add(this.label121);
            this.panFactUseOnly.ForeColor = System.Drawing.Color.White;
            this.panFactUseOnly.Location = new System.Drawing.Point(628, 153);
            this.panFactUseOnly.Name = "panFactUseOnly";
            this.panFactUseOnly.Size = new System.Drawing.Size(269, 74);
            this.panFactUseOnly.TabIndex = 67;
            // 
            // picFactUseOnly
            // 
            this.picFactUseOnly.Location = new System.Drawing.Point(81, 38);
            this.picFactUseOnly.Name = "picFactUseOnly";
            this.picFactUseOnly.Size = new System.Drawing.Size(106, 22);
            this.picFactUseOnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFactUseOnly.TabIndex = 21;
            this.picFactUseOnly.TabStop = false;
            this.picFactUseOnly.Click += new System.EventHandler(this.picFactUseOnly_Click);
            this.picFactUseOnly.MouseEnter += new System.EventHandler(this.picFactUseOnly_MouseEnter);
            this.picFactUseOnly.MouseLeave += new System.EventHandler(this.picFactUseOnly_MouseLeave);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label121.Location = new System.Drawing.Point(64, 6);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(140, 24);
            this.label121.TabIndex = 9;
            this.label121.Text = "factory use only";
            // 
            // lblSysSource
            // 
            this.lblSysSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysSource.Location = new System.Drawing.Point(160, 466);
            this.lblSysSource.Name = "lblSysSource";
            this.lblSysSource.Size = new System.Drawing.Size(443, 16);
            this.lblSysSource.TabIndex = 66;
            this.lblSysSource.Text = "Meter config";
            this.lblSysSource.Visible = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(160, 450);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(69, 13);
            this.label56.TabIndex = 65;
            this.label56.Text = "Configuration";
            this.label56.Visible = false;
            // 
            // panFWVer
            // 
            this.panFWVer.Controls.Add(this.txtSystemTag);
            this.panFWVer.Controls.Add(this.label211);
            this.panFWVer.Controls.Add(this.label1);
            this.panFWVer.Controls.Add(this.txtFWVersion);
            this.panFWVer.Controls.Add(this.label2);
            this.panFWVer.Controls.Add(this.txtSFTNumber);
        }
    }
}
