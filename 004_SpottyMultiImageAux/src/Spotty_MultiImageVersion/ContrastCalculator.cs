/*
 * Turns grid cells of image intensities into per-cell spot means, background means and contrast
 * values, then averages them into one summary that can be written to XML and read back.
 * evaluateCells drives the work: for each cell it builds a spot mask, splits the cell's pixels
 * into spot and background sums in calculateIntensityValues, and passes both means to
 * calculateContrast. Per-cell results are appended to the three lists, which are never cleared, so
 * a second evaluateCells call averages the cells of both calls. doSerialize and processXML must
 * keep the same element order, because reading walks the elements one after another.
 */
using System.Collections.Generic;
using System.Linq;
using Calculator;


namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// The public parameterless constructor and the public read-write properties let XmlSerializer,
    /// as used by ContrastResultSerializer, create and fill instances.
    /// </summary>
    public class ContrastCalculator
    {
        //Global background intensity
        public double globalBackgroundIntensity { get; set; }
        //Spot intensity of the current grit cell
        public double spotIntensity { get; set; }
        //Background intensity of the current grid cell
        public double meanBackgroundIntensity { get; set; }
        //Contrast of the current grid cell
        public double contrastValue { get; set; }
        //Grid cells spot intensities
        public List<double> spotIntensities { get; set; }
        //Grid cells background intensities
        public List<double> backgroundIntensities { get; set; }
        //Grid cells contrast values
        public List<double> contrasts { get; set; }
        //Counter for negative patterns (spot intensity)
        public int countGridCells { get; set; }



        //Construktor
        public ContrastCalculator()
        {
            // Leaves globalBackgroundIntensity at 0, so each cell's contrast is (spot −
            // background) / spot until a global value is set or loaded.
            spotIntensities = new List<double>();
            backgroundIntensities = new List<double>();
            contrasts = new List<double>();
            countGridCells= 0;
        }
        //Construktor
        public ContrastCalculator(double globalBackground)
        {
            spotIntensities = new List<double>();
            backgroundIntensities = new List<double>();
            contrasts = new List<double>();
            // The global background is subtracted from the spot mean in every cell's contrast
            // denominator.
            globalBackgroundIntensity = globalBackground;
            countGridCells = 0;
        }

        

        //Calculates the contrast of an entry. If the background is 0 it will return 0
        //contrastCell[0] = average of spots
        //contrastCell[1] = average of background
        private float calculateContrast(float[] cellContrastValues)
        {            
            // Contrast is (spot − background) / (spot − global background); for example, spot 100,
            // background 40 and global 20 give 60 / 80 = 0.75. A cell whose background mean is
            // exactly 0 yields 0 instead. The division runs in double, so a spot mean equal to the
            // global background gives an infinite or NaN result. A NaN mean from
            // calculateIntensityValues passes through as NaN.
            if (cellContrastValues[1] == 0) { return 0; }
            return (float)(((cellContrastValues[0] - cellContrastValues[1]) / (cellContrastValues[0] - globalBackgroundIntensity)));
        }

        //Calculates the mean value of spots and background of each grid
        private float[] calculateIntensityValues(float[][] cell, List<bool[]> spotRadius)
        {
            // result[0] holds the spot mean and result[1] the background mean, the order in which
            // calculateContrast and evaluateCells read them.
            float[] result = new float[2];

            float sumBackground = 0;
            float sumSpot = 0;

            int countInner = 0;
            int countOuter = 0;

            for (int i = 0; i < cell.Length; i++)
            {
                // The column count comes from the first row, so every row of cell and of
                // spotRadius must be at least that long.
                for (int j = 0; j < cell[0].GetLength(0); j++)
                {
                    // Skips NaN pixels, which the line and hex detectors write outside the cell.
                    if (!float.IsNaN(cell[i][j]))
                    {
                        // spotRadius has the same shape as cell; true pixels count as spot and
                        // false pixels count as background.
                        if (spotRadius[i][j])
                        {
                            sumSpot += cell[i][j];
                            countInner++;
                        }
                        else
                        {
                             sumBackground += cell[i][j];
                             countOuter++;
                        }
                    }
                }
            }
            // This is float division, so a cell with no non-NaN spot pixels gives 0/0 = NaN rather
            // than an exception, and the same holds for the background mean. For example, spot
            // pixels 10, 12 and 14 give 36 / 3 = 12.
            result[0] = sumSpot / countInner;
            result[1] = sumBackground / countOuter;

            return result;
        }

        //Evaluate Cellcontrast
        public void evaluateCells(List<float[][]> gridcells, int index, bool includeNegativePatterns, List<PatterningHexEvaluationParameter> evaluationParameter)
        {
            foreach (float[][] cell in gridcells)
            {
                // The mask is rebuilt for each cell from that cell's own row and column counts and
                // stored on the shared parameter entry, so after the loop the entry holds the mask
                // of the last cell.
                evaluationParameter[index].spotRadius = Calculator.ImageOperations.generateSpotRadius(evaluationParameter[index].spotRadiusIndex, cell.GetLength(0), cell[0].GetLength(0));
                float[] intensityValues = this.calculateIntensityValues(cell, evaluationParameter[index].spotRadius);
                float contrastCell = this.calculateContrast(intensityValues);

                //Add counter if value is negative
                if ((contrastCell < 0) && !includeNegativePatterns) { this.countGridCells++; }
                // Results are appended, never replaced, so index k of the three lists refers to
                // the same cell across all calls.
                this.contrasts.Add(contrastCell);
                this.spotIntensities.Add(intensityValues[0]);
                this.backgroundIntensities.Add(intensityValues[1]);
            }
            int temp = 0;
            // Each average runs over every cell collected so far, not just the cells passed in
            // this call; includeNegativePatterns is handed on to the averaging helper.
            this.spotIntensity = Operations_1D.average(this.spotIntensities.ToArray(),includeNegativePatterns, out temp);
            this.meanBackgroundIntensity = Operations_1D.average(this.backgroundIntensities.ToArray(), includeNegativePatterns, out temp);
            this.contrastValue = Operations_1D.average(this.contrasts.ToArray(), includeNegativePatterns, out temp);
            // countGridCells ends up as the out value of the contrast average, which replaces any
            // count raised inside the loop.
            this.countGridCells = temp;
        }

        //Evaluate Cellcontrast
        public void evaluateCells(List<float[][]> gridcells, int index, bool includeNegativePatterns, List<LinePatterningEvaluationParameter> evaluationParameter)
        {
            foreach (float[][] cell in gridcells)
            {
                // The same steps as the hex-parameter overload above; only the type of the
                // parameter list differs.
                evaluationParameter[index].spotRadius = Calculator.ImageOperations.generateSpotRadius(evaluationParameter[index].spotRadiusIndex, cell.GetLength(0), cell[0].GetLength(0));
                float[] intensityValues = this.calculateIntensityValues(cell, evaluationParameter[index].spotRadius);
                float contrastCell = this.calculateContrast(intensityValues);

                //Add counter if value is negative
                if ((contrastCell < 0) && !includeNegativePatterns) { this.countGridCells++; }
                this.contrasts.Add(contrastCell);
                this.spotIntensities.Add(intensityValues[0]);
                this.backgroundIntensities.Add(intensityValues[1]);
            }
            int temp = 0;
            this.spotIntensity = Operations_1D.average(this.spotIntensities.ToArray(), includeNegativePatterns, out temp);
            this.meanBackgroundIntensity = Operations_1D.average(this.backgroundIntensities.ToArray(), includeNegativePatterns, out temp);
            this.contrastValue = Operations_1D.average(this.contrasts.ToArray(), includeNegativePatterns, out temp);
            this.countGridCells = temp;
        }


        //Serialisation
        public void doSerialize(System.Xml.XmlWriter writer)
        {
            //Global Background   
            writer.WriteStartElement("GlobalBackground");
            // ToString uses the current culture, and processXML parses with it too, so a file read
            // under a culture with a different decimal separator may not parse back.
            writer.WriteString(globalBackgroundIntensity.ToString());
            writer.WriteEndElement();
            //Spot
            writer.WriteStartElement("Spot");
            writer.WriteString(spotIntensity.ToString());
            writer.WriteEndElement();
            //Background
            writer.WriteStartElement("MeanBackground");
            writer.WriteString(meanBackgroundIntensity.ToString());
            writer.WriteEndElement();
            //Contrast
            writer.WriteStartElement("Contrast");
            writer.WriteString(contrastValue.ToString());
            writer.WriteEndElement();
            //Count
            writer.WriteStartElement("Count");
            writer.WriteString(countGridCells.ToString());
            writer.WriteEndElement();
            //Spot Intensities
            writer.WriteStartElement("SpotIntensities");
            string      temp  = "";
            for (int i = 0; i < spotIntensities.Count; i++)
            {
                // Each value is followed by ';', so the list [1.5, 2] becomes "1.5;2;".
                temp += spotIntensities[i]+";";
            }
            writer.WriteString(temp);
            writer.WriteEndElement();
            //Background Intensities
            writer.WriteStartElement("BackgroundIntensities");
            temp  = "";
            for (int i = 0; i < backgroundIntensities.Count; i++)
            {
                temp += backgroundIntensities[i] + ";";
            }
            writer.WriteString(temp);
            writer.WriteEndElement();
            //Contrast
            writer.WriteStartElement("ContrastValues");
            temp  = "";
            for (int i = 0; i < contrasts.Count; i++)
            {
                temp += contrasts[i] + ";";
            }
            writer.WriteString(temp);
            writer.WriteEndElement();
        }

        //Deserialisation
        public void processXML(System.Xml.XmlReader reader)
        {
            reader.ReadToFollowing("GlobalBackground");
            // After GlobalBackground is found, each ReadElementContentAsString reads one element
            // and moves on to the next, so these reads must follow the exact order in which
            // doSerialize writes.
            this.globalBackgroundIntensity = double.Parse(reader.ReadElementContentAsString());
            this.spotIntensity = double.Parse(reader.ReadElementContentAsString());
            this.meanBackgroundIntensity = double.Parse(reader.ReadElementContentAsString());
            this.contrastValue = double.Parse(reader.ReadElementContentAsString());
            this.countGridCells = int.Parse(reader.ReadElementContentAsString());
            // The lists are replaced by newly parsed ones rather than appended to.
            this.spotIntensities = DataConverter_Class.DataConverter.StringToListDouble(reader.ReadElementContentAsString());
            this.backgroundIntensities = DataConverter_Class.DataConverter.StringToListDouble(reader.ReadElementContentAsString());
            this.contrasts = DataConverter_Class.DataConverter.StringToListDouble(reader.ReadElementContentAsString());

        }
    }
}
