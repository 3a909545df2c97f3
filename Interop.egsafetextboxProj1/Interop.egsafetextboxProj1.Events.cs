#pragma warning disable 1591, 465

namespace egsafetextboxProj1
{
    
    /// <summary>
    /// CoClass makes new egsafetextbox() create an egsafetextboxClass instance, and the Guid
    /// identifies this interface to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(egsafetextboxClass))]
    [System.Runtime.InteropServices.GuidAttribute("DA01FCD8-3115-4624-9985-DBE1B1794BAE")]
    public interface egsafetextbox : Iegsafetextbox, IegsafetextboxEvents_Event
    {
    }
    
    /// <summary>
    /// ComEventInterface ties these .NET events to the COM source interface IegsafetextboxEvents
    /// and to the provider class that implements them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IegsafetextboxEvents), typeof(IegsafetextboxEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)16)]
    public interface IegsafetextboxEvents_Event
    {
        event IegsafetextboxEvents_OnActivateEventHandler OnActivate;
        
        event IegsafetextboxEvents_OnClickEventHandler OnClick;
        
        event IegsafetextboxEvents_OnCreateEventHandler OnCreate;
        
        event IegsafetextboxEvents_OnDblClickEventHandler OnDblClick;
        
        event IegsafetextboxEvents_OnDestroyEventHandler OnDestroy;
        
        event IegsafetextboxEvents_OnDeactivateEventHandler OnDeactivate;
        
        event IegsafetextboxEvents_OnKeyPressEventHandler OnKeyPress;
        
        event IegsafetextboxEvents_OnPaintEventHandler OnPaint;
    }
    
    /// <summary>
    /// The same arrangement for the IsafeocxEvents source interface and its provider.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IsafeocxEvents), typeof(IsafeocxEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)16)]
    public interface IsafeocxEvents_Event
    {
        event IsafeocxEvents_OnActivateEventHandler OnActivate;
        
        event IsafeocxEvents_OnClickEventHandler OnClick;
        
        event IsafeocxEvents_OnCreateEventHandler OnCreate;
        
        event IsafeocxEvents_OnDblClickEventHandler OnDblClick;
        
        event IsafeocxEvents_OnDestroyEventHandler OnDestroy;
        
        event IsafeocxEvents_OnDeactivateEventHandler OnDeactivate;
        
        event IsafeocxEvents_OnKeyPressEventHandler OnKeyPress;
        
        event IsafeocxEvents_OnPaintEventHandler OnPaint;
    }
    
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented IsafeocxEvents interface to COM, so the
    /// COM source reaches the sink through that interface alone.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)16)]
    public sealed class IsafeocxEvents_SinkHelper : IsafeocxEvents
    {
        
        /// <summary>
        /// Cookie returned when the sink is advised; teardown passes it back to Unadvise to
        /// disconnect this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A delegate field left null makes the matching callback do nothing.
        /// </summary>
        public IsafeocxEvents_OnActivateEventHandler m_OnActivateDelegate;
        
        public IsafeocxEvents_OnClickEventHandler m_OnClickDelegate;
        
        public IsafeocxEvents_OnCreateEventHandler m_OnCreateDelegate;
        
        public IsafeocxEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        
        public IsafeocxEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        
        public IsafeocxEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        
        public IsafeocxEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        
        public IsafeocxEvents_OnPaintEventHandler m_OnPaintDelegate;
        
        /// <summary>
        /// Starts with a zero cookie and no handlers; the cookie and a delegate are filled in after
        /// construction.
        /// </summary>
        internal IsafeocxEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnClickDelegate = null;
            m_OnCreateDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnDestroyDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnPaintDelegate = null;
        }
        
        /// <summary>
        /// The COM source calls these methods through IsafeocxEvents; each one forwards only when
        /// its delegate is set.
        /// </summary>
        public void OnActivate()
        {
            if ((m_OnActivateDelegate != null))
            {
                m_OnActivateDelegate();
            }
        }
        
        public void OnClick()
        {
            if ((m_OnClickDelegate != null))
            {
                m_OnClickDelegate();
            }
        }
        
        public void OnCreate()
        {
            if ((m_OnCreateDelegate != null))
            {
                m_OnCreateDelegate();
            }
        }
        
        public void OnDblClick()
        {
            if ((m_OnDblClickDelegate != null))
            {
                m_OnDblClickDelegate();
            }
        }
        
        public void OnDestroy()
        {
            if ((m_OnDestroyDelegate != null))
            {
                m_OnDestroyDelegate();
            }
        }
        
        public void OnDeactivate()
        {
            if ((m_OnDeactivateDelegate != null))
            {
                m_OnDeactivateDelegate();
            }
        }
        
        /// <summary>
        /// Key is passed by reference, so a handler that changes it hands the new value back to the
        /// COM caller.
        /// </summary>
        public void OnKeyPress(ref short Key)
        {
            if ((m_OnKeyPressDelegate != null))
            {
                m_OnKeyPressDelegate(ref Key);
            }
        }
        
        public void OnPaint()
        {
            if ((m_OnPaintDelegate != null))
            {
                m_OnPaintDelegate();
            }
        }
    }
}
namespace egsafetextboxProj1 {
    internal sealed partial class IsafeocxEvents_EventProvider
    {
        /// <summary>
        /// Each of the eight explicit events forwards its add and remove to this provider's add_
        /// and remove_ method of the same name.
        /// </summary>
        event IsafeocxEvents_OnActivateEventHandler IsafeocxEvents_Event.OnActivate
        {
            add
            {
                this.add_OnActivate(value);
            }
            remove
            {
                this.remove_OnActivate(value);
            }
        }
        
        event IsafeocxEvents_OnClickEventHandler IsafeocxEvents_Event.OnClick
        {
            add
            {
                this.add_OnClick(value);
            }
            remove
            {
                this.remove_OnClick(value);
            }
        }
        
        event IsafeocxEvents_OnCreateEventHandler IsafeocxEvents_Event.OnCreate
        {
            add
            {
                this.add_OnCreate(value);
            }
            remove
            {
                this.remove_OnCreate(value);
            }
        }
        
        event IsafeocxEvents_OnDblClickEventHandler IsafeocxEvents_Event.OnDblClick
        {
            add
            {
                this.add_OnDblClick(value);
            }
            remove
            {
                this.remove_OnDblClick(value);
            }
        }
        
        event IsafeocxEvents_OnDestroyEventHandler IsafeocxEvents_Event.OnDestroy
        {
            add
            {
                this.add_OnDestroy(value);
            }
            remove
            {
                this.remove_OnDestroy(value);
            }
        }
        
        event IsafeocxEvents_OnDeactivateEventHandler IsafeocxEvents_Event.OnDeactivate
        {
            add
            {
                this.add_OnDeactivate(value);
            }
            remove
            {
                this.remove_OnDeactivate(value);
            }
        }
        
        event IsafeocxEvents_OnKeyPressEventHandler IsafeocxEvents_Event.OnKeyPress
        {
            add
            {
                this.add_OnKeyPress(value);
            }
            remove
            {
                this.remove_OnKeyPress(value);
            }
        }
        
        event IsafeocxEvents_OnPaintEventHandler IsafeocxEvents_Event.OnPaint
        {
            add
            {
                this.add_OnPaint(value);
            }
            remove
            {
                this.remove_OnPaint(value);
            }
        }
        
        /// <summary>
        /// Teardown takes the lock and unadvises every sink by its cookie. It releases the
        /// connection point only when it is a COM object, then nulls both fields so a second call
        /// finds nothing to do. Any exception is swallowed, and finally still releases the lock.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is connected or teardown already ran.
                if ((m_ConnectionPoint != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (; (i < count); i = (i + 1))
                    {
                        IsafeocxEvents_SinkHelper helper = ((IsafeocxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
namespace egsafetextboxProj1 {
    /// <summary>
    /// Sink for IegsafetextboxEvents; as with the other sink, COM sees only that interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)16)]
    public sealed class IegsafetextboxEvents_SinkHelper : IegsafetextboxEvents
    {
        
        /// <summary>
        /// Cookie from Advise; remove_Sink and Finalize pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        public IegsafetextboxEvents_OnActivateEventHandler m_OnActivateDelegate;
        
        public IegsafetextboxEvents_OnClickEventHandler m_OnClickDelegate;
        
        public IegsafetextboxEvents_OnCreateEventHandler m_OnCreateDelegate;
        
        public IegsafetextboxEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        
        public IegsafetextboxEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        
        public IegsafetextboxEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        
        public IegsafetextboxEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        
        public IegsafetextboxEvents_OnPaintEventHandler m_OnPaintDelegate;
        
        /// <summary>
        /// Fields keep their defaults: a zero cookie and null delegates.
        /// </summary>
        internal IegsafetextboxEvents_SinkHelper()
        {
        }
        
        /// <summary>
        /// Callbacks for events whose field is still null are ignored.
        /// </summary>
        public void OnActivate()
        {
            if ((m_OnActivateDelegate != null)) m_OnActivateDelegate();
        }
        
        public void OnClick()
        {
            if ((m_OnClickDelegate != null)) m_OnClickDelegate();
        }
        
        public void OnCreate()
        {
            if ((m_OnCreateDelegate != null)) m_OnCreateDelegate();
        }
        
        public void OnDblClick()
        {
            if ((m_OnDblClickDelegate != null)) m_OnDblClickDelegate();
        }
        
        public void OnDestroy()
        {
            if ((m_OnDestroyDelegate != null)) m_OnDestroyDelegate();
        }
        
        public void OnDeactivate()
        {
            if ((m_OnDeactivateDelegate != null)) m_OnDeactivateDelegate();
        }
        
        public void OnKeyPress(ref short Key)
        {
            if ((m_OnKeyPressDelegate != null)) m_OnKeyPressDelegate(ref Key);
        }
        
        public void OnPaint()
        {
            if ((m_OnPaintDelegate != null)) m_OnPaintDelegate();
        }
    }
    
    /// <summary>
    /// The connection point is found lazily on the first add. Each added handler gets its own sink,
    /// and removing the last sink releases the connection point so a later add starts over.
    /// </summary>
    internal sealed class IegsafetextboxEvents_EventProvider : IegsafetextboxEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The constructor casts the control object to IConnectionPointContainer, so an object that
        /// does not implement it makes construction throw InvalidCastException.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks currently advised, in the order they were added. It is null whenever
        /// m_ConnectionPoint is null, because Init sets both fields and every teardown path nulls
        /// both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        public IegsafetextboxEvents_EventProvider(object a_ConnectionPointContainer)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(a_ConnectionPointContainer));
        }
        
        /// <summary>
        /// Finds the connection point for the IegsafetextboxEvents GUID and starts an empty sink
        /// list. add_Sink calls it whenever no connection point is held, including after the last
        /// handler was removed.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = typeof(IegsafetextboxEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // 八个事件的 add 共用：建一个接收器连到控件，join 把处理程序放进它对应的字段
        private void add_Sink(System.Action<IegsafetextboxEvents_SinkHelper> join)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new sink per add, so adding the same handler twice advises two sinks and the
                // handler is called twice for each event.
                IegsafetextboxEvents_SinkHelper helper = new IegsafetextboxEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is stored on the sink, which is how remove_Sink and Finalize later
                // disconnect it.
                helper.m_dwCookie = cookie;
                // join writes the handler into the one field that belongs to the event being
                // added; the sink's other fields stay null.
                join(helper);
                // The sink is listed only after Advise succeeds; if Advise throws, finally
                // releases the lock and the list is unchanged.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        // 八个事件的 remove 共用：held 取接收器对应字段里的处理程序，断开持有 handler 的那个接收器
        private void remove_Sink(System.Func<IegsafetextboxEvents_SinkHelper, System.Delegate> held, System.Delegate handler)
        {
            // Removes only the first sink whose field equals the handler; a handler that is not
            // found leaves everything unchanged.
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
                            IegsafetextboxEvents_SinkHelper helper = ((IegsafetextboxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // held reads the same field on every sink; sinks made for other events
                            // return null there and are skipped.
                            if (((held(helper) != null) 
                                        && held(helper).Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt. With two sinks, removing one
                                // leaves count at 2, so the connection stays. With one sink, count
                                // is 1: the connection point is released and the list nulled, so
                                // the next add runs Init again.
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
        
        event IegsafetextboxEvents_OnActivateEventHandler IegsafetextboxEvents_Event.OnActivate
        {
            // The lambda captures value, and add_Sink runs it on the new sink to store the handler
            // in its OnActivate field. The other seven events follow the same pattern with their
            // own field.
            add { this.add_Sink(h => h.m_OnActivateDelegate = value); }
            // Passes a getter for the same field so remove_Sink can find the sink holding this
            // handler.
            remove { this.remove_Sink(h => h.m_OnActivateDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnClickEventHandler IegsafetextboxEvents_Event.OnClick
        {
            add { this.add_Sink(h => h.m_OnClickDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnClickDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnCreateEventHandler IegsafetextboxEvents_Event.OnCreate
        {
            add { this.add_Sink(h => h.m_OnCreateDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnCreateDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnDblClickEventHandler IegsafetextboxEvents_Event.OnDblClick
        {
            add { this.add_Sink(h => h.m_OnDblClickDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnDblClickDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnDestroyEventHandler IegsafetextboxEvents_Event.OnDestroy
        {
            add { this.add_Sink(h => h.m_OnDestroyDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnDestroyDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnDeactivateEventHandler IegsafetextboxEvents_Event.OnDeactivate
        {
            add { this.add_Sink(h => h.m_OnDeactivateDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnDeactivateDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnKeyPressEventHandler IegsafetextboxEvents_Event.OnKeyPress
        {
            add { this.add_Sink(h => h.m_OnKeyPressDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnKeyPressDelegate, value); }
        }
        
        event IegsafetextboxEvents_OnPaintEventHandler IegsafetextboxEvents_Event.OnPaint
        {
            add { this.add_Sink(h => h.m_OnPaintDelegate = value); }
            remove { this.remove_Sink(h => h.m_OnPaintDelegate, value); }
        }
        
        /// <summary>
        /// Disconnects every sink and drops the connection point under the lock. Afterwards
        /// m_ConnectionPoint is null, so a later add runs Init and connects again.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The sink list is non-null here because it is set and cleared together with the
                // connection point.
                if ((m_ConnectionPoint != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (; (i < count); i = (i + 1))
                    {
                        IegsafetextboxEvents_SinkHelper helper = ((IegsafetextboxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Runs the same teardown and then calls GC.SuppressFinalize. Calling Dispose again does
        /// nothing further because the first call nulls the connection point.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
