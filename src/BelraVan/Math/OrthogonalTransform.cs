/*
 * Computes the discrete Fourier transform of n complex samples with the split-radix recursion and
 * wraps the result in new Complex objects. SplitRadixFourieTransform allocates parallel real and
 * imaginary arrays and passes them to transform. transform fills those arrays in place and only
 * reads the input array. Complex is a mutable pair of doubles whose norm is the squared magnitude.
 */
using System;

namespace BelraVan.Math.OrthogonalTransform
{
    /// <summary>
    /// 複素数（実部 r、虚部 i）
    /// </summary>
    public class Complex
    {
        public double r;
        public double i;

        public Complex()
        {
        }

        public Complex(double r, double i)
        {
            this.r = r;
            this.i = i;
        }

        /// <summary>
        /// ノルム（絶対値の二乗、パワー）
        /// </summary>
        public double norm
        {
            // No square root is taken: (3, 4) gives 25, not 5.
            get { return r * r + i * i; }
        }
    }

    /// <summary>
    /// 離散フーリエ変換
    /// </summary>
    public class FourieTransform
    {
        /// <summary>
        /// 分割基数（split-radix）法による n 点（2 のべき乗）の離散フーリエ変換
        /// </summary>
        public Complex[] SplitRadixFourieTransform(int n, Complex[] x)
        {
            double[] re = new double[n];
            double[] im = new double[n];
            // Offset 0 and stride 1 select every input sample, and the spectrum is written in
            // natural frequency order from index 0.
            transform(n, x, 0, 1, re, im, 0);

            Complex[] result = new Complex[n];
            for (int k = 0; k < n; k++)
            {
                result[k] = new Complex(re[k], im[k]);
            }
            return result;
        }

        // x[offset + stride * m] (m = 0 ... n-1) の変換を re, im の pos 以降に書き込む
        private void transform(int n, Complex[] x, int offset, int stride, double[] re, double[] im, int pos)
        {
            if (n == 1)
            {
                re[pos] = x[offset].r;
                im[pos] = x[offset].i;
                return;
            }
            // The two-point case is a single butterfly: X0 = a + b and X1 = a - b.
            if (n == 2)
            {
                Complex a = x[offset];
                Complex b = x[offset + stride];
                re[pos] = a.r + b.r;
                im[pos] = a.i + b.i;
                re[pos + 1] = a.r - b.r;
                im[pos + 1] = a.i - b.i;
                return;
            }

            // The three sub-results sit side by side: the even half in [pos, pos+half), the 4m+1
            // quarter after it and the 4m+3 quarter last. Each butterfly below therefore reads and
            // overwrites exactly slots k, k+quarter, k+half and k+half+quarter.
            int half = n / 2;
            int quarter = n / 4;
            // 偶数番目 (n/2 点)、4m+1 番目 (n/4 点)、4m+3 番目 (n/4 点)
            transform(half, x, offset, stride * 2, re, im, pos);
            transform(quarter, x, offset + stride, stride * 4, re, im, pos + half);
            transform(quarter, x, offset + stride * 3, stride * 4, re, im, pos + half + quarter);

            for (int k = 0; k < quarter; k++)
            {
                // Example n = 4: the loop runs once with k = 0, angle 0, c = 1 and s = 0. It gives
                // X0 = x0+x2+x1+x3, X2 = x0+x2-(x1+x3), X1 = (x0-x2)-i(x1-x3) and X3 =
                // (x0-x2)+i(x1-x3).
                double angle = -Constants.PIx2 * k / n;
                double c1 = System.Math.Cos(angle), s1 = System.Math.Sin(angle);
                double c3 = System.Math.Cos(3 * angle), s3 = System.Math.Sin(3 * angle);

                int z1 = pos + half + k;
                int z3 = pos + half + quarter + k;
                double ar = re[z1] * c1 - im[z1] * s1;
                double ai = re[z1] * s1 + im[z1] * c1;
                double br = re[z3] * c3 - im[z3] * s3;
                double bi = re[z3] * s3 + im[z3] * c3;

                double sumR = ar + br, sumI = ai + bi;
                double difR = ar - br, difI = ai - bi;

                int u0 = pos + k;
                int u1 = pos + k + quarter;
                // The even-half values are cached first because the writes below reuse those same
                // indices.
                double u0r = re[u0], u0i = im[u0];
                double u1r = re[u1], u1i = im[u1];

                re[u0] = u0r + sumR;
                im[u0] = u0i + sumI;
                re[z1] = u0r - sumR;
                im[z1] = u0i - sumI;
                // -i * (差) と +i * (差)
                re[u1] = u1r + difI;
                im[u1] = u1i - difR;
                re[z3] = u1r - difI;
                im[z3] = u1i + difR;
            }
        }
    }
}
