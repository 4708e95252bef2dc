/*
 * Holds a dense two-dimensional array of doubles and multiplies two such matrices with the
 * standard triple loop.
 */
namespace SeeEyeShotViewer
{
    class Matrix
    {
        /// <summary>
        /// Initialize attributes
        /// </summary>
        private readonly double[,] _matrix;

        public Matrix(int dim1, int dim2)
        {
            _matrix = new double[dim1, dim2];
        }

        public int Height => _matrix.GetLength(0);
        public int Width => _matrix.GetLength(1);

        /// <summary>
        /// The first index is the row, counted by Height, and the second is the column, counted by
        /// Width.
        /// </summary>
        public double this[int x, int y]
        {
            get => _matrix[x, y];

            set => _matrix[x, y] = value;
        }

        /// <summary>
        /// Returns m1 × m2 even though m2 is listed first: each entry sums row i of m1 times column
        /// j of m2, so m1.Width must equal m2.Height; a 2×3 m1 and a 3×4 m2 give a 2×4 result.
        /// </summary>
        public static Matrix Multiplication(Matrix m2, Matrix m1)
        {
            Matrix result = new Matrix(m1.Height, m2.Width);

            for (int i = 0; i < result.Height; ++i)
            {
                for (int j = 0; j < result.Width; ++j)
                {
                    result[i, j] = 0;

                    for (int k = 0; k < m1.Width; ++k)
                    {
                        result[i, j] = result[i, j] + m1[i, k] * m2[k, j];
                    }
                }
            }

            return result;
        }
    }
}
