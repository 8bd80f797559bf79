namespace Athena
{
  partial class FormStatistics
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStatistics));
      this.MyToolStrip = new System.Windows.Forms.ToolStrip();
      this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.tsbtnOpen = new System.Windows.Forms.ToolStripButton();
      this.tsCbxContestList = new System.Windows.Forms.ToolStripComboBox();
      this.tsCbxUpdateTime = new System.Windows.Forms.ToolStripComboBox();
      this.tsLabelOp = new System.Windows.Forms.ToolStripLabel();
      this.tsCbxGraphType = new System.Windows.Forms.ToolStripComboBox();
      this.tsCbxLayout = new System.Windows.Forms.ToolStripComboBox();
      this.tsBtnScaling = new System.Windows.Forms.ToolStripButton();
      this.tsbtnGoal = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
      this.ttProgresBar = new System.Windows.Forms.ToolTip(this.components);
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.MyToolStrip.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // MyToolStrip
      // 
      this.MyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripButton,
            this.tsbtnOpen,
            this.tsCbxContestList,
            this.tsCbxUpdateTime,
            this.tsLabelOp,
            this.tsCbxGraphType,
            this.tsCbxLayout,
            this.tsBtnScaling,
            this.tsbtnGoal});
      this.MyToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.MyToolStrip.Location = new System.Drawing.Point(0, 0);
      this.MyToolStrip.Name = "MyToolStrip";
      this.MyToolStrip.Size = new System.Drawing.Size(1026, 25);
      this.MyToolStrip.TabIndex = 0;
      this.MyToolStrip.Text = "Fill";
      // 
      // helpToolStripButton
      // 
      this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
      this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.helpToolStripButton.Name = "helpToolStripButton";
      this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.helpToolStripButton.Text = "He&lp";
      this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
      // 
      // tsbtnOpen
      // 
      this.tsbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOpen.Image")));
      this.tsbtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnOpen.Name = "tsbtnOpen";
      this.tsbtnOpen.Size = new System.Drawing.Size(23, 22);
      this.tsbtnOpen.Text = "&Open";
      this.tsbtnOpen.Click += new System.EventHandler(this.tsbtnOpen_Click);
      // 
      // tsCbxContestList
      // 
      this.tsCbxContestList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tsCbxContestList.DropDownWidth = 200;
      this.tsCbxContestList.Name = "tsCbxContestList";
      this.tsCbxContestList.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.tsCbxContestList.Size = new System.Drawing.Size(130, 25);
      this.tsCbxContestList.ToolTipText = "Select contet";
      this.tsCbxContestList.DropDownClosed += new System.EventHandler(this.tsCbxContestList_DropDownClosed);
      // 
      // tsCbxUpdateTime
      // 
      this.tsCbxUpdateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tsCbxUpdateTime.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.tsCbxUpdateTime.Name = "tsCbxUpdateTime";
      this.tsCbxUpdateTime.Size = new System.Drawing.Size(75, 25);
      this.tsCbxUpdateTime.ToolTipText = "Set graphics update interval";
      this.tsCbxUpdateTime.SelectedIndexChanged += new System.EventHandler(this.tsCbxUpdateTime_SelectedIndexChanged);
      // 
      // tsLabelOp
      // 
      this.tsLabelOp.Name = "tsLabelOp";
      this.tsLabelOp.Size = new System.Drawing.Size(52, 22);
      this.tsLabelOp.Text = "Op data:";
      // 
      // tsCbxGraphType
      // 
      this.tsCbxGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tsCbxGraphType.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.tsCbxGraphType.Name = "tsCbxGraphType";
      this.tsCbxGraphType.Size = new System.Drawing.Size(90, 25);
      this.tsCbxGraphType.ToolTipText = "Graphics type";
      this.tsCbxGraphType.SelectedIndexChanged += new System.EventHandler(this.tsCbxGraphType_SelectedIndexChanged);
      // 
      // tsCbxLayout
      // 
      this.tsCbxLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tsCbxLayout.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.tsCbxLayout.Name = "tsCbxLayout";
      this.tsCbxLayout.Size = new System.Drawing.Size(90, 25);
      this.tsCbxLayout.ToolTipText = "MDI window  layout";
      this.tsCbxLayout.SelectedIndexChanged += new System.EventHandler(this.tsCbxLayout_SelectedIndexChanged);
      // 
      // tsBtnScaling
      // 
      this.tsBtnScaling.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsBtnScaling.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnScaling.Image")));
      this.tsBtnScaling.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnScaling.Name = "tsBtnScaling";
      this.tsBtnScaling.Size = new System.Drawing.Size(49, 22);
      this.tsBtnScaling.Text = "Scaling";
      this.tsBtnScaling.Click += new System.EventHandler(this.tsBtnScaling_Click);
      // 
      // tsbtnGoal
      // 
      this.tsbtnGoal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnGoal.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnGoal.Image")));
      this.tsbtnGoal.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbtnGoal.Name = "tsbtnGoal";
      this.tsbtnGoal.Size = new System.Drawing.Size(35, 22);
      this.tsbtnGoal.Text = "Goal";
      this.tsbtnGoal.ToolTipText = "Set Goal data";
      this.tsbtnGoal.Click += new System.EventHandler(this.tsbtnGoal_Click);
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton1.Text = "toolStripButton1";
      // 
      // timer1
      // 
      this.timer1.Interval = 5000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolStripSplitButton1});
      this.statusStrip1.Location = new System.Drawing.Point(0, 456);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.ShowItemToolTips = true;
      this.statusStrip1.Size = new System.Drawing.Size(1026, 22);
      this.statusStrip1.TabIndex = 1;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(74, 17);
      this.toolStripStatusLabel1.Text = "Next update:";
      // 
      // toolStripProgressBar1
      // 
      this.toolStripProgressBar1.MarqueeAnimationSpeed = 10;
      this.toolStripProgressBar1.Name = "toolStripProgressBar1";
      this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
      this.toolStripProgressBar1.ToolTipText = "Click to force immediate update";
      this.toolStripProgressBar1.Click += new System.EventHandler(this.toolStripProgressBar1_Click);
      // 
      // toolStripSplitButton1
      // 
      this.toolStripSplitButton1.AutoSize = false;
      this.toolStripSplitButton1.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripSplitButton1.DropDownButtonWidth = 0;
      this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
      this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripSplitButton1.Name = "toolStripSplitButton1";
      this.toolStripSplitButton1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.toolStripSplitButton1.Size = new System.Drawing.Size(120, 20);
      this.toolStripSplitButton1.Text = "Update  now!";
      this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripProgressBar1_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // FormStatistics
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1026, 478);
      this.Controls.Add(this.MyToolStrip);
      this.Controls.Add(this.statusStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormStatistics";
      this.Text = "Athena";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStatistics_FormClosing);
      this.Load += new System.EventHandler(this.FormStatistics_Load);
      this.MyToolStrip.ResumeLayout(false);
      this.MyToolStrip.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip MyToolStrip;
    private System.Windows.Forms.ToolStripButton toolStripButton1;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
    private System.Windows.Forms.ToolTip ttProgresBar;
    private System.Windows.Forms.ToolStripButton helpToolStripButton;
    private System.Windows.Forms.ToolStripButton tsbtnOpen;
    private System.Windows.Forms.ToolStripComboBox tsCbxContestList;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.ToolStripComboBox tsCbxGraphType;
    private System.Windows.Forms.ToolStripComboBox tsCbxLayout;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolStripLabel tsLabelOp;
    private System.Windows.Forms.ToolStripComboBox tsCbxUpdateTime;
    private System.Windows.Forms.ToolStripButton tsbtnGoal;
    private System.Windows.Forms.ToolStripButton tsBtnScaling;
  }
}
