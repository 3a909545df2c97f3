#pragma warning disable 1591, 465

namespace egsafetextboxProj1
{
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(egsafetextboxClass))]
    [System.Runtime.InteropServices.GuidAttribute("DA01FCD8-3115-4624-9985-DBE1B1794BAE")]
    public interface egsafetextbox : Iegsafetextbox, IegsafetextboxEvents_Event
    {
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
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
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)16)]
    public sealed class IsafeocxEvents_SinkHelper : IsafeocxEvents
    {
        
        public int m_dwCookie;
        
        public IsafeocxEvents_OnActivateEventHandler m_OnActivateDelegate;
        
        public IsafeocxEvents_OnClickEventHandler m_OnClickDelegate;
        
        public IsafeocxEvents_OnCreateEventHandler m_OnCreateDelegate;
        
        public IsafeocxEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        
        public IsafeocxEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        
        public IsafeocxEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        
        public IsafeocxEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        
        public IsafeocxEvents_OnPaintEventHandler m_OnPaintDelegate;
        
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
        
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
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
