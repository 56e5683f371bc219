// Stand-in for the DevExpress WinForms suite: namespaces of XtraEditors that 001 imports without using a type of them, built on Windows Forms.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Keeps the namespace (error providers) in the assembly; 001 uses none of its types.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.Filtering
{
    // Keeps the namespace (filter editors) in the assembly; 001 uses none of its types.
    internal static class NamespaceMarker { }
}
