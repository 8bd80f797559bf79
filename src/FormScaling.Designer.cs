namespace Athena
{
    partial class FormScaling
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkBoxPointVals = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelYaxis = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBoxMaxPointsTotalAccum = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBoxMaxPointsAccum = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBoxMaxMultTotalAccum = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBoxMaxQSOTotalAccum = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBoxMaxScoreTotalAccum = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBoxMaxMultAccum = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBoxMaxQSOAccum = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBoxMaxScoreAccum = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtBoxMaxPointsTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBoxMaxPointsBand = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBoxMaxMultTotal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBoxMaxQSOTotal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBoxMaxScoreTotal = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBoxMaxMultBand = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBoxMaxQSOBand = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxMaxScoreBand = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnYaxisManual = new System.Windows.Forms.RadioButton();
            this.rbtnYaxisAuto = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panelXaxis = new System.Windows.Forms.Panel();
            this.PickerEndDateTime = new System.Windows.Forms.DateTimePicker();
            this.PickerStartDateTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtnManualDateTime = new System.Windows.Forms.RadioButton();
            this.rbtnAllFullDay = new System.Windows.Forms.RadioButton();
            this.rbtnThisFullDay = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnAllBands = new System.Windows.Forms.RadioButton();
            this.rbtnThisBand = new System.Windows.Forms.RadioButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelYaxis.SuspendLayout();
            this.panelXaxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // chkBoxPointVals
            // 
            this.chkBoxPointVals.AutoSize = true;
            this.chkBoxPointVals.Location = new System.Drawing.Point(18, 535);
            this.chkBoxPointVals.Name = "chkBoxPointVals";
            this.chkBoxPointVals.Size = new System.Drawing.Size(113, 17);
            this.chkBoxPointVals.TabIndex = 39;
            this.chkBoxPointVals.Text = "Show point values";
            this.chkBoxPointVals.UseVisualStyleBackColor = true;
            this.chkBoxPointVals.CheckedChanged += new System.EventHandler(this.chkBoxPointVals_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 557);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 38;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(103, 557);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelYaxis
            // 
            this.panelYaxis.Controls.Add(this.label24);
            this.panelYaxis.Controls.Add(this.label23);
            this.panelYaxis.Controls.Add(this.label22);
            this.panelYaxis.Controls.Add(this.label21);
            this.panelYaxis.Controls.Add(this.txtBoxMaxPointsTotalAccum);
            this.panelYaxis.Controls.Add(this.label13);
            this.panelYaxis.Controls.Add(this.txtBoxMaxPointsAccum);
            this.panelYaxis.Controls.Add(this.label14);
            this.panelYaxis.Controls.Add(this.txtBoxMaxMultTotalAccum);
            this.panelYaxis.Controls.Add(this.label15);
            this.panelYaxis.Controls.Add(this.txtBoxMaxQSOTotalAccum);
            this.panelYaxis.Controls.Add(this.label16);
            this.panelYaxis.Controls.Add(this.txtBoxMaxScoreTotalAccum);
            this.panelYaxis.Controls.Add(this.label17);
            this.panelYaxis.Controls.Add(this.txtBoxMaxMultAccum);
            this.panelYaxis.Controls.Add(this.label18);
            this.panelYaxis.Controls.Add(this.txtBoxMaxQSOAccum);
            this.panelYaxis.Controls.Add(this.label19);
            this.panelYaxis.Controls.Add(this.txtBoxMaxScoreAccum);
            this.panelYaxis.Controls.Add(this.label20);
            this.panelYaxis.Controls.Add(this.txtBoxMaxPointsTotal);
            this.panelYaxis.Controls.Add(this.label11);
            this.panelYaxis.Controls.Add(this.txtBoxMaxPointsBand);
            this.panelYaxis.Controls.Add(this.label12);
            this.panelYaxis.Controls.Add(this.txtBoxMaxMultTotal);
            this.panelYaxis.Controls.Add(this.label8);
            this.panelYaxis.Controls.Add(this.txtBoxMaxQSOTotal);
            this.panelYaxis.Controls.Add(this.label9);
            this.panelYaxis.Controls.Add(this.txtBoxMaxScoreTotal);
            this.panelYaxis.Controls.Add(this.label10);
            this.panelYaxis.Controls.Add(this.txtBoxMaxMultBand);
            this.panelYaxis.Controls.Add(this.label7);
            this.panelYaxis.Controls.Add(this.txtBoxMaxQSOBand);
            this.panelYaxis.Controls.Add(this.label6);
            this.panelYaxis.Controls.Add(this.txtBoxMaxScoreBand);
            this.panelYaxis.Controls.Add(this.label5);
            this.panelYaxis.Controls.Add(this.rbtnYaxisManual);
            this.panelYaxis.Controls.Add(this.rbtnYaxisAuto);
            this.panelYaxis.Controls.Add(this.label2);
            this.panelYaxis.Location = new System.Drawing.Point(16, 204);
            this.panelYaxis.Name = "panelYaxis";
            this.panelYaxis.Size = new System.Drawing.Size(485, 325);
            this.panelYaxis.TabIndex = 65;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(379, 203);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 13);
            this.label24.TabIndex = 103;
            this.label24.Text = "Accumulated";
            this.label24.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(157, 203);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(69, 13);
            this.label23.TabIndex = 102;
            this.label23.Text = "Accumulated";
            this.label23.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(396, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 13);
            this.label22.TabIndex = 101;
            this.label22.Text = "Hourly";
            this.label22.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(171, 77);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 100;
            this.label21.Text = "Hourly";
            this.label21.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // txtBoxMaxPointsTotalAccum
            // 
            this.txtBoxMaxPointsTotalAccum.Location = new System.Drawing.Point(366, 297);
            this.txtBoxMaxPointsTotalAccum.Name = "txtBoxMaxPointsTotalAccum";
            this.txtBoxMaxPointsTotalAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxPointsTotalAccum.TabIndex = 99;
            this.txtBoxMaxPointsTotalAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(264, 300);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 98;
            this.label13.Text = "Total point view";
            // 
            // txtBoxMaxPointsAccum
            // 
            this.txtBoxMaxPointsAccum.Location = new System.Drawing.Point(145, 297);
            this.txtBoxMaxPointsAccum.Name = "txtBoxMaxPointsAccum";
            this.txtBoxMaxPointsAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxPointsAccum.TabIndex = 97;
            this.txtBoxMaxPointsAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(43, 300);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 13);
            this.label14.TabIndex = 96;
            this.label14.Text = "Band point views";
            // 
            // txtBoxMaxMultTotalAccum
            // 
            this.txtBoxMaxMultTotalAccum.Location = new System.Drawing.Point(366, 271);
            this.txtBoxMaxMultTotalAccum.Name = "txtBoxMaxMultTotalAccum";
            this.txtBoxMaxMultTotalAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxMultTotalAccum.TabIndex = 95;
            this.txtBoxMaxMultTotalAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(264, 274);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 94;
            this.label15.Text = "Total mult view";
            // 
            // txtBoxMaxQSOTotalAccum
            // 
            this.txtBoxMaxQSOTotalAccum.Location = new System.Drawing.Point(366, 245);
            this.txtBoxMaxQSOTotalAccum.Name = "txtBoxMaxQSOTotalAccum";
            this.txtBoxMaxQSOTotalAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxQSOTotalAccum.TabIndex = 93;
            this.txtBoxMaxQSOTotalAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(264, 248);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 13);
            this.label16.TabIndex = 92;
            this.label16.Text = "Total QSO view";
            // 
            // txtBoxMaxScoreTotalAccum
            // 
            this.txtBoxMaxScoreTotalAccum.Location = new System.Drawing.Point(366, 219);
            this.txtBoxMaxScoreTotalAccum.Name = "txtBoxMaxScoreTotalAccum";
            this.txtBoxMaxScoreTotalAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxScoreTotalAccum.TabIndex = 91;
            this.txtBoxMaxScoreTotalAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(264, 222);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 90;
            this.label17.Text = "Total score view";
            // 
            // txtBoxMaxMultAccum
            // 
            this.txtBoxMaxMultAccum.Location = new System.Drawing.Point(145, 271);
            this.txtBoxMaxMultAccum.Name = "txtBoxMaxMultAccum";
            this.txtBoxMaxMultAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxMultAccum.TabIndex = 89;
            this.txtBoxMaxMultAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(43, 274);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 13);
            this.label18.TabIndex = 88;
            this.label18.Text = "Band mult views";
            // 
            // txtBoxMaxQSOAccum
            // 
            this.txtBoxMaxQSOAccum.Location = new System.Drawing.Point(145, 245);
            this.txtBoxMaxQSOAccum.Name = "txtBoxMaxQSOAccum";
            this.txtBoxMaxQSOAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxQSOAccum.TabIndex = 87;
            this.txtBoxMaxQSOAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(43, 248);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 13);
            this.label19.TabIndex = 86;
            this.label19.Text = "Band QSO views";
            // 
            // txtBoxMaxScoreAccum
            // 
            this.txtBoxMaxScoreAccum.Location = new System.Drawing.Point(145, 219);
            this.txtBoxMaxScoreAccum.Name = "txtBoxMaxScoreAccum";
            this.txtBoxMaxScoreAccum.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxScoreAccum.TabIndex = 85;
            this.txtBoxMaxScoreAccum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(43, 222);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 13);
            this.label20.TabIndex = 84;
            this.label20.Text = "Band score views";
            this.label20.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // txtBoxMaxPointsTotal
            // 
            this.txtBoxMaxPointsTotal.Location = new System.Drawing.Point(363, 171);
            this.txtBoxMaxPointsTotal.Name = "txtBoxMaxPointsTotal";
            this.txtBoxMaxPointsTotal.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxPointsTotal.TabIndex = 83;
            this.txtBoxMaxPointsTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(261, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 13);
            this.label11.TabIndex = 82;
            this.label11.Text = "Total point view";
            // 
            // txtBoxMaxPointsBand
            // 
            this.txtBoxMaxPointsBand.Location = new System.Drawing.Point(142, 171);
            this.txtBoxMaxPointsBand.Name = "txtBoxMaxPointsBand";
            this.txtBoxMaxPointsBand.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxPointsBand.TabIndex = 81;
            this.txtBoxMaxPointsBand.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(40, 174);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 80;
            this.label12.Text = "Band point views";
            // 
            // txtBoxMaxMultTotal
            // 
            this.txtBoxMaxMultTotal.Location = new System.Drawing.Point(363, 145);
            this.txtBoxMaxMultTotal.Name = "txtBoxMaxMultTotal";
            this.txtBoxMaxMultTotal.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxMultTotal.TabIndex = 79;
            this.txtBoxMaxMultTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(261, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 78;
            this.label8.Text = "Total mult view";
            // 
            // txtBoxMaxQSOTotal
            // 
            this.txtBoxMaxQSOTotal.Location = new System.Drawing.Point(363, 119);
            this.txtBoxMaxQSOTotal.Name = "txtBoxMaxQSOTotal";
            this.txtBoxMaxQSOTotal.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxQSOTotal.TabIndex = 77;
            this.txtBoxMaxQSOTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(261, 122);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 76;
            this.label9.Text = "Total QSO view";
            // 
            // txtBoxMaxScoreTotal
            // 
            this.txtBoxMaxScoreTotal.Location = new System.Drawing.Point(363, 93);
            this.txtBoxMaxScoreTotal.Name = "txtBoxMaxScoreTotal";
            this.txtBoxMaxScoreTotal.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxScoreTotal.TabIndex = 75;
            this.txtBoxMaxScoreTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(261, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 13);
            this.label10.TabIndex = 74;
            this.label10.Text = "Total score view";
            // 
            // txtBoxMaxMultBand
            // 
            this.txtBoxMaxMultBand.Location = new System.Drawing.Point(142, 145);
            this.txtBoxMaxMultBand.Name = "txtBoxMaxMultBand";
            this.txtBoxMaxMultBand.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxMultBand.TabIndex = 73;
            this.txtBoxMaxMultBand.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 72;
            this.label7.Text = "Band mult views";
            // 
            // txtBoxMaxQSOBand
            // 
            this.txtBoxMaxQSOBand.Location = new System.Drawing.Point(142, 119);
            this.txtBoxMaxQSOBand.Name = "txtBoxMaxQSOBand";
            this.txtBoxMaxQSOBand.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxQSOBand.TabIndex = 71;
            this.txtBoxMaxQSOBand.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 70;
            this.label6.Text = "Band QSO views";
            // 
            // txtBoxMaxScoreBand
            // 
            this.txtBoxMaxScoreBand.Location = new System.Drawing.Point(142, 93);
            this.txtBoxMaxScoreBand.Name = "txtBoxMaxScoreBand";
            this.txtBoxMaxScoreBand.Size = new System.Drawing.Size(100, 20);
            this.txtBoxMaxScoreBand.TabIndex = 69;
            this.txtBoxMaxScoreBand.Validating += new System.ComponentModel.CancelEventHandler(this.txtBox_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 68;
            this.label5.Text = "Band score views";
            // 
            // rbtnYaxisManual
            // 
            this.rbtnYaxisManual.AutoSize = true;
            this.rbtnYaxisManual.Location = new System.Drawing.Point(13, 54);
            this.rbtnYaxisManual.Name = "rbtnYaxisManual";
            this.rbtnYaxisManual.Size = new System.Drawing.Size(139, 17);
            this.rbtnYaxisManual.TabIndex = 67;
            this.rbtnYaxisManual.Text = "Manual, fixed max value";
            this.rbtnYaxisManual.UseVisualStyleBackColor = true;
            this.rbtnYaxisManual.CheckedChanged += new System.EventHandler(this.rbtn_YaxisSetting_CheckedChanged);
            // 
            // rbtnYaxisAuto
            // 
            this.rbtnYaxisAuto.AutoSize = true;
            this.rbtnYaxisAuto.Location = new System.Drawing.Point(13, 30);
            this.rbtnYaxisAuto.Name = "rbtnYaxisAuto";
            this.rbtnYaxisAuto.Size = new System.Drawing.Size(47, 17);
            this.rbtnYaxisAuto.TabIndex = 66;
            this.rbtnYaxisAuto.Text = "Auto";
            this.rbtnYaxisAuto.UseVisualStyleBackColor = true;
            this.rbtnYaxisAuto.CheckedChanged += new System.EventHandler(this.rbtn_YaxisSetting_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "Y- axis setting (score/qso/mult/points)";
            // 
            // panelXaxis
            // 
            this.panelXaxis.Controls.Add(this.PickerEndDateTime);
            this.panelXaxis.Controls.Add(this.PickerStartDateTime);
            this.panelXaxis.Controls.Add(this.label4);
            this.panelXaxis.Controls.Add(this.label3);
            this.panelXaxis.Controls.Add(this.rbtnManualDateTime);
            this.panelXaxis.Controls.Add(this.rbtnAllFullDay);
            this.panelXaxis.Controls.Add(this.rbtnThisFullDay);
            this.panelXaxis.Controls.Add(this.label1);
            this.panelXaxis.Controls.Add(this.rbtnAllBands);
            this.panelXaxis.Controls.Add(this.rbtnThisBand);
            this.panelXaxis.Location = new System.Drawing.Point(16, 10);
            this.panelXaxis.Name = "panelXaxis";
            this.panelXaxis.Size = new System.Drawing.Size(485, 188);
            this.panelXaxis.TabIndex = 66;
            // 
            // PickerEndDateTime
            // 
            this.PickerEndDateTime.CustomFormat = "dd MMMM  yyy,  HH:mm";
            this.PickerEndDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.PickerEndDateTime.Location = new System.Drawing.Point(125, 156);
            this.PickerEndDateTime.Name = "PickerEndDateTime";
            this.PickerEndDateTime.Size = new System.Drawing.Size(179, 20);
            this.PickerEndDateTime.TabIndex = 58;
            // 
            // PickerStartDateTime
            // 
            this.PickerStartDateTime.CustomFormat = "dd MMMM  yyy,  HH:mm";
            this.PickerStartDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.PickerStartDateTime.Location = new System.Drawing.Point(125, 129);
            this.PickerStartDateTime.Name = "PickerStartDateTime";
            this.PickerStartDateTime.Size = new System.Drawing.Size(179, 20);
            this.PickerStartDateTime.TabIndex = 57;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 56;
            this.label4.Text = "End date / time";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Start date/time";
            // 
            // rbtnManualDateTime
            // 
            this.rbtnManualDateTime.AutoSize = true;
            this.rbtnManualDateTime.Location = new System.Drawing.Point(18, 113);
            this.rbtnManualDateTime.Name = "rbtnManualDateTime";
            this.rbtnManualDateTime.Size = new System.Drawing.Size(142, 17);
            this.rbtnManualDateTime.TabIndex = 54;
            this.rbtnManualDateTime.Text = "Manual, fixed time period";
            this.rbtnManualDateTime.UseVisualStyleBackColor = true;
            this.rbtnManualDateTime.CheckedChanged += new System.EventHandler(this.rbtn_XaxisSetting_CheckedChanged);
            // 
            // rbtnAllFullDay
            // 
            this.rbtnAllFullDay.AutoSize = true;
            this.rbtnAllFullDay.Location = new System.Drawing.Point(18, 87);
            this.rbtnAllFullDay.Name = "rbtnAllFullDay";
            this.rbtnAllFullDay.Size = new System.Drawing.Size(289, 17);
            this.rbtnAllFullDay.TabIndex = 52;
            this.rbtnAllFullDay.Text = "Rounded to nearest full day, based on all bands (widest)";
            this.rbtnAllFullDay.UseVisualStyleBackColor = true;
            this.rbtnAllFullDay.CheckedChanged += new System.EventHandler(this.rbtn_XaxisSetting_CheckedChanged);
            // 
            // rbtnThisFullDay
            // 
            this.rbtnThisFullDay.AutoSize = true;
            this.rbtnThisFullDay.Location = new System.Drawing.Point(18, 64);
            this.rbtnThisFullDay.Name = "rbtnThisFullDay";
            this.rbtnThisFullDay.Size = new System.Drawing.Size(264, 17);
            this.rbtnThisFullDay.TabIndex = 51;
            this.rbtnThisFullDay.Text = "Rounded to nearest full day, based on active band";
            this.rbtnThisFullDay.UseVisualStyleBackColor = true;
            this.rbtnThisFullDay.CheckedChanged += new System.EventHandler(this.rbtn_XaxisSetting_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "X- axis setting (date):";
            // 
            // rbtnAllBands
            // 
            this.rbtnAllBands.AutoSize = true;
            this.rbtnAllBands.Location = new System.Drawing.Point(18, 41);
            this.rbtnAllBands.Name = "rbtnAllBands";
            this.rbtnAllBands.Size = new System.Drawing.Size(226, 17);
            this.rbtnAllBands.TabIndex = 50;
            this.rbtnAllBands.Text = "Auto time scale, based on all band (widest)";
            this.rbtnAllBands.UseVisualStyleBackColor = true;
            this.rbtnAllBands.CheckedChanged += new System.EventHandler(this.rbtn_XaxisSetting_CheckedChanged);
            // 
            // rbtnThisBand
            // 
            this.rbtnThisBand.AutoSize = true;
            this.rbtnThisBand.Location = new System.Drawing.Point(18, 18);
            this.rbtnThisBand.Name = "rbtnThisBand";
            this.rbtnThisBand.Size = new System.Drawing.Size(206, 17);
            this.rbtnThisBand.TabIndex = 49;
            this.rbtnThisBand.Text = "Auto time scale, based on active band";
            this.rbtnThisBand.UseVisualStyleBackColor = true;
            this.rbtnThisBand.CheckedChanged += new System.EventHandler(this.rbtn_XaxisSetting_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormScaling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 592);
            this.Controls.Add(this.panelXaxis);
            this.Controls.Add(this.panelYaxis);
            this.Controls.Add(this.chkBoxPointVals);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormScaling";
            this.Text = "Define window scaling";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScaling_FormClosing);
            this.Load += new System.EventHandler(this.FormScaling_Load);
            this.panelYaxis.ResumeLayout(false);
            this.panelYaxis.PerformLayout();
            this.panelXaxis.ResumeLayout(false);
            this.panelXaxis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkBoxPointVals;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelYaxis;
        private System.Windows.Forms.TextBox txtBoxMaxPointsTotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBoxMaxPointsBand;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBoxMaxMultTotal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBoxMaxQSOTotal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBoxMaxScoreTotal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBoxMaxMultBand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBoxMaxQSOBand;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBoxMaxScoreBand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtnYaxisManual;
        private System.Windows.Forms.RadioButton rbtnYaxisAuto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelXaxis;
        private System.Windows.Forms.DateTimePicker PickerEndDateTime;
        private System.Windows.Forms.DateTimePicker PickerStartDateTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtnManualDateTime;
        private System.Windows.Forms.RadioButton rbtnAllFullDay;
        private System.Windows.Forms.RadioButton rbtnThisFullDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtnAllBands;
        private System.Windows.Forms.RadioButton rbtnThisBand;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBoxMaxPointsTotalAccum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBoxMaxPointsAccum;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtBoxMaxMultTotalAccum;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBoxMaxQSOTotalAccum;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtBoxMaxScoreTotalAccum;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtBoxMaxMultAccum;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtBoxMaxQSOAccum;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtBoxMaxScoreAccum;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
