// Stand-in for the DevExpress WinForms suite: namespaces of the grid, data and printing layers that 001 imports without using a type of them, built on Windows Forms.

namespace DevExpress.Data.Filtering
{
    // Keeps the namespace (filter criteria) in the assembly; 001 uses none of its types.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // Keeps the namespace (card layout views) in the assembly; 001 uses none of its types.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraPrinting
{
    // Keeps the namespace (printing and export) in the assembly; 001 uses none of its types.
    internal static class NamespaceMarker { }
}
