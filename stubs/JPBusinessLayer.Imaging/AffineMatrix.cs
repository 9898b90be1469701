// Stand-in for the maker's 2-D affine matrix (JPBusinessLayer.Imaging.AffineMatrix). Working
// replacement over WindowsBase's Matrix: identity, 2-point (rotation, uniform scale, shift) and
// 3-point (full affine) fits, point transform, and a 5-line text form used inside .matx files:
//   AffineMatrix
//   M11 M12
//   M21 M22
//   OffsetX OffsetY
//   EndAffineMatrix
// A point (x, y) maps to (x*M11 + y*M21 + OffsetX, x*M12 + y*M22 + OffsetY).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace JPBusinessLayer.Imaging
{
    public class AffineMatrix
    {
        private const string Header = "AffineMatrix";
        private const string Footer = "EndAffineMatrix";
        private Matrix _matrix = Matrix.Identity;

        public Point Transform(Point point)
        {
            return _matrix.Transform(point);
        }

        /// <summary>True when the matrix is the identity.</summary>
        public bool IsIdentical()
        {
            return _matrix.IsIdentity;
        }

        public void Reset()
        {
            _matrix = Matrix.Identity;
        }

        /// <summary>Fits the rotation, uniform scale and shift that take src1 to dst1 and src2 to dst2.</summary>
        public void CalculateAffineMatrix(Point src1, Point src2, Point dst1, Point dst2)
        {
            Vector s = src2 - src1, d = dst2 - dst1;
            double len = s.LengthSquared;
            double a = (s.X * d.X + s.Y * d.Y) / len;
            double b = (s.X * d.Y - s.Y * d.X) / len;
            _matrix = new Matrix(a, b, -b, a,
                dst1.X - (a * src1.X - b * src1.Y),
                dst1.Y - (b * src1.X + a * src1.Y));
        }

        /// <summary>Fits the affine map that takes src1, src2, src3 to dst1, dst2, dst3.</summary>
        public void CalculateAffineMatrix(Point src1, Point src2, Point src3, Point dst1, Point dst2, Point dst3)
        {
            Matrix from = new Matrix(src2.X - src1.X, src2.Y - src1.Y, src3.X - src1.X, src3.Y - src1.Y, src1.X, src1.Y);
            Matrix to = new Matrix(dst2.X - dst1.X, dst2.Y - dst1.Y, dst3.X - dst1.X, dst3.Y - dst1.Y, dst1.X, dst1.Y);
            from.Invert();
            _matrix = from * to;
        }

        /// <summary>The matrix as exactly five non-empty lines, each ending in a newline.</summary>
        public string Serialize()
        {
            return Header + Environment.NewLine
                + Format(_matrix.M11, _matrix.M12)
                + Format(_matrix.M21, _matrix.M22)
                + Format(_matrix.OffsetX, _matrix.OffsetY)
                + Footer + Environment.NewLine;
        }

        /// <summary>Reads the five lines Serialize writes; throws FormatException on anything else.</summary>
        public void Deserialize(List<string> lines)
        {
            if (lines.Count != 5 || lines[0].Trim() != Header || lines[4].Trim() != Footer)
            {
                throw new FormatException("Not an affine matrix block.");
            }
            double[] r1 = Parse(lines[1]), r2 = Parse(lines[2]), r3 = Parse(lines[3]);
            _matrix = new Matrix(r1[0], r1[1], r2[0], r2[1], r3[0], r3[1]);
        }

        /// <summary>Reads a file holding one serialized matrix; false (matrix unchanged) when it cannot.</summary>
        public bool ReadMatrixFromFile(string path)
        {
            try
            {
                Deserialize(File.ReadAllLines(path).Where(l => l.Trim().Length > 0).Take(5).ToList());
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static string Format(double a, double b)
        {
            return a.ToString("R", CultureInfo.InvariantCulture) + " " + b.ToString("R", CultureInfo.InvariantCulture) + Environment.NewLine;
        }

        private static double[] Parse(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
            {
                throw new FormatException("A matrix row holds two numbers.");
            }
            return parts.Select(p => double.Parse(p, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
