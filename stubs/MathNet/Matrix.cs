// Stand-in for the old non-generic MathNet.Numerics.LinearAlgebra.Matrix, written for this project
// (the served MathNet.Numerics has only the generic Matrix<T>). Only the members Operations_2D calls.
namespace MathNet.Numerics.LinearAlgebra
{
    public class Matrix
    {
        private readonly double[][] values;

        public Matrix(int rows, int columns)
        {
            values = new double[rows][];
            for (int i = 0; i < rows; i++)
                values[i] = new double[columns];
        }

        public static Matrix Create(double[][] data)
        {
            Matrix output = new Matrix(data.Length, data.Length == 0 ? 0 : data[0].Length);
            for (int i = 0; i < data.Length; i++)
                data[i].CopyTo(output.values[i], 0);
            return output;
        }

        public Vector GetColumnVector(int column)
        {
            double[] output = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
                output[i] = values[i][column];
            return new Vector(output);
        }

        public void SetColumnVector(Vector vector, int column)
        {
            double[] input = (double[])vector;
            for (int i = 0; i < input.Length; i++)
                values[i][column] = input[i];
        }

        public Vector GetRowVector(int row)
        {
            return new Vector((double[])values[row].Clone());
        }

        public void SetRowVector(Vector vector, int row)
        {
            double[] input = (double[])vector;
            input.CopyTo(values[row], 0);
        }

        public double[][] GetArray()
        {
            return values;
        }
    }
}
