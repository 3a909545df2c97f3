#pragma warning disable 1591

namespace egsafetextboxProj1
{
    
    /// <summary>
    /// The GUID identifies this enum in the type library; the explicit values are the integers the
    /// COM side sends and receives, so renumbering a member changes which value the component sees.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2CF80756-0957-4D25-91F6-46D8434999BC")]
    public enum TxActiveFormBorderStyle
    {
        
        afbNone = 0,
        
        afbSingle = 1,
        
        afbSunken = 2,
        
        afbRaised = 3,
    }
    
    /// <summary>
    /// Passed to and from the component as these exact integers, so keep the numbering when
    /// editing.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5723FD0E-7351-418B-AE6E-1C21865EA3ED")]
    public enum TxMouseButton
    {
        
        mbLeft = 0,
        
        mbRight = 1,
        
        mbMiddle = 2,
    }
    
    /// <summary>
    /// Same rule as the enums above: the integers, not the names, are what cross the COM boundary.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AFAD2231-2F7A-4807-9463-53C8EDE9B43C")]
    public enum TxPrintScale
    {
        
        poNone = 0,
        
        poProportional = 1,
        
        poPrintToFit = 2,
    }
    
    /// <summary>
    /// Dispatch-only event interface: the component reaches each method through IDispatch by its
    /// DispId, so the ids, not member order, must stay as declared; this interface's GUID is what
    /// Init passes to FindConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4096)]
    [System.Runtime.InteropServices.GuidAttribute("98B82309-4EEA-4855-93CF-4F149800DD96")]
    public interface IsafeocxEvents
    {
        /// <summary>
        /// PreserveSig marks the signature as the exact one the component calls, with no hidden
        /// HRESULT added; every event method below carries the same pair of attributes and differs
        /// only in DispId and parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnActivate();
        
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnClick();
        
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnCreate();
        
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDblClick();
        
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDestroy();
        
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDeactivate();
        
        /// <summary>
        /// Key is passed in and out, so whatever value a handler leaves in it is marshaled back to
        /// the side that raised the event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnKeyPress([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref short Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnPaint();
    }
    
    /// <summary>
    /// Dual interface: callers may bind through the vtable as well as by DispId, so member order
    /// here fixes the vtable slots and must not change; get_Font, let_Font and set_Font share one
    /// DispId and together form one property.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4160)]
    [System.Runtime.InteropServices.GuidAttribute("5CE76D55-66B6-4079-B20E-8AD846D6B8F7")]
    public interface Isafeocx
    {
        /// <summary>
        /// The font comes back marshaled as an interface pointer, typed as the standard OLE
        /// IFontDisp dispatch interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        
        /// <summary>
        /// Assigns the font by value; the interface pointer travels in only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// By-reference assignment form of the same property; the parameter is ref but marked In,
        /// so the caller's variable is not updated by the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void set_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        /// <summary>
        /// Takes a form name and returns a string, both marshaled as BSTRs; FormName is ref yet In
        /// only, so changes the callee makes to it are not copied back, and DispId 224 belongs to
        /// this member alone.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(224)]
        string get_PostData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FormName);
    }

    #pragma warning disable 67

    /// <summary>
    /// Managed handler types kept out of COM by ComVisible(false), one per event method with the
    /// same parameters; the provider stores each on a sink helper and compares them with Equals
    /// when a handler is removed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnActivateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnCreateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnDblClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnDeactivateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnDestroyEventHandler();
    
    /// <summary>
    /// Keeps the in/out Key parameter of the event method, so a handler can assign a new value to
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnKeyPressEventHandler([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref short Key);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IsafeocxEvents_OnPaintEventHandler();
    
    /// <summary>
    /// ComImport class standing for the component: ClassInterfaceType.None exposes no extra class
    /// interface, so callers go through the listed interfaces, and ComSourceInterfaces names
    /// IegsafetextboxEvents as the event source, the double null ending that list.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)34)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("egsafetextboxProj1.IegsafetextboxEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("054527AE-EB44-4229-8987-15CE9210E307")]
    public class egsafetextboxClass : Iegsafetextbox, egsafetextbox, IegsafetextboxEvents_Event
    {
        
        /// <summary>
        /// Declared extern like the methods below, so the add and remove accessors of these events
        /// are supplied by the runtime rather than written here.
        /// </summary>
        public virtual extern event IegsafetextboxEvents_OnActivateEventHandler OnActivate;
        
        public virtual extern event IegsafetextboxEvents_OnClickEventHandler OnClick;
        
        public virtual extern event IegsafetextboxEvents_OnCreateEventHandler OnCreate;
        
        public virtual extern event IegsafetextboxEvents_OnDblClickEventHandler OnDblClick;
        
        public virtual extern event IegsafetextboxEvents_OnDestroyEventHandler OnDestroy;
        
        public virtual extern event IegsafetextboxEvents_OnDeactivateEventHandler OnDeactivate;
        
        /// <summary>
        /// Handlers of this event receive Key by reference and can change it.
        /// </summary>
        public virtual extern event IegsafetextboxEvents_OnKeyPressEventHandler OnKeyPress;
        
        public virtual extern event IegsafetextboxEvents_OnPaintEventHandler OnPaint;
        
        /// <summary>
        /// Same DispId as let_Font and set_Font, so late-bound callers see one Font property with
        /// get, put and put-by-reference forms; the extern body means the runtime forwards the call
        /// to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// Same by-reference assignment as on the interface; the caller's variable stays as it was.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void set_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }
    
    /// <summary>
    /// Same method names and DispIds 201 to 208 as IsafeocxEvents but its own GUID; connection
    /// points are looked up by GUID, so the provider below, which asks for IsafeocxEvents, does not
    /// connect to this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4096)]
    [System.Runtime.InteropServices.GuidAttribute("81D024FA-676E-43E4-8EDE-5C7ECDCBE3CB")]
    public interface IegsafetextboxEvents
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnActivate();
        
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnClick();
        
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnCreate();
        
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDblClick();
        
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDestroy();
        
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnDeactivate();
        
        /// <summary>
        /// The DispId, not the position, is how the component addresses this method; Key is in/out
        /// as in the other event interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnKeyPress([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref short Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnPaint();
    }
    
    /// <summary>
    /// Dual like Isafeocx, with the same three Font accessors in the same order but without
    /// PostData; member order fixes the vtable slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4160)]
    [System.Runtime.InteropServices.GuidAttribute("DA01FCD8-3115-4624-9985-DBE1B1794BAE")]
    public interface Iegsafetextbox
    {
        
        /// <summary>
        /// Shares its DispId with let_Font and set_Font below, which makes the three one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        void set_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }
    
    /// <summary>
    /// Delegates for IegsafetextboxEvents, typed for the events declared on egsafetextboxClass;
    /// ComVisible(false) keeps them out of anything exported to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnActivateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnCreateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnDblClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnDeactivateEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnDestroyEventHandler();
    
    /// <summary>
    /// Carries the in/out Key parameter through to managed handlers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnKeyPressEventHandler([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref short Key);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IegsafetextboxEvents_OnPaintEventHandler();

    #pragma warning restore 67

}
namespace egsafetextboxProj1 {
    internal sealed partial class IsafeocxEvents_EventProvider : IsafeocxEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Source of the connection point; set once by the constructor and kept for the provider's
        /// lifetime, so Init can look the point up again after the last handler was removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per subscribed handler, in subscription order; null until the first add
        /// and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for IsafeocxEvents; null doubles as the not-initialized flag each add
        /// method tests.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point by the event interface GUID and starts an empty helper
        /// list; it is only called under the lock, from an add method that found m_ConnectionPoint
        /// null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // FindConnectionPoint takes the GUID by reference, so it is copied into a local first.
            System.Guid g = typeof(IsafeocxEvents).GUID;
            // This ComTypes signature returns void, so a container with no point for this GUID
            // reports it as an exception and m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            // Each run of Init starts a new empty list; before this the list was either never
            // created or set to null by the last removal.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates its own sink and its own Advise call, so N handlers mean N separate
        /// connections to the component, each with its own cookie; the seven other add methods
        /// follow the same steps and differ only in which delegate field they fill.
        /// </summary>
        public void add_OnActivate(IsafeocxEvents_OnActivateEventHandler handler)
        {
            // Locks on the provider instance, as every add and remove does, so the lazy Init and
            // the list changes never interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                // True on the first add and again after the last handler was removed.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new helper has no delegates set; only the one assigned below becomes non-null,
                // which is what the remove methods rely on when matching.
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper and returns a cookie; if it throws, the helper never
                // reaches the list and the finally block still releases the lock.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise needs it to disconnect exactly
                // this helper.
                helper.m_dwCookie = cookie;
                helper.m_OnActivateDelegate = handler;
                // Recorded so a remove call can find the helper again by its handler.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exit sits in finally so the lock stays balanced even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper: the first in list order whose delegate for this event equals
        /// handler. Delegate.Equals matches on target and method, so a handler added twice needs
        /// two removes. An unknown handler, or a call before any add, changes nothing. The seven
        /// other remove methods differ only in the field compared.
        /// </summary>
        public void remove_OnActivate(IsafeocxEvents_OnActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and after the last removal, in which case there is
                // nothing to remove.
                if ((m_aEventSinkHelpers != null))
                {
                    // count is read before any removal and never updated; the loop ends right
                    // after a RemoveAt, so the stale bound and the shifted indexes are never used.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers made for other events have null here and are skipped, so a
                            // handler is only matched against subscriptions to the same event.
                            if (((helper.m_OnActivateDelegate != null) 
                                        && helper.m_OnActivateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Disconnects only this helper's connection, using the cookie
                                // saved when it was advised.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size before removal, so count > 1 means other
                                // helpers remain and the connection point is kept. Example: with
                                // helpers for OnClick and OnActivate, removing the OnActivate
                                // handler sees count 2 and breaks, leaving one helper.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the last one, with
                                // count 1: the runtime wrapper for the connection point is
                                // released. In the example, removing the OnClick handler next sees
                                // count 1 and gets here.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields return to null, so the next add sees
                                // m_ConnectionPoint null, calls Init and finds the point again
                                // from the stored container.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnActivate, storing the handler in the click delegate field.
        /// </summary>
        public void add_OnClick(IsafeocxEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and teardown as remove_OnActivate, compared on the click delegate field.
        /// </summary>
        public void remove_OnClick(IsafeocxEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnClickDelegate != null) 
                                        && helper.m_OnClickDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnActivate, for the create event.
        /// </summary>
        public void add_OnCreate(IsafeocxEvents_OnCreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCreateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching as remove_OnActivate; removing the only remaining helper of any event
        /// releases the shared connection point.
        /// </summary>
        public void remove_OnCreate(IsafeocxEvents_OnCreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnCreateDelegate != null) 
                                        && helper.m_OnCreateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnDblClick(IsafeocxEvents_OnDblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnDblClick(IsafeocxEvents_OnDblClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnDblClickDelegate != null) 
                                        && helper.m_OnDblClickDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnDestroy(IsafeocxEvents_OnDestroyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDestroyDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnDestroy(IsafeocxEvents_OnDestroyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnDestroyDelegate != null) 
                                        && helper.m_OnDestroyDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_OnDeactivate(IsafeocxEvents_OnDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnDeactivate(IsafeocxEvents_OnDeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnDeactivateDelegate != null) 
                                        && helper.m_OnDeactivateDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnActivate; the stored handler takes the in/out Key parameter.
        /// </summary>
        public void add_OnKeyPress(IsafeocxEvents_OnKeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching as remove_OnActivate, compared on the key-press delegate field.
        /// </summary>
        public void remove_OnKeyPress(IsafeocxEvents_OnKeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnKeyPressDelegate != null) 
                                        && helper.m_OnKeyPressDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnActivate, for the paint event.
        /// </summary>
        public void add_OnPaint(IsafeocxEvents_OnPaintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IsafeocxEvents_SinkHelper helper = new IsafeocxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPaintDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and teardown as remove_OnActivate, compared on the paint delegate field.
        /// </summary>
        public void remove_OnPaint(IsafeocxEvents_OnPaintEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        for (; (i < count); i = (i + 1))
                        {
                            IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_OnPaintDelegate != null) 
                                        && helper.m_OnPaintDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes any object and casts it to IConnectionPointContainer; an object without that
        /// interface makes the cast throw InvalidCastException here, before any handler is added,
        /// and no connection point is looked up until the first add.
        /// </summary>
        public IsafeocxEvents_EventProvider(object a_ConnectionPointContainer)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(a_ConnectionPointContainer));
        }

        /// <summary>
        /// Runs Finalize directly and then calls GC.SuppressFinalize, so the garbage collector does
        /// not run the finalizer a second time for this instance.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
