/*
 * Tests generators, meters and the switch without a shared teardown. Each test disposes its own
 * components at the end. Meter values arrive through events into BlockingCollections, and Second
 * skips the first one. Tap reaches into the engine's private static processor map through
 * reflection and puts itself in place of a component's processor. The raw SLBuffers that reach
 * that component then go into a per-component collection. Its static Starts counter records every
 * Start call on any Tap.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ixvotix.Imports;
using Ixvotix.SignalLab;
using Vcl;
using Xunit;

namespace Tests.SignalLab
{
    // 003's generators, meters and switch at work: chains as a user builds them, values caught with
    // their events, or the buffers themselves with a Tap.
    public class GeneratorTests
    {
        /// <summary>
        /// Milliseconds each take may wait.
        /// </summary>
        const int Wait = 3000;

        // Catches the buffers that reach a component's pins, in place of the component's own work.
        class Tap : Vcl.Engine.Processor
        {
            /// <summary>
            /// One collection per tapped component, shared by every Tap, so Process can find its
            /// component's collection and the test can read it.
            /// </summary>
            static readonly ConcurrentDictionary<IPinContainer, BlockingCollection<SLBuffer>> s_Caught =
                new ConcurrentDictionary<IPinContainer, BlockingCollection<SLBuffer>>();
            /// <summary>
            /// Every Tap's Start increments this static counter, which the switch test reads.
            /// </summary>
            public static int Starts;

            public static BlockingCollection<SLBuffer> On(VclComponent component)
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Static;
                // s_Processors and s_Lock are read as non-public static fields. The replacement is
                // made under the engine's own lock, so it does not race the engine's use of the
                // map.
                var processors = (Dictionary<IPinContainer, Vcl.Engine.Processor>)typeof(Vcl.Engine.Engine).GetField("s_Processors", flags).GetValue(null);
                lock (typeof(Vcl.Engine.Engine).GetField("s_Lock", flags).GetValue(null))
                    processors[component] = new Tap { Component = component };
                // GetOrAdd returns the existing collection if the same component is tapped again.
                return s_Caught.GetOrAdd(component, c => new BlockingCollection<SLBuffer>());
            }

            protected internal override void Start()
            {
                Interlocked.Increment(ref Starts);
            }

            protected internal override void Process(string pin, SLBuffer buffer)
            {
                // The indexer finds the entry, because On always adds one before returning.
                s_Caught[Component].Add(buffer);
            }
        }

        static T Next<T>(BlockingCollection<T> caught)
        {
            T item;
            Assert.True(caught.TryTake(out item, Wait), "nothing arrived");
            return item;
        }

        // The value of a buffer made after the chain was connected: the first may be older.
        static T Second<T>(BlockingCollection<T> caught)
        {
            // The first buffer is discarded and the second is returned.
            Next(caught);
            return Next(caught);
        }

        static BlockingCollection<double> Values(BasicRealAnalysis meter)
        {
            var values = new BlockingCollection<double>();
            meter.ValueChange += (s, e) => values.Add(e.Value);
            return values;
        }

        static BlockingCollection<double[]> Ranges(MinMax meter)
        {
            var ranges = new BlockingCollection<double[]>();
            meter.ValueChange += (s, e) => ranges.Add(new[] { e.Min, e.Max });
            return ranges;
        }

        static void Dispose(params IDisposable[] components)
        {
            foreach (var component in components)
                component.Dispose();
        }

        [Fact]
        public void SineOfKnownAmplitudeGivesRmsOfAmplitudeOverRoot2()
        {
            // At 100 Hz a buffer of 1024 samples is exactly 10 periods. The RMS is then exactly
            // 3/√2 ≈ 2.1213, to the 9 places checked.
            var gen = new SignalGen { Amplitude = 3, Frequency = 100 };
            var rms = new RMSMeter();
            var values = Values(rms);
            gen.OutputPin.Connect(rms.InputPin);

            Assert.Equal(3 / Math.Sqrt(2), Second(values), 9);
            Dispose(gen, rms);
        }

        [Fact]
        public void EachSignalTypeHasItsShapeAtKnownSamples()
        {
            // 160 Hz: 64 samples a period, whole periods in a buffer; Phase pi/2 starts each buffer at
            // a quarter period, so sample n is at (0.25 + n / 64) of its period.
            Func<int, double> jaehne = n => 1 + 2 * Math.Sin(2 * Math.PI * (0.25 + 160.0 * n * n / (2 * 1024 * 10240)));
            var cases = new[]
            {
                new { Type = SignalType.Tone, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 3 }, { 16, 1 }, { 32, -1 } } },
                new { Type = SignalType.Triangle, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 3 }, { 8, 2 }, { 32, -1 }, { 40, 0 } } },
                new { Type = SignalType.Triangle, Asymmetry = 0.5, Samples = new Dictionary<int, double> { { 0, 7.0 / 3 }, { 8, 3 }, { 24, -1 } } },
                new { Type = SignalType.Square, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 3 }, { 15, 3 }, { 16, -1 }, { 48, 3 } } },
                new { Type = SignalType.Dc, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 3 }, { 17, 3 } } },
                new { Type = SignalType.SawToothUp, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 0 }, { 16, 1 }, { 48, -1 } } },
                new { Type = SignalType.SawToothDown, Asymmetry = 0.0, Samples = new Dictionary<int, double> { { 0, 2 }, { 16, 1 }, { 48, 3 } } },
                new { Type = SignalType.Jaehne, Asymmetry = 0.0, Samples = new[] { 0, 64, 256, 512, 1000 }.ToDictionary(n => n, jaehne) },
            };

            var gens = new List<SignalGen>();
            var taps = new List<BlockingCollection<SLBuffer>>();
            foreach (var c in cases)
            {
                var gen = new SignalGen { SignalType = c.Type, Asymmetry = c.Asymmetry, Amplitude = 2, Offset = 1, Frequency = 160, Phase = Math.PI / 2 };
                var sink = new RMSMeter();
                gens.Add(gen);
                // The tap goes on before the connection, so every buffer the sink gets is caught.
                taps.Add(Tap.On(sink));
                gen.OutputPin.Connect(sink.InputPin);
            }

            for (int i = 0; i < cases.Length; i++)
            {
                // Each Tap hands over SLBuffers, and the generators' buffers are read as
                // SLGenericBuffer values. The second is used, made after the settings.
                double[] values = ((SLGenericBuffer)Second(taps[i])).Values;
                foreach (var sample in cases[i].Samples)
                    Assert.True(Math.Abs(sample.Value - values[sample.Key]) < 1e-9, cases[i].Type + " " + cases[i].Asymmetry + " at " + sample.Key + ": " + values[sample.Key]);
            }

            // A buffer is 1024 / 64 = 16 whole periods, so each one ends back at the phase it
            // began with, π/2.
            Assert.Equal(Math.PI / 2, gens[0].CurrentPhase, 9);
            Dispose(gens.ToArray());
        }

        [Fact]
        public void RandomGenStaysWithinLowAndHighAndRepeatsWithTheSameSeed()
        {
            Func<uint, RandomGen> make = seed => new RandomGen { Low = -2, High = 5, Seed = seed };
            RandomGen a = make(77), b = make(77), c = make(78);
            var minMax = new MinMax();
            var ranges = Ranges(minMax);
            var taps = new[] { a, b, c }.Select(gen =>
            {
                var sink = new RMSMeter();
                var tap = Tap.On(sink);
                gen.OutputPin.Connect(sink.InputPin);
                return tap;
            }).ToArray();
            a.OutputPin.Connect(minMax.InputPin);

            double[] range = Second(ranges);
            // Among 1024 uniform samples the smallest and largest come within 0.1 of Low and High.
            Assert.InRange(range[0], -2, -1.9);
            Assert.InRange(range[1], 4.9, 5);

            // The same seed gives the same buffers (one may be a buffer ahead of the other).
            var buffers = taps.Select(tap => Enumerable.Range(0, 4).Select(i => ((SLGenericBuffer)Next(tap)).Values).ToList()).ToArray();
            Assert.True(buffers[0].Count(x => buffers[1].Any(y => x.SequenceEqual(y))) >= 2);
            Assert.DoesNotContain(buffers[0], x => buffers[2].Any(y => x.SequenceEqual(y)));
            Dispose(a, b, c, minMax);
        }

        [Fact]
        public void GaussGenHasItsMeanAndSpread()
        {
            var gen = new GaussGen { Mean = 3, StdDev = 2, Seed = 5 };
            var mean = new Mean();
            var rms = new RMSMeter();
            var means = Values(mean);
            var squares = Values(rms);
            gen.OutputPin.Connect(mean.InputPin);
            gen.OutputPin.Connect(rms.InputPin);

            double m = Second(means), r = Second(squares);
            Assert.InRange(m, 2.8, 3.2);
            // The mean square is the mean² plus the variance, so √(rms² − mean²) is the standard
            // deviation, expected within 0.2 of 2.
            Assert.InRange(Math.Sqrt(r * r - m * m), 1.8, 2.2);
            Dispose(gen, mean, rms);
        }

        [Fact]
        public void MinMaxGivesEachBuffersMinimumAndMaximumAlsoOnItsPins()
        {
            var gen = new SignalGen { SignalType = SignalType.Square, Amplitude = 3, Offset = 1, Frequency = 100 };
            var minMax = new MinMax();
            Mean minOut = new Mean(), maxOut = new Mean();
            var ranges = Ranges(minMax);
            var mins = Values(minOut);
            var maxs = Values(maxOut);
            minMax.MinOutputPin.Connect(minOut.InputPin);
            minMax.MaxOutputPin.Connect(maxOut.InputPin);
            // The generator is connected last, after every meter downstream is in place.
            gen.OutputPin.Connect(minMax.InputPin);

            // A square of amplitude 3 about an offset of 1 swings between -2 and 4.
            Assert.Equal(new[] { -2.0, 4.0 }, Second(ranges));
            Assert.Equal(-2, Second(mins));
            Assert.Equal(4, Second(maxs));
            Dispose(gen, minMax, minOut, maxOut);
        }

        [Fact]
        public void MeanGivesEachBuffersMeanAlsoOnItsPin()
        {
            var gen = new SignalGen { Amplitude = 2, Offset = 0.5, Frequency = 100 };
            var mean = new Mean();
            var minMax = new MinMax();
            var means = Values(mean);
            var ranges = Ranges(minMax);
            mean.OutputPin.Connect(minMax.InputPin);
            // The Mean's output pin feeds a MinMax. Min and max being equal shows that a pin
            // buffer carries the one mean.
            gen.OutputPin.Connect(mean.InputPin);

            // At 100 Hz a buffer is exactly 10 periods, so the sine averages out and only the
            // offset 0.5 remains.
            Assert.Equal(0.5, Second(means), 9);
            double[] range = Second(ranges);
            Assert.Equal(range[0], range[1]);
            Assert.Equal(0.5, range[0], 9);
            Dispose(gen, mean, minMax);
        }

        [Fact]
        public void SwitchOffStopsDataAndResetOnEnableRestartsTheChainAfterIt()
        {
            var gen = new SignalGen();
            var sw = new Switch();
            var sink = new RMSMeter();
            var caught = Tap.On(sink);
            sw.OutputPin.Connect(sink.InputPin);
            gen.OutputPin.Connect(sw.InputPin);
            // One buffer caught shows that data is flowing before the switch is turned off.
            Next(caught);

            sw.Enabled = false;
            // The sleep lets buffers already on their way arrive, and the drain empties them. No
            // buffer may then come within 300 ms.
            Thread.Sleep(150);
            while (caught.TryTake(out _)) { }
            SLBuffer buffer;
            Assert.False(caught.TryTake(out buffer, 300));
            // Starts is still 0: the tap's Start has not yet been called.
            Assert.Equal(0, Tap.Starts);

            sw.ResetOnEnable = true;
            sw.Enabled = true;
            Next(caught);
            // Enabling with ResetOnEnable set makes the engine call Start on the component after
            // the switch, the tap, once.
            Assert.Equal(1, Tap.Starts);
            Dispose(gen, sw, sink);
        }

        [Fact]
        public void GenerateHandlersBufferArrivesDownstreamAndFinishedStopsIt()
        {
            var gen = new GenericIntGen();
            var sink = new GenericInt();
            var caught = Tap.On(sink);
            gen.OutputPin.Connect(sink.InputPin);
            int calls = 0;
            gen.Generate += (s, e) =>
            {
                int call = ++calls;
                if (call == 1)
                    e.OutBuffer = new IntegerBuffer(3);          // a buffer of its own
                for (int i = 0; i < e.OutBuffer.Size; i++)
                    e.OutBuffer[i] = call * 100 + i;
                // Call 2 is not sent and call 3 is the last. Call 3's buffer has 1024 samples, so
                // the buffer swapped in at call 1 did not stay for later calls.
                e.Populated = call != 2;                         // the second is not sent
                e.Finished = call == 3;
            };

            Assert.Equal(new[] { 100, 101, 102 }, ((SLIntegerBuffer)Next(caught)).Values);
            int[] third = ((SLIntegerBuffer)Next(caught)).Values;
            Assert.Equal(1024, third.Length);
            Assert.Equal(new[] { 300, 301 }, third.Take(2));
            Thread.Sleep(300);
            // After the wait there are still only three calls and nothing more was caught, so
            // Finished ended generation.
            Assert.Equal(3, calls);
            Assert.Empty(caught);

            var complexGen = new GenericComplexGen();
            var complexSink = new GenericComplex();
            var complexCaught = Tap.On(complexSink);
            complexGen.OutputPin.Connect(complexSink.InputPin);
            complexGen.Generate += (s, e) =>
            {
                e.OutBuffer[1] = new System.Numerics.Complex(2, -1);
                e.Populated = true;
            };
            // A complex buffer keeps its parts in separate Real and Imag arrays, and index 1 holds
            // the 2 - 1i that the handler set.
            var complex = (SLComplexBuffer)Next(complexCaught);
            Assert.Equal(2, complex.Real[1]);
            Assert.Equal(-1, complex.Imag[1]);
            Dispose(gen, sink, complexGen, complexSink);
        }
    }
}
