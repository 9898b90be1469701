/*
 * Wraps a point-mapping index produced by the V510 machine's fiducial wrapper from two or three
 * pairs of learned and found points. CalculateAffineMatrix must run before Transform, InvTransform
 * or GetTheta, because those calls only pass the stored index back to the machine. InvTransform
 * uses a companion instance built with the learn and search points swapped.
 */
using RalbeRex.Application;
using System.Windows;

namespace RalbeRex.Core
{
    public class AOIMapping
    {
        int _map_index;

        /// <summary>
        /// Companion instance holding the reverse mapping; it is created on the first
        /// CalculateAffineMatrix call and is null before that.
        /// </summary>
        AOIMapping _inv_matrix;

        public int MapIndex
        {
            get { return _map_index; }
        }

        public AOIMapping() 
        {
        }

        public bool CalculateAffineMatrix(Point learnP1, Point learnP2,
            Point searchP1, Point searchP2, bool hasInv = true)
        {
            int m_idx = -1;
            // Coordinates are truncated to int for the call, so (10.9, 3.2) is sent as (10, 3).
            // The wrapper reports the index through m_idx, and the method returns false when that
            // index is -1.
            V510Machine.Instance.GetV510ComWrapper().Fiducial().Calculate2FiducialMapping(
                (int)learnP1.X, (int)learnP1.Y,
                (int)learnP2.X, (int)learnP2.Y,
                (int)searchP1.X, (int)searchP1.Y,
                (int)searchP2.X, (int)searchP2.Y, out m_idx);
            if (_inv_matrix == null)
                _inv_matrix = new AOIMapping();
            if (_inv_matrix != null)
            {
                // Passing hasInv false on the nested call stops the reverse instance from building
                // its own reverse, which would otherwise recurse without end.
                if (hasInv)
                    _inv_matrix.CalculateAffineMatrix(searchP1, searchP2, learnP1, learnP2, false);
            }
            _map_index = m_idx;
            return (_map_index != -1) ? true : false;
        }

        public bool CalculateAffineMatrix(Point learnP1, Point learnP2, Point learnP3,
            Point searchP1, Point searchP2, Point searchP3, bool hasInv = true)
        {
            int m_idx = -1;
            V510Machine.Instance.GetV510ComWrapper().Fiducial().Calculate3FiducialMapping(
                (int)learnP1.X, (int)learnP1.Y,
                (int)learnP2.X, (int)learnP2.Y,
                (int)learnP3.X, (int)learnP3.Y,
                (int)searchP1.X, (int)searchP1.Y,
                (int)searchP2.X, (int)searchP2.Y,
                (int)searchP3.X, (int)searchP3.Y, out m_idx);
            if (_inv_matrix == null)
                _inv_matrix = new AOIMapping();
            if (_inv_matrix != null)
            {
                if (hasInv)
                    _inv_matrix.CalculateAffineMatrix(searchP1, searchP2, searchP3,
                        learnP1, learnP2, learnP3, false);
            }
            _map_index = m_idx;
            return (_map_index != -1) ? true : false;
        }

        public Point Transform(Point logPoint)
        {
            double x = -9999999, y = -9999999;
            double X = logPoint.X, Y = logPoint.Y;
            V510Machine.Instance.GetV510ComWrapper().Fiducial().CustomConvertLogToPhys(
                _map_index, X, Y, out x, out y);
            return new Point(x, y);
        }

        public Point InvTransform(Point phyPoint)
        {
            // Throws NullReferenceException until a CalculateAffineMatrix call has created the
            // companion instance.
            return _inv_matrix.Transform(phyPoint);
        }

        public double GetTheta()
        {
            double theta = V510Machine.Instance.GetV510ComWrapper().Fiducial().CustomGetTheta(_map_index);
            // Results at or below -998 are reported as a zero angle, so callers never receive
            // those values.
            if (theta <= -998)
            {
                theta = 0;
            }
            return theta;
        }
    }
}
