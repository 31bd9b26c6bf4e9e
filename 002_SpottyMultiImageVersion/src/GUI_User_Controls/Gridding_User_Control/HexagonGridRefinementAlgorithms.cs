/*
 * Moves and reshapes hexagonal grids laid over images, one adjustment per call, and writes the
 * results into the shared HexData. Each public entry picks grids[0] for the first view or grids[1]
 * for the second. It keeps that grid's lengths, angle, deflection and width except for the one
 * value being changed, and passes an offset or new value to the private updateGrid. That method
 * replaces data.hexGrids entries with freshly built grids, re-rotates the matching source image
 * when the deflection changes, and clears the evaluators' cached normalized grids. Index 0 belongs
 * to the first view; each index i from 1 on pairs with additionalImages[i-1] and the second
 * evaluator's gridExpectator[i-1].
 */
using System;
using System.Collections.Generic;
using Calculator;
using Spotty_MultiImage_Aux.Data_Objects;
using GridCreator.Grids;
using System.Drawing;

namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{
    public class HexagonGridRefinementAlgorithms
    {
        /// <summary>
        /// Deflections are held in degrees and converted to radians only when an image is rotated,
        /// so 90 becomes about 1.5708.
        /// </summary>
        private const double DEG2RAD = Math.PI / 180;

        /// <summary>
        /// Shared state that every update reads and overwrites: the grids, rotated images, source
        /// images and both views' evaluators.
        /// </summary>
        private HexData data;

        public HexagonGridRefinementAlgorithms(HexData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Passes stepSize in the up slot, which the rebuild subtracts from the start X, so a start
        /// of (10, 20) with step 2 becomes (8, 20). The second-view branch reads grids[1], so it
        /// needs at least two grids in the list.
        /// </summary>
        public void updateGridUp(bool firstView, List<HexagonGrid> grids, int stepSize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(stepSize, 0, 0, 0, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll,grids[0].gridwidth);
                }
                else
                {
                    updateGrid(stepSize, 0, 0, 0, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll,grids[1].gridwidth);
                }
            }
        }

        /// <summary>
        /// Applies one set of values to the first-view grid alone, or to it and every additional
        /// grid when applyToAll is set, or to every additional grid in the second view. In the
        /// second view all additional grids take the lengths, angle, deflection and width read from
        /// grids[1], while each keeps its own start position plus the same offset; applyToAll is
        /// not read there.
        /// </summary>
        private void updateGrid(int up, int down, int left, int right, double length1, double length2, int alpha, double deflection, bool firstView, bool applyToAll,int gridWidth)
        {
            // data.firstView and data.secondView must be HexPatterningEvaluator or the cast throws.
            HexPatterningEvaluator firstEvaluator = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator secondEvaluator = (HexPatterningEvaluator)data.secondView;

            if (firstView)
            {
                // The rotation check must run before the grid is replaced: the new grid carries
                // the new deflection, so comparing afterwards would never see a change and the
                // image would stay rotated at the old angle.
                if (deflection != data.hexGrids[0].deflection)
                {
                    // Rotates the first channel of the original image and stores it at index 0,
                    // the same index as its grid.
                    data.rotatedImages[0] = ImageOperations.rotateMatrix(data.image_original.data[0].data,deflection * DEG2RAD);
                }
                data.hexGrids[0] = updateGrid(data.hexGrids[0], up, down, left, right, length1, length2, alpha, deflection,gridWidth);
                // Clears the first evaluator's cached normalized grid, so no stale one stays
                // attached after the grid changes.
                firstEvaluator.gridExpectator[0].normalizedGrid = null;
                if (applyToAll)
                {
                    for (int i = 1; i < data.hexGrids.Count; i++)
                    {
                        if (deflection != data.hexGrids[i].deflection)
                        {
                            // Additional grid i is paired with additionalImages[i-1] because index
                            // 0 of the grid list belongs to the original image.
                            data.rotatedImages[i] = ImageOperations.rotateMatrix(data.additionalImages[i-1].data[0].data, deflection * DEG2RAD);
                            // In this loop the second evaluator's cache is cleared only when the
                            // deflection changes; a pure shift or resize leaves it in place.
                            secondEvaluator.gridExpectator[i - 1].normalizedGrid = null;
                        }
                        data.hexGrids[i] = updateGrid(data.hexGrids[i], up, down, left, right, length1, length2, alpha, deflection,gridWidth);
                    }
                }
            }
            else
            {
                for (int i = 1; i < data.hexGrids.Count; i++)
                {
                    if (deflection != data.hexGrids[i].deflection)
                    {
                        data.rotatedImages[i] = ImageOperations.rotateMatrix(data.additionalImages[i-1].data[0].data, deflection * DEG2RAD);
                    }
                    // Unlike the first-view loop, this clears the cache for each additional grid
                    // on every call, whatever changed.
                    secondEvaluator.gridExpectator[i - 1].normalizedGrid = null;
                    data.hexGrids[i] = updateGrid(data.hexGrids[i], up, down, left, right, length1, length2, alpha, deflection, gridWidth);
                }
            }
        }

        /// <summary>
        /// Builds a new grid rather than editing the old one, so only these six values carry over.
        /// Anything else the old grid held is left as a new HexagonGrid sets it.
        /// </summary>
        private HexagonGrid updateGrid(HexagonGrid hexagonGrid, int up, int down, int left, int right, double length1, double length2, int alpha, double deflection,int gridWidth)
        {
            HexagonGrid temp = new HexagonGrid();
            temp.structure.length1 = length1;
            temp.structure.length2 = length2;
            temp.structure.alpha = alpha;
            temp.deflection = deflection;
            temp.gridwidth = gridWidth;
            // Vertical offsets move X and horizontal ones move Y. From (10, 20), down 3 gives (13,
            // 20) and right 5 gives (10, 25).
            temp.startPosition = new Point(hexagonGrid.startPosition.X + down-up, hexagonGrid.startPosition.Y +right-left);
            // Called only after all six values are set, so it works on the new lengths, angle,
            // deflection, width and start.
            temp.calculateSides();

            return temp;
        }

        /// <summary>
        /// Passes stepsize as the right offset, which raises the start Y by that amount.
        /// </summary>
        internal void updateGridRight(bool firstView, List<HexagonGrid> grids, int stepsize, bool applyToAll)
        {
            if (grids.Count>0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, stepsize, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, 0, stepsize, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll,grids[1].gridwidth);
                }
            }
        }

        /// <summary>
        /// Passes stepsize as the left offset, which lowers the start Y by that amount.
        /// </summary>
        internal void updateGridLeft(bool firstView, List<HexagonGrid> grids, int stepsize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, stepsize, 0, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, stepsize, 0, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        /// <summary>
        /// Passes stepsize as the down offset, which raises the start X by that amount.
        /// </summary>
        internal void updateGridDown(bool firstView, List<HexagonGrid> grids, int stepsize, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, stepsize, 0, 0, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, stepsize, 0, 0, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        /// <summary>
        /// All offsets are zero, so the grid is rebuilt at its current start with only length2
        /// replaced.
        /// </summary>
        internal void updateGridLength2(bool firstView, List<HexagonGrid> grids, double length2, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, 0, grids[0].structure.length1, length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, 0, 0, grids[1].structure.length1, length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        internal void updateGridLength1(bool firstView, List<HexagonGrid> grids, double length1, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, 0, length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, 0, 0, length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        internal void updateGridAlpha(bool firstView, List<HexagonGrid> grids, int alpha, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, 0, grids[0].structure.length1, grids[0].structure.length2, alpha, grids[0].deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, 0, 0, grids[1].structure.length1, grids[1].structure.length2, alpha, grids[1].deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        /// <summary>
        /// Any deflection different from a grid's current one makes updateGrid re-rotate that
        /// grid's image; passing the current value rotates nothing.
        /// </summary>
        internal void updateGridDeflection(bool firstView, List<HexagonGrid> grids, double deflection, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, 0, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, deflection, firstView, applyToAll, grids[0].gridwidth);
                }
                else
                {
                    updateGrid(0, 0, 0, 0, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, deflection, firstView, applyToAll, grids[1].gridwidth);
                }
            }
        }

        internal void updateGridGridWidth(bool firstView, List<HexagonGrid> grids, int gridWidth, bool applyToAll)
        {
            if (grids.Count > 0)
            {
                if (firstView)
                {
                    updateGrid(0, 0, 0, 0, grids[0].structure.length1, grids[0].structure.length2, grids[0].structure.alpha, grids[0].deflection, firstView, applyToAll, gridWidth);
                }
                else
                {
                    updateGrid(0, 0, 0, 0, grids[1].structure.length1, grids[1].structure.length2, grids[1].structure.alpha, grids[1].deflection, firstView, applyToAll, gridWidth);
                }
            }
        }
    }
}
