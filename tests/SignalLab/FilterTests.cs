/*
 * Builds chains of a generator, the component under test and one or more meters, then checks the
 * component by the numbers that the meters' ValueChange events put into BlockingCollections. Each
 * component is made through Part, so Dispose can tear the whole graph down with the sources first.
 * Gen lets the buffer made at creation go to a throwaway probe before the caller connects
 * anything. Most checks then skip one more value with Next(…, 1) and judge the second buffer a
 * meter reports. Next fails the test when a value is 5 s late.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ixvotix.SignalLab;
using OpenWire.Proxy;
using Vcl;
using Xunit;

namespace Tests.SignalLab
{
    // 003's filters and stream components in chains as a user builds them: SignalGen into the
    // component into a meter, whose ValueChange gives the result. The generators send 1024 samples
    // at 10240 samples/s: a SawToothUp at 2560 Hz is -1, -0.5, 0, 0.5 repeated; at 80 Hz it has 128
    // samples a period, at 10 Hz 1024 (one a buffer), each buffer starting a period.
    public class FilterTests : IDisposable
    {
        /// <summary>
        /// Every component a test creates. The logged-file test disposes them itself and then
        /// clears the list, so the xUnit Dispose has nothing left to dispose again.
        /// </summary>
        readonly List<VclComponent> m_Parts = new List<VclComponent>();

        /// <summary>
        /// Returns the same instance it registers, so a constructor call can be wrapped inline and
        /// still be disposed at the end.
        /// </summary>
        T Part<T>(T part) where T : VclComponent
        {
            m_Parts.Add(part);
            return part;
        }

        // Generators first, so that no buffer is on its way when the rest goes.
        public void Dispose()
        {
            // OrderBy is stable: SignalGen and Player parts get key 0 and go first, and the rest
            // follow in the order they were made.
            foreach (var part in m_Parts.OrderBy(p => p is SignalGen || p is Player ? 0 : 1))
                part.Dispose();
        }

        // A generator whose buffers from now on all have these settings (its first buffer is made
        // when it is created, before they are set).
        SignalGen Gen(SignalType type, double frequency, double amplitude = 1, double offset = 0)
        {
            // Part registers both the generator and the probe, so the probe is disposed with the
            // rest even after it is disconnected.
            var gen = Part(new SignalGen { SignalType = type, Frequency = frequency, Amplitude = amplitude, Offset = offset });
            var probe = Part(new Mean());
            var seen = Values(probe);
            gen.OutputPin.Connect(probe.InputPin);
            // Waiting for one value from the temporary Mean lets the buffer made before the
            // settings were set reach this probe instead of the chain the caller connects next.
            Next(seen);
            gen.OutputPin.Disconnect(probe.InputPin);
            return gen;
        }

        BlockingCollection<double> Values(BasicRealAnalysis meter)
        {
            // Values queue up in arrival order, because BlockingCollection is backed by a
            // ConcurrentQueue by default. None are dropped, so a caller can skip a known count of
            // them.
            var values = new BlockingCollection<double>();
            meter.ValueChange += (s, e) => values.Add(e.Value);
            return values;
        }

        // The values of a new meter of the source.
        BlockingCollection<double> Measure<T>(SourcePin source) where T : BasicRealAnalysis, new()
        {
            var meter = Part(new T());
            var values = Values(meter);
            // The handler is attached before the connection, so the meter's first value is not
            // missed.
            source.Connect(meter.InputPin);
            return values;
        }

        // The (min, max) of each buffer of the source.
        BlockingCollection<double[]> Range(SourcePin source)
        {
            var meter = Part(new MinMax());
            var values = new BlockingCollection<double[]>();
            // A fresh two-element array for each event, so later events cannot alter values
            // already queued.
            meter.ValueChange += (s, e) => values.Add(new[] { e.Min, e.Max });
            source.Connect(meter.InputPin);
            return values;
        }

        /// <summary>
        /// Takes skip + 1 values and returns the last. With skip 1 the first is thrown away and the
        /// second is returned. Each take waits up to 5000 ms and fails the test if nothing comes,
        /// so the default(T) start value is never returned.
        /// </summary>
        static T Next<T>(BlockingCollection<T> values, int skip = 0)
        {
            T value = default(T);
            for (int i = 0; i <= skip; i++)
                Assert.True(values.TryTake(out value, 5000), "no value within 5 s");
            return value;
        }

        [Fact]
        public void FirFiltersPassTheTonesInTheirBandAndCutTheOthers()
        {
            double[] tones = { 300, 2200, 4500 };
            var filters = new Dictionary<string, Func<SimpleFilter>>
            {
                ["LowPass 1000"] = () => new LowPass { Frequency = 1000 },
                ["HighPass 3500"] = () => new HighPass { Frequency = 3500 },
                ["BandPass 1500-3000"] = () => new BandPass { FreqLow = 1500, FreqHigh = 3000 },
                ["BandStop 1500-3000"] = () => new BandStop { FreqLow = 1500, FreqHigh = 3000 },
            };
            // Each row lines up with tones by index. LowPass 1000 passes only the 300 Hz tone, and
            // BandStop 1500-3000 passes 300 and 4500 but not 2200.
            var passes = new Dictionary<string, bool[]>
            {
                ["LowPass 1000"] = new[] { true, false, false },
                ["HighPass 3500"] = new[] { false, false, true },
                ["BandPass 1500-3000"] = new[] { false, true, false },
                ["BandStop 1500-3000"] = new[] { true, false, true },
            };
            // One generator per tone, each feeding a fresh instance of every filter: 3 × 4 = 12
            // filters, each with its own RMS meter. rms[key][i] belongs to tones[i].
            var gens = tones.Select(f => Gen(SignalType.Tone, f)).ToArray();
            var rms = new Dictionary<string, BlockingCollection<double>[]>();
            LowPass lowPass = null;
            foreach (var filter in filters)
                rms[filter.Key] = gens.Select(gen =>
                {
                    var component = Part(filter.Value());
                    // The ?? keeps the earlier value when the new component is not a LowPass, so
                    // after the loop this holds the last LowPass made, for the tap checks below.
                    lowPass = component as LowPass ?? lowPass;
                    gen.OutputPin.Connect(component.InputPin);
                    return Measure<RMSMeter>(component.OutputPin);
                }).ToArray();

            foreach (var filter in filters)
                for (int i = 0; i < tones.Length; i++)
                {
                    // A unit-amplitude tone has an RMS of 1/√2 ≈ 0.707. A passed tone must keep
                    // more than 0.6 of it, and a cut one must fall below 0.05.
                    double value = Next(rms[filter.Key][i], 1);
                    string what = filter.Key + " at " + tones[i] + " Hz: RMS " + value;
                    Assert.True(passes[filter.Key][i] ? value > 0.6 : value < 0.05, what);
                }

            // The designed taps read back: symmetric, the middle one 2 fc / fs under a window of 1.
            Assert.Equal(41, lowPass.NumTaps);
            // 41 taps are indexed 0 to 40, so 20 is the middle. 2 × 1000 / 10240 ≈ 0.1953.
            Assert.Equal(2 * 1000 / 10240.0, lowPass.get_Taps(20), 9);
            // 3 and 37 mirror each other about the middle tap, since 3 + 37 = 40.
            Assert.Equal(lowPass.get_Taps(3), lowPass.get_Taps(37), 12);
        }

        [Fact]
        public void FirFiltersWithTheUsersTaps()
        {
            // At 80 Hz a period is 128 samples, so the sawtooth rises 2/128 = 0.015625 a sample
            // from -1 up to 1 - 2/128 and then falls back.
            var gen = Gen(SignalType.SawToothUp, 80);
            var fir = Part(new Fir());
            fir.Taps.Add(1);
            fir.Taps.Add(-1);
            gen.OutputPin.Connect(fir.InputPin);
            var range = Range(fir.OutputPin);

            // x[n] - x[n-1]: one step up, or the fall from the top back to -1.
            var minMax = Next(range, 1);
            // The fall from 1 - 2/128 to -1 gives -1 - (1 - 2/128) ≈ -1.984, and every other
            // difference is one step of 2/128.
            Assert.Equal(-1 - (1 - 2 / 128.0), minMax[0], 12);
            Assert.Equal(2 / 128.0, minMax[1], 12);
        }

        [Fact]
        public void IirFiltersWithItsTaps()
        {
            // A Dc generator with the default amplitude gives a constant 1, which makes the mean
            // of the output equal the gain at DC.
            var gen = Gen(SignalType.Dc, 0);
            var iir = Part(new Iir());
            iir.Taps.Add(1, 1);       // (A, B): y[n] = x[n] + 0.5 y[n-1], a gain of 2 at DC
            iir.Taps.Add(-0.5, 0);
            gen.OutputPin.Connect(iir.InputPin);
            var mean = Measure<Mean>(iir.OutputPin);
            // From rest the output climbs 1, 1.5, 1.75, and so on, so the first buffer's mean
            // falls short of 2 by about 2/1024. The second buffer, already settled, is the one
            // checked.
            Assert.Equal(2, Next(mean, 1), 9);

            // The new Iir gets no input. Only the next mean of iir shows whether the assignment
            // touched iir's taps.
            Part(new Iir()).Taps = iir.Taps;                  // a copy: iir keeps its own
            Assert.Equal(2, Next(mean, 1), 9);
        }

        [Fact]
        public void BiQuadIirCascadesItsBiQuads()
        {
            Func<BiQuadIir> make = () =>
            {
                var biQuad = Part(new BiQuadIir());
                biQuad.BiQuads.Add(1, 0, 0, 1, -0.5, 0);   // a gain of 2 at DC
                biQuad.BiQuads.Add(1, 0, 1, 1, 0, 0);      // x[n] + x[n-2]: 2 at DC, 0 at fs/4
                return biQuad;
            };
            var dc = make();
            var quarter = make();
            Gen(SignalType.Dc, 0).OutputPin.Connect(dc.InputPin);
            // 2560 Hz is 10240 / 4, the fs/4 at which the second section has its zero.
            Gen(SignalType.Tone, 2560).OutputPin.Connect(quarter.InputPin);
            var dcMean = Measure<Mean>(dc.OutputPin);
            var quarterRms = Measure<RMSMeter>(quarter.OutputPin);

            // The two sections multiply at DC: 2 × 2 = 4. The first buffer is skipped while the
            // feedback section settles.
            Assert.Equal(4, Next(dcMean, 1), 9);
            // At fs/4, x[n - 2] is x[n] shifted by half a period, so the sum is 0 at every settled
            // sample, whatever the first section does.
            Assert.Equal(0, Next(quarterRms, 1), 9);

            // Like the Iir copy above, the new BiQuadIir is unconnected. The check of dc's mean
            // afterwards is what shows its sections kept.
            Part(new BiQuadIir()).BiQuads = dc.BiQuads;     // a copy: dc keeps its own
            Assert.Equal(4, Next(dcMean, 1), 9);
        }

        [Fact]
        public void CombFilterFeedsForwardOrBack()
        {
            var gen = Gen(SignalType.Dc, 0);
            var forward = Part(new CombFilter { Coefficient = 0.5, Delay = 10, Feed = CombFeed.Forward });
            var back = Part(new CombFilter { Coefficient = 0.5, Delay = 10, Feed = CombFeed.Back });
            gen.OutputPin.Connect(forward.InputPin);
            gen.OutputPin.Connect(back.InputPin);
            var forwardMean = Measure<Mean>(forward.OutputPin);
            // The first buffer is skipped because its first 10 samples have nothing delayed to add
            // yet. For the forward comb that would give 1.5 - 0.5 × 10 / 1024 instead of 1.5.
            var backMean = Measure<Mean>(back.OutputPin);

            Assert.Equal(1.5, Next(forwardMean, 1), 9);   // 1 + 0.5 * 1
            Assert.Equal(2, Next(backMean, 1), 9);        // 1 / (1 - 0.5)
        }

        [Fact]
        public void MedianTakesTheMiddleOfItsMask()
        {
            // At 2560 Hz a period is exactly 4 samples, so every 3-sample mask sees one of the
            // four windows listed below.
            var gen = Gen(SignalType.SawToothUp, 2560);
            var median = Part(new Median { Mask = 3 });
            gen.OutputPin.Connect(median.InputPin);

            // The medians of (-1, -0.5, 0), (-0.5, 0, 0.5), (0, 0.5, -1), (0.5, -1, -0.5).
            var minMax = Next(Range(median.OutputPin), 1);
            // Sorted, the windows' middles are -0.5, 0, 0 and -0.5, so the range is exactly [-0.5,
            // 0].
            Assert.Equal(new[] { -0.5, 0 }, minMax);
        }

        [Fact]
        public void RemoveDCTakesAwayTheMean()
        {
            // An offset of 3 makes the samples 2, 2.5, 3 and 3.5, with a mean of 2.75. Taking it
            // away leaves -0.75, -0.25, 0.25 and 0.75.
            var gen = Gen(SignalType.SawToothUp, 2560, 1, 3);
            var remove = Part(new RemoveDC());
            gen.OutputPin.Connect(remove.InputPin);
            Assert.Equal(new[] { -0.75, 0.75 }, Next(Range(remove.OutputPin)));
        }

        [Fact]
        public void AbsGivesTheAbsoluteValues()
        {
            var gen = Gen(SignalType.SawToothUp, 2560);
            var abs = Part(new Abs());
            gen.OutputPin.Connect(abs.InputPin);
            var mean = Measure<Mean>(abs.OutputPin);
            // |-1|, |-0.5|, |0| and |0.5| give 1, 0.5, 0 and 0.5: a range of [0, 1] and a mean of
            // 2 / 4 = 0.5. The meters are checked on the first buffer.
            Assert.Equal(new[] { 0.0, 1 }, Next(Range(abs.OutputPin)));
            Assert.Equal(0.5, Next(mean));
        }

        [Fact]
        public void ToSquareGivesHighAboveItsLevelAndLowElsewhere()
        {
            var gen = Gen(SignalType.SawToothUp, 2560);
            var square = Part(new ToSquare { Level = 0.25, High = 10, Low = -10 });
            gen.OutputPin.Connect(square.InputPin);
            // Only 0.5 is above the level 0.25, so each period holds three lows and one high: (-30
            // + 10) / 4 = -5.
            Assert.Equal(-5, Next(Measure<Mean>(square.OutputPin)));   // -10, -10, -10, 10
        }

        [Fact]
        public void RealTodBOfPowerOrAmplitude()
        {
            // With amplitude 100 every sample is 100. In Power mode that gives 10·log10(100) = 20,
            // and in Amplitude mode 20·log10(100) = 40.
            var gen = Gen(SignalType.Dc, 0, 100);
            var power = Part(new RealTodB { Mode = LdBMode.Power });
            var amplitude = Part(new RealTodB { Mode = LdBMode.Amplitude });
            gen.OutputPin.Connect(power.InputPin);
            gen.OutputPin.Connect(amplitude.InputPin);
            var powerMean = Measure<Mean>(power.OutputPin);
            var amplitudeMean = Measure<Mean>(amplitude.OutputPin);

            Assert.Equal(20, Next(powerMean), 12);
            Assert.Equal(40, Next(amplitudeMean), 12);
        }

        [Fact]
        public void DelayLineDelaysByItsTimeBeforeItsSamples()
        {
            var gen = Gen(SignalType.Dc, 0, 5);
            var delay = Part(new DelayLine());
            // Both Samples and Time are set. The expected means show the 0.15 s, not the one
            // sample, deciding the delay.
            delay.DelayValue.Samples = 1;
            delay.DelayValue.Time = 0.15;    // 1536 samples: a buffer and a half of silence
            gen.OutputPin.Connect(delay.InputPin);
            var mean = Measure<Mean>(delay.OutputPin);

            // Buffer one is all silence. Buffer two is half silence and half 5, a mean of 2.5.
            // From buffer three on the mean is 5.
            Assert.Equal(0, Next(mean));
            Assert.Equal(2.5, Next(mean));
            Assert.Equal(5, Next(mean));
        }

        [Fact]
        public void RepackRechunksTheStream()
        {
            // At 10 Hz a period is exactly 1024 samples, so each buffer is one whole period,
            // stepping 2/1024 from -1.
            var gen = Gen(SignalType.SawToothUp, 10);
            var repack = Part(new Repack { BufferSize = 512 });
            gen.OutputPin.Connect(repack.InputPin);
            var range = Range(repack.OutputPin);

            // Each period of 1024 samples goes out in halves.
            Assert.Equal(new[] { -1, -2 / 1024.0 }, Next(range));
            Assert.Equal(new[] { 0, 1 - 2 / 1024.0 }, Next(range));
        }

        [Fact]
        public void SnapshotHandsOverTheLastSamplesOnRequestOrOnItsPin()
        {
            var gen = Gen(SignalType.SawToothUp, 10);
            var snapshot = Part(new Snapshot { SnapShotSize = 4 });
            var taken = new BlockingCollection<double[]>();
            snapshot.SnapshotTaken += (s, e) =>
                taken.Add(Enumerable.Range(0, e.Buffer.Size).Select(i => e.Buffer[i]).Concat(new[] { e.Buffer.SampleRate }).ToArray());
            gen.OutputPin.Connect(snapshot.InputPin);
            // Waiting for a value from a meter on the same generator shows that a buffer has gone
            // out, so the snapshot has samples to hand over.
            Next(Measure<Mean>(gen.OutputPin));    // the snapshot has had a buffer

            // Sample k of a buffer is -1 + 2k/1024. The last four, k = 1020 to 1023, give
            // 1016/1024 to 1022/1024.
            var last = new[] { 1016, 1018, 1020, 1022 }.Select(k => k / 1024.0).Concat(new[] { 10240.0 }).ToArray();
            snapshot.TakeSnapshot();
            Assert.Equal(last, Next(taken));

            // A buffer on the SnapshotPin takes a snapshot by itself. Every buffer at 10 Hz is the
            // same period, so the expected values do not change.
            gen.OutputPin.Connect(snapshot.SnapshotPin);
            Assert.Equal(last, Next(taken));
        }

        [Fact]
        public void SnippetTriggerTakesASnippetAroundEachTrigger()
        {
            var gen = Gen(SignalType.SawToothUp, 80);
            var trigger = Part(new SnippetTrigger());
            trigger.Trigger.Level = 0;
            trigger.Trigger.Edge = TriggerEdge.Rising;
            // Rising zero crossings come at samples 64, 192, 320, and so on. The one at 192 is
            // only 128 after 64, under 200, so it is passed over and the next trigger is at 320.
            trigger.Trigger.MinimalDistance = 200;    // every other period of 128 samples
            trigger.Snippet.Size = 8;
            trigger.Snippet.SamplesBefore = 2;
            var triggers = new BlockingCollection<long[]>();
            // The trigger data is packed into one long array: position, samples before, sample in
            // buffer, edge and external flag (1 or 0).
            trigger.Triggered += (s, e) => triggers.Add(new[] { e.TriggerData.TriggerPosition, e.TriggerData.SamplesBefore,
                e.TriggerData.SampleInBuffer, (long)e.TriggerData.Edge, e.TriggerData.WasTriggeredExternally ? 1 : 0 });
            gen.OutputPin.Connect(trigger.InputPin);
            var range = Range(trigger.OutputPin);

            // The sawtooth reaches 0 at sample 64 of each period; the snippet holds samples 62 to 69.
            Assert.Equal(new[] { 2 * 62 / 128.0 - 1, 2 * 69 / 128.0 - 1 }, Next(range));
            long[] first = Next(triggers), second = Next(triggers);
            Assert.Equal(new long[] { 64, 2, 64, (long)TriggerEdge.Rising, 0 }, first);
            // Both triggers fall in the first 1024-sample buffer, so the position and the sample
            // in the buffer agree.
            Assert.Equal(new long[] { 64 + 256, 2, 64 + 256, (long)TriggerEdge.Rising, 0 }, second);
        }

        [Fact]
        public void PatternDetectorPassesTheMatchingBuffersAndRejectsTheOthers()
        {
            var gen = Gen(SignalType.SawToothUp, 80);
            Func<double[][], PatternDetector> make = items =>
            {
                var detector = Part(new PatternDetector());
                foreach (var item in items)
                {
                    var pattern = detector.Patterns.Add();
                    pattern.Sample = item[0];
                    pattern.Min = item[1];
                    pattern.Max = item[2];
                }
                gen.OutputPin.Connect(detector.InputPin);
                return detector;
            };
            // Each pattern row is (sample, min, max). Sample 0 is -1, inside [-1, -0.9], and
            // sample 64 is 0, inside [-0.1, 0.1]. The other detector's check wants sample 64 in
            // [0.5, 1], which fails.
            var matching = make(new[] { new[] { 0, -1, -0.9 }, new[] { 64, -0.1, 0.1 } });
            var other = make(new[] { new[] { 64, 0.5, 1.0 } });
            var detected = new BlockingCollection<double[]>();
            matching.PatternDetected += (s, e) =>
                detected.Add(Enumerable.Range(0, e.Pattern.Count).SelectMany(i => new[] { e.Pattern[i].Sample, e.Pattern[i].Min, e.Pattern[i].Max }).ToArray());
            // A null marks any detection by the detector that should reject, and the last
            // assertion looks for one.
            other.PatternDetected += (s, e) => detected.Add(null);
            var passed = Measure<Mean>(matching.OutputPin);
            var wronglyRejected = Measure<Mean>(matching.RejectedOutputPin);
            var wronglyPassed = Measure<Mean>(other.OutputPin);
            var rejected = Measure<Mean>(other.RejectedOutputPin);

            // A buffer is 8 whole periods, and one period sums to -128 + 127 = -1 over 128
            // samples. Either pin that carries a buffer therefore shows a mean of -1/128.
            Assert.Equal(-1 / 128.0, Next(passed), 12);
            Assert.Equal(-1 / 128.0, Next(rejected), 12);
            Assert.Equal(new[] { 0, -1, -0.9, 64, -0.1, 0.1 }, Next(detected));
            // A second passed buffer gives the wrong pins time to deliver something before they
            // are checked for emptiness.
            Next(passed);
            Assert.Empty(wronglyRejected);
            Assert.Empty(wronglyPassed);
            Assert.DoesNotContain(null, detected);
        }

        [Fact]
        public void ALoggedFilePlaysBackTheSameSamples()
        {
            string file = Path.Combine(Path.GetTempPath(), "FilterTests-" + Guid.NewGuid() + ".slog");
            try
            {
                // 3/4096 of a period a sample: no two buffers alike.
                var gen = Gen(SignalType.SawToothUp, 7.5);
                // A ceiling of 3072 is three buffers of 1024 samples.
                var logger = Part(new Logger { FileName = file, Ceiling = 3072 });
                var closed = new ManualResetEventSlim();
                logger.FileClose += (s, e) => closed.Set();
                gen.OutputPin.Connect(logger.InputPin);
                Assert.True(closed.Wait(5000), "the logger closes its file at its ceiling");
                // Logged counts the samples written, and it stops at the ceiling.
                Assert.Equal(3072, logger.Logged);

                // The snapshot gets each buffer before the meter that tells the test of it.
                var player = Part(new Player { Mode = PlayerMode.Stop });
                var snapshot = Part(new Snapshot { SnapShotSize = 4096 });
                player.OutputPin.Connect(snapshot.InputPin);
                var played = Measure<Mean>(player.OutputPin);
                // FileName is set only after both the snapshot and the meter are connected, so
                // neither misses any of the 3072 samples.
                player.FileName = file;
                // Skipping two values takes the third buffer, the last of the 3072 samples.
                Next(played, 2);
                Assert.Equal(3072, player.SamplesCount);
                Assert.Equal(3072, player.CurrentSample);

                double[] samples = null;
                snapshot.SnapshotTaken += (s, e) => samples = Enumerable.Range(0, e.Buffer.Size).Select(i => e.Buffer[i]).ToArray();
                snapshot.TakeSnapshot();
                // The snapshot asks for 4096 samples but holds the 3072 played.
                Assert.Equal(3072, samples.Length);
                // A sawtooth value v is 2 × (phase fraction) - 1, so (v + 1) / 2 recovers where
                // the first sample lies in its period.
                double start = (samples[0] + 1) / 2;
                for (int i = 0; i < samples.Length; i++)
                {
                    // Each sample adds 7.5 / 10240 = 3/4096 of a period. The floor keeps only the
                    // fraction, which wraps at each new period.
                    double cycles = start + i * 3 / 4096.0;
                    Assert.Equal(2 * (cycles - Math.Floor(cycles)) - 1, samples[i], 12);
                }
            }
            finally
            {
                // The parts are disposed before File.Delete, so none still has the file in use
                // when it is removed.
                Dispose();
                m_Parts.Clear();
                File.Delete(file);
            }
        }

        [Fact]
        public void ABadFileNameRaisesError()
        {
            // The directory name holds a fresh GUID and is never created, so no file can be opened
            // at this path.
            string bad = Path.Combine(Path.GetTempPath(), "no-such-dir-" + Guid.NewGuid(), "x.slog");
            var errors = new BlockingCollection<string>();
            var logger = Part(new Logger { FileName = bad });
            logger.Error += (s, e) => errors.Add("Logger: " + e.Message);
            // Connecting the generator makes data flow, and the Error event is awaited after that.
            Gen(SignalType.Dc, 0).OutputPin.Connect(logger.InputPin);
            Assert.StartsWith("Logger: ", Next(errors));
            Assert.Equal(0, logger.Logged);

            var player = Part(new Player());
            player.Error += (s, e) => errors.Add("Player: " + e.Message);
            // The handler is attached before FileName is set, and the player's error is awaited
            // right after the assignment.
            player.FileName = bad;
            Assert.StartsWith("Player: ", Next(errors));
            Assert.Equal(0, player.SamplesCount);
        }
    }
}
