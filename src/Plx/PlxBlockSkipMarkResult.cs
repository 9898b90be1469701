/*
 * Holds the outcome for one block skip mark: a board number, a name, a measured result value and a
 * pass flag. Each is a plain get/set property over a private field, with no checks on the values
 * set.
 */
namespace RalbeRex.Plx
{
    /// <summary>
    /// BlockSkipMark Information
    /// </summary>
    public class PlxBlockSkipMarkResult
    {
        private int _block_skip_board_no;
        private string _block_skip_name;
        private int _block_skip_threshold_result;
        private bool _is_passed;

        /// <summary>
        /// default constructor
        /// </summary>
        public PlxBlockSkipMarkResult()
        {
            // A new result starts as not passed, with board number -1 rather than 0 and a result
            // value of 0.
            _block_skip_board_no = -1;
            _block_skip_name = string.Empty;
            _block_skip_threshold_result = 0;
            _is_passed = false;
        }

        public int BlockSkipBoardNo
        {
            get { return _block_skip_board_no; }
            set { _block_skip_board_no = value; }
        }

        /// <summary>
        /// Refdes
        /// </summary>
        public string BlockSkipName
        {
            get { return _block_skip_name; }
            set { _block_skip_name = value; }
        }

        /// <summary>
        /// Dot Value/Threshold Result
        /// </summary>
        public int BlockSkipPresenceResult
        {
            // The property name says presence and the field name says threshold, but both hold the
            // same single value.
            get { return _block_skip_threshold_result; }
            set { _block_skip_threshold_result = value; }
        }

        /// <summary>
        /// Pass/Failed Flag
        /// </summary>
        public bool BlockSkipResult
        {
            get { return _is_passed; }
            set { _is_passed = value; }
        }
    }
}
