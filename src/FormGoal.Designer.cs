namespace Athena {
    partial class FormGoal
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required to support the Visual Designer.
        /// It must contain all code that Visual Designer sometimes recreates.
        /// Do not modify the contents with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoal));
            this.dgvByBand = new Athena.GoalDataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dgvByTotal = new Athena.GoalDataGridView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.chkbxAutoTotal = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bsGoalByBand = new System.Windows.Forms.BindingSource(this.components);
            this.bsGoalTotal = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offsetDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAccumulatedGoalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHourlyGoalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBandBold = new Athena.BandComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvByBand)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvByTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGoalByBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGoalTotal)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvByBand
            // 
            this.dgvByBand.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvByBand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvByBand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvByBand.Location = new System.Drawing.Point(12, 85);
            this.dgvByBand.MultiSelect = false;
            this.dgvByBand.Name = "dgvByBand";
            this.dgvByBand.Size = new System.Drawing.Size(427, 408);
            this.dgvByBand.TabIndex = 3;
            this.dgvByBand.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvByBand_RowValidated);
            this.dgvByBand.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvByBand_DefaultValuesNeeded);
            this.dgvByBand.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvByBand_EditingControlShowing);
            this.dgvByBand.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvByBand_RowsRemoved);
            this.dgvByBand.Validating += new System.ComponentModel.CancelEventHandler(this.dgvByBand_Validating);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(850, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.OnNewGoalData);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.Click += new System.EventHandler(this.OnOpenGoalData);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "&Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.OnsaveGoalData);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "&Print";
            this.printToolStripButton.Click += new System.EventHandler(this.OnPrintButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "He&lp";
            // 
            // dgvByTotal
            // 
            this.dgvByTotal.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvByTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvByTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvByTotal.Location = new System.Drawing.Point(459, 85);
            this.dgvByTotal.Name = "dgvByTotal";
            this.dgvByTotal.Size = new System.Drawing.Size(379, 408);
            this.dgvByTotal.TabIndex = 16;
            this.dgvByTotal.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvByTotal_DefaultValuesNeeded);
            this.dgvByTotal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvByTotal_EditingControlShowing);
            // 
            // chkbxAutoTotal
            // 
            this.chkbxAutoTotal.AutoSize = true;
            this.chkbxAutoTotal.Location = new System.Drawing.Point(459, 65);
            this.chkbxAutoTotal.Name = "chkbxAutoTotal";
            this.chkbxAutoTotal.Size = new System.Drawing.Size(80, 17);
            this.chkbxAutoTotal.TabIndex = 17;
            this.chkbxAutoTotal.Text = "Auto Totals";
            this.chkbxAutoTotal.UseVisualStyleBackColor = true;
            this.chkbxAutoTotal.Click += new System.EventHandler(this.OnCheckboxAutoTotal);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(103, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Filter on band: ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(575, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "ALL BANDS TOTAL";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(850, 24);
            this.menuStrip1.TabIndex = 21;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.printToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.OnNewGoalData);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OnOpenGoalData);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.OnsaveGoalData);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.OnSaveAsGoal);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.OnPrintButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitGoal);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offsetDateTimeToolStripMenuItem,
            this.showAccumulatedGoalToolStripMenuItem,
            this.showHourlyGoalToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // offsetDateTimeToolStripMenuItem
            // 
            this.offsetDateTimeToolStripMenuItem.Name = "offsetDateTimeToolStripMenuItem";
            this.offsetDateTimeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.offsetDateTimeToolStripMenuItem.Text = "Offset DateTime";
            this.offsetDateTimeToolStripMenuItem.Click += new System.EventHandler(this.offsetDateTimeToolStripMenuItem_Click);
            // 
            // showAccumulatedGoalToolStripMenuItem
            // 
            this.showAccumulatedGoalToolStripMenuItem.CheckOnClick = true;
            this.showAccumulatedGoalToolStripMenuItem.Name = "showAccumulatedGoalToolStripMenuItem";
            this.showAccumulatedGoalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.showAccumulatedGoalToolStripMenuItem.Text = "Show accumulated goal";
            this.showAccumulatedGoalToolStripMenuItem.Click += new System.EventHandler(this.OnShowGoalClick);
            // 
            // showHourlyGoalToolStripMenuItem
            // 
            this.showHourlyGoalToolStripMenuItem.CheckOnClick = true;
            this.showHourlyGoalToolStripMenuItem.Name = "showHourlyGoalToolStripMenuItem";
            this.showHourlyGoalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.showHourlyGoalToolStripMenuItem.Text = "Show hourly goal";
            this.showHourlyGoalToolStripMenuItem.Click += new System.EventHandler(this.OnShowGoalClick);
            // 
            // comboBandBold
            // 
            this.comboBandBold.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBandBold.FormattingEnabled = true;
            this.comboBandBold.Location = new System.Drawing.Point(186, 63);
            this.comboBandBold.Name = "comboBandBold";
            this.comboBandBold.Size = new System.Drawing.Size(73, 21);
            this.comboBandBold.TabIndex = 22;
            this.comboBandBold.SelectedIndexChanged += new System.EventHandler(this.comboBandBold_SelectedIndexChanged);
            // 
            // FormGoal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 505);
            this.Controls.Add(this.comboBandBold);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkbxAutoTotal);
            this.Controls.Add(this.dgvByTotal);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dgvByBand);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormGoal";
            this.Text = "FormGoal";
            this.Load += new System.EventHandler(this.FormGoal_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGoal_FormClosing);
            this.Resize += new System.EventHandler(this.FormGoal_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgvByBand)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvByTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGoalByBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGoalTotal)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private GoalDataGridView dgvByBand;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private GoalDataGridView dgvByTotal;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chkbxAutoTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource bsGoalByBand;
        private System.Windows.Forms.BindingSource bsGoalTotal;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offsetDateTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAccumulatedGoalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHourlyGoalToolStripMenuItem;
        private BandComboBox comboBandBold;
    }
}
