/*
 * Fits a closed active contour to image edges. The constructor converts the bitmap to grey, takes
 * Sobel gradient magnitudes and drops those at or below 20% of the maximum. It then turns the
 * chamfer distance to the remaining edge pixels into a flow field. loop repeatedly moves each
 * contour point to the position in its 3x3 neighbourhood with the lowest weighted sum of four
 * normalized energies: spacing, curvature, flow and inertia. It stops once no point moves or
 * MAXITERATION passes have run, leaving the result in snake. The update helpers resample the
 * contour by arc length, cut out loops and fill long gaps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Calculator;
using CellDetection;

namespace Spotty_MultiImage_Aux
{
    // Snake class performs a snake path finding using the gradient of the pixels.
    public class Snake
    {
        // available outputs
        public List<Point> snake;        // the snake itself

        // the migration rules
        public int AUTOADAPT_LOOP = 10;
        public int AUTOADAPT_MINLEN = 15;
        public int AUTOADAPT_MAXLEN = 30;
        /// <summary>
        /// Upper bound on the number of doIteration calls that loop makes.
        /// </summary>
        public int MAXITERATION = 10000;

        // the optimization mode
        public double alpha = 1;     // uniformity 
        /// <summary>
        /// These four weights scale the spacing, curvature, flow and inertia energies after each
        /// energy has been normalized separately.
        /// </summary>
        public double beta = 1;      // curvature
        public double gamma = 1;     // gflow
        public double delta = 1;     // inertia

        // energy computing 
        double[][] e_uniformity = Operations_2D.initialise_double(3, 3);
        /// <summary>
        /// Scratch 3x3 grids indexed [1+ix][1+iy] over the candidate offsets. They are reused and
        /// overwritten for every contour point.
        /// </summary>
        double[][] e_curvature = Operations_2D.initialise_double(3, 3);
        double[][] e_flow = Operations_2D.initialise_double(3, 3);
        double[][] e_inertia = Operations_2D.initialise_double(3, 3);

        // snake length
        double snakelength;

        //image size
        int width;
        int height;

        /// <summary>
        /// Both indexed [x][y] and sized from the bitmap. gradient keeps only values above the
        /// threshold, and flow holds 5 times the normalized edge distance.
        /// </summary>
        int[][] gradient, flow;

        #region INITIALIZATION
        /// <summary>
        /// width and height drive clamping and the bounds test in f_gflow, while gradient and flow
        /// take the bitmap's size, so contour points must lie inside both.
        /// </summary>
        public Snake(int width, int height, Bitmap image, Point[] points)
        {
            this.snake = points.ToList<Point>();

            this.width = width;
            this.height = height;

            computegflow(image);
        }

        private void computegflow(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            // Percentage of the strongest gradient that a pixel must exceed to count as an edge.
            int GRADIENTRELIEF = 20;

            // convert image to black/white
            int[][] whiteblack = Operations_2D.initialise_int(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color pixel = image.GetPixel(x, y);
                    // Weighted channel sum giving a grey level from 0 to 255.
                    whiteblack[x][y] = (int)(0.299 * pixel.R + 0.587 * pixel.G + 0.114 * pixel.B);
                }
            }

            //compute gradient sizes
            gradient = Operations_2D.initialise_int(width, height);

            // use the Sobel convolution kernel
            int maxgradient = 0;
            // Each 3x3 window writes its result to the centre pixel (x+1, y+1), so the one-pixel
            // image border keeps gradient 0.
            for (int y = 0; y < height - 2; y++)
            {
                for (int x = 0; x < width - 2; x++)
                {
                    // get pixel 
                    int p1 = whiteblack[x][y];
                    int p2 = whiteblack[x + 1][y];
                    int p3 = whiteblack[x + 2][y];
                    int p4 = whiteblack[x][y + 1];
                    int p5 = whiteblack[x + 2][y + 1];
                    int p6 = whiteblack[x][y + 2];
                    int p7 = whiteblack[x + 1][y + 2];
                    int p8 = whiteblack[x + 2][y + 2];

                    // Horizontal and vertical Sobel responses. With a left column of 0 and a right
                    // column of 100, gx = 400 and gy = 0, giving g = 400.
                    int gx = (p3 + 2 * p5 + p8) - (p1 + 2 * p4 + p6);
                    int gy = (p6 + 2 * p7 + p8) - (p1 + 2 * p2 + p3);
                    int g = (int)Math.Sqrt(gx * gx + gy * gy);
                    gradient[x + 1][y + 1] = g;
                    maxgradient = Math.Max(maxgradient, g);
                }
            }

            // remove gradient below threshold size
            bool[][] points = Operations_2D.initialise_bool(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    // Integer threshold. With maxgradient 400 it is 20 * 400 / 100 = 80, so only
                    // pixels with g above 80 become edge pixels and all others get gradient 0.
                    if (gradient[x][y] > GRADIENTRELIEF * maxgradient / 100)
                    {
                        points[x][y] = true;
                    }
                    else
                    {
                        gradient[x][y] = 0;
                    }
                }

            // compute flow
            flow = Operations_2D.initialise_int(width, height);

            // Distances come back in orthogonal-step units. Multiplying by 5 and truncating turns
            // a diagonal neighbour's 1.4 into 7 and a distance of 2 into 10.
            ChamferDistance cm = new ChamferDistance(ChamferDistance.chamfer5);
            double[][] distancesbe = cm.compute(points, width, height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    flow[x][y] = (int)(5.0 * distancesbe[x][y]);
                }
            }

            return;
        }
        #endregion

        public int loop()
        {
            int iteration = 0;
            // The first doIteration always runs, and the counter is incremented before each call.
            // The result is the number of doIteration calls made, capped at MAXITERATION.
            for (bool hasChanged = true; hasChanged && iteration < MAXITERATION; iteration++, hasChanged = doIteration()) ;
            return iteration;
        }

        private bool doIteration()
        {
            bool hasChanged = false;
            Point p = new Point(0, 0);
            // New positions are collected separately, so every point in this pass is scored
            // against the previous positions of its neighbours.
            List<Point> newsnake = new List<Point>(snake.Count);

            // compute length of actual snake
            snakelength = getsnakelength();

            // compute for each point
            for (int k = 0; k < snake.Count; k++)
            {
                // get the positions of three snake points
                // step backwards (%size to step over the first point again
                Point prev = snake.ElementAt((k + snake.Count - 1) % snake.Count);
                // Indices wrap to close the contour. With 5 points, k = 0 uses prev index 4 and k
                // = 4 uses next index 0.
                Point cur = snake.ElementAt(k);
                Point next = snake.ElementAt((k + 1) % snake.Count);

                // find better position in 8 pixel nbhood by computing energies
                for (int iy = -1; iy <= 1; iy++)
                    for (int ix = -1; ix <= 1; ix++)
                    {
                        // A candidate may fall outside the image. f_gflow guards that case itself,
                        // and the clamping below brings the chosen point back inside.
                        p.X = cur.X + ix;
                        p.Y = cur.Y + iy;

                        e_uniformity[1 + ix][1 + iy] = f_uniformity(prev, next, p);
                        e_curvature[1 + ix][1 + iy] = f_curvature(prev, p, next);
                        e_flow[1 + ix][1 + iy] = f_gflow(cur, p);
                        e_inertia[1 + ix][1 + iy] = f_inertia(cur, p);

                    }
                // normalize
                normalize(e_uniformity);
                normalize(e_curvature);
                normalize(e_flow);
                normalize(e_inertia);

                // get the best position from the 9 posibilities
                int newx = 0, newy = 0;
                double minenergy = Double.MaxValue;
                double newenergy = 0;
                for (int iy = -1; iy <= 1; iy++)
                    for (int ix = -1; ix <= 1; ix++)
                    {
                        newenergy = 0;
                        newenergy += alpha * e_uniformity[1 + ix][1 + iy];
                        newenergy += beta * e_curvature[1 + ix][1 + iy];
                        newenergy += gamma * e_flow[1 + ix][1 + iy];
                        newenergy += delta * e_inertia[1 + ix][1 + iy];

                        // The strict comparison hands ties to the first candidate in scan order,
                        // which starts at offset (-1,-1).
                        if (newenergy < minenergy)
                        {
                            minenergy = newenergy;
                            newx = cur.X + ix;
                            newy = cur.Y + iy;
                        }
                    }

                // stay in picture
                if (newx < 1) newx = 1;
                if (newx >= width - 1) newx = width - 2;
                if (newy < 1) newy = 1;
                if (newy >= height - 1) newy = height - 2;

                // The comparison uses the clamped position, so a point pushed back onto its old
                // spot does not count as a change.
                if (newx != cur.X || newy != cur.Y) hasChanged = true;

                // update snake
                newsnake.Add(new Point(newx, newy));

            }
            snake = newsnake;

            return hasChanged;
        }

        #region Helper Funktions
        /// <summary>
        /// Divides each entry by the sum of absolute values, so {2, -2, 4, 0, ...} becomes {0.25,
        /// -0.25, 0.5, 0, ...}. An all-zero grid is left unchanged, avoiding division by zero.
        /// </summary>
        private void normalize(double[][] array3x3)
        {
            double summ = 0.0;
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    summ += Math.Abs(array3x3[i][j]);
                }
            }

            if (summ == 0) return;

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    array3x3[i][j] /= summ;
                }
            }
        }

        /// <summary>
        /// Perimeter of the closed contour, including the segment from the last point back to the
        /// first.
        /// </summary>
        private double getsnakelength()
        {
            double length = 0.0;
            for (int i = 0; i < snake.Count; i++)
            {
                Point cur = snake.ElementAt(i);
                Point next = snake.ElementAt((i + 1) % snake.Count);
                length += distance2D(cur, next);
            }
            return length;
        }

        private double distance2D(Point A, Point B)
        {
            // euclidean distance
            int dx = A.X - B.X;
            int dy = A.Y - B.Y;
            double quad = (double)(dx * dx + dy * dy);
            return Math.Sqrt(quad);
        }
        #endregion

        #region Energy functions
        /// <summary>
        /// Squared gap between the prev-to-p distance and the mean segment length. With perimeter
        /// 40 over 4 points the mean is 10, so a distance of 7 scores 9.
        /// </summary>
        private double f_uniformity(Point prev, Point next, Point p)
        {
            double local = distance2D(prev, p);
            double upper = snakelength / snake.Count;
            double diff = Math.Abs(local - upper);
            return diff * diff;
        }

        /// <summary>
        /// Squared length of (p - prev) + (p - next), divided by the product of both distances. It
        /// is 0 for p halfway along a straight line, for example (0,0), (1,0), (2,0). For (0,0),
        /// (1,1), (2,0) it is 1. It is also 0 when p coincides with a neighbour.
        /// </summary>
        private double f_curvature(Point prev, Point p, Point next)
        {
            int pxx = p.X - prev.X;
            int pxy = p.Y - prev.Y;
            double distp = Math.Sqrt((pxx * pxx + pxy * pxy));
            int npx = p.X - next.X;
            int npy = p.Y - next.Y;
            double distn = Math.Sqrt((npx * npx + npy * npy));
            if (distp == 0.0 || distn == 0.0)
                return 0;

            double tx = (npx + pxx) / (distp * distn);
            double ty = (npy + pxy) / (distp * distn);

            double value = tx * tx + ty * ty;
            return value;
        }

        /// <summary>
        /// Change in flow from the current point to the candidate, negative when the candidate is
        /// closer to an edge. A candidate outside the image scores the current point's flow value.
        /// </summary>
        private double f_gflow(Point cur, Point p)
        {
            // flow is indexed [x][y]
            int actval = flow[cur.X][cur.Y];
            if (p.X < 0 || p.Y < 0 || p.X >= width || p.Y >= height) return actval;
            int newval = flow[p.X][p.Y];

            double value = 1.0 * (newval - actval);
            return value;
        }

        /// <summary>
        /// Gradient at the current point times the step length, so staying costs 0 and leaving a
        /// strong edge costs more. A diagonal step costs about 1.41 times the gradient.
        /// </summary>
        private double f_inertia(Point cur, Point p)
        {
            double dist = distance2D(cur, p);
            double num = gradient[cur.X][cur.Y];
            double value = num * dist;
            return value;
        }

        #endregion

        #region Snake update functions

        /// <summary>
        /// Resamples the closed contour into round(length / space) points evenly spaced by arc
        /// length. Each point blends four neighbouring points with uniform cubic B-spline weights,
        /// which sum to 6, hence the division by 6. For example, a length of 100 with space 15
        /// gives 7 points about 14.3 apart. A contour shorter than space / 2 becomes empty.
        /// </summary>
        private void rebuild(int space)
        {
            // compute distances to start point and total length
            double[] distance = new double[this.snake.Count + 1];
            distance[0] = 0;
            for (int i = 0; i < snake.Count; i++)
            {
                Point cur = snake.ElementAt(i);
                Point next = snake.ElementAt((i + 1) % snake.Count);
                distance[i + 1] = distance[i] + distance2D(cur, next);
            }

            // compute new totalpoints
            double length = distance[snake.Count];
            int newpointcount = (int)(0.5 + length / space);

            List<Point> newsnake = new List<Point>(this.snake.Count);

            int point = 0;
            for (int i = 0; i < newpointcount; i++)
            {
                double exact = (i * length) / newpointcount;
                // search for right point
                for (; distance[point] > exact || exact >= distance[point + 1]; point++) ;

                Point p0 = snake.ElementAt((point + snake.Count - 1) % snake.Count);
                Point p1 = snake.ElementAt((point) % snake.Count);
                Point p2 = snake.ElementAt((point + 1) % snake.Count);
                Point p3 = snake.ElementAt((point + 2) % snake.Count);
                double t = (exact - distance[point]) / (distance[point + 1] - distance[point]);
                double t2 = t * t;
                double t3 = t2 * t;
                double B0 = 1.0 * t3;
                double B1 = -3.0 * t3 + 3.0 * t2 + 3.0 * t + 1.0;
                double B2 = 3.0 * t3 - 6.0 * t2 + 4.0;
                double B3 = -1.0 * t3 + 3.0 * t2 - 3.0 * t + 1.0;

                double x = p0.X * B3 + p1.X * B2 + p2.X * B1 + p3.X * B0;
                double y = p0.Y * B3 + p1.Y * B2 + p2.Y * B1 + p3.Y * B0;

                Point p = new Point((int)(0.5 + x / 6.0), (int)(0.5 + y / 6.0));
                newsnake.Add(p);
            }
            this.snake = newsnake;
        }

        /// <summary>
        /// For each point, searches from the farthest candidate (1 + Count / 2 steps ahead) towards
        /// the nearest for one within minlen. On the first hit it deletes the k points after i, the
        /// hit itself included. For example, with i = 2 and k = 3 the points at positions 3, 4 and
        /// 5 are removed, cutting out the loop between them.
        /// </summary>
        private void removeOverlappingPoints(int minlen)
        {
            for (int i = 0; i < snake.Count; i++)
            {
                Point cur = snake.ElementAt(i);
                for (int k = 1 + snake.Count / 2; k > 0; k--)
                {
                    Point c2 = snake.ElementAt((i + k) % snake.Count);
                    double dist = distance2D(cur, c2);
                    if (dist <= minlen)
                    {
                        for (int j = 0; j < k; j++)
                            snake.RemoveAt((i + 1) % snake.Count);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a point after cur wherever the gap to next exceeds maxlen, using weights 1/48,
        /// 23/48, 23/48 and 1/48, which sum to 1. With prev (-40,0), cur (0,0), next (40,0) and
        /// nnext (80,0), the new x is 960 / 48 = 20. The i-- re-checks cur against the new point,
        /// so long gaps are split repeatedly.
        /// </summary>
        private void addMissingPoints(int maxlen)
        {
            for (int i = 0; i < snake.Count; i++)
            {
                Point prev = snake.ElementAt((i + snake.Count - 1) % snake.Count);
                Point cur = snake.ElementAt(i);
                Point next = snake.ElementAt((i + 1) % snake.Count);
                Point nnext = snake.ElementAt((i + 2) % snake.Count);

                //holes
                if (distance2D(cur, next) > maxlen)
                {
                    double d3 = 1.0 / 48.0;
                    double d1 = 23.0 / 48.0;
                    double d2 = 23.0 / 48.0;
                    double d0 = 1.0 / 48.0;

                    double x = prev.X * d0 + cur.X * d1 + next.X * d2 + nnext.X * d3;
                    double y = prev.Y * d0 + cur.Y * d1 + next.Y * d2 + nnext.Y * d3;
                    Point p = new Point((int)(0.5 + x), (int)(0.5 + y));
                    snake.Insert(i + 1, p);
                    i--;
                }
            }
        }
        #endregion

    }
}
