// Stand-in for V510ComWrapper, the machine's inspection engine and hardware reached over COM.
// A plain stand-in: no engine, camera or stage stands behind it. Its part objects keep in memory
// what the program hands them and give it back. All wrappers talk to the one engine, so they
// share the part objects that hold data; each wrapper keeps its own Stage and View events.
namespace V510Com.Wrapper
{
    /// <summary>
    /// Handler of the camera's image-acquired events; isJogging is true for a frame taken while
    /// the stage jogs.
    /// </summary>
    public delegate void ImageAcquiredEventHandler(bool isJogging);

    public class V510ComWrapper
    {
        /// <summary>
        /// Without a calibrated camera one stage unit is one pixel.
        /// </summary>
        private const double UNCALIBRATED_RESOLUTION = 1.0;

        private static readonly BoardWrapper _board = new BoardWrapper();
        private static readonly DatabaseWrapper _database = new DatabaseWrapper(_board);
        private static readonly FiducialWrapper _fiducial = new FiducialWrapper();
        private static readonly GS1Wrapper _gs1 = new GS1Wrapper();
        private static readonly CadWrapper _cad = new CadWrapper();
        private static readonly InspectWrapper _inspect = new InspectWrapper();
        private static readonly CSharedImagesWrapper _sharedImages = new CSharedImagesWrapper();
        private static readonly AlgorithmWrapper _algorithm = new AlgorithmWrapper(_database);
        private static readonly GPMModelDatabaseWrapper _gpmModelDatabase = new GPMModelDatabaseWrapper(_database);

        private readonly StageWrapper _stage = new StageWrapper();
        private readonly ViewWrapper _view = new ViewWrapper();

        /// <summary>
        /// Connects to the engine; isMainThread tells the wrapper of the UI thread from the
        /// worker thread's one.
        /// </summary>
        public V510ComWrapper(bool isMainThread, int instance)
        {
        }

        /// <summary>
        /// The stand-in has no connection that can fail.
        /// </summary>
        public bool IsInitializeSuccessfully
        {
            get { return true; }
        }

        /// <summary>
        /// The camera's frame settings; null while no camera is attached, as here.
        /// </summary>
        public V510MachineSetting V510MachineSetting
        {
            get { return null; }
        }

        public DatabaseWrapper Database() { return _database; }

        public BoardWrapper Board() { return _board; }

        public StageWrapper Stage() { return _stage; }

        public ViewWrapper View() { return _view; }

        public FiducialWrapper Fiducial() { return _fiducial; }

        public GS1Wrapper GS1() { return _gs1; }

        public CadWrapper Cad() { return _cad; }

        public InspectWrapper Inspect() { return _inspect; }

        public CSharedImagesWrapper CSharedImages() { return _sharedImages; }

        public AlgorithmWrapper Algorithm() { return _algorithm; }

        public GPMModelDatabaseWrapper GPMModelDatabase() { return _gpmModelDatabase; }

        /// <summary>
        /// Off-line programming mode; the stand-in stands for the machine itself.
        /// </summary>
        public bool IsOLPMode()
        {
            return false;
        }

        /// <summary>
        /// No 3D height sensor is attached.
        /// </summary>
        public bool is3DMode()
        {
            return false;
        }

        /// <summary>
        /// No camera calibration has measured a rotation error.
        /// </summary>
        public double GetCameraRotationErrorRad()
        {
            return 0.0;
        }

        public double GetXResolution()
        {
            return UNCALIBRATED_RESOLUTION;
        }

        public double GetYResolution()
        {
            return UNCALIBRATED_RESOLUTION;
        }
    }
}
