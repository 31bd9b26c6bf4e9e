/*
 * Moves, widens and turns line grids over images. Each user adjustment becomes a call on the
 * shared gridding object, and the grid it returns is stored in the shared LineData. The public
 * methods pick grids[0] for the first view or grids[1] for the second, keep that grid's width and
 * deflection except for the value being changed, and call the private updateGrid with signed
 * offsets. updateGrid builds a thresholded binary image on first use, re-rotates source images
 * whose deflection changes, replaces the grids and clears the evaluators' cached normalized grids.
 */
using GridCreator;
using Spotty_MultiImage_Aux.Data_Objects;
using System;
using System.Collections.Generic;
namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{ public class LineGridRefinementAlgorithms
    {
        private  LineData data;

        public LineGridRefinementAlgorithms( LineData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Width arrives as a decimal and is compared with the stored double. The update runs only
        /// when they differ, so re-entering the current width does nothing.
        /// </summary>
        public void changeGridWidth(bool firstView, List<LineGrid> grids, decimal newGridWidth, bool applyToAll)
        {
            if (grids.Count>0)
            {
                if (firstView)
                {
                    // Here the decimal is converted to double before comparing, the reverse of the
                    // second-view check.
                    if (grids.Count > 0 && (double)newGridWidth != grids[0].gridWidth)
                    {
                        updateGrid(0, 0, 0, 0, (double)newGridWidth, grids[0].deflection, firstView, applyToAll);
                    }
                }
                else
                {
                    // Compared as the box holds it, so writing the grid's own width into the box
                    // counts as unchanged and no update runs.
                    if (grids.Count > 1 && newGridWidth != (decimal)grids[1].gridWidth)
                    {
                        updateGrid(0, 0, 0, 0, (double)newGridWidth, grids[1].deflection, firstView, applyToAll);
                    }
                }
            }
        }


        /// <summary>
        /// In the first view nothing happens if the deflection equals that of grids[0]. In the
        /// second view the update runs whenever a second grid exists, even for the same value,
        /// though no image is then re-rotated.
        /// </summary>
        public void changeDeflection(bool firstView, List<LineGrid> grids, double newDeflection, bool applyToAll)
        {
            if (grids.Count>0)
            {
                if (firstView)
                {
                    if (newDeflection != grids[0].deflection)
                    {
                        updateGrid(0, 0, 0, 0, grids[0].gridWidth, (double)newDeflection, firstView, applyToAll);
                    }
                }
                else
                {
                    if (grids.Count > 1)
                    {
                        updateGrid(0, 0, 0, 0, grids[1].gridWidth, (double)newDeflection, firstView, applyToAll);
                    }
                }
            }

        }

        /// <summary>
        /// Right and down pass stepSize as given, while left and up pass it negated. How the four
        /// signed values move the grid is decided by data.gridding.updateGrid.
        /// </summary>
        public void updateGridRight(bool firstView, List<LineGrid> grids, double stepSize , bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, stepSize, grids[0].gridWidth, grids[0].deflection, firstView, applyToAll);
                }
                else
                {
                    updateGrid(0, 0, 0, stepSize, grids[1].gridWidth, grids[1].deflection, firstView, applyToAll);
                }
            }
        }

        public void updateGridLeft(bool firstView, List<LineGrid> grids, double stepSize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    // The literal true and false match the branch taken, so this behaves the same
                    // as passing firstView.
                    updateGrid(0, 0, -stepSize, 0, grids[0].gridWidth, grids[0].deflection, true, applyToAll);
                }
                else
                {
                    updateGrid(0, 0, -stepSize, 0, grids[1].gridWidth, grids[1].deflection, false, applyToAll);
                }
            }
        }


        public void updateGridDown(bool firstView, List<LineGrid> grids, double stepSize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, stepSize, 0, 0, grids[0].gridWidth, grids[0].deflection, firstView, applyToAll);
                }
                else
                {
                    updateGrid(0, stepSize, 0, 0, grids[1].gridWidth, grids[1].deflection, firstView, applyToAll);
                }
            }
        }

        public void updateGridUp(bool firstView, List<LineGrid> grids, double stepSize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(-stepSize, 0, 0, 0, grids[0].gridWidth, grids[0].deflection, firstView, applyToAll);
                }
                else
                {
                    updateGrid(-stepSize, 0, 0, 0, grids[1].gridWidth, grids[1].deflection, firstView, applyToAll);
                }
            }
        }

        /// <summary>
        /// Both evaluators are cast here, so data.firstView and data.secondView must be
        /// LinePatterningEvaluator or the cast throws.
        /// </summary>
        private void updateGrid(double up, double down, double left, double right, double newGridwidth, double newDeflection, bool firstView, bool applyToAll)
        {
            LinePatterningEvaluator firstEvaluator = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator secondEvaluator = (LinePatterningEvaluator)data.secondView;

            // The binary image is built once and then reused until data.binaryImage is set back to
            // null, so changing the intensity bounds alone does not rebuild it here.
            if (data.binaryImage == null)
            {
                // With no grid data, the first channel of the original image is thresholded;
                // otherwise the first channel of data.gridData is used. Both use the gridding
                // object's lower and upper intensity bounds.
                if (data.gridData == null)
                {
                    data.binaryImage = data.gridding.createBinaryImage(data.image_original.data[0].data, data.gridding.intensityLowerBound, data.gridding.intensityUpperBound);
                }
                else
                {
                    data.binaryImage = data.gridding.createBinaryImage(data.gridData.data[0].data, data.gridding.intensityLowerBound, data.gridding.intensityUpperBound);
                }
            }

            if (firstView)
            {
                // Compared before the grid is replaced, since the returned grid holds the new
                // deflection.
                if (newDeflection != data.grids[0].deflection)
                {
                    // newDeflection goes to rotateMatrix as given; this class applies no
                    // degree-to-radian step.
                    data.rotatedImages[0] = Calculator.ImageOperations.rotateMatrix(data.image_original.data[0].data, newDeflection);
                }
                // Every grid, first or additional, is refitted against the same binary image built
                // from the first image or from gridData.
                data.grids[0] = data.gridding.updateGrid(data.grids[0], up, down, left, right, newGridwidth, data.binaryImage, newDeflection);
                firstEvaluator.gridExpectator[0].normalizedGrid = null;

                if (applyToAll)
                {
                    for (int i = 1; i < data.grids.Count; i++)
                    {
                        if (newDeflection != data.grids[i].deflection)
                        {
                            data.rotatedImages[i] = Calculator.ImageOperations.rotateMatrix(data.additionalImages[i-1].data[0].data, newDeflection);
                        }
                        // As in the other branch, the cache is cleared on every change.
                        secondEvaluator.gridExpectator[i-1].normalizedGrid = null;
                        data.grids[i] = data.gridding.updateGrid(data.grids[i], up, down, left, right, newGridwidth, data.binaryImage, newDeflection);
                    }
                }
            }
            else
            {
                // In the second view every additional grid takes the width and deflection from
                // grids[1], or the new value, plus the same offsets; applyToAll is not read.
                for (int i = 1; i < data.grids.Count; i++)
                {
                    if (newDeflection != data.grids[i].deflection)
                    {
                        data.rotatedImages[i] = Calculator.ImageOperations.rotateMatrix(data.additionalImages[i-1].data[0].data, newDeflection);
                    }
                    secondEvaluator.gridExpectator[i-1].normalizedGrid = null;
                    data.grids[i] = data.gridding.updateGrid(data.grids[i], up, down, left, right, newGridwidth, data.binaryImage, newDeflection);
                }
            }
        }
    }
}
