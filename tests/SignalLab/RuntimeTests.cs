/*
 * Tests SignalLab components against the native object store reached through SLHost. Each test
 * sets values through the managed wrappers, then reads them back through the wrapper or straight
 * from the native object by its handle and a property name. A handle of IntPtr.Zero means there is
 * no native object, either because it is not made yet or because it has been released. The event
 * tests check the one callback and instance pair held natively, then raise it by turning the
 * pointer back into a delegate.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using Vcl;
using Xunit;

namespace Tests.SignalLab
{
    // 003's components on the Vcl/OpenWire runtime stand-in and the native package's store.
    public class RuntimeTests
    {
        /// <summary>
        /// DynamicInvoke passes its arguments by position, so this parameter order has to match
        /// what the registered native callback expects.
        /// </summary>
        delegate void RealNotifyCallback(IntPtr handlerInstance, IntPtr instance, IntPtr sender, double value);

        static bool Registered(VclComponent component, string eventName)
        {
            IntPtr callback, instance;
            // Only a return of 1 counts as registered; the callback and instance that come back
            // are thrown away.
            return SLHost.SLHost_GetEvent(component.Get_Own_Handle(), eventName, out callback, out instance) == 1;
        }

        [Fact]
        public void PropertiesSetBeforeAndAfterTheNativeObjectExistsReadBack()
        {
            var gen = new SignalGen();
            gen.Frequency = 123.5;
            gen.SignalType = SignalType.Square;
            Assert.Equal(123.5, gen.Frequency);
            Assert.Equal(SignalType.Square, gen.SignalType);

            var logger = new Logger();
            logger.FileName = "dat/ä.bin";
            logger.Enabled = false;
            Assert.Equal("dat/ä.bin", logger.FileName);
            Assert.False(logger.Enabled);

            // A designer-made component: no native object until EndInit, which flushes what was set.
            var container = new Container();
            // Built with a container, the meter has no native object yet; the zero handle checked
            // below confirms it.
            var rms = new RMSMeter(container);
            var values = new System.Collections.Generic.List<double>();
            ((ISupportInitialize)rms).BeginInit();
            rms.SynchronizeType = SynchronizeType.NotSynchronized;
            // This handler is attached before EndInit, yet it is found registered after it, so
            // EndInit has to carry subscriptions across as well as property values.
            rms.ValueChange += (s, e) => values.Add(e.Value);
            Assert.Equal(IntPtr.Zero, rms.Get_Own_Handle());
            Assert.Equal(SynchronizeType.NotSynchronized, rms.SynchronizeType);
            ((ISupportInitialize)rms).EndInit();

            Assert.NotEqual(IntPtr.Zero, rms.Get_Own_Handle());
            // The native side keeps the enum as an integer, so the expected value is cast to long.
            Assert.Equal((long)SynchronizeType.NotSynchronized, SLHost.SLHost_GetInt(rms.Get_Own_Handle(), "SynchronizeType"));
            Assert.Equal(SynchronizeType.NotSynchronized, rms.SynchronizeType);
            Assert.True(Registered(rms, "OnValueChange"));
            // Disposing the container disposes the meter, and that releases its handle.
            container.Dispose();
            Assert.Equal(IntPtr.Zero, rms.Get_Own_Handle());
        }

        [Fact]
        public void UnsetPropertiesReadTheirDocumentedDefaults()
        {
            // GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor, so
            // types without one are skipped.
            var types = typeof(SignalGen).Assembly.GetTypes()
                .Where(t => typeof(VclComponent).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null && !t.IsGenericType);
            int checkedComponents = 0;
            foreach (var type in types)
            {
                var component = (VclComponent)Activator.CreateInstance(type);
                if (component.Get_Own_Handle() == IntPtr.Zero)
                    continue;                                    // an abstract base: no native class

                checkedComponents++;
                CheckDefaults(component);
                // Sub-object properties of type VclProperty are checked against their own defaults
                // as well.
                foreach (var prop in type.GetProperties().Where(p => typeof(VclProperty).IsAssignableFrom(p.PropertyType)))
                    CheckDefaults(prop.GetValue(component));
                component.Dispose();
            }
            // The count of types that got a native object, so adding or removing such a component
            // class changes it.
            Assert.Equal(57, checkedComponents);
        }

        static void CheckDefaults(object target)
        {
            foreach (var prop in target.GetType().GetProperties())
            {
                var attr = prop.GetCustomAttribute<DefaultValueAttribute>();
                // Indexed properties cannot be read with GetValue(target) alone, so they are
                // skipped.
                if (attr == null || attr.Value == null || prop.GetIndexParameters().Length != 0)
                    continue;

                // The attribute keeps its value as written, which may be an int for a double or an
                // enum property. A boxed int 5 never Equals a boxed double 5.0, so the value is
                // converted to the property's type first.
                object expected = prop.PropertyType.IsEnum ? Enum.ToObject(prop.PropertyType, attr.Value)
                    : Convert.ChangeType(attr.Value, prop.PropertyType);
                Assert.True(expected.Equals(prop.GetValue(target)), target.GetType().Name + "." + prop.Name);
            }
        }

        [Fact]
        public void EventCallbackIsRegisteredOnceAndClearedWithTheLastHandler()
        {
            var rms = new RMSMeter();
            double first = 0, second = 0;
            RealNotifyEvent h1 = (s, e) => first = e.Value;
            RealNotifyEvent h2 = (s, e) => second = e.Value;

            Assert.False(Registered(rms, "OnValueChange"));
            rms.ValueChange += h1;
            IntPtr callback, instance;
            SLHost.SLHost_GetEvent(rms.Get_Own_Handle(), "OnValueChange", out callback, out instance);
            rms.ValueChange += h2;
            IntPtr callback2, instance2;
            SLHost.SLHost_GetEvent(rms.Get_Own_Handle(), "OnValueChange", out callback2, out instance2);
            // A second handler reuses the same pair: there is one native registration per event,
            // however many handlers are attached.
            Assert.Equal(callback, callback2);
            Assert.Equal(instance, instance2);

            // The native side raises the event through the registered callback and instance.
            var raise = Marshal.GetDelegateForFunctionPointer(callback, typeof(RealNotifyCallback));
            // The single native call reaches both managed handlers.
            raise.DynamicInvoke(IntPtr.Zero, instance, rms.Get_Own_Handle(), 0.5);
            Assert.Equal(0.5, first);
            Assert.Equal(0.5, second);

            // Removing a handler keeps the registration while any handler remains; removing the
            // last clears it, and adding one again registers anew.
            rms.ValueChange -= h1;
            Assert.True(Registered(rms, "OnValueChange"));
            rms.ValueChange -= h2;
            Assert.False(Registered(rms, "OnValueChange"));
            rms.ValueChange += h1;
            Assert.True(Registered(rms, "OnValueChange"));
            rms.Dispose();
        }

        [Fact]
        public void SubObjectsAreNativeObjectsLinkedToTheirOwner()
        {
            var iir = new BiQuadIir();
            iir.BiQuads.Add(1, 2, 3, 4, 5, 6);
            Assert.Equal(1, iir.BiQuads.Count);
            // After Add(1, 2, 3, 4, 5, 6), index 1 of the first section's A values reads 5.
            Assert.Equal(5, iir.BiQuads.get_AValues(0, 1));
            // The owner's integer property holds the sub-object's native handle.
            Assert.Equal((long)iir.BiQuads.Get_Own_Handle(), SLHost.SLHost_GetInt(iir.Get_Own_Handle(), "BiQuads"));

            var detector = new PatternDetector();
            var item = detector.Patterns.Add();
            item.Max = 2.5;
            Assert.Equal(1, SLHost.SLHost_GetCount(detector.Patterns.Get_Own_Handle(), "Items"));
            var itemHandle = (IntPtr)(long)SLHost.SLHost_GetItem(detector.Patterns.Get_Own_Handle(), "Items", 0, 0);
            Assert.Equal(2.5, SLHost.SLHost_GetDouble(itemHandle, "Max"));

            // A sub-object assigned to a property is copied into the owner's own one.
            var trigger = new SnippetTrigger();
            var settings = new Trigger();
            settings.Level = 0.25;
            // Assigning copies the values in. The owner keeps its own sub-object, whose handle is
            // what its "Trigger" property reports.
            trigger.Trigger = settings;
            Assert.Equal(0.25, trigger.Trigger.Level);
            Assert.Equal((long)trigger.Trigger.Get_Own_Handle(), SLHost.SLHost_GetInt(trigger.Get_Own_Handle(), "Trigger"));
            iir.Dispose();
            detector.Dispose();
            trigger.Dispose();
        }

        [Fact]
        public void DisposingAComponentReleasesItsNativeObjectPinsAndCallbacks()
        {
            var trigger = new SnippetTrigger();
            // The pin and sub-object are kept in locals so their state can still be checked after
            // the owner is disposed.
            var input = trigger.InputPin;
            var settings = trigger.Trigger;
            trigger.Triggered += (s, e) => { };
            Assert.True(input.Registered);
            Assert.Equal(trigger.Get_Own_Handle(), input.OwnerHandle);

            trigger.Dispose();
            Assert.Equal(IntPtr.Zero, trigger.Get_Own_Handle());
            Assert.Equal(IntPtr.Zero, settings.Get_Own_Handle());
            Assert.False(input.Registered);
            Assert.True(input.IsDisposed);
            // The second Dispose has to complete without throwing.
            trigger.Dispose();
        }
    }
}
