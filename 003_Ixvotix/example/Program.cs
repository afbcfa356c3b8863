using System;
using System.Collections.Concurrent;
using Ixvotix.SignalLab;

namespace SignalLabExample
{
    /// <summary>
    /// A tone generator into an RMS meter and a min/max meter: prints what the meters measure in
    /// the first five buffers of the tone and exits.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            var gen = new SignalGen { SignalType = SignalType.Tone, Amplitude = 2, Offset = 1, Frequency = 1000 };
            var rms = new RMSMeter();
            var minMax = new MinMax();
            var lines = new BlockingCollection<string>();
            double lastRms = 0;
            rms.ValueChange += (s, e) => lastRms = e.Value;
            minMax.ValueChange += (s, e) => lines.Add(string.Format("RMS {0:F4}  min {1:F4}  max {2:F4}", lastRms, e.Min, e.Max));
            gen.OutputPin.Connect(rms.InputPin);
            gen.OutputPin.Connect(minMax.InputPin);

            Console.WriteLine("Tone of amplitude 2 around 1 at 1000 Hz:");
            for (int i = 0; i < 5; i++)
                Console.WriteLine(lines.Take());

            gen.Dispose();
            rms.Dispose();
            minMax.Dispose();
        }
    }
}
