using System;
using System.Collections.Concurrent;
using Ixvotix.SignalLab;
using Xunit;

namespace Tests.SignalLab
{
    // 003's transforms and spectral analysis in chains as a user builds them: a SignalGen (buffers of
    // 1024 samples at 10240 samples/s, so a tone at a multiple of 10 Hz fills whole bins of 10 Hz)
    // into the components, their results caught with the meters' events or their own.
    public class TransformTests
    {
        // What an event hands over, in order, with a bounded wait.
        sealed class Caught<T>
        {
            readonly BlockingCollection<T> m_Values = new BlockingCollection<T>();

            public void Add(T value)
            {
                m_Values.Add(value);
            }

            // The second value: the first buffer may have left before the generator was set up.
            public T Second()
            {
                T value = default(T);
                for (int i = 0; i < 2; i++)
                    Assert.True(m_Values.TryTake(out value, 5000), "no value in time");
                return value;
            }
        }

        static SignalGen Gen(SignalType type, double amplitude, double frequency)
        {
            return new SignalGen { SignalType = type, Amplitude = amplitude, Frequency = frequency };
        }

        static Caught<RealRangeNotifyEventArgs> Range(MinMax meter)
        {
            var caught = new Caught<RealRangeNotifyEventArgs>();
            meter.ValueChange += (s, e) => caught.Add(e);
            return caught;
        }

        static Caught<double> Value(RMSMeter meter)
        {
            var caught = new Caught<double>();
            meter.ValueChange += (s, e) => caught.Add(e.Value);
            return caught;
        }

        static Caught<double> Value(Mean meter)
        {
            var caught = new Caught<double>();
            meter.ValueChange += (s, e) => caught.Add(e.Value);
            return caught;
        }

        static Caught<ComplexNotifyEventArgs> Value(GoertzOne goertz)
        {
            var caught = new Caught<ComplexNotifyEventArgs>();
            goertz.Calculate += (s, e) => caught.Add(e);
            return caught;
        }

        // The generator first: its thread stops before the rest goes.
        static void Dispose(params IDisposable[] components)
        {
            foreach (var component in components)
                component.Dispose();
        }

        [Fact]
        public void ToneDftPeaksInItsBinAndTheInverseGivesTheToneBack()
        {
            var gen = Gen(SignalType.Tone, 2, 500);
            var dft = new Dft { Normalization = FourierNormalization.Scale };
            var inverse = new InverseDft { Normalization = FourierNormalization.Scale };
            var peak = new MinMax();
            var goertz = new GoertzOne { Frequency = 500 };
            var rms = new RMSMeter();
            var peaks = Range(peak);
            var tones = Value(goertz);
            var levels = Value(rms);
            dft.SpectrumOutputPin.Connect(peak.InputPin);
            dft.OutputPin.Connect(inverse.InputPin);
            inverse.OutputPin.Connect(goertz.InputPin);
            inverse.OutputPin.Connect(rms.InputPin);
            gen.OutputPin.Connect(dft.InputPin);

            // Scaled by 1/N, a tone of amplitude 2 is 1 in its bin and its mirror, and by Parseval
            // that is all of its energy: nothing is left for the other bins.
            var spectrum = peaks.Second();
            Assert.Equal(1, spectrum.Max, 9);
            Assert.Equal(0, spectrum.Min, 9);
            var tone = tones.Second();
            Assert.Equal(0, tone.RealValue, 9);
            Assert.Equal(-2, tone.ImaginaryValue, 9);
            Assert.Equal(Math.Sqrt(2), levels.Second(), 9);
            Dispose(gen, dft, inverse, peak, goertz, rms);
        }

        [Fact]
        public void PowerSpectrumOfAToneIsItsSquaredHalfAmplitudeInOneBin()
        {
            var gen = Gen(SignalType.Tone, 3, 1200);
            var dft = new Dft { Normalization = FourierNormalization.Scale };
            var power = new PowerSpectrum { ProcessHalf = true };
            var magnitude = new PowerSpectrum { Magnitude = true };
            var powerPeak = new MinMax();
            var powerMean = new Mean();
            var magnitudePeak = new MinMax();
            var powers = Range(powerPeak);
            var means = Value(powerMean);
            var magnitudes = Range(magnitudePeak);
            power.OutputPin.Connect(powerPeak.InputPin);
            power.OutputPin.Connect(powerMean.InputPin);
            magnitude.OutputPin.Connect(magnitudePeak.InputPin);
            dft.OutputPin.Connect(power.InputPin);
            dft.OutputPin.Connect(magnitude.InputPin);
            gen.OutputPin.Connect(dft.InputPin);

            Assert.Equal(2.25, powers.Second().Max, 9);
            Assert.Equal(2.25 / 512, means.Second(), 9);        // one bin of the half spectrum's 512
            Assert.Equal(1.5, magnitudes.Second().Max, 9);
            Dispose(gen, dft, power, magnitude, powerPeak, powerMean, magnitudePeak);
        }

        [Fact]
        public void GoertzOneGivesTheAmplitudeAtItsFrequencyOnly()
        {
            var gen = Gen(SignalType.Tone, 1.5, 730);
            var atTone = new GoertzOne { Frequency = 730 };
            var elsewhere = new GoertzOne { Frequency = 1000 };
            var tones = Value(atTone);
            var others = Value(elsewhere);
            gen.OutputPin.Connect(atTone.InputPin);
            gen.OutputPin.Connect(elsewhere.InputPin);

            var tone = tones.Second();
            Assert.Equal(1.5, tone.SpectrumValue, 9);
            Assert.Equal(0, tone.RealValue, 9);
            Assert.Equal(-1.5, tone.ImaginaryValue, 9);        // a sine
            Assert.Equal(0, others.Second().SpectrumValue, 9);
            Dispose(gen, atTone, elsewhere);
        }

        [Fact]
        public void DctAndHaarThenTheirInversesGiveTheInputBack()
        {
            var gen = Gen(SignalType.Triangle, 1, 500);
            gen.Offset = 0.5;
            var dct = new Dct();
            var inverseDct = new InverseDct();
            var haar = new Haar();
            var inverseHaar = new InverseHaar();
            MinMax inRange = new MinMax(), dctRange = new MinMax(), haarRange = new MinMax();
            RMSMeter inRms = new RMSMeter(), dctRms = new RMSMeter(), haarRms = new RMSMeter();
            var inRanges = Range(inRange);
            var dctRanges = Range(dctRange);
            var haarRanges = Range(haarRange);
            var inLevels = Value(inRms);
            var dctLevels = Value(dctRms);
            var haarLevels = Value(haarRms);
            dct.OutputPin.Connect(inverseDct.InputPin);
            inverseDct.OutputPin.Connect(dctRange.InputPin);
            inverseDct.OutputPin.Connect(dctRms.InputPin);
            haar.CoarseOutputPin.Connect(inverseHaar.CoarseInputPin);
            haar.DetailOutputPin.Connect(inverseHaar.DetailInputPin);
            inverseHaar.OutputPin.Connect(haarRange.InputPin);
            inverseHaar.OutputPin.Connect(haarRms.InputPin);
            gen.OutputPin.Connect(inRange.InputPin);
            gen.OutputPin.Connect(inRms.InputPin);
            gen.OutputPin.Connect(dct.InputPin);
            gen.OutputPin.Connect(haar.InputPin);

            // Each buffer holds 50 whole periods: all of them alike.
            var input = inRanges.Second();
            double level = inLevels.Second();
            foreach (var output in new[] { dctRanges.Second(), haarRanges.Second() })
            {
                Assert.Equal(input.Min, output.Min, 9);
                Assert.Equal(input.Max, output.Max, 9);
            }
            Assert.Equal(level, dctLevels.Second(), 9);
            Assert.Equal(level, haarLevels.Second(), 9);
            Dispose(gen, dct, inverseDct, haar, inverseHaar, inRange, dctRange, haarRange, inRms, dctRms, haarRms);
        }

        [Fact]
        public void HilbertShiftsATone90Degrees()
        {
            // The generator's tone is a sine; its transform is minus the cosine, as the cosine's is the sine.
            var gen = Gen(SignalType.Tone, 1, 500);
            var hilbert = new Hilbert();
            var inPhase = new GoertzOne { Frequency = 500 };
            var shifted = new GoertzOne { Frequency = 500 };
            var rms = new RMSMeter();
            var inPhases = Value(inPhase);
            var shifts = Value(shifted);
            var levels = Value(rms);
            hilbert.OutputPin.Connect(inPhase.InputPin);
            hilbert.ShiftedOutputPin.Connect(shifted.InputPin);
            hilbert.ShiftedOutputPin.Connect(rms.InputPin);
            gen.OutputPin.Connect(hilbert.InputPin);

            var sine = inPhases.Second();
            Assert.Equal(0, sine.RealValue, 9);
            Assert.Equal(-1, sine.ImaginaryValue, 9);
            var cosine = shifts.Second();
            Assert.Equal(-1, cosine.RealValue, 9);
            Assert.Equal(0, cosine.ImaginaryValue, 9);
            Assert.Equal(Math.Sqrt(0.5), levels.Second(), 9);   // nothing but that tone
            Dispose(gen, hilbert, inPhase, shifted, rms);
        }

        // Within 0.05 dB: the far harmonics fold onto the bins too (the 509th and 515th onto the 3rd's).
        static void Near(double expected, double actual)
        {
            Assert.InRange(actual, expected - 0.05, expected + 0.05);
        }

        [Fact]
        public void NoiseStatsOfAToneWithAHarmonicAndNoise()
        {
            // A triangle of amplitude 1 at 500 Hz (bin 50) is a tone of 8/pi^2 with odd harmonics of
            // 1/k^2 of it. With NumHarmonics 3 the 3rd is its one harmonic (the 2nd is nil) and the 5th
            // and above are its noise: all 1/k^4 of the tone's power, k odd and >= 5.
            double noise = Math.Pow(Math.PI, 4) / 96 - 1 - 1.0 / 81;
            var gen = Gen(SignalType.Triangle, 1, 500);
            var stats = new NoiseStats { MinDataVal = -1, MaxDataVal = 1, NumHarmonics = 3 };
            var masked = new NoiseStats { MinDataVal = -1, MaxDataVal = 1, NumHarmonics = 3 };
            masked.BinMask.Add(250);                            // the 5th harmonic's bin
            var results = new Caught<double[]>();
            var maskedResults = new Caught<double[]>();
            var located = new Caught<double[]>();
            var frequencies = new Caught<double>();
            stats.StatsAvailable += (s, e) => results.Add(new[] { e.Stats.SNR, e.Stats.THD, e.Stats.Fundamental,
                e.Stats.SFDR, e.Stats.SFDRBin, e.Stats.FundBin, e.Stats.get_HarmonicBin(2), e.Stats.get_Harmonic(2) });
            masked.StatsAvailable += (s, e) => maskedResults.Add(new[] { e.Stats.SNR, masked.get_Masked(250) ? 1 : 0 });
            masked.BinMaskOpportunity += (s, e) => located.Add(new double[] { e.Harmonics.FundBin, e.EnableBinMask ? 1 : 0 });
            stats.FrequencyResult += (s, e) => frequencies.Add(e.Frequency);
            gen.OutputPin.Connect(stats.InputPin);
            gen.OutputPin.Connect(masked.InputPin);

            var r = results.Second();
            Near(-10 * Math.Log10(noise), r[0]);
            Near(-20 * Math.Log10(9), r[1]);
            Near(20 * Math.Log10(8 / Math.PI / Math.PI), r[2]);
            Near(20 * Math.Log10(9), r[3]);                     // the 3rd harmonic is the highest spur
            Assert.Equal(new double[] { 150, 50, 150 }, new[] { r[4], r[5], r[6] });
            Near(r[2] - 20 * Math.Log10(9), r[7]);
            Assert.Equal(500, frequencies.Second(), 6);

            Assert.Equal(new double[] { 50, 1 }, located.Second());
            var m = maskedResults.Second();
            Near(-10 * Math.Log10(noise - 1.0 / 625), m[0]);
            Assert.Equal(1, m[1]);
            Dispose(gen, stats, masked);
        }
    }
}
