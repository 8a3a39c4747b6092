// Stand-in for RGiesecke.DllExport from the UnmanagedExports package, which no registry here serves.
// It holds only the attribute that TerminalServer.cs sets. It makes no native exports: the MetaTrader stand-in
// (stubs/MetaTrader) calls the marked methods by reflection instead of through an export table.
using System;
using System.Runtime.InteropServices;

namespace RGiesecke.DllExport
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DllExportAttribute : Attribute
    {
        /// <summary>
        /// Unlike the package's attribute, it has no ExportName and no constructor arguments.
        /// </summary>
        public CallingConvention CallingConvention { get; set; }
    }
}
