namespace MeterView_XL {
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UsbLibrary;
    
    
    public partial class MVXL_Main {
        
        void InitializeComponentPart5() {
            this.txtBGScale0.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBGScale0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtBGScale0.Location = new System.Drawing.Point(14, 98);
            this.txtBGScale0.Name = "txtBGScale0";
            this.txtBGScale0.Size = new System.Drawing.Size(69, 23);
            this.txtBGScale0.TabIndex = 49;
            this.txtBGScale0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBGScale0_KeyPress);
            this.txtBGScale0.Leave += new System.EventHandler(this.txtBGScale0_Leave);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(14, 78);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(14, 16);
            this.label78.TabIndex = 48;
            this.label78.Text = "0";
            // 
            // cboBGSource
            // 
            this.cboBGSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBGSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBGSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboBGSource.FormattingEnabled = true;
            this.cboBGSource.Items.AddRange(new object[] {
                        "off",
                        "Rate Percent",
                        "Rate",
                        "Total"});
            this.cboBGSource.Location = new System.Drawing.Point(14, 53);
            this.cboBGSource.Name = "cboBGSource";
            this.cboBGSource.Size = new System.Drawing.Size(166, 24);
            this.cboBGSource.TabIndex = 45;
            this.cboBGSource.SelectionChangeCommitted += new System.EventHandler(this.cboBGSource_SelectionChangeCommitted);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(14, 34);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(51, 17);
            this.label76.TabIndex = 46;
            this.label76.Text = "source";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label47.Location = new System.Drawing.Point(10, 8);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(86, 24);
            this.label47.TabIndex = 9;
            this.label47.Text = "bargraph";
            // 
            // panDispGrandTotal
            // 
            this.panDispGrandTotal.Controls.Add(this.cboGTotalX);
            this.panDispGrandTotal.Controls.Add(this.cboDispGTotalUnits);
            this.panDispGrandTotal.Controls.Add(this.label14);
            this.panDispGrandTotal.Controls.Add(this.cboGTotalDP);
            this.panDispGrandTotal.Controls.Add(this.label66);
            this.panDispGrandTotal.Controls.Add(this.lblDispGTotalCustUnits);
            this.panDispGrandTotal.Controls.Add(this.txtDispGTotalConvFactor);
            this.panDispGrandTotal.Controls.Add(this.lblDispGTotalConvFactor);
            this.panDispGrandTotal.Controls.Add(this.txtDispGTotalName);
            this.panDispGrandTotal.Controls.Add(this.lblDispGTotalName);
            this.panDispGrandTotal.Controls.Add(this.label62);
            this.panDispGrandTotal.Controls.Add(this.panDispGTotal);
            this.panDispGrandTotal.Location = new System.Drawing.Point(688, 62);
            this.panDispGrandTotal.Name = "panDispGrandTotal";
            this.panDispGrandTotal.Size = new System.Drawing.Size(192, 221);
            this.panDispGrandTotal.TabIndex = 15;
            // 
            // cboGTotalX
            // 
            this.cboGTotalX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGTotalX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGTotalX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboGTotalX.FormattingEnabled = true;
            this.cboGTotalX.Location = new System.Drawing.Point(107, 53);
            this.cboGTotalX.Name = "cboGTotalX";
            this.cboGTotalX.Size = new System.Drawing.Size(71, 24);
            this.cboGTotalX.TabIndex = 40;
            this.cboGTotalX.SelectionChangeCommitted += new System.EventHandler(this.cboGTotalX_SelectionChangeCommitted);
            // 
            // cboDispGTotalUnits
            // 
            this.cboDispGTotalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispGTotalUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDispGTotalUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboDispGTotalUnits.FormattingEnabled = true;
            this.cboDispGTotalUnits.Items.AddRange(new object[] {
                        "custom",
                        "gallon",
                        "liter",
                        "imp gallon",
                        "cubic meter",
                        "barrel",
                        "bushel",
                        "cubic yard",
                        "cubic feet",
                        "cubic inch",
                        "liquid barrel",
                        "beer barrels",
                        "hectoliter"});
            this.cboDispGTotalUnits.Location = new System.Drawing.Point(14, 53);
            this.cboDispGTotalUnits.Name = "cboDispGTotalUnits";
            this.cboDispGTotalUnits.Size = new System.Drawing.Size(81, 24);
            this.cboDispGTotalUnits.TabIndex = 31;
            this.cboDispGTotalUnits.SelectionChangeCommitted += new System.EventHandler(this.cboDispGTotalUnits_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label14.Location = new System.Drawing.Point(96, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "x";
            // 
            // cboGTotalDP
            // 
            this.cboGTotalDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGTotalDP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboGTotalDP.FormattingEnabled = true;
            this.cboGTotalDP.Items.AddRange(new object[] {
                        "00000000",
                        "1111111.1",
                        "222222.22",
                        "33333.333",
                        "4444.4444",
                        "555.55555",
                        "66.666666",
                        "7.7777777"});
            this.cboGTotalDP.Location = new System.Drawing.Point(14, 187);
            this.cboGTotalDP.Name = "cboGTotalDP";
            this.cboGTotalDP.Size = new System.Drawing.Size(165, 24);
            this.cboGTotalDP.TabIndex = 39;
            this.cboGTotalDP.Text = "00.00000";
            this.cboGTotalDP.SelectionChangeCommitted += new System.EventHandler(this.cboGTotalDP_SelectionChangeCommitted_1);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(14, 168);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(87, 16);
            this.label66.TabIndex = 38;
            this.label66.Text = "decimal point";
            // 
            // lblDispGTotalCustUnits
            // 
            this.lblDispGTotalCustUnits.AutoSize = true;
            this.lblDispGTotalCustUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispGTotalCustUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblDispGTotalCustUnits.Location = new System.Drawing.Point(103, 150);
            this.lblDispGTotalCustUnits.Name = "lblDispGTotalCustUnits";
            this.lblDispGTotalCustUnits.Size = new System.Drawing.Size(66, 13);
            this.lblDispGTotalCustUnits.TabIndex = 37;
            this.lblDispGTotalCustUnits.Text = "cust / gallon";
            // 
            // txtDispGTotalConvFactor
            // 
            this.txtDispGTotalConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispGTotalConvFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispGTotalConvFactor.Location = new System.Drawing.Point(14, 142);
            this.txtDispGTotalConvFactor.Name = "txtDispGTotalConvFactor";
            this.txtDispGTotalConvFactor.Size = new System.Drawing.Size(87, 22);
            this.txtDispGTotalConvFactor.TabIndex = 36;
            this.txtDispGTotalConvFactor.Text = "0.5";
            this.txtDispGTotalConvFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispGTotalConvFactor_KeyPress);
            this.txtDispGTotalConvFactor.Leave += new System.EventHandler(this.txtDispGTotalConvFactor_Leave);
            // 
            // lblDispGTotalConvFactor
            // 
            this.lblDispGTotalConvFactor.AutoSize = true;
            this.lblDispGTotalConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispGTotalConvFactor.Location = new System.Drawing.Point(14, 123);
            this.lblDispGTotalConvFactor.Name = "lblDispGTotalConvFactor";
            this.lblDispGTotalConvFactor.Size = new System.Drawing.Size(109, 16);
            this.lblDispGTotalConvFactor.TabIndex = 35;
            this.lblDispGTotalConvFactor.Text = "conversion factor";
            // 
            // txtDispGTotalName
            // 
            this.txtDispGTotalName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispGTotalName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispGTotalName.Location = new System.Drawing.Point(14, 98);
            this.txtDispGTotalName.Name = "txtDispGTotalName";
            this.txtDispGTotalName.Size = new System.Drawing.Size(165, 23);
            this.txtDispGTotalName.TabIndex = 34;
            this.txtDispGTotalName.Text = "bottles";
            this.txtDispGTotalName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispGTotalName_KeyPress);
            this.txtDispGTotalName.Leave += new System.EventHandler(this.txtDispGTotalName_Leave);
            // 
            // lblDispGTotalName
            // 
            this.lblDispGTotalName.AutoSize = true;
            this.lblDispGTotalName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispGTotalName.Location = new System.Drawing.Point(14, 78);
            this.lblDispGTotalName.Name = "lblDispGTotalName";
            this.lblDispGTotalName.Size = new System.Drawing.Size(64, 16);
            this.lblDispGTotalName.TabIndex = 33;
            this.lblDispGTotalName.Text = "unit name";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(14, 34);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(27, 16);
            this.label62.TabIndex = 30;
            this.label62.Text = "unit";
            // 
            // panDispGTotal
            // 
            this.panDispGTotal.AutoSize = true;
            this.panDispGTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panDispGTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.panDispGTotal.Location = new System.Drawing.Point(10, 8);
            this.panDispGTotal.Name = "panDispGTotal";
            this.panDispGTotal.Size = new System.Drawing.Size(97, 24);
            this.panDispGTotal.TabIndex = 9;
            this.panDispGTotal.Text = "grand total";
            // 
            // panDispTotal
            // 
            this.panDispTotal.Controls.Add(this.cboTotalX);
            this.panDispTotal.Controls.Add(this.cboDispTotalUnits);
            this.panDispTotal.Controls.Add(this.label12);
            this.panDispTotal.Controls.Add(this.cboTotalDP);
            this.panDispTotal.Controls.Add(this.label67);
            this.panDispTotal.Controls.Add(this.lblDispTotalCustUnits);
            this.panDispTotal.Controls.Add(this.txtDispTotalConvFactor);
            this.panDispTotal.Controls.Add(this.lblDispTotalConvFactor);
            this.panDispTotal.Controls.Add(this.txtDispTotalName);
            this.panDispTotal.Controls.Add(this.lblDispTotalName);
            this.panDispTotal.Controls.Add(this.label57);
            this.panDispTotal.Controls.Add(this.label39);
            this.panDispTotal.Location = new System.Drawing.Point(478, 62);
            this.panDispTotal.Name = "panDispTotal";
            this.panDispTotal.Size = new System.Drawing.Size(192, 221);
            this.panDispTotal.TabIndex = 14;
            // 
            // cboTotalX
            // 
            this.cboTotalX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTotalX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTotalX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboTotalX.FormattingEnabled = true;
            this.cboTotalX.Location = new System.Drawing.Point(107, 53);
            this.cboTotalX.Name = "cboTotalX";
            this.cboTotalX.Size = new System.Drawing.Size(71, 24);
            this.cboTotalX.TabIndex = 36;
            this.cboTotalX.SelectionChangeCommitted += new System.EventHandler(this.cboTotalX_SelectionChangeCommitted);
            // 
            // cboDispTotalUnits
            // 
            this.cboDispTotalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispTotalUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDispTotalUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboDispTotalUnits.FormattingEnabled = true;
            this.cboDispTotalUnits.Items.AddRange(new object[] {
                        "custom",
                        "gallon",
                        "liter",
                        "imp gallon",
                        "cubic meter",
                        "barrel",
                        "bushel",
                        "cubic yard",
                        "cubic feet",
                        "cubic inch",
                        "liquid barrel",
                        "beer barrels",
                        "hectoliter"});
            this.cboDispTotalUnits.Location = new System.Drawing.Point(14, 53);
            this.cboDispTotalUnits.Name = "cboDispTotalUnits";
            this.cboDispTotalUnits.Size = new System.Drawing.Size(81, 24);
            this.cboDispTotalUnits.TabIndex = 22;
            this.cboDispTotalUnits.SelectionChangeCommitted += new System.EventHandler(this.cboDispTotalUnits_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label12.Location = new System.Drawing.Point(96, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "x";
            // 
            // cboTotalDP
            // 
            this.cboTotalDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTotalDP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboTotalDP.FormattingEnabled = true;
            this.cboTotalDP.Items.AddRange(new object[] {
                        "00000000",
                        "1111111.1",
                        "222222.22",
                        "33333.333",
                        "4444.4444",
                        "555.55555",
                        "66.666666",
                        "7.7777777"});
            this.cboTotalDP.Location = new System.Drawing.Point(14, 187);
            this.cboTotalDP.Name = "cboTotalDP";
            this.cboTotalDP.Size = new System.Drawing.Size(165, 24);
            this.cboTotalDP.TabIndex = 34;
            this.cboTotalDP.Text = "00000.00";
            this.cboTotalDP.SelectionChangeCommitted += new System.EventHandler(this.cboTotalDP_SelectionChangeCommitted_1);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(14, 168);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(87, 16);
            this.label67.TabIndex = 35;
            this.label67.Text = "decimal point";
            // 
            // lblDispTotalCustUnits
            // 
            this.lblDispTotalCustUnits.AutoSize = true;
            this.lblDispTotalCustUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispTotalCustUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblDispTotalCustUnits.Location = new System.Drawing.Point(103, 150);
            this.lblDispTotalCustUnits.Name = "lblDispTotalCustUnits";
            this.lblDispTotalCustUnits.Size = new System.Drawing.Size(66, 13);
            this.lblDispTotalCustUnits.TabIndex = 28;
            this.lblDispTotalCustUnits.Text = "cust / gallon";
            // 
            // txtDispTotalConvFactor
            // 
            this.txtDispTotalConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispTotalConvFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispTotalConvFactor.Location = new System.Drawing.Point(14, 142);
            this.txtDispTotalConvFactor.Name = "txtDispTotalConvFactor";
            this.txtDispTotalConvFactor.Size = new System.Drawing.Size(87, 22);
            this.txtDispTotalConvFactor.TabIndex = 27;
            this.txtDispTotalConvFactor.Text = "0.5";
            this.txtDispTotalConvFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispTotalConvFactor_KeyPress);
            this.txtDispTotalConvFactor.Leave += new System.EventHandler(this.txtDispTotalConvFactor_Leave);
            // 
            // lblDispTotalConvFactor
            // 
            this.lblDispTotalConvFactor.AutoSize = true;
            this.lblDispTotalConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispTotalConvFactor.Location = new System.Drawing.Point(14, 123);
            this.lblDispTotalConvFactor.Name = "lblDispTotalConvFactor";
            this.lblDispTotalConvFactor.Size = new System.Drawing.Size(109, 16);
            this.lblDispTotalConvFactor.TabIndex = 26;
            this.lblDispTotalConvFactor.Text = "conversion factor";
            // 
            // txtDispTotalName
            // 
            this.txtDispTotalName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispTotalName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispTotalName.Location = new System.Drawing.Point(14, 98);
            this.txtDispTotalName.Name = "txtDispTotalName";
            this.txtDispTotalName.Size = new System.Drawing.Size(165, 23);
            this.txtDispTotalName.TabIndex = 25;
            this.txtDispTotalName.Text = "bottles";
            this.txtDispTotalName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispTotalName_KeyPress);
            this.txtDispTotalName.Leave += new System.EventHandler(this.txtDispTotalName_Leave);
            // 
            // lblDispTotalName
            // 
            this.lblDispTotalName.AutoSize = true;
            this.lblDispTotalName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispTotalName.Location = new System.Drawing.Point(14, 78);
            this.lblDispTotalName.Name = "lblDispTotalName";
            this.lblDispTotalName.Size = new System.Drawing.Size(64, 16);
            this.lblDispTotalName.TabIndex = 24;
            this.lblDispTotalName.Text = "unit name";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(14, 34);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(27, 16);
            this.label57.TabIndex = 21;
            this.label57.Text = "unit";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label39.Location = new System.Drawing.Point(10, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(43, 24);
            this.label39.TabIndex = 9;
            this.label39.Text = "total";
            // 
            // panDispUpper
            // 
            this.panDispUpper.Controls.Add(this.cboUpperDisp);
            this.panDispUpper.Controls.Add(this.label40);
            this.panDispUpper.Location = new System.Drawing.Point(57, 62);
            this.panDispUpper.Name = "panDispUpper";
            this.panDispUpper.Size = new System.Drawing.Size(192, 78);
            this.panDispUpper.TabIndex = 13;
            // 
            // cboUpperDisp
            // 
            this.cboUpperDisp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUpperDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUpperDisp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboUpperDisp.FormattingEnabled = true;
            this.cboUpperDisp.Items.AddRange(new object[] {
                        "rate",
                        "total",
                        "test1",
                        "test2"});
            this.cboUpperDisp.Location = new System.Drawing.Point(14, 42);
            this.cboUpperDisp.Name = "cboUpperDisp";
            this.cboUpperDisp.Size = new System.Drawing.Size(166, 24);
            this.cboUpperDisp.TabIndex = 10;
            this.cboUpperDisp.SelectionChangeCommitted += new System.EventHandler(this.cboUpperDisp_SelectionChangeCommitted);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label40.Location = new System.Drawing.Point(10, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(99, 24);
            this.label40.TabIndex = 9;
            this.label40.Text = "top display";
            // 
            // panDispLower
            // 
            this.panDispLower.AccessibleDescription = "q";
            this.panDispLower.Controls.Add(this.panel1);
            this.panDispLower.Controls.Add(this.cboLowerDisp);
            this.panDispLower.Controls.Add(this.label45);
            this.panDispLower.Location = new System.Drawing.Point(57, 306);
            this.panDispLower.Name = "panDispLower";
            this.panDispLower.Size = new System.Drawing.Size(192, 117);
            this.panDispLower.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radCommasOff);
            this.panel1.Controls.Add(this.radCommasOn);
            this.panel1.Controls.Add(this.label75);
            this.panel1.Location = new System.Drawing.Point(14, 74);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 30);
            this.panel1.TabIndex = 47;
            // 
            // radCommasOff
            // 
            this.radCommasOff.AutoSize = true;
            this.radCommasOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radCommasOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCommasOff.Location = new System.Drawing.Point(115, 2);
            this.radCommasOff.Margin = new System.Windows.Forms.Padding(2);
            this.radCommasOff.Name = "radCommasOff";
            this.radCommasOff.Size = new System.Drawing.Size(42, 21);
            this.radCommasOff.TabIndex = 14;
            this.radCommasOff.TabStop = true;
            this.radCommasOff.Text = "off";
            this.radCommasOff.UseVisualStyleBackColor = true;
            this.radCommasOff.Click += new System.EventHandler(this.radCommasOff_Click);
            // 
            // radCommasOn
            // 
            this.radCommasOn.AutoSize = true;
            this.radCommasOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radCommasOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radCommasOn.Location = new System.Drawing.Point(68, 3);
            this.radCommasOn.Margin = new System.Windows.Forms.Padding(2);
            this.radCommasOn.Name = "radCommasOn";
            this.radCommasOn.Size = new System.Drawing.Size(42, 21);
            this.radCommasOn.TabIndex = 13;
            this.radCommasOn.TabStop = true;
            this.radCommasOn.Text = "on";
            this.radCommasOn.UseVisualStyleBackColor = true;
            this.radCommasOn.Click += new System.EventHandler(this.radCommasOn_Click);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(4, 4);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 17);
            this.label75.TabIndex = 12;
            this.label75.Text = "commas";
            // 
            // cboLowerDisp
            // 
            this.cboLowerDisp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowerDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLowerDisp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboLowerDisp.FormattingEnabled = true;
            this.cboLowerDisp.Items.AddRange(new object[] {
                        "total",
                        "total & units",
                        "total & tag",
                        "total & units & rate units",
                        "grand total",
                        "grand total & units",
                        "grand total & tag",
                        "grand total & units & rate units",
                        "rate",
                        "rate & total units",
                        "rate & units",
                        "rate & tag",
                        "rate units",
                        "total units",
                        "custom tag",
                        "off"});
            this.cboLowerDisp.Location = new System.Drawing.Point(14, 42);
            this.cboLowerDisp.Name = "cboLowerDisp";
            this.cboLowerDisp.Size = new System.Drawing.Size(166, 24);
            this.cboLowerDisp.TabIndex = 11;
            this.cboLowerDisp.SelectionChangeCommitted += new System.EventHandler(this.cboLowerDisp_SelectionChangeCommitted);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.label45.Location = new System.Drawing.Point(10, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(119, 24);
            this.label45.TabIndex = 9;
            this.label45.Text = "lower display";
            // 
            // panDispRate
            // 
            this.panDispRate.Controls.Add(this.cboRateDP);
            this.panDispRate.Controls.Add(this.label69);
            this.panDispRate.Controls.Add(this.lblTimeSlash);
            this.panDispRate.Controls.Add(this.lblDispRateCustUnits);
            this.panDispRate.Controls.Add(this.txtDispRateConvFactor);
            this.panDispRate.Controls.Add(this.lblDispRateConvFactor);
            this.panDispRate.Controls.Add(this.txtDispRateName);
            this.panDispRate.Controls.Add(this.lblDispRateName);
            this.panDispRate.Controls.Add(this.cboDispRateUnits);
            this.panDispRate.Controls.Add(this.label48);
            this.panDispRate.Controls.Add(this.cboDispRateTime);
            this.panDispRate.Controls.Add(this.lblRateDisp);
            this.panDispRate.Location = new System.Drawing.Point(267, 62);
            this.panDispRate.Name = "panDispRate";
            this.panDispRate.Size = new System.Drawing.Size(192, 221);
            this.panDispRate.TabIndex = 11;
            // 
            // cboRateDP
            // 
            this.cboRateDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRateDP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboRateDP.FormattingEnabled = true;
            this.cboRateDP.Items.AddRange(new object[] {
                        "00000000",
                        "1111111.1",
                        "222222.22",
                        "33333.333",
                        "4444.4444",
                        "555.55555",
                        "66.666666",
                        "7.7777777"});
            this.cboRateDP.Location = new System.Drawing.Point(14, 187);
            this.cboRateDP.Name = "cboRateDP";
            this.cboRateDP.Size = new System.Drawing.Size(165, 24);
            this.cboRateDP.TabIndex = 31;
            this.cboRateDP.Text = "0000.0";
            this.cboRateDP.SelectionChangeCommitted += new System.EventHandler(this.cboRateDP_SelectionChangeCommitted_1);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(14, 168);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(91, 17);
            this.label69.TabIndex = 32;
            this.label69.Text = "decimal point";
            // 
            // lblTimeSlash
            // 
            this.lblTimeSlash.AutoSize = true;
            this.lblTimeSlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSlash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblTimeSlash.Location = new System.Drawing.Point(102, 50);
            this.lblTimeSlash.Name = "lblTimeSlash";
            this.lblTimeSlash.Size = new System.Drawing.Size(15, 24);
            this.lblTimeSlash.TabIndex = 22;
            this.lblTimeSlash.Text = "/";
            // 
            // lblDispRateCustUnits
            // 
            this.lblDispRateCustUnits.AutoSize = true;
            this.lblDispRateCustUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispRateCustUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblDispRateCustUnits.Location = new System.Drawing.Point(110, 150);
            this.lblDispRateCustUnits.Name = "lblDispRateCustUnits";
            this.lblDispRateCustUnits.Size = new System.Drawing.Size(66, 13);
            this.lblDispRateCustUnits.TabIndex = 19;
            this.lblDispRateCustUnits.Text = "cust / gallon";
            this.lblDispRateCustUnits.Visible = false;
            // 
            // txtDispRateConvFactor
            // 
            this.txtDispRateConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispRateConvFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispRateConvFactor.Location = new System.Drawing.Point(14, 142);
            this.txtDispRateConvFactor.MaxLength = 10;
            this.txtDispRateConvFactor.Name = "txtDispRateConvFactor";
            this.txtDispRateConvFactor.Size = new System.Drawing.Size(97, 23);
            this.txtDispRateConvFactor.TabIndex = 18;
            this.txtDispRateConvFactor.Visible = false;
            this.txtDispRateConvFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispRateConvFactor_KeyPress);
            this.txtDispRateConvFactor.Leave += new System.EventHandler(this.txtDispRateConvFactor_Leave);
            // 
            // lblDispRateConvFactor
            // 
            this.lblDispRateConvFactor.AutoSize = true;
            this.lblDispRateConvFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispRateConvFactor.Location = new System.Drawing.Point(14, 123);
            this.lblDispRateConvFactor.Name = "lblDispRateConvFactor";
            this.lblDispRateConvFactor.Size = new System.Drawing.Size(117, 17);
            this.lblDispRateConvFactor.TabIndex = 17;
            this.lblDispRateConvFactor.Text = "conversion factor";
            this.lblDispRateConvFactor.Visible = false;
            // 
            // txtDispRateName
            // 
            this.txtDispRateName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDispRateName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtDispRateName.Location = new System.Drawing.Point(14, 98);
            this.txtDispRateName.Name = "txtDispRateName";
            this.txtDispRateName.Size = new System.Drawing.Size(165, 23);
            this.txtDispRateName.TabIndex = 16;
            this.txtDispRateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDispRateName_KeyPress);
            this.txtDispRateName.Leave += new System.EventHandler(this.txtDispRateName_Leave);
            // 
            // lblDispRateName
            // 
            this.lblDispRateName.AutoSize = true;
            this.lblDispRateName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispRateName.Location = new System.Drawing.Point(14, 78);
            this.lblDispRateName.Name = "lblDispRateName";
            this.lblDispRateName.Size = new System.Drawing.Size(70, 17);
            this.lblDispRateName.TabIndex = 15;
            this.lblDispRateName.Text = "unit name";
            // 
            // cboDispRateUnits
            // 
            this.cboDispRateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispRateUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDispRateUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboDispRateUnits.FormattingEnabled = true;
            this.cboDispRateUnits.Items.AddRange(new object[] {
                        "custom",
                        "gallon",
                        "liter",
                        "imp gallon",
                        "cubic meter",
                        "barrel",
                        "bushel",
                        "cubic yard",
                        "cubic feet",
                        "cubic inch",
                        "liquid barrel",
                        "beer barrels",
                        "hectoliter"});
            this.cboDispRateUnits.Location = new System.Drawing.Point(11, 53);
            this.cboDispRateUnits.Name = "cboDispRateUnits";
            this.cboDispRateUnits.Size = new System.Drawing.Size(88, 25);
            this.cboDispRateUnits.TabIndex = 13;
            this.cboDispRateUnits.SelectionChangeCommitted += new System.EventHandler(this.cboDispRateUnits_SelectionChangeCommitted);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(14, 34);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(31, 17);
            this.label48.TabIndex = 12;
            this.label48.Text = "unit";
            // 
            // cboDispRateTime
            // 
            this.cboDispRateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispRateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDispRateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboDispRateTime.FormattingEnabled = true;
            this.cboDispRateTime.Items.AddRange(new object[] {
                        "second",
                        "minute",
                        "hour",
                        "day"});
            this.cboDispRateTime.Location = new System.Drawing.Point(119, 53);
            this.cboDispRateTime.Name = "cboDispRateTime";
            this.cboDispRateTime.Size = new System.Drawing.Size(59, 25);
            this.cboDispRateTime.TabIndex = 10;
            this.cboDispRateTime.SelectionChangeCommitted += new System.EventHandler(this.cboDispRateTime_SelectionChangeCommitted);
            // 
            // lblRateDisp
            // 
            this.lblRateDisp.AutoSize = true;
            this.lblRateDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateDisp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.lblRateDisp.Location = new System.Drawing.Point(10, 8);
            this.lblRateDisp.Name = "lblRateDisp";
            this.lblRateDisp.Size = new System.Drawing.Size(41, 24);
            this.lblRateDisp.TabIndex = 9;
            this.lblRateDisp.Text = "rate";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(46, 10);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(123, 37);
            this.label38.TabIndex = 8;
            this.label38.Text = "display";
            // 
            // panPulseOutScreen
            // 
            this.panPulseOutScreen.Controls.Add(this.lblPOSource);
            this.panPulseOutScreen.Controls.Add(this.label44);
            this.panPulseOutScreen.Controls.Add(this.panPOut2);
            this.panPulseOutScreen.Controls.Add(this.panPOut1);
            this.panPulseOutScreen.Controls.Add(this.label71);
            this.panPulseOutScreen.Location = new System.Drawing.Point(1203, 540);
            this.panPulseOutScreen.Name = "panPulseOutScreen";
            this.panPulseOutScreen.Size = new System.Drawing.Size(960, 490);
            this.panPulseOutScreen.TabIndex = 13;
            this.panPulseOutScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.panPulseOutScreen_Paint);
            // 
            // lblPOSource
            // 
            this.lblPOSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOSource.Location = new System.Drawing.Point(160, 466);
            this.lblPOSource.Name = "lblPOSource";
            this.lblPOSource.Size = new System.Drawing.Size(443, 16);
            this.lblPOSource.TabIndex = 64;
            this.lblPOSource.Text = "Meter config";
            this.lblPOSource.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(160, 450);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(69, 13);
            this.label44.TabIndex = 63;
            this.label44.Text = "Configuration";
            this.label44.Visible = false;
            // 
            // panPOut2
            // 
            this.panPOut2.Controls.Add(this.panOC2Timer);
            this.panPOut2.Controls.Add(this.panOC2Manual);
            this.panPOut2.Controls.Add(this.panOC2Interval);
            this.panPOut2.Controls.Add(this.panOC2Clock);
            this.panPOut2.Controls.Add(this.panPOut2ResetAction);
            this.panPOut2.Controls.Add(this.panOC2CountFactor);
            this.panPOut2.Controls.Add(this.panOC2AlarmFlags);
            this.panPOut2.Controls.Add(this.panOC2Delay);
            this.panPOut2.Controls.Add(this.panOC2Alarm);
            this.panPOut2.Controls.Add(this.txtPOutMessage2);
            this.panPOut2.Controls.Add(this.lblPOutMessage2);
            this.panPOut2.Controls.Add(this.chkPOutMessage2);
            this.panPOut2.Controls.Add(this.cboPOutFunction2);
            this.panPOut2.Controls.Add(this.lblPOutFunction2);
            this.panPOut2.Controls.Add(this.cboPOutType2);
            this.panPOut2.Controls.Add(this.label98);
            this.panPOut2.Controls.Add(this.cboPOutAlarm2);
            this.panPOut2.Controls.Add(this.label99);
            this.panPOut2.Location = new System.Drawing.Point(490, 54);
            this.panPOut2.Name = "panPOut2";
            this.panPOut2.Size = new System.Drawing.Size(414, 381);
            this.panPOut2.TabIndex = 14;
            // 
            // panOC2Timer
            // 
            this.panOC2Timer.Controls.Add(this.panOC2OffTimer);
            this.panOC2Timer.Controls.Add(this.panOC2OnTimer);
            this.panOC2Timer.Location = new System.Drawing.Point(277, 146);
            this.panOC2Timer.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Timer.Name = "panOC2Timer";
            this.panOC2Timer.Size = new System.Drawing.Size(116, 89);
            this.panOC2Timer.TabIndex = 79;
            this.panOC2Timer.Visible = false;
            // 
            // panOC2OffTimer
            // 
            this.panOC2OffTimer.Controls.Add(this.label247);
            this.panOC2OffTimer.Controls.Add(this.label248);
            this.panOC2OffTimer.Controls.Add(this.txtPOutTimerOff2);
            this.panOC2OffTimer.Location = new System.Drawing.Point(1, 1);
            this.panOC2OffTimer.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2OffTimer.Name = "panOC2OffTimer";
            this.panOC2OffTimer.Size = new System.Drawing.Size(106, 42);
            this.panOC2OffTimer.TabIndex = 66;
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label247.Location = new System.Drawing.Point(80, 23);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(24, 13);
            this.label247.TabIndex = 71;
            this.label247.Text = "sec";
            // 
            // label248
            // 
            this.label248.AutoSize = true;
            this.label248.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label248.Location = new System.Drawing.Point(1, 1);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(49, 16);
            this.label248.TabIndex = 68;
            this.label248.Text = "off time";
            // 
            // txtPOutTimerOff2
            // 
            this.txtPOutTimerOff2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOutTimerOff2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtPOutTimerOff2.Location = new System.Drawing.Point(2, 18);
            this.txtPOutTimerOff2.Name = "txtPOutTimerOff2";
            this.txtPOutTimerOff2.Size = new System.Drawing.Size(78, 22);
            this.txtPOutTimerOff2.TabIndex = 69;
            this.txtPOutTimerOff2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutTimerOff2_KeyPress);
            this.txtPOutTimerOff2.Leave += new System.EventHandler(this.txtPOutTimerOff2_Leave);
            // 
            // panOC2OnTimer
            // 
            this.panOC2OnTimer.Controls.Add(this.label249);
            this.panOC2OnTimer.Controls.Add(this.label250);
            this.panOC2OnTimer.Controls.Add(this.txtPOutTimerOn2);
            this.panOC2OnTimer.Location = new System.Drawing.Point(1, 45);
            this.panOC2OnTimer.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2OnTimer.Name = "panOC2OnTimer";
            this.panOC2OnTimer.Size = new System.Drawing.Size(106, 40);
            this.panOC2OnTimer.TabIndex = 66;
            // 
            // label249
            // 
            this.label249.AutoSize = true;
            this.label249.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label249.Location = new System.Drawing.Point(1, 1);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(50, 16);
            this.label249.TabIndex = 66;
            this.label249.Text = "on time";
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label250.Location = new System.Drawing.Point(80, 23);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(24, 13);
            this.label250.TabIndex = 70;
            this.label250.Text = "sec";
            // 
            // txtPOutTimerOn2
            // 
            this.txtPOutTimerOn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOutTimerOn2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtPOutTimerOn2.Location = new System.Drawing.Point(2, 18);
            this.txtPOutTimerOn2.Name = "txtPOutTimerOn2";
            this.txtPOutTimerOn2.Size = new System.Drawing.Size(78, 22);
            this.txtPOutTimerOn2.TabIndex = 67;
            this.txtPOutTimerOn2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutTimerOn2_KeyPress);
            this.txtPOutTimerOn2.Leave += new System.EventHandler(this.txtPOutTimerOn2_Leave);
            // 
            // panOC2Manual
            // 
            this.panOC2Manual.Controls.Add(this.radPOutManOff2);
            this.panOC2Manual.Controls.Add(this.radPOutManOn2);
            this.panOC2Manual.Location = new System.Drawing.Point(18, 164);
            this.panOC2Manual.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Manual.Name = "panOC2Manual";
            this.panOC2Manual.Size = new System.Drawing.Size(125, 24);
            this.panOC2Manual.TabIndex = 83;
            this.panOC2Manual.Visible = false;
            // 
            // radPOutManOff2
            // 
            this.radPOutManOff2.AutoCheck = false;
            this.radPOutManOff2.AutoSize = true;
            this.radPOutManOff2.Location = new System.Drawing.Point(76, 4);
            this.radPOutManOff2.Margin = new System.Windows.Forms.Padding(2);
            this.radPOutManOff2.Name = "radPOutManOff2";
            this.radPOutManOff2.Size = new System.Drawing.Size(37, 17);
            this.radPOutManOff2.TabIndex = 59;
            this.radPOutManOff2.TabStop = true;
            this.radPOutManOff2.Text = "off";
            this.radPOutManOff2.UseVisualStyleBackColor = true;
            this.radPOutManOff2.Click += new System.EventHandler(this.radPOutManOff2_Click);
            // 
            // radPOutManOn2
            // 
            this.radPOutManOn2.AutoCheck = false;
            this.radPOutManOn2.AutoSize = true;
            this.radPOutManOn2.Location = new System.Drawing.Point(9, 4);
            this.radPOutManOn2.Margin = new System.Windows.Forms.Padding(2);
            this.radPOutManOn2.Name = "radPOutManOn2";
            this.radPOutManOn2.Size = new System.Drawing.Size(37, 17);
            this.radPOutManOn2.TabIndex = 58;
            this.radPOutManOn2.TabStop = true;
            this.radPOutManOn2.Text = "on";
            this.radPOutManOn2.UseVisualStyleBackColor = true;
            this.radPOutManOn2.Click += new System.EventHandler(this.radPOutManOn2_Click);
            // 
            // panOC2Interval
            // 
            this.panOC2Interval.Controls.Add(this.label239);
            this.panOC2Interval.Controls.Add(this.label240);
            this.panOC2Interval.Controls.Add(this.label158);
            this.panOC2Interval.Location = new System.Drawing.Point(194, 280);
            this.panOC2Interval.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Interval.Name = "panOC2Interval";
            this.panOC2Interval.Size = new System.Drawing.Size(152, 91);
            this.panOC2Interval.TabIndex = 82;
            this.panOC2Interval.Visible = false;
            // 
            // label239
            // 
            this.label239.AutoSize = true;
            this.label239.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label239.Location = new System.Drawing.Point(80, 70);
            this.label239.Name = "label239";
            this.label239.Size = new System.Drawing.Size(24, 13);
            this.label239.TabIndex = 91;
            this.label239.Text = "sec";
            // 
            // label240
            // 
            this.label240.AutoSize = true;
            this.label240.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label240.Location = new System.Drawing.Point(1, 44);
            this.label240.Name = "label240";
            this.label240.Size = new System.Drawing.Size(92, 16);
            this.label240.TabIndex = 90;
            this.label240.Text = "alarm duration";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label158.Location = new System.Drawing.Point(1, 1);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(87, 16);
            this.label158.TabIndex = 85;
            this.label158.Text = "alarm interval";
            // 
            // panOC2Clock
            // 
            this.panOC2Clock.Controls.Add(this.label235);
            this.panOC2Clock.Controls.Add(this.label236);
            this.panOC2Clock.Controls.Add(this.label122);
            this.panOC2Clock.Location = new System.Drawing.Point(70, 191);
            this.panOC2Clock.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Clock.Name = "panOC2Clock";
            this.panOC2Clock.Size = new System.Drawing.Size(273, 172);
            this.panOC2Clock.TabIndex = 81;
            this.panOC2Clock.Visible = false;
            // 
            // label235
            // 
            this.label235.AutoSize = true;
            this.label235.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label235.Location = new System.Drawing.Point(216, 147);
            this.label235.Name = "label235";
            this.label235.Size = new System.Drawing.Size(24, 13);
            this.label235.TabIndex = 90;
            this.label235.Text = "sec";
            // 
            // label236
            // 
            this.label236.AutoSize = true;
            this.label236.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label236.Location = new System.Drawing.Point(44, 146);
            this.label236.Name = "label236";
            this.label236.Size = new System.Drawing.Size(92, 16);
            this.label236.TabIndex = 89;
            this.label236.Text = "alarm duration";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new System.Drawing.Point(60, 8);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(149, 16);
            this.label122.TabIndex = 85;
            this.label122.Text = "alarm clock - day && time";
            // 
            // panPOut2ResetAction
            // 
            this.panPOut2ResetAction.Controls.Add(this.label77);
            this.panPOut2ResetAction.Controls.Add(this.cboPOutResetAction2);
            this.panPOut2ResetAction.Location = new System.Drawing.Point(318, 83);
            this.panPOut2ResetAction.Margin = new System.Windows.Forms.Padding(2);
            this.panPOut2ResetAction.Name = "panPOut2ResetAction";
            this.panPOut2ResetAction.Size = new System.Drawing.Size(142, 42);
            this.panPOut2ResetAction.TabIndex = 80;
            this.panPOut2ResetAction.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(0, 0);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(76, 16);
            this.label77.TabIndex = 55;
            this.label77.Text = "reset action";
            // 
            // cboPOutResetAction2
            // 
            this.cboPOutResetAction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPOutResetAction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPOutResetAction2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.cboPOutResetAction2.FormattingEnabled = true;
            this.cboPOutResetAction2.Items.AddRange(new object[] {
                        "automatic",
                        "auto  & manual",
                        "latch",
                        "latch with clear"});
            this.cboPOutResetAction2.Location = new System.Drawing.Point(1, 17);
            this.cboPOutResetAction2.Name = "cboPOutResetAction2";
            this.cboPOutResetAction2.Size = new System.Drawing.Size(137, 24);
            this.cboPOutResetAction2.TabIndex = 56;
            this.cboPOutResetAction2.SelectionChangeCommitted += new System.EventHandler(this.cboPOutResetAction2_SelectionChangeCommitted);
            // 
            // panOC2CountFactor
            // 
            this.panOC2CountFactor.Controls.Add(this.lblPOutCount2);
            this.panOC2CountFactor.Controls.Add(this.txtPOutCount2);
            this.panOC2CountFactor.Controls.Add(this.lblOC2CountU);
            this.panOC2CountFactor.Location = new System.Drawing.Point(50, 124);
            this.panOC2CountFactor.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2CountFactor.Name = "panOC2CountFactor";
            this.panOC2CountFactor.Size = new System.Drawing.Size(157, 40);
            this.panOC2CountFactor.TabIndex = 66;
            this.panOC2CountFactor.Visible = false;
            // 
            // lblPOutCount2
            // 
            this.lblPOutCount2.AutoSize = true;
            this.lblPOutCount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOutCount2.Location = new System.Drawing.Point(0, 0);
            this.lblPOutCount2.Name = "lblPOutCount2";
            this.lblPOutCount2.Size = new System.Drawing.Size(65, 16);
            this.lblPOutCount2.TabIndex = 37;
            this.lblPOutCount2.Text = "rate count";
            // 
            // txtPOutCount2
            // 
            this.txtPOutCount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOutCount2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtPOutCount2.Location = new System.Drawing.Point(1, 17);
            this.txtPOutCount2.Name = "txtPOutCount2";
            this.txtPOutCount2.Size = new System.Drawing.Size(85, 22);
            this.txtPOutCount2.TabIndex = 38;
            this.txtPOutCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutCount2_KeyPress);
            this.txtPOutCount2.Leave += new System.EventHandler(this.txtPOutCount2_Leave);
            // 
            // lblOC2CountU
            // 
            this.lblOC2CountU.AutoSize = true;
            this.lblOC2CountU.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOC2CountU.Location = new System.Drawing.Point(88, 22);
            this.lblOC2CountU.Name = "lblOC2CountU";
            this.lblOC2CountU.Size = new System.Drawing.Size(22, 13);
            this.lblOC2CountU.TabIndex = 77;
            this.lblOC2CountU.Text = "Hz";
            this.lblOC2CountU.Visible = false;
            // 
            // panOC2AlarmFlags
            // 
            this.panOC2AlarmFlags.Controls.Add(this.label113);
            this.panOC2AlarmFlags.Controls.Add(this.chkPOutFailSafe2);
            this.panOC2AlarmFlags.Controls.Add(this.chkPOutADRed2);
            this.panOC2AlarmFlags.Controls.Add(this.chkPOutADFlash2);
            this.panOC2AlarmFlags.Location = new System.Drawing.Point(239, 213);
            this.panOC2AlarmFlags.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2AlarmFlags.Name = "panOC2AlarmFlags";
            this.panOC2AlarmFlags.Size = new System.Drawing.Size(146, 80);
            this.panOC2AlarmFlags.TabIndex = 79;
            this.panOC2AlarmFlags.Visible = false;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new System.Drawing.Point(0, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(41, 16);
            this.label113.TabIndex = 68;
            this.label113.Text = "alarm";
            // 
            // chkPOutFailSafe2
            // 
            this.chkPOutFailSafe2.AutoCheck = false;
            this.chkPOutFailSafe2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPOutFailSafe2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOutFailSafe2.Location = new System.Drawing.Point(6, 18);
            this.chkPOutFailSafe2.Margin = new System.Windows.Forms.Padding(2);
            this.chkPOutFailSafe2.Name = "chkPOutFailSafe2";
            this.chkPOutFailSafe2.Size = new System.Drawing.Size(122, 19);
            this.chkPOutFailSafe2.TabIndex = 69;
            this.chkPOutFailSafe2.Text = "failsafe";
            this.chkPOutFailSafe2.UseVisualStyleBackColor = true;
            this.chkPOutFailSafe2.Click += new System.EventHandler(this.chkPOutFailSafe2_Click);
            // 
            // chkPOutADRed2
            // 
            this.chkPOutADRed2.AutoCheck = false;
            this.chkPOutADRed2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPOutADRed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOutADRed2.Location = new System.Drawing.Point(6, 38);
            this.chkPOutADRed2.Margin = new System.Windows.Forms.Padding(2);
            this.chkPOutADRed2.Name = "chkPOutADRed2";
            this.chkPOutADRed2.Size = new System.Drawing.Size(122, 19);
            this.chkPOutADRed2.TabIndex = 70;
            this.chkPOutADRed2.Text = "red backlight";
            this.chkPOutADRed2.UseVisualStyleBackColor = true;
            this.chkPOutADRed2.Click += new System.EventHandler(this.chkPOutADRed2_Click);
            // 
            // chkPOutADFlash2
            // 
            this.chkPOutADFlash2.AutoCheck = false;
            this.chkPOutADFlash2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPOutADFlash2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOutADFlash2.Location = new System.Drawing.Point(6, 58);
            this.chkPOutADFlash2.Margin = new System.Windows.Forms.Padding(2);
            this.chkPOutADFlash2.Name = "chkPOutADFlash2";
            this.chkPOutADFlash2.Size = new System.Drawing.Size(122, 19);
            this.chkPOutADFlash2.TabIndex = 72;
            this.chkPOutADFlash2.Text = "flash display ";
            this.chkPOutADFlash2.UseVisualStyleBackColor = true;
            this.chkPOutADFlash2.Click += new System.EventHandler(this.chkPOutADFlash2_Click);
            // 
            // panOC2Delay
            // 
            this.panOC2Delay.Controls.Add(this.txtPOutOnDelay2);
            this.panOC2Delay.Controls.Add(this.lblPOutOnDelayU2);
            this.panOC2Delay.Controls.Add(this.txtPOutOffDelay2);
            this.panOC2Delay.Controls.Add(this.lblPOutOffDelayU2);
            this.panOC2Delay.Controls.Add(this.lblPOutOffDelay2);
            this.panOC2Delay.Controls.Add(this.lblPOutOnDelay2);
            this.panOC2Delay.Location = new System.Drawing.Point(261, 165);
            this.panOC2Delay.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Delay.Name = "panOC2Delay";
            this.panOC2Delay.Size = new System.Drawing.Size(126, 86);
            this.panOC2Delay.TabIndex = 65;
            this.panOC2Delay.Visible = false;
            // 
            // txtPOutOnDelay2
            // 
            this.txtPOutOnDelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOutOnDelay2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtPOutOnDelay2.Location = new System.Drawing.Point(2, 18);
            this.txtPOutOnDelay2.Name = "txtPOutOnDelay2";
            this.txtPOutOnDelay2.Size = new System.Drawing.Size(78, 22);
            this.txtPOutOnDelay2.TabIndex = 62;
            this.txtPOutOnDelay2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutOnDelay2_KeyPress);
            this.txtPOutOnDelay2.Leave += new System.EventHandler(this.txtPOutOnDelay2_Leave);
            // 
            // lblPOutOnDelayU2
            // 
            this.lblPOutOnDelayU2.AutoSize = true;
            this.lblPOutOnDelayU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOutOnDelayU2.Location = new System.Drawing.Point(80, 22);
            this.lblPOutOnDelayU2.Name = "lblPOutOnDelayU2";
            this.lblPOutOnDelayU2.Size = new System.Drawing.Size(24, 13);
            this.lblPOutOnDelayU2.TabIndex = 66;
            this.lblPOutOnDelayU2.Text = "sec";
            // 
            // txtPOutOffDelay2
            // 
            this.txtPOutOffDelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOutOffDelay2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(186)))));
            this.txtPOutOffDelay2.Location = new System.Drawing.Point(2, 62);
            this.txtPOutOffDelay2.Name = "txtPOutOffDelay2";
            this.txtPOutOffDelay2.Size = new System.Drawing.Size(78, 22);
            this.txtPOutOffDelay2.TabIndex = 64;
            this.txtPOutOffDelay2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPOutOffDelay2_KeyPress);
            this.txtPOutOffDelay2.Leave += new System.EventHandler(this.txtPOutOffDelay2_Leave);
            // 
            // lblPOutOffDelayU2
            // 
            this.lblPOutOffDelayU2.AutoSize = true;
            this.lblPOutOffDelayU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOutOffDelayU2.Location = new System.Drawing.Point(80, 66);
            this.lblPOutOffDelayU2.Name = "lblPOutOffDelayU2";
            this.lblPOutOffDelayU2.Size = new System.Drawing.Size(24, 13);
            this.lblPOutOffDelayU2.TabIndex = 67;
            this.lblPOutOffDelayU2.Text = "sec";
            // 
            // lblPOutOffDelay2
            // 
            this.lblPOutOffDelay2.AutoSize = true;
            this.lblPOutOffDelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOutOffDelay2.Location = new System.Drawing.Point(0, 44);
            this.lblPOutOffDelay2.Name = "lblPOutOffDelay2";
            this.lblPOutOffDelay2.Size = new System.Drawing.Size(58, 16);
            this.lblPOutOffDelay2.TabIndex = 63;
            this.lblPOutOffDelay2.Text = "off delay";
            // 
            // lblPOutOnDelay2
            // 
            this.lblPOutOnDelay2.AutoSize = true;
            this.lblPOutOnDelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOutOnDelay2.Location = new System.Drawing.Point(0, 0);
            this.lblPOutOnDelay2.Name = "lblPOutOnDelay2";
            this.lblPOutOnDelay2.Size = new System.Drawing.Size(59, 16);
            this.lblPOutOnDelay2.TabIndex = 61;
            this.lblPOutOnDelay2.Text = "on delay";
            // 
            // panOC2Alarm
            // 
            this.panOC2Alarm.Controls.Add(this.lblPOutSet2);
            this.panOC2Alarm.Controls.Add(this.txtPOutSet2);
            this.panOC2Alarm.Controls.Add(this.lblPOutReset2);
            this.panOC2Alarm.Controls.Add(this.txtPOutReset2);
            this.panOC2Alarm.Controls.Add(this.lblPOutResetU2);
            this.panOC2Alarm.Controls.Add(this.lblPOutSetU2);
            this.panOC2Alarm.Location = new System.Drawing.Point(287, 114);
            this.panOC2Alarm.Margin = new System.Windows.Forms.Padding(2);
            this.panOC2Alarm.Name = "panOC2Alarm";
            this.panOC2Alarm.Size = new System.Drawing.Size(157, 86);
            this.panOC2Alarm.TabIndex = 65;
        }
    }
}
