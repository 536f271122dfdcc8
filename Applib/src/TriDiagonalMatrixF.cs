/*
 * Stores a tridiagonal matrix as three diagonal arrays and solves linear systems with it by the
 * Thomas algorithm. A holds the sub-diagonal, B the main diagonal and C the super-diagonal, each
 * of length N, so A[0] and C[N-1] lie outside the matrix. The indexer maps a row and column pair
 * onto these arrays.
 */
using System;

namespace Applets
{
    public class TriDiagonalMatrixF
    {
        public double[] A;
        public double[] B;
        public double[] C;

        public int N
        {
            get
            {
                return A == null ? 0 : A.Length;
            }
        }
        /// <summary>
        /// Reads outside the three bands return zero, while writes there throw, since nothing
        /// stores those entries.
        /// </summary>
        public double this[int row, int col]
        {
            get
            {
                int diff = row - col;
                if (diff == 0)
                {
                    return B[row];
                }
                else if (diff == -1)
                {
                    System.Diagnostics.Debug.Assert(row < N - 1);
                    return C[row];
                }
                else if (diff == 1)
                {
                    System.Diagnostics.Debug.Assert(row > 0);
                    return A[row];
                }
                else return 0;
            }
            set
            {
                int diff = row - col;
                if (diff == 0)
                {
                    B[row] = value;
                }
                else if (diff == -1)
                {
                    System.Diagnostics.Debug.Assert(row < N - 1);
                    C[row] = value;
                }
                else if (diff == 1)
                {
                    System.Diagnostics.Debug.Assert(row > 0);
                    A[row] = value;
                }
                else
                {
                    throw new ArgumentException("Only the main, super, and sub diagonals can be set.");
                }
            }
        }

        public TriDiagonalMatrixF(int n)
        {
            A = new double[n];
            B = new double[n];
            C = new double[n];
        }

        /// <summary>
        /// Runs a forward sweep and then back substitution, with no pivoting, so a zero pivot B[i]
        /// - c[i-1]*A[i] gives infinities or NaN rather than an exception. For example, B={2,2},
        /// A[1]=1, C[0]=1 and d={3,3} give c[0]=0.5 and d'={1.5,1}, and then x={1,1}.
        /// </summary>
        public double[] Solve(double[] d)
        {
            int N = this.N;
            if(d.Length != N)
            {
                throw new ArgumentException("The input d is not the same size as this matrix.");
            }
            double[] c = new double[N];
            // Needs N of at least 1: an empty matrix passes the size check but fails here on index
            // 0.
            c[0] = C[0] / B[0];
            for(int i = 1; i < N; i++)
            {
                c[i] = C[i] / (B[i] - c[i - 1] * A[i]);
            }

            double[] d_Prime = new double[N];
            d_Prime[0] = d[0] / B[0];
            for(int i = 1; i < N; i++)
            {
                d_Prime[i] = (d[i] - d_Prime[i - 1] * A[i]) / (B[i] - c[i - 1] * A[i]);
            }

            double[] x = new double[N];
            x[N - 1] = d_Prime[N - 1];
            for(int i = N - 2; i >= 0; i--)
            {
                x[i] = d_Prime[i] - c[i] * x[i + 1];
            }

            return x;
        }
    }
}
