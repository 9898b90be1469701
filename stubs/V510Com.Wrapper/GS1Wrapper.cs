// Stand-in for the GS1 (machine control) part of the machine's inspection engine, reached over COM
// through V510ComWrapper.GS1(). The stand-in has no MZA height option and reads no program's
// block-skip (.cam) data, so the values the program passes in stay as they were.
using System.Collections.Generic;

namespace V510Com.Wrapper
{
    public class GS1Wrapper
    {
        public bool GetIsMZAEnable()
        {
            return false;
        }

        public void BlockSkipDataRetriever(string camFile, ref int mode, ref int homeNum, ref int blockX, ref int blockY,
                                           ref int negative, ref int pcbSerial, ref int nestNum)
        {
        }

        public void GetBlockSkipBoardSelectionData(ref List<int> skippedBoards)
        {
        }
    }
}
