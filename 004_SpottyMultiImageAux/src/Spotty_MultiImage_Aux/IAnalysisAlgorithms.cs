/*
 * Contract for analysis algorithms. Each takes the shared Data object and performs analysis,
 * configures regions from bitmap and point pairs, detects cells, or sets up a manual region of
 * interest.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Spotty_MultiImage_Aux;

namespace Spotty_MultiImage_Aux
{
    interface IAnalysisAlgorithms
    {
        void doAnalysis(Data data);
        void configureRegions(List<KeyValuePair<Bitmap, Point[]>> regions, Data data);
        void doCellDetection(Data data);
        void configureROIManual(Bitmap paintBitmap, Point[] boundingBox, int number, Data data, HashSet<Point> points, bool changeDetectionMode);
    }
}
