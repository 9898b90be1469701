/*
 * Pairs a part number with a height level and converts it to and from a "p <partnumber> <level>"
 * line. A line that fails the checks yields an entry with an empty part number and a level of 0.
 */
using System;

namespace RalbeRex.Plz
{
    public class MZA_ZPartNumViewModel
    {
        private double _level;
        private string _partNum;

        public double Level
        {
            get => _level;
            set => _level = value;
        }
        public string PartNumber
        {
            get => _partNum;
            set => _partNum = value;
        }

        public MZA_ZPartNumViewModel()
        {
            _partNum = string.Empty;
            _level = 0;
        }
        public string ParseToString()
        {
            return string.Format("p {0} {1}", _partNum, _level);
        }
        public static MZA_ZPartNumViewModel ParseToObject(string rawData)
        {
            MZA_ZPartNumViewModel viewModel = new MZA_ZPartNumViewModel();
            string[] splitArr = rawData.Split(' ');
            // The line needs exactly three tokens. A part number containing a space therefore
            // gives extra tokens and is rejected.
            if (splitArr.Length == 3 && splitArr[0]=="p")
            {
                viewModel.PartNumber = splitArr[1];
                double level = 0;

                // The part number is already kept at this point, so "p ABC xyz" gives part number
                // "ABC" with level 0, while "p ABC 2" gives "ABC" and 2.
                if (double.TryParse(splitArr[2], out level))
                {
                    viewModel.Level = level;
                }
            }
            return viewModel;
        }
        public static MZA_ZPartNumViewModel ParseToObject(double level, string partNum)
        {
            return new MZA_ZPartNumViewModel { Level = level, PartNumber = partNum };
        }
    }
}
