namespace Spotty_MultiImage_Aux
{
    public class ChamferDistance
    {
        public static int[,] cheessboard = { { 1, 0, 1 }, { 1, 1, 1 } };
        /// <summary>
        /// Each row holds {dx, dy, weight} for one neighbour offset, and compute also applies its
        /// mirrored and transposed offsets. For example, chamfer5 weights an orthogonal step 5, a
        /// diagonal step 7 and a knight step 11.
        /// </summary>
        public static int[,] chamfer3 = { { 1, 0, 3 }, { 1, 1, 4 } };
        public static int[,] chamfer5 = { { 1, 0, 5 }, { 1, 1, 7 }, { 2, 1, 11 } };
        public static int[,] chamfer7 = { { 1, 0, 14 }, { 1, 1, 20 }, { 2, 1, 31 }, { 3, 1, 44 } };
        /// <summary>
        /// Computes an approximate distance from every pixel to the nearest true pixel of a mask.
        /// Each compute call seeds true pixels with 0 and the rest with -1, meaning not yet
        /// reached. A forward raster pass then pushes weighted distances towards later rows and a
        /// backward pass towards earlier rows. Finally every value is divided by the mask's first
        /// weight, so one orthogonal step counts as 1.
        /// </summary>
        public static int[,] chamfer13 = { { 1, 0, 68 }, { 1, 1, 96 }, { 2, 1, 152 }, { 3, 1, 215 }, { 3, 2, 245 }, { 4, 1, 280 }, { 4, 3, 340 }, { 5, 1, 346 }, { 6, 1, 413 } };

        private int[,] chamfer;
        /// <summary>
        /// The weight of the first mask row, which is the (1,0) step in every predefined mask.
        /// </summary>
        private int normalizer;

        /// <summary>
        /// Overwritten by each compute call and read by testAndSet for bounds checks, so one
        /// instance handles one compute at a time.
        /// </summary>
        private int width, height;

        public ChamferDistance(int[,] chamfermask)
        {
            this.chamfer = chamfermask;
            this.normalizer = chamfer[0, 2];
        }

        /// <summary>
        /// Offsets outside the image are ignored. The new value is written when the cell is still
        /// unset (negative) or when the new value is not larger than the stored one.
        /// </summary>
        private void testAndSet(double[][] output, int x, int y, double newvalue)
        {
            if (x < 0 || x >= width)
                return;
            if (y < 0 || y >= height)
                return;

            // keep the existing value if it is already set and smaller
            double oldvalue = output[x][y];
            if (oldvalue >= 0 && oldvalue < newvalue) return;
            output[x][y] = newvalue;
        }

        /// <summary>
        /// input and output are both indexed [x][y], and width and height must match input's
        /// dimensions.
        /// </summary>
        public double[][] compute(bool[][] input, int width, int height)
        {
            this.width = width;
            this.height = height;
            double[][] output = Calculator.Operations_2D.initialise_double(width, height);

            // do initial distribution
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (input[x][y]) output[x][y] = 0.0;
                    else output[x][y] = -1;
                }
            }

            // forward pass
            for (int y = 0; y <= height - 1; y++)
                for (int x = 0; x <= width - 1; x++)
                {
                    double center = output[x][y];
                    // Only cells already reached spread distances. Unreached cells keep -1 until a
                    // neighbour reaches them.
                    if (center < 0) continue;
                    for (int i = 0; i < chamfer.GetLength(0); i++)
                    {
                        int dx = chamfer[i, 0];
                        int dy = chamfer[i, 1];
                        int dv = chamfer[i, 2];

                        // This pass only targets dy >= 0, which means the current row or later
                        // ones. With dy = 0 only the +dx side is set, and the backward pass covers
                        // -dx.
                        testAndSet(output, x + dx, y + dy, center + dv);
                        if (dy != 0)
                            testAndSet(output, x - dx, y + dy, center + dv);

                        // The transposed offset is skipped for the diagonal (1,1), which is its
                        // own transpose.
                        if (dx != dy)
                        {

                            testAndSet(output, x + dy, y + dx, center + dv);
                            if (dy != 0)
                                testAndSet(output, x - dy, y + dx, center + dv);
                        }
                    }
                }
            // backward pass
            for (int y = height - 1; y >= 0; y--)
                for (int x = width - 1; x >= 0; x--)
                {
                    double center = output[x][y];
                    if (center < 0) continue;
                    for (int i = 0; i < chamfer.GetLength(0); i++)
                    {
                        int dx = chamfer[i, 0];
                        int dy = chamfer[i, 1];
                        int dv = chamfer[i, 2];

                        // Mirrors the forward pass towards earlier rows, so minima from below and
                        // from the right reach every pixel.
                        testAndSet(output, x - dx, y - dy, center + dv);
                        if (dy != 0)
                            testAndSet(output, x + dx, y - dy, center + dv);

                        if (dx != dy)
                        {

                            testAndSet(output, x - dy, y - dx, center + dv);
                            if (dy != 0)
                                testAndSet(output, x + dy, y - dx, center + dv);
                        }
                    }
                }

            // normalize result
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    output[x][y] /= this.normalizer;
            // With chamfer5, a pixel two steps right of a true pixel ends at 10 / 5 = 2 and a
            // diagonal neighbour at 7 / 5 = 1.4. Pixels never reached, which happens when the mask
            // has no true pixel, end at -1 / normalizer, for example -0.2.
            return output;
        }

    }
}
