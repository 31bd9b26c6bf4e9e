using System;
using System.ComponentModel;
using System.Windows.Forms;
using GridCreator;


namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{
    /// <summary>
    /// refinement control for line grids
    /// </summary>
    public partial class LineGridRefinement : UserControl
    {
        #region events

        /// <summary>
        /// delegate used to implement the event handler for the change grid width event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void ChangeGridWidthEvent(object sender, EventArgs e);

        /// <summary>
        /// event for a change of the gridwidth
        /// </summary>
        public event ChangeGridWidthEvent gridWidthChanged;

        /// <summary>
        /// delegate used to implement the event handler for the change deflection event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void ChangeDeflectionEvent(object sender, EventArgs e);

        /// <summary>
        /// event for a change of the deflection
        /// </summary>
        public event ChangeDeflectionEvent deflectionChanged;

        /// <summary>
        /// delegate used to implement the event handler for the position changed up event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void PositionChangedUp(object sender, EventArgs e);

        /// <summary>
        /// event for a position change up
        /// </summary>
        public event PositionChangedUp positionUp;

        /// <summary>
        /// delegate used to implement the event handler for the position Changed down event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void PositionChangedDown(object sender, EventArgs e);

        /// <summary>
        /// event for a position changed down
        /// </summary>
        public event PositionChangedDown positionDown;

        /// <summary>
        /// delegate used to implement the event handler for the position Changed Right event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void PositionChangedRight(object sender, EventArgs e);

        /// <summary>
        /// event for a position changed to the right
        /// </summary>
        public event PositionChangedRight positionRight;

        /// <summary>
        /// delegate used to implement the event handler for the position Changed left event
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        public delegate void PositionLeft(object sender, EventArgs e);

        /// <summary>
        /// event for a position changed to the left
        /// </summary>
        public event PositionLeft positionLeft;

        #endregion events

        /// <summary>
        /// Set by actualizeGridRefinementTextboxes while it writes grid values into the boxes, so
        /// the offset and deflection handlers don't turn those writes into move or deflection
        /// events. The width handler doesn't check it, so its event is still raised then.
        /// </summary>
        public bool initializing;
        /// <summary>
        /// Last offsets seen, so that an absolute value typed into an offset box can be turned into
        /// a relative move of stepSize.
        /// </summary>
        private double oldHorizontalOffset { get; set; }
        private double oldVerticalOffset { get; set; }
        /// <summary>
        /// Holds the distance of the last move. It is set from the step size box on a button click
        /// or from an offset difference, and subscribers read it through getStepSize while the
        /// event runs.
        /// </summary>
        private double stepSize;
        //true if the check box "apply to all views" should be shown and enabled
        public bool firstView { get; set; }
        

        /// <summary>
        /// constructor of line grid refinement
        /// </summary>
        /// <param name="firstView">true if this is the control for the first imageViewer available</param>
        public LineGridRefinement(bool firstView)
        {
            InitializeComponent();
            this.firstView = firstView;
            //if this control is not for the first view, the "apply to all Views"-checkbox will be disabled
            if (!firstView)
            {
                // For views other than the first the box is hidden but checked, so
                // getApplyToAllViews always returns true there.
                apply_checkbox.Visible = false;
                apply_checkbox.Checked = true;
            }
        }

        /// <summary>
        /// handles change events of the gridwidth numeric up down control
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void gridWidth_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (gridWidthChanged != null)
            {
                gridWidthChanged(this, e);
            }
        }

        private void gridWidth_NumericUpDown_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the focus in the box until the width is at least 1. ValueChanged
            // may already have raised gridWidthChanged with the smaller value.
            if (gridWidth_NumericUpDown.Value < 1)
                e.Cancel = true;
        }

        /// <summary>
        /// returns the gridwidth as decimal
        /// </summary>
        /// <returns>returns the gridwidth as decimal</returns>
        public decimal getGridWidthValue()
        {
            return gridWidth_NumericUpDown.Value;
        }

        /// <summary>
        /// returns the deflection as decimal
        /// </summary>
        /// <returns>returns the deflection as decimal</returns>
        public decimal getDeflectionValue()
        {
            return deflection_numericUpDown.Value;
        }

        /// <summary>
        /// returns the step size used for the move up, down, left, right buttons of the control
        /// </summary>
        /// <returns>returns the step size used for the move up, down, left, right buttons of the control</returns>
        public double getStepSize()
        {
            return stepSize;
        }

        /// <summary>
        /// indicates if the check box "apply to all view" is checked
        /// </summary>
        /// <returns>returns true if the check box "apply to all view" is checked</returns>
        public bool getApplyToAllViews()
        {
            return apply_checkbox.Checked;
        }

        /// <summary>
        /// handles changed events of the deflection numeric up down
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void deflection_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (deflectionChanged != null && !initializing)
            {
                deflectionChanged(this, e);
            }
        }

        /// <summary>
        /// handles click events of the up button
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void up_button_Click(object sender, EventArgs e)
        {
            if (positionUp != null)
            {
                // The step is read only when a handler is attached. The box allows whole numbers
                // from 1 to 100.
                stepSize = (double)stepSize_numeric.Value;
                positionUp(this, e);
            }
        }

        /// <summary>
        /// handles click events of the down button
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void down_button_Click(object sender, EventArgs e)
        {
            if (positionDown != null)
            {
                stepSize = (double)stepSize_numeric.Value;
                positionDown(this, e);
            }
        }

        /// <summary>
        /// handles click events of the right button
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void right_button_Click(object sender, EventArgs e)
        {
            if (positionRight != null)
            {
                stepSize = (double)stepSize_numeric.Value;
                positionRight(this, e);
            }
        }

        /// <summary>
        /// handles click events of the left button
        /// </summary>
        /// <param name="sender"> object that called the event</param>
        /// <param name="e">arguments</param>
        private void left_button_Click(object sender, EventArgs e)
        {
            if (positionLeft != null)
            {
                stepSize = (double)stepSize_numeric.Value;
                positionLeft(this, e);
            }
        }

        /// <summary>
        /// actualizes the refinement controls of the control to values of the grid (used when the grid is changed by moving the same with the mouse)
        /// </summary>
        /// <param name="grid">the source grid</param>
        public void actualizeGridRefinementTextboxes(LineGrid grid)
        {
            // Setting NumericUpDown.Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException. The grid has to stay within width 0..100, deflection
            // -1..1 and offsets -1000..1000.
            initializing = true;
            gridWidth_NumericUpDown.Value = (decimal)grid.gridWidth;
            deflection_numericUpDown.Value = (decimal)grid.deflection;
            offsetVertical_numeric.Value = (decimal)grid.offsetVertical1;
            offsetHorizontal_numeric.Value = (decimal)grid.offsetHorizontal;
            // For example, a quality of 0.987654 is shown as 0.9877, using the current culture's
            // decimal separator.
            quality_textbox.Text = Math.Round(grid.quality,4).ToString();
            // Stored after the boxes are filled so that the next user edit is measured from the
            // grid's own offsets.
            oldHorizontalOffset = grid.offsetHorizontal;
            oldVerticalOffset = grid.offsetVertical1;
            initializing = false;
        }

        private void offsetVertical_numeric_ValueChanged(object sender, EventArgs e)
        {
            // A change of the vertical offset is passed on as a left or right move by the
            // difference. For example, going from 2.5 to 2.0 gives stepSize 0.5 and raises
            // positionLeft.
            if (!initializing)
            {
                double newOffset = (double)offsetVertical_numeric.Value;
                if (newOffset < oldVerticalOffset)
                {
                    stepSize = oldVerticalOffset - newOffset;
                    positionLeft(this, e);
                }
                else
                {
                    stepSize = newOffset - oldVerticalOffset;
                    // Equal values also land here and raise positionRight with a step of 0.
                    positionRight(this, e);
                }
                // Updated after the event so that the next change is measured from this value.
                oldVerticalOffset = newOffset;
            }
        }

        private void offsetHorizontal_numeric_ValueChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                // A change of the horizontal offset is passed on as an up or down move. For
                // example, going from 1.0 to 1.5 gives stepSize 0.5 and raises positionDown.
                double newOffset = (double)offsetHorizontal_numeric.Value;
                if (newOffset < oldHorizontalOffset)
                {
                    stepSize = oldHorizontalOffset - newOffset;
                    positionUp(this, e);
                }
                else
                {
                    stepSize = newOffset - oldHorizontalOffset;
                    positionDown(this, e);
                }
                oldHorizontalOffset = newOffset;
            }
        }

        /// <summary>
        /// enables or disables the user control
        /// </summary>
        /// <param name="state">true to enable, false to disable</param>
        internal void enableGroupBox(bool state)
        {
            // Disabling the group box also disables every button and box inside it.
            refinementOptions_groupbox.Enabled = state;
            this.Invalidate();
        }
    }
}
