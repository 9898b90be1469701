using System;
using System.Windows.Media;
using EvtaRix.DataLayer;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Core;

namespace RalbeRex.Plx
{
    /// <summary>
    /// A CAD component as the program shows and edits it: the data-layer Component plus its board,
    /// the device (algorithm) linked to it and what the views draw for it. Two components are equal
    /// when they have the same board and refdes (case ignored); lists of them sort in that order,
    /// which the parser's binary searches rely on.
    /// </summary>
    public class PlxComponentViewModel : IComparable<PlxComponentViewModel>
    {
        public const string UNPOPULATED_PART_NUMBER = "UNPOPULATED";

        private readonly PlxComponent _plxComponent;
        private bool _isSelected;

        public PlxComponentViewModel(PlxComponent plxComponent)
        {
            _plxComponent = plxComponent;
        }

        private Component Component => _plxComponent.Component;

        #region component data
        public int X
        {
            get { return Component.X; }
            set { Component.X = value; }
        }

        public int Y
        {
            get { return Component.Y; }
            set { Component.Y = value; }
        }

        public int Orientation
        {
            get { return Component.Orientation; }
            set { Component.Orientation = value; }
        }

        public string ReferenceDesignator
        {
            get { return Component.ReferenceDesignator; }
            set { Component.ReferenceDesignator = value; }
        }

        public string ReferenceDesignator2
        {
            get { return Component.ReferenceDesignator2; }
            set { Component.ReferenceDesignator2 = value; }
        }

        public string ReferenceDesignatorRaw
        {
            get { return Component.ReferenceDesignatorRaw; }
            set { Component.ReferenceDesignatorRaw = value; }
        }

        public string DeviceType
        {
            get { return Component.DeviceType; }
            set { Component.DeviceType = value; }
        }

        public string PartNumber
        {
            get { return Component.PartNumber; }
            set { Component.PartNumber = value; }
        }

        public string Shape
        {
            get { return Component.Shape; }
            set { Component.Shape = value; }
        }

        public string Machine
        {
            get { return Component.Machine; }
            set { Component.Machine = value; }
        }

        public ExtendProperties ExtendProperties
        {
            get { return Component.ExtendProperties; }
            set { Component.ExtendProperties = value; }
        }
        #endregion

        public int BoardId { get; set; }

        /// <summary>
        /// Running number across the panel, from 1.
        /// </summary>
        public int NumberId { get; set; }

        /// <summary>
        /// Search box read from a "-ur" component line; 0 when the line has none.
        /// </summary>
        public int BoxSizeX { get; set; }
        public int BoxSizeY { get; set; }

        public PlxComponentViewModel ParentComponent { get; set; }

        /// <summary>
        /// The library device linked to the component; null when none.
        /// </summary>
        public DeviceInfo Device { get; set; }

        /// <summary>
        /// A component is trained once a device is linked to it.
        /// </summary>
        public bool TrainStatus => Device != null;

        public bool IsSkipComponent { get; set; }

        public string AssignmentName { get; set; }
        public Designator AssignmentRelation { get; set; }

        public bool IsUnpopComp()
        {
            return string.Equals(PartNumber, UNPOPULATED_PART_NUMBER, StringComparison.OrdinalIgnoreCase);
        }

        public void SetIsSelected(bool value)
        {
            _isSelected = value;
        }

        public bool GetIsSelected()
        {
            return _isSelected;
        }

        #region view
        /// <summary>
        /// Search area drawn on the live view; made by the first view that draws it.
        /// </summary>
        public RectangleGeometry DisplayGeometry
        {
            get { return (RectangleGeometry)(_displayGeometry ?? (_displayGeometry = new RectangleGeometry())); }
            set { _displayGeometry = value; }
        }

        /// <summary>
        /// Search area drawn on the camera view; made by the first view that draws it.
        /// </summary>
        public RectangleGeometry CVDisplayGeometry
        {
            get { return (RectangleGeometry)(_cvDisplayGeometry ?? (_cvDisplayGeometry = new RectangleGeometry())); }
            set { _cvDisplayGeometry = value; }
        }

        // Held as object so that a component's CAD data loads where only the views bring the
        // WPF drawing assemblies; the properties above hand them out as RectangleGeometry.
        private object _displayGeometry;
        private object _cvDisplayGeometry;

        /// <summary>
        /// The component's search area around its position in CAD units: the device's search box,
        /// else the box of its CAD line; zero-sized when it has neither.
        /// </summary>
        public CartesianRect ComponentBound
        {
            get
            {
                int width = Device != null ? Device.SearchArea.SearchWidth : BoxSizeX;
                int height = Device != null ? Device.SearchArea.SearchHeight : BoxSizeY;
                return new CartesianRect(X - width / 2, Y + height / 2, X + width / 2, Y - height / 2);
            }
        }

        /// <summary>
        /// The bounds the camera view uses; the CAD bounds unless set apart.
        /// </summary>
        public CartesianRect CVComponentBound
        {
            get { return _cvComponentBound ?? ComponentBound; }
            set { _cvComponentBound = value; }
        }

        private CartesianRect _cvComponentBound;
        #endregion

        #region comparison
        public int CompareTo(PlxComponentViewModel other)
        {
            if (other == null)
            {
                return 1;
            }
            int byBoard = BoardId.CompareTo(other.BoardId);
            return byBoard != 0 ? byBoard : string.Compare(ReferenceDesignator, other.ReferenceDesignator, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            PlxComponentViewModel other = obj as PlxComponentViewModel;
            return other != null && CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            return BoardId ^ StringComparer.OrdinalIgnoreCase.GetHashCode(ReferenceDesignator ?? string.Empty);
        }
        #endregion
    }
}
