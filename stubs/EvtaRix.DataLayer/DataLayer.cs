// Stand-in for the maker's data layer (EvtaRix.DataLayer): the plain data classes of a board
// layout as the program uses them. Component and Fiducial keep public fields (the PLX parser
// writes them with `out c.X`).

using System.Collections.Generic;

namespace EvtaRix.DataLayer
{
    /// <summary>One placed part of a PLX layout.</summary>
    public class Component
    {
        public int X;
        public int Y;
        public int Orientation;
        public string ReferenceDesignator;
        public string ReferenceDesignatorRaw;
        public string ReferenceDesignator2;
        public string DeviceType;
        public string PartNumber;
        public string Machine;
        public string Shape;
        public string Parent;
        public ExtendProperties ExtendProperties;
    }

    /// <summary>A component as it stands in a PLX file.</summary>
    public class PlxComponent
    {
        public Component Component { get; set; }
    }

    /// <summary>A fiducial mark's position.</summary>
    public class Fiducial
    {
        public int X;
        public int Y;

        public Fiducial()
        {
        }

        public Fiducial(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>A fiducial as it stands in a PLX file.</summary>
    public class PlxFiducial
    {
        public Fiducial Fiducial { get; set; }
    }

    /// <summary>The e-plx columns of one component.</summary>
    public class ExtendProperties
    {
        public List<ExtendProperty> ExtendPropertiesList { get; set; } = new List<ExtendProperty>();
    }

    /// <summary>One e-plx column: its header and this component's value.</summary>
    public class ExtendProperty
    {
        public string Header { get; set; }
        public string Value { get; set; }
    }
}
