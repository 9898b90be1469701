namespace RalbeRex.Core
{
    public static class MSConstant
    {
        /// <summary>
        /// the real to ideal conversion factor
        /// </summary>
        public const double DefaultRealToIdeal = 300.0;
        /// <summary>
        /// the ideal to real conversion factor
        /// </summary>
        public const double DefaultIdealToReal = 1.0 / 300.0;
        /// <summary>
        /// Largest ideal width taken as unbounded.
        /// </summary>
        public const int IdealInfiniteWidth = 1073741822;
        /// <summary>
        /// 1073741822 / 300 gives about 3579139.4 real units.
        /// </summary>
        public const double RealInfiniteWidth = IdealInfiniteWidth * MSConstant.DefaultIdealToReal;
        public const double MinInterWordCompressionPerEm = 0.2;
        public const double MaxInterWordExpansionPerEm = 0.5;
        public const int AcceptableLineStretchability = 2;
        public const int MinCchToCacheBeforeAndAfter = 16;
        /// <summary>
        /// Font size times this factor may not exceed the real infinite width: 35791.39406666667 *
        /// 100 equals it.
        /// </summary>
        public const double GreatestMutiplierOfEm = 1.0 * 100;
        /// <summary>
        /// the max value that Real the FontEmSize can be set to
        /// 35791.39406666667*100= RealInfiniteWidth
        /// </summary>
        public const double MaxFontEmSize = 35791.39406666667;
    }
}
