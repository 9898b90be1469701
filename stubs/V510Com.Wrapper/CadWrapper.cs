// Stand-in for the CAD part of the machine's inspection engine, reached over COM through
// V510ComWrapper.Cad(). The stand-in loads no board CAD, so there is no component to delete.
using System.Collections.Generic;

namespace V510Com.Wrapper
{
    public class CadWrapper
    {
        public void DeleteMultipleComponent(List<string> refDesList)
        {
        }
    }
}
