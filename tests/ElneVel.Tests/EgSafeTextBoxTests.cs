/*
 * Tests the event provider classes of the egsafetextboxProj1 interop assembly against FakeControl,
 * which is both a connection point container and its single connection point. Adding a handler
 * makes the provider ask for the connection point by the events interface GUID and Advise a sink;
 * FakeControl keeps sinks by cookie, and FireAll calls every event method on every sink, passing
 * the key by ref so a handler's change comes back. The tests check sink counts after adds and
 * removes, that each handler is called, and that Dispose unadvises the remaining sinks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using egsafetextboxProj1;
using Xunit;

namespace ElneVel.Tests
{
    public class EgSafeTextBoxTests
    {
        // Stands in for the ActiveX control: its connection point container and its one connection point.
        class FakeControl : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Sinks keyed by the cookie handed out in Advise; Unadvise asserts the cookie is
            /// present, so removing an unknown or already removed cookie fails the test.
            /// </summary>
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            public Guid Asked;
            /// <summary>
            /// Cookies start at 100 and only increase, so each is unique within one control.
            /// </summary>
            int next = 100;

            /// <summary>
            /// Records the requested interface id so tests can check which events interface the
            /// provider asked for, and hands back this object as the connection point.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
            public void GetConnectionInterface(out Guid pIID) { pIID = typeof(IsafeocxEvents).GUID; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = next++; Sinks.Add(pdwCookie, pUnkSink); }
            public void Unadvise(int dwCookie) { Assert.True(Sinks.Remove(dwCookie)); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

            public short FireAll(short key)
            {
                // Iterates over a copy of the sink values so the dictionary can change during the
                // calls without breaking the loop.
                foreach (object o in new List<object>(Sinks.Values))
                {
                    // Sinks of the control's own events interface are handled here; any other sink
                    // is cast to IsafeocxEvents, and a sink implementing neither throws
                    // InvalidCastException.
                    if (o is IegsafetextboxEvents e)
                    {
                        e.OnActivate(); e.OnClick(); e.OnCreate(); e.OnDblClick();
                        e.OnDestroy(); e.OnDeactivate(); e.OnKeyPress(ref key); e.OnPaint();
                        continue;
                    }
                    var s = (IsafeocxEvents)o;
                    s.OnActivate(); s.OnClick(); s.OnCreate(); s.OnDblClick();
                    s.OnDestroy(); s.OnDeactivate(); s.OnKeyPress(ref key); s.OnPaint();
                }
                // The key passes through each sink's OnKeyPress in turn, so the value returned is
                // the one left by the last handler that changed it.
                return key;
            }
        }

        static IsafeocxEvents_Event NewProvider(FakeControl c)
        {
            // The provider type is looked up by name with throwOnError set, so a missing type
            // fails the test at once; its constructor takes the control as its only argument.
            Type t = typeof(IsafeocxEvents_Event).Assembly.GetType("egsafetextboxProj1.IsafeocxEvents_EventProvider", true);
            return (IsafeocxEvents_Event)Activator.CreateInstance(t, new object[] { c });
        }

        [Fact]
        public void EveryEventIsAdvisedAndCalled()
        {
            var c = new FakeControl();
            var p = NewProvider(c);
            var log = new List<string>();
            p.OnActivate += () => log.Add("Activate");
            p.OnClick += () => log.Add("Click");
            p.OnCreate += () => log.Add("Create");
            p.OnDblClick += () => log.Add("DblClick");
            p.OnDestroy += () => log.Add("Destroy");
            p.OnDeactivate += () => log.Add("Deactivate");
            p.OnKeyPress += (ref short k) => { log.Add("KeyPress" + k); k = 42; };
            p.OnPaint += () => log.Add("Paint");

            Assert.Equal(typeof(IsafeocxEvents).GUID, c.Asked);
            // Eight handlers give eight sinks, and the next test shows two handlers on one event
            // also give two, so every added handler gets its own Advise.
            Assert.Equal(8, c.Sinks.Count);
            // FireAll(7) hands 7 to the KeyPress handler, which logs it and sets the key to 42,
            // and 42 comes back through the ref parameter.
            Assert.Equal(42, c.FireAll(7));
            // Sorted because call order follows dictionary enumeration of the sinks, not the order
            // the handlers were added.
            log.Sort();
            Assert.Equal(new[] { "Activate", "Click", "Create", "DblClick", "Deactivate", "Destroy", "KeyPress7", "Paint" }, log);
        }

        [Fact]
        public void RemoveUnadvisesOneAndDisposeTheRest()
        {
            var c = new FakeControl();
            var p = NewProvider(c);
            int a = 0, b = 0;
            IsafeocxEvents_OnClickEventHandler ha = () => a++, hb = () => b++;
            p.OnClick += ha;
            p.OnClick += hb;
            Assert.Equal(2, c.Sinks.Count);

            // Removing ha unadvises only its own sink; hb's sink remains, so firing afterwards
            // counts b once and leaves a at zero.
            p.OnClick -= ha;
            Assert.Single(c.Sinks);
            c.FireAll(0);
            Assert.Equal(0, a);
            Assert.Equal(1, b);

            ((IDisposable)p).Dispose();
            // Dispose unadvised the sink still registered, leaving none.
            Assert.Empty(c.Sinks);
        }

        [Fact]
        public void ControlEventsJoinThroughTheirEventProvider()
        {
            // The runtime joins a handler to egsafetextboxClass's events through this attribute.
            var a = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(IegsafetextboxEvents_Event), typeof(ComEventInterfaceAttribute));
            // The attribute names both the source interface and the provider type, which the next
            // lines use instead of a lookup by name.
            Assert.Equal(typeof(IegsafetextboxEvents), a.SourceInterface);
            var c = new FakeControl();
            var p = (IegsafetextboxEvents_Event)Activator.CreateInstance(a.EventProvider, new object[] { c });
            var log = new List<string>();
            IegsafetextboxEvents_OnClickEventHandler click = () => log.Add("Click");
            p.OnActivate += () => log.Add("Activate");
            p.OnClick += click;
            p.OnCreate += () => log.Add("Create");
            p.OnDblClick += () => log.Add("DblClick");
            p.OnDestroy += () => log.Add("Destroy");
            p.OnDeactivate += () => log.Add("Deactivate");
            p.OnKeyPress += (ref short k) => { log.Add("KeyPress" + k); k = 42; };
            p.OnPaint += () => log.Add("Paint");

            Assert.Equal(typeof(IegsafetextboxEvents).GUID, c.Asked);
            Assert.Equal(42, c.FireAll(7));
            log.Sort();
            Assert.Equal(new[] { "Activate", "Click", "Create", "DblClick", "Deactivate", "Destroy", "KeyPress7", "Paint" }, log);

            p.OnClick -= click;
            // Removing one of eight handlers leaves seven sinks, and firing then reaches every
            // handler except the click one.
            Assert.Equal(7, c.Sinks.Count);
            log.Clear();
            c.FireAll(0);
            Assert.Equal(7, log.Count);
            Assert.DoesNotContain("Click", log);
        }
    }
}
