// Stand-in for the fiducial part of the machine's inspection engine, reached over COM through
// V510ComWrapper.Fiducial(). It keeps the mappings the program asks it to compute from learned
// (CAD) and searched (physical) fiducial points, by index, and applies them. No fiducial is
// snapped here, so the snapped points and the global-fiducial setting stay as the program passed
// them.
using System;
using System.Collections.Generic;

namespace V510Com.Wrapper
{
    public class FiducialWrapper
    {
        /// <summary>
        /// What the engine gives for a mapping index that it does not hold.
        /// </summary>
        private const double NO_POSITION = -9999999;
        private const double NO_THETA = -999;

        private readonly object _sync = new object();

        /// <summary>
        /// Affine mappings {a, b, c, d, e, f}: X = a*x + b*y + c, Y = d*x + e*y + f.
        /// </summary>
        private readonly List<double[]> _mappings = new List<double[]>();

        public void GetIsMustInspectGlobalFid(ref int mustInspect)
        {
        }

        public void GetFiducialPoints(ref List<int> coordinates, ref int address, ref int count)
        {
        }

        /// <summary>
        /// Rotation, scale and shift that take the two learned points onto the searched ones;
        /// index is -1 when the learned points coincide.
        /// </summary>
        public void Calculate2FiducialMapping(int learnX1, int learnY1, int learnX2, int learnY2,
                                              int searchX1, int searchY1, int searchX2, int searchY2, out int index)
        {
            double dx = learnX2 - learnX1, dy = learnY2 - learnY1;
            double sx = searchX2 - searchX1, sy = searchY2 - searchY1;
            double length2 = dx * dx + dy * dy;
            if (length2 == 0)
            {
                index = -1;
                return;
            }

            // p = scale * cos(theta), q = scale * sin(theta)
            double p = (dx * sx + dy * sy) / length2;
            double q = (dx * sy - dy * sx) / length2;
            index = _AddMapping(new[] { p, -q, searchX1 - (p * learnX1 - q * learnY1),
                                        q, p, searchY1 - (q * learnX1 + p * learnY1) });
        }

        /// <summary>
        /// The affine mapping that takes the three learned points onto the searched ones; index is
        /// -1 when the learned points lie on one line.
        /// </summary>
        public void Calculate3FiducialMapping(int learnX1, int learnY1, int learnX2, int learnY2, int learnX3, int learnY3,
                                              int searchX1, int searchY1, int searchX2, int searchY2, int searchX3, int searchY3,
                                              out int index)
        {
            double det = (double)learnX1 * (learnY2 - learnY3) + (double)learnX2 * (learnY3 - learnY1) + (double)learnX3 * (learnY1 - learnY2);
            if (det == 0)
            {
                index = -1;
                return;
            }

            // Cramer's rule on [x y 1] * (a b c) = t, once for the X and once for the Y targets.
            Func<double, double, double, double[]> solve = (t1, t2, t3) => new[]
            {
                (t1 * (learnY2 - learnY3) + t2 * (learnY3 - learnY1) + t3 * (learnY1 - learnY2)) / det,
                (t1 * (learnX3 - learnX2) + t2 * (learnX1 - learnX3) + t3 * (learnX2 - learnX1)) / det,
                (t1 * ((double)learnX2 * learnY3 - (double)learnX3 * learnY2) + t2 * ((double)learnX3 * learnY1 - (double)learnX1 * learnY3)
                    + t3 * ((double)learnX1 * learnY2 - (double)learnX2 * learnY1)) / det
            };
            double[] x = solve(searchX1, searchX2, searchX3);
            double[] y = solve(searchY1, searchY2, searchY3);
            index = _AddMapping(new[] { x[0], x[1], x[2], y[0], y[1], y[2] });
        }

        public void CustomConvertLogToPhys(int index, double logX, double logY, out double phyX, out double phyY)
        {
            double[] m = _GetMapping(index);
            phyX = (m == null) ? NO_POSITION : m[0] * logX + m[1] * logY + m[2];
            phyY = (m == null) ? NO_POSITION : m[3] * logX + m[4] * logY + m[5];
        }

        /// <summary>
        /// The rotation of the mapping, in degrees.
        /// </summary>
        public double CustomGetTheta(int index)
        {
            double[] m = _GetMapping(index);
            return (m == null) ? NO_THETA : Math.Atan2(m[3], m[0]) * 180.0 / Math.PI;
        }

        private int _AddMapping(double[] mapping)
        {
            lock (_sync)
            {
                _mappings.Add(mapping);
                return _mappings.Count - 1;
            }
        }

        private double[] _GetMapping(int index)
        {
            lock (_sync)
            {
                return (index >= 0 && index < _mappings.Count) ? _mappings[index] : null;
            }
        }
    }
}
