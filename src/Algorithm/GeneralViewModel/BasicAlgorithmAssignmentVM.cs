/*
 * Carries a device name with its part number, shape and a count of reference designators. The
 * one-argument constructor sets only the device name and leaves part number and shape empty, with
 * the count at zero. The four-argument constructor stores every argument exactly as given, with no
 * checks.
 */
namespace RalbeRex.Algorithm.GeneralViewModel
{
    public class BasicAlgorithmAssignmentVM
    {

        public BasicAlgorithmAssignmentVM(string device_name) 
        { 
            _device_name = device_name;
            _part_number = string.Empty;
            _shape = string.Empty;
            _ref_des_counter = 0;
        }


        public BasicAlgorithmAssignmentVM(string device_name, string part_number, string shape, int total_ref_des)
        {
            _device_name = device_name;
            _part_number = part_number;
            _shape = shape;
            _ref_des_counter = total_ref_des;            
        }

        private string _device_name;
        public string DeviceName
        {
            get { return _device_name; }
            set { _device_name = value; }
        }

        private string _part_number;
        public string PartNumber
        {
            get { return _part_number; }
            set { _part_number = value; }
        }

        private string _shape;

        public string Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        private int _ref_des_counter;

        public int TotalRefDes
        {
            get { return _ref_des_counter; }
            set { _ref_des_counter = value; }
        }
    }
}
