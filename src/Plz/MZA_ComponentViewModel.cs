/*
 * Holds one component record paired with a Z height and turns it into a space-separated "d" line.
 * ParseToString writes X, Y, raw refdes, device type, orientation, part number, machine, parent
 * and shape, then the height last. The second ParseToObject builds an entry from a reference
 * component. It takes position, device type, orientation and machine from that component, and it
 * takes refdes, part number, shape and height from the caller.
 */
using EvtaRix.DataLayer;
using RalbeRex.Plx;

namespace RalbeRex.Plz
{
    public class MZA_ComponentViewModel
    {
        private Component _comp;
        private double _height;

        public Component Comp
        {
            get => _comp;
            set => _comp = value;
        }
        public double ZHeight
        {
            get => _height;
            set => _height = value;
        }

        public MZA_ComponentViewModel()
        {
            _comp = new Component();
            _height = 0;
        }
        public string ParseToString()
        {
            // Values are formatted with the current culture, and a field that contains spaces adds
            // extra tokens to the line.
            return string.Format("d {0} {1} {2} {3} {4} {5} {6} {7} {8} {9}", _comp.X, _comp.Y, _comp.ReferenceDesignatorRaw, _comp.DeviceType, _comp.Orientation, _comp.PartNumber, _comp.Machine, _comp.Parent, _comp.Shape, _height);
        }
        public static MZA_ComponentViewModel ParseToObject(double level, Component comp)
        {
            return new MZA_ComponentViewModel { ZHeight = level, Comp = comp };
        }
        public static MZA_ComponentViewModel ParseToObject(PlxComponentViewModel refRefdes, string mzaRefdesRaw, string mzaPartNumber, string mzaShape, double height)
        {
            // The nested "Comp = { ... }" initializer sets properties on the Component the
            // constructor already created, rather than assigning a new one. Parent is set to the
            // new raw refdes, not to the reference component's refdes.
            var viewModel = new MZA_ComponentViewModel()
            {
                Comp =
                {
                    X = refRefdes.X,
                    Y = refRefdes.Y,
                    ReferenceDesignatorRaw = mzaRefdesRaw,
                    DeviceType = refRefdes.DeviceType,
                    Orientation = refRefdes.Orientation,
                    PartNumber = mzaPartNumber,
                    Machine = refRefdes.Machine,
                    Parent = mzaRefdesRaw,
                    Shape = mzaShape
                },
                ZHeight = height
            };
            return viewModel;
        }
    }
}
