/*
 * Walks every index combination of an array of any rank, starting at all zeros, with the first
 * dimension changing fastest.
 */
using System;

namespace System.ArrayExtensions
{
    internal class ArrayTraverse
    {
        public int[] Position;
        private int[] maxLengths;
        public ArrayTraverse(Array array)
        {
            maxLengths = new int[array.Rank];
            for (int i = 0; i < array.Rank; ++i)
            {
                maxLengths[i] = array.GetLength(i) - 1;
            }
            Position = new int[array.Rank];
        }

        public bool Step()
        {
            // Works like an odometer: the first index below its maximum is raised and all lower
            // ones reset. A 2 by 3 array visits (0,0), (1,0), (0,1), (1,1), (0,2), (1,2), then
            // returns false.
            for (int i = 0; i < Position.Length; ++i)
            {
                if (Position[i] < maxLengths[i])
                {
                    Position[i]++;
                    for (int j = 0; j < i; j++)
                    {
                        Position[j] = 0;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
