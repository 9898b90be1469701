/*
 * A single height level that is written as an "h <level>" line and read back from one; parsing
 * never throws on bad text, it leaves the level at 0.
 */
namespace RalbeRex.Plz
{
    public class MZA_ZLevelViewModel
    {
        private double _level;

        public double Level
        {
            get => _level;
            set => _level = value;
        }

        public MZA_ZLevelViewModel()
        {
            _level = 0;
        }
        public string ParseToString()
        {
            return string.Format("h {0}", _level);
        }
        /// <summary>
        /// For example, "h 1.5" gives 1.5. "h 1.5 x", "x 1.5" and "h abc" all give 0, because the
        /// token count, the tag or the number is rejected.
        /// </summary>
        public static MZA_ZLevelViewModel ParseToObject(string rawData)
        {
            MZA_ZLevelViewModel viewModel = new MZA_ZLevelViewModel();
            string[] splitArr = rawData.Split(' ');
            if (splitArr.Length == 2 && splitArr[0] == "h")
            {
                double level = 0;
                if (double.TryParse(splitArr[1], out level))
                {
                    viewModel.Level = level;
                }
            }
            return viewModel;
        }
        public static MZA_ZLevelViewModel ParseToObject(double level)
        {
            return new MZA_ZLevelViewModel { Level = level };
        }
    }
}
