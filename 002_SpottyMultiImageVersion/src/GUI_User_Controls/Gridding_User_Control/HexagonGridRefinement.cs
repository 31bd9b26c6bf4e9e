using System;
using System.Windows.Forms;

using GridCreator.Grids;
using Spotty_MultiImageVersion.GUI_User_Controls;

namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{
    /// <summary>
    /// This class does encapsulate all actions of grid refinement for a hexagon grid 
    /// </summary>
    public partial class HexagonGridRefinement : System.Windows.Forms.UserControl
    {
        #region Member and Properties

        public bool firstView { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// firstView decides whether the "Apply to all Views" option is offered on this panel.
        /// </summary>
        public HexagonGridRefinement(bool firstView)
        {
            InitializeComponent();

            this.firstView = firstView;
            if (!firstView)
            {
                // the box is hidden and never checked in code, so getApplyToAllViews always
                // returns false for these views.
                this.apply_checkbox.Visible = false;
            }
        }

        #endregion
        #region Events

        public delegate void ChangeLength1Event(object sender, EventArgs e);
        public event ChangeLength1Event length1changed;
        
        public delegate void ChangeLength2Event(object sender, EventArgs e);
        public event ChangeLength2Event length2changed;

        public delegate void ChangeDeflectionEvent(object sender, EventArgs e);
        public event ChangeDeflectionEvent deflectionChanged;

        public delegate void ChangeAlphaEvent(object sender, EventArgs e);
        public event ChangeAlphaEvent alphaChanged;

        public delegate void PositionChangedUp(object sender, EventArgs e);
        public event PositionChangedUp positionUp;

        public delegate void PositionChangedDown(object sender, EventArgs e);
        public event PositionChangedDown positionDown;

        public delegate void PositionChangedRight(object sender, EventArgs e);
        public event PositionChangedRight positionRight;

        public delegate void PositionLeft(object sender, EventArgs e);
        public event PositionLeft positionLeft;

        public delegate void GridWidthChanged(object sender, EventArgs e);
        public event GridWidthChanged gridWidthChanged;

        #endregion

        #region Methods

        private void apply_checkbox_CheckedChanged(object sender, EventArgs e)
        { }

        private void length2_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // the event is raised only when a handler is attached and the panel is not being
            // filled from a grid.
            if (this.length2changed != null && this.evaluationMode)
                this.length2changed(this, e);
        }

        public Boolean getApplyToAllViews()
        {
            return this.apply_checkbox.Checked;
        }

        private void length1_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.length1changed != null && this.evaluationMode)
                this.length1changed(this, e);
        }

        private void alpha_numericUpdown_ValueChanged(object sender, EventArgs e)
        {
            if (this.alphaChanged != null && this.evaluationMode)
                this.alphaChanged(this, e);
        }

        private void deflectionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.deflectionChanged != null && this.evaluationMode)
                this.deflectionChanged(this, e);
        }

        /// <summary>
        /// valid values for length1: should be equals or greater than 1
        /// </summary>
        /// <param name="sender">object which sent the event</param>
        /// <param name="e">parameters of the event</param>
        private void length1_numericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // cancelling keeps the focus in the box until its value is at least 1.
            if (this.length1_numericUpDown.Value < 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// valid values for length2: should be equals or greater than 1
        /// </summary>
        /// <param name="sender">object which sent the event</param>
        /// <param name="e">parameters of the event</param>
        private void length2_numericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.length2_numericUpDown.Value < 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// returns the length1 value of the gridding tab as decimal
        /// </summary>
        /// <returns></returns>
        public decimal getLength1()
        {
            return this.length1_numericUpDown.Value;
        }

        /// <summary>
        /// returns the length2 value of the gridding tab as decimal
        /// </summary>
        /// <returns></returns>
        public decimal getLength2()
        {
            return this.length2_numericUpDown.Value;
        }

        /// <summary>
        /// returns the stepsize of the gridding tab as int
        /// </summary>
        /// <returns></returns>
        public Int32 getStepSize()
        {
            // the box has no decimal places, so the cast loses nothing; arrow steps of 5 from the
            // initial 1 give 1, 6, 11, and a typed value may be anything from 0 to 100, including
            // 0.
            return (Int32)this.stepSize_numeric.Value;
        }

        /// <summary>
        /// returns the alpha value of the gridding tab as decimal
        /// </summary>
        /// <returns></returns>
        public decimal getAlpha()
        {
            return this.alpha_numericUpdown.Value;
        }

        /// <summary>
        /// returns the deflection value of the gridding tab as decimal
        /// </summary>
        /// <returns></returns>
        public decimal getDeflection()
        {
            return this.deflectionNumericUpDown.Value;
        }

        /// <summary>
        /// the event carries no distance; getStepSize gives the current step.
        /// </summary>
        private void up_button_Click(object sender, EventArgs e)
        {
            if (this.positionUp != null && this.evaluationMode)
                this.positionUp(this, e);
        }

        private void right_button_Click(object sender, EventArgs e)
        {
            if (this.positionRight != null && this.evaluationMode)
                this.positionRight(this, e);
        }

        private void down_button_Click(object sender, EventArgs e)
        {
            if (this.positionDown != null && this.evaluationMode)
                this.positionDown(this, e);
        }

        private void left_button_Click(object sender, EventArgs e)
        {
            if (this.positionLeft != null && this.evaluationMode)
                this.positionLeft(this, e);
        }
        /// <summary>
        /// this method updates all input boxes (length1, length2, alpha, deflection, gridwidth) in the refinement tab 
        /// with the hexagon grid's structure; this method is used to initialise the refinement and if an undo is done 
        /// </summary>
        /// <param name="grid">grid with the needed structure</param>
        public void updateTextBoxes(HexagonGrid grid)
        {
            // the ValueChanged handlers raise events only while evaluationMode is true, so
            // switching it off here keeps these writes from being reported to the host as user
            // changes.
            this.evaluationMode = false;

            // each value must lie within its box's Minimum and Maximum or the setter throws:
            // length1 1 to 1000, length2 1 to 100, alpha 0 to 360, deflection and gridwidth -360
            // to 360.
            this.length1_numericUpDown.Value = (decimal)(double)grid.structure.length1;
            this.length2_numericUpDown.Value = (decimal)(double)grid.structure.length2;
            this.alpha_numericUpdown.Value = (decimal)grid.structure.alpha;
            this.deflectionNumericUpDown.Value = (decimal)(double)grid.deflection;
            this.gridwidth_numericUpDown.Value = (decimal)grid.gridwidth;
            this.Invalidate();
            
            // evaluationMode starts out false, so no change or button event reaches the host until
            // this method has run once.
            this.evaluationMode = true;
        }

        private void gridwidth_numericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.gridwidth_numericUpDown.Value < 1)
            {
                e.Cancel = true;
            }
        }

        private void gridwidth_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.gridWidthChanged != null && this.evaluationMode)
                this.gridWidthChanged(this, e);
        }

        public Int32 getGridWidth()
        {
            // the box has no decimal places, so the cast is exact; the width may be negative, down
            // to -360.
            return (Int32)this.gridwidth_numericUpDown.Value;
        }

        #endregion

        private bool evaluationMode { get; set; }

    }
}
