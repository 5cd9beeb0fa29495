// Stand-in for COM release: Marshal.ReleaseComObject throws on Mono for an object that is not a COM
// object, and no managed stand-in is one. A type of the enclosing namespace wins over a using, so
// the add-in's calls come here; a real COM object is handed on to the framework's Marshal.
namespace OutlookReports
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
