// Stand-in for the native Excel engine's workbook interface (xlsgen.IXlsWorkbook), returned by
// IXlsEngine.Open (src/xlsgen). Declaration only: the program calls no member of it. The IID is a
// placeholder; with the real xlsgen.dll the engine's type library gives the real one.
using System.Runtime.InteropServices;

namespace xlsgen
{
    [ComImport]
    [Guid("871B1B22-5063-427F-BEF2-6D60C7466183")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IXlsWorkbook
    {
    }
}
