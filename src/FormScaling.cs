/*
 * Edits chart axis scaling: an X-axis time-range mode with manual start and end, a Y-axis auto or
 * manual mode with sixteen manual maximums, and a point-value toggle. The caller sets the public
 * properties before showing the dialog, and Load copies them into the controls. The radio-button
 * handlers write the chosen modes straight back to the properties. OK parses the text boxes into
 * the manual values only when all of them pass the positive-integer check. FormClosing blocks the
 * close while that check has failed and manual Y scaling is selected, and Cancel resets the flag
 * so the dialog can close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Athena
{
    public partial class FormScaling : Form
    {
        public XaxisScaleModes XaxisScaleMode { get; set; }
        public YaxisScaleModes YaxisScaleMode { get; set; }
        /// <summary>
        /// Backing store for the manual maximums; OK assigns its members one by one through this
        /// field rather than through the property.
        /// </summary>
        private YaxisManualValues _YaxisManualValues;
        public DateTime XaxisManualStartDateTime { get; set; }
        public DateTime XaxisManualEndDateTime { get; set; }


        public YaxisManualValues YaxisManualValues {
            set
            {
                _YaxisManualValues = value;
            }
            get
            {
                return _YaxisManualValues;
            }
        }

        private bool _showPointValues;

        /// <summary>
        /// The setter also ticks the checkbox, so it needs the controls that the constructor
        /// creates; the checkbox handler then writes the same value back to the field.
        /// </summary>
        public bool showPointValues {
            get
            {
                return _showPointValues;
            }
            set
            {
                _showPointValues = value;
                chkBoxPointVals.Checked = value;
            }
        }

        #region textBoxes

        /// <summary>
        /// Result of the last OK validation pass, read by FormClosing. It starts true so that
        /// closing without pressing OK is never blocked by it.
        /// </summary>
        bool allBoxesValid = true;
        /// <summary>
        /// The sixteen Y-axis boxes that OK checks in this order; the first failing box ends the
        /// pass.
        /// </summary>
        List<TextBox> textBoxesToBeValidated = new List<TextBox>();
        #endregion

        #region Ctor and Init

        public FormScaling()
        {
            InitializeComponent();
            textBoxesToBeValidated.Add(this.txtBoxMaxMultAccum);
            textBoxesToBeValidated.Add(this.txtBoxMaxMultBand);
            textBoxesToBeValidated.Add(this.txtBoxMaxMultTotal);
            textBoxesToBeValidated.Add(this.txtBoxMaxMultTotalAccum);

            textBoxesToBeValidated.Add(this.txtBoxMaxQSOAccum);
            textBoxesToBeValidated.Add(this.txtBoxMaxQSOBand);
            textBoxesToBeValidated.Add(this.txtBoxMaxQSOTotal);
            textBoxesToBeValidated.Add(this.txtBoxMaxQSOTotalAccum);
            
            textBoxesToBeValidated.Add(this.txtBoxMaxPointsAccum);
            textBoxesToBeValidated.Add(this.txtBoxMaxPointsBand);
            textBoxesToBeValidated.Add(this.txtBoxMaxPointsTotal);
            textBoxesToBeValidated.Add(this.txtBoxMaxPointsTotalAccum);
            
            textBoxesToBeValidated.Add(this.txtBoxMaxScoreAccum);
            textBoxesToBeValidated.Add(this.txtBoxMaxScoreBand);
            textBoxesToBeValidated.Add(this.txtBoxMaxScoreTotal);
            textBoxesToBeValidated.Add(this.txtBoxMaxScoreTotalAccum);

        }

        private void FormScaling_Load(object sender, EventArgs e)
        {
            // Y-axis inits
            // check positions in the dialog - text fields:
            txtBoxMaxMultTotal.Text = this.YaxisManualValues.YaxisManualTotalMult.ToString();
            txtBoxMaxMultBand.Text = this.YaxisManualValues.YaxisManualBandMult.ToString();

            txtBoxMaxPointsTotal.Text = this.YaxisManualValues.YaxisManualTotalPoint.ToString();
            txtBoxMaxPointsBand.Text = this.YaxisManualValues.YaxisManualBandPoint.ToString();
            
            txtBoxMaxQSOTotal.Text = this.YaxisManualValues.YaxisManualTotalQSO.ToString();
            txtBoxMaxQSOBand.Text = this.YaxisManualValues.YaxisManualBandQSO.ToString();
            
            txtBoxMaxScoreTotal.Text = this.YaxisManualValues.YaxisManualTotalScore.ToString();
            txtBoxMaxScoreBand.Text = this.YaxisManualValues.YaxisManualBandScore.ToString();

            txtBoxMaxMultTotalAccum.Text = this.YaxisManualValues.YaxisManualTotalAccumMult.ToString();
            txtBoxMaxMultAccum.Text = this.YaxisManualValues.YaxisManualAccumMult.ToString();

            txtBoxMaxPointsTotalAccum.Text = this.YaxisManualValues.YaxisManualTotalAccumPoint.ToString();
            txtBoxMaxPointsAccum.Text = this.YaxisManualValues.YaxisManualAccumPoint.ToString();

            txtBoxMaxQSOTotalAccum.Text = this.YaxisManualValues.YaxisManualTotalAccumQSO.ToString();
            txtBoxMaxQSOAccum.Text = this.YaxisManualValues.YaxisManualAccumQSO.ToString();

            txtBoxMaxScoreTotalAccum.Text = this.YaxisManualValues.YaxisManualTotalAccumScore.ToString();
            txtBoxMaxScoreAccum.Text = this.YaxisManualValues.YaxisManualAccumScore.ToString();

            // Checking a radio button raises its CheckedChanged handler, which writes the same
            // mode back; a mode with no matching case leaves every button in the group unchecked.
            switch (this.YaxisScaleMode)
            {
                case YaxisScaleModes.auto :
                    this.rbtnYaxisAuto.Checked = true;
                    break;
                case YaxisScaleModes.manual :
                    this.rbtnYaxisManual.Checked = true;
                    break;
            }

            // X-axis inits
            switch(this.XaxisScaleMode)
            {
                case XaxisScaleModes.thisband:
                    this.rbtnThisBand.Checked = true;
                    break;
                case XaxisScaleModes.allbands:
                    this.rbtnAllBands.Checked = true;
                    break;
				case XaxisScaleModes.thisbandfullday:
                    this.rbtnThisFullDay.Checked = true;
					break;
				case XaxisScaleModes.allbandsfullday:
					this.rbtnAllFullDay.Checked = true;
					break;
                case XaxisScaleModes.manual:
                    this.rbtnManualDateTime.Checked = true;
                    break;

            }

            // DateTimePicker.Value throws ArgumentOutOfRangeException for a value outside
            // MinDate..MaxDate, so the caller must set both properties to real dates first;
            // default(DateTime) is below MinDate.
            PickerStartDateTime.Value = XaxisManualStartDateTime;
            PickerEndDateTime.Value = XaxisManualEndDateTime;

        }
        #endregion 


        private void btnOK_Click(object sender, EventArgs e)
        {

            // Only a full pass leaves allBoxesValid true. For example, if the first three boxes
            // pass and the fourth holds "0", the flag becomes false and the loop stops, so later
            // boxes are not checked and their error icons are not updated.
            foreach (TextBox tb in textBoxesToBeValidated)
            {
                if (!this.CheckIntegerGreaterZero(tb))
                {
                    allBoxesValid = false;
                    break; // end loop
                }
                else
                {
                    allBoxesValid = true;
                }

            }

            // On failure the stored maximums keep their previous values, while the dates and
            // DialogResult are still set below. FormClosing then blocks the close in manual Y
            // mode, but in auto mode the dialog closes without the new numbers.
            if (allBoxesValid)
            {
                this._YaxisManualValues.YaxisManualTotalMult = Convert.ToInt32(this.txtBoxMaxMultTotal.Text);
                this._YaxisManualValues.YaxisManualBandMult = Convert.ToInt32(this.txtBoxMaxMultBand.Text);

                this._YaxisManualValues.YaxisManualTotalPoint = Convert.ToInt32(this.txtBoxMaxPointsTotal.Text);
                this._YaxisManualValues.YaxisManualBandPoint = Convert.ToInt32(this.txtBoxMaxPointsBand.Text);

                this._YaxisManualValues.YaxisManualTotalQSO = Convert.ToInt32(this.txtBoxMaxQSOTotal.Text);
                this._YaxisManualValues.YaxisManualBandQSO = Convert.ToInt32(this.txtBoxMaxQSOBand.Text);

                this._YaxisManualValues.YaxisManualTotalScore = Convert.ToInt32(this.txtBoxMaxScoreTotal.Text);
                this._YaxisManualValues.YaxisManualBandScore = Convert.ToInt32(this.txtBoxMaxScoreBand.Text);

                this._YaxisManualValues.YaxisManualTotalAccumMult = Convert.ToInt32(this.txtBoxMaxMultTotalAccum.Text);
                this._YaxisManualValues.YaxisManualAccumMult = Convert.ToInt32(this.txtBoxMaxMultAccum.Text);

                this._YaxisManualValues.YaxisManualTotalAccumPoint = Convert.ToInt32(this.txtBoxMaxPointsTotalAccum.Text);
                this._YaxisManualValues.YaxisManualAccumPoint = Convert.ToInt32(this.txtBoxMaxPointsAccum.Text);

                this._YaxisManualValues.YaxisManualTotalAccumQSO = Convert.ToInt32(this.txtBoxMaxQSOTotalAccum.Text);
                this._YaxisManualValues.YaxisManualAccumQSO = Convert.ToInt32(this.txtBoxMaxQSOAccum.Text);

                this._YaxisManualValues.YaxisManualTotalAccumScore = Convert.ToInt32(this.txtBoxMaxScoreTotalAccum.Text);
                this._YaxisManualValues.YaxisManualAccumScore = Convert.ToInt32(this.txtBoxMaxScoreAccum.Text);
            }

            this.XaxisManualEndDateTime = this.PickerEndDateTime.Value;
            this.XaxisManualStartDateTime = this.PickerStartDateTime.Value;
            // set after the check: Mono raises FormClosing as soon as DialogResult is set
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// handle radio button click for x- axis scaling
        /// </summary>
        private void rbtn_XaxisSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The handler maps a button to a mode by its Name string, so renaming a button in the
            // designer drops it from the mapping. The event is raised both when a button is
            // checked and when it is unchecked, and the handler does not read Checked. The mode
            // changes at once, so it stays changed even if the user later presses Cancel.
            switch (((RadioButton)sender).Name)
            {
                case "rbtnThisBand":
                    this.XaxisScaleMode = XaxisScaleModes.thisband;
                    break;
                case "rbtnAllBands":
                    this.XaxisScaleMode = XaxisScaleModes.allbands;
                    break;
				case "rbtnThisFullDay":
					this.XaxisScaleMode = XaxisScaleModes.thisbandfullday;
					break;
				case "rbtnAllFullDay":
					this.XaxisScaleMode = XaxisScaleModes.allbandsfullday;
					break;
                case "rbtnManualDateTime":
                    this.XaxisScaleMode = XaxisScaleModes.manual;
                    break;
            }
        }

        /// <summary>
        /// handle radio button click for y- axis scaling
        /// </summary>
        private void rbtn_YaxisSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Same name-based mapping as the X-axis handler, covering the two Y-axis buttons.
            switch (((RadioButton)sender).Name)
            {
                case "rbtnYaxisAuto":
                    this.YaxisScaleMode = YaxisScaleModes.auto;
                    break;
                case "rbtnYaxisManual":
                    this.YaxisScaleMode = YaxisScaleModes.manual;
                    break;
            }
        }

        private void chkBoxPointVals_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the field directly rather than through showPointValues, whose setter would
            // set Checked again.
            this._showPointValues = this.chkBoxPointVals.Checked;
        }

        private void txtBox_Validating(object sender, CancelEventArgs e)
        {
            // Only shows or clears the error icon; e.Cancel is left untouched, so focus can still
            // leave a box that holds a bad value.
            this.CheckIntegerGreaterZero(sender);
        }

        /// <summary>
        /// Check that value is an integer greater than zero.
        /// </summary>
        private bool CheckIntegerGreaterZero(object sender)
        {
            bool checkInteger = true;
            int integerChecked;
            string valueChecked = ((TextBox)sender).Text;

            // test integer
            bool integerOk = Int32.TryParse(valueChecked, out integerChecked);
            // For example, "42" passes, while "", "4.5", "abc" or a number beyond the Int32 range
            // fails here. On failure TryParse sets integerChecked to 0, so the test below fails as
            // well.
            checkInteger = checkInteger && integerOk;

            // test value > zero
            bool integerGraterThanZero = integerChecked > 0;
            // "0" and "-3" parse but fail here, so only 1 through Int32.MaxValue are accepted.
            checkInteger = checkInteger && integerGraterThanZero;

            if (!checkInteger)
            {
                this.errorProvider.SetError((TextBox)sender, "Only Integer value greater than zero allowed");
            }
            else
            {
                // An empty message removes the ErrorProvider icon from the box.
                this.errorProvider.SetError((TextBox)sender, "");
            }
            return checkInteger;
        }

        private void FormScaling_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This test runs for every close, including the title-bar button, so after a failed OK
            // in manual mode the user can only leave through Cancel or after fixing the boxes.
            if ((false == allBoxesValid) && rbtnYaxisManual.Checked)
            {
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resetting the flag lets FormClosing allow the close, even after a failed OK with
            // manual Y mode selected.
            this.allBoxesValid = true;
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
