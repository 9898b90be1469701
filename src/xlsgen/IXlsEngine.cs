/*
 * COM interface for an xlsgen engine, embedded as a type-equivalent interop type. Open is called
 * through DispId 2, takes two file names as BSTRs and returns a workbook interface.
 */
using System;
using System.Runtime.InteropServices;

namespace xlsgen
{
    [TypeIdentifier]
    [Guid("D97500CF-37CC-48FD-8772-0EBC8F8A9376")]
    [ComImport]
    public interface IXlsEngine
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXlsWorkbook Open([In] [MarshalAs(UnmanagedType.BStr)] string excel_or_csv_filename, [In] [MarshalAs(UnmanagedType.BStr)] string newexcelfilename);
    }
}
