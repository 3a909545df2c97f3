// Stand-in for Microsoft's stdole assembly (the OLE Automation types, stdole2.tlb imported as "stdole").
// Only IFontDisp, the font dispinterface that the egsafetextbox interop (Interop.egsafetextboxProj1) passes, is held here.

namespace stdole
{
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4096)]
    [System.Runtime.InteropServices.GuidAttribute("BEF6E003-A874-101A-8BBA-00AA00300CAB")]
    public interface IFontDisp
    {
    }
}
