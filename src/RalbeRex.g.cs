#pragma warning disable 1591

namespace RalbeRex {
    
    namespace Algorithm {
        /// <summary>
        /// AlgorithmType
        /// </summary>
        public enum AlgorithmType {
            /// <summary>
            /// S
            /// </summary>
            S,
            /// <summary>
            /// Z
            /// </summary>
            Z,
            /// <summary>
            /// C
            /// </summary>
            C,
            /// <summary>
            /// R
            /// </summary>
            R,
            /// <summary>
            /// T
            /// </summary>
            T,
            /// <summary>
            /// B
            /// </summary>
            B,
            /// <summary>
            /// P
            /// </summary>
            P,
            /// <summary>
            /// D
            /// </summary>
            D,
            /// <summary>
            /// A
            /// </summary>
            A,
            /// <summary>
            /// E
            /// </summary>
            E,
            /// <summary>
            /// U
            /// </summary>
            U,
            /// <summary>
            /// Q
            /// </summary>
            Q,
            /// <summary>
            /// X
            /// </summary>
            X,
            /// <summary>
            /// K
            /// </summary>
            K,
            /// <summary>
            /// UNKNOWN
            /// </summary>
            UNKNOWN,
            /// <summary>
            /// OCV
            /// </summary>
            OCV,
            /// <summary>
            /// O
            /// </summary>
            O,
        }
        
        /// <summary>
        /// EFamily
        /// </summary>
        public enum EFamily {
            /// <summary>
            /// eAllFamilies
            /// </summary>
            eAllFamilies = -1,
            /// <summary>
            /// eContainer
            /// </summary>
            eContainer = 1,
            /// <summary>
            /// eFullAlgorithm
            /// </summary>
            eFullAlgorithm = 2,
            /// <summary>
            /// ePresenceAbsence
            /// </summary>
            ePresenceAbsence = 4,
            /// <summary>
            /// eLocation
            /// </summary>
            eLocation = 8,
            /// <summary>
            /// eJoint
            /// </summary>
            eJoint = 16,
            /// <summary>
            /// ePolarity
            /// </summary>
            ePolarity = 32,
            /// <summary>
            /// EOCV
            /// </summary>
            EOCV = 128,
            /// <summary>
            /// EBarCode
            /// </summary>
            EBarCode = 256,
            /// <summary>
            /// eBridge
            /// </summary>
            eBridge = 1024,
            /// <summary>
            /// ePaste
            /// </summary>
            ePaste = 2048,
            /// <summary>
            /// eRinger
            /// </summary>
            eRinger = 4096,
            /// <summary>
            /// e3DLead
            /// </summary>
            e3DLead = 65536,
        }
    }
    
    namespace Algorithm.Data {
        /// <summary>
        /// AlgorithmGlobal
        /// </summary>
        public static class AlgorithmGlobal {
            
            /// <summary>
            /// MAX_DEVICENAME_LENGTH
            /// </summary>
            public const int MAX_DEVICENAME_LENGTH = 63;
        }
    }
}

#pragma warning restore 1591
