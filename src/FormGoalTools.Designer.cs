namespace Athena
{
    partial class FormGoalTools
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PickerGoalStart = new System.Windows.Forms.DateTimePicker();
            this.PickerContestStart = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Goal start:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Contest start:";
            // 
            // PickerGoalStart
            // 
            this.PickerGoalStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.PickerGoalStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.PickerGoalStart.Location = new System.Drawing.Point(110, 14);
            this.PickerGoalStart.Name = "PickerGoalStart";
            this.PickerGoalStart.Size = new System.Drawing.Size(150, 20);
            this.PickerGoalStart.TabIndex = 1;
            // 
            // PickerContestStart
            // 
            this.PickerContestStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.PickerContestStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.PickerContestStart.Location = new System.Drawing.Point(110, 44);
            this.PickerContestStart.Name = "PickerContestStart";
            this.PickerContestStart.Size = new System.Drawing.Size(150, 20);
            this.PickerContestStart.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(104, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormGoalTools
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(275, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PickerGoalStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PickerContestStart);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoalTools";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Offset DateTime";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker PickerGoalStart;
        private System.Windows.Forms.DateTimePicker PickerContestStart;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
