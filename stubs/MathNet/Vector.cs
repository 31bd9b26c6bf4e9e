// Stand-in for the old MathNet.Numerics.LinearAlgebra.Vector, written for this project: the row or
// column that the Matrix stand-in hands out, castable to double[].
namespace MathNet.Numerics.LinearAlgebra
{
    public class Vector
    {
        private readonly double[] values;

        public Vector(double[] values)
        {
            this.values = values;
        }

        public static explicit operator double[](Vector vector)
        {
            return vector.values;
        }
    }
}
