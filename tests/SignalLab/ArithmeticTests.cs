/*
 * Builds small SignalLab chains in code and checks the values they produce: real and complex
 * arithmetic, operations with a constant, conjugation, polar conversion, rounding and generic user
 * filters. Sources are Dc generators, paired into complex values where needed. Each output ends in
 * a Mean meter whose ValueChange pushes into a BlockingCollection the test then waits on. Every
 * component goes through Make, so Dispose releases them all, generators first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ixvotix.SignalLab;
using Vcl;
using Xunit;

namespace Tests.SignalLab
{
    // 003's arithmetic, conversion and user-defined components in chains as a user builds them:
    // SignalGen (Dc) sources, complex and integer data made and read back with the conversion
    // components, values caught from the meters' ValueChange.
    public class ArithmeticTests : IDisposable
    {
        /// <summary>
        /// Every component a test makes, in creation order, kept for Dispose.
        /// </summary>
        readonly List<VclComponent> m_Components = new List<VclComponent>();

        /// <summary>
        /// Records the component and returns it, so a test can create and register in one
        /// expression.
        /// </summary>
        T Make<T>(T component) where T : VclComponent
        {
            m_Components.Add(component);
            return component;
        }

        // Generators first, so that no buffer reaches a disposed component.
        public void Dispose()
        {
            // OrderBy is stable, so generators go first in creation order and the other components
            // follow in theirs.
            foreach (var component in m_Components.OrderBy(c => c is SignalGen ? 0 : 1))
                component.Dispose();
        }

        SignalGen Dc(double value)
        {
            // The tests take Amplitude as the Dc level with the offset zeroed, so Dc(2) is
            // expected to give 2.
            var gen = Make(new SignalGen());
            gen.SignalType = SignalType.Dc;
            gen.Amplitude = value;
            gen.Offset = 0;
            return gen;
        }

        // A complex source: RealToComplex of two Dc generators.
        RealToComplex Complex(double real, double imag)
        {
            var toComplex = Make(new RealToComplex());
            // Each call makes two new generators, so two Complex sources share nothing.
            Dc(real).OutputPin.Connect(toComplex.RealInputPin);
            Dc(imag).OutputPin.Connect(toComplex.ImagInputPin);
            return toComplex;
        }

        BlockingCollection<double> Mean(OpenWire.Proxy.SourcePin source)
        {
            var mean = Make(new Mean());
            var values = new BlockingCollection<double>();
            // The BlockingCollection lets the test thread wait for the values the meter reports.
            mean.ValueChange += (s, e) => values.Add(e.Value);
            source.Connect(mean.InputPin);
            return values;
        }

        // The real and imaginary means of a complex output, through ComplexToReal.
        Tuple<BlockingCollection<double>, BlockingCollection<double>> ComplexMean(OpenWire.Proxy.SourcePin source)
        {
            var toReal = Make(new ComplexToReal());
            // Both means are attached to ComplexToReal's outputs before the source is connected to
            // its input, wiring the chain from its end back to its source.
            var means = Tuple.Create(Mean(toReal.RealOutputPin), Mean(toReal.ImagOutputPin));
            source.Connect(toReal.InputPin);
            return means;
        }

        // The mean of an integer output, through IntToReal.
        BlockingCollection<double> IntMean(OpenWire.Proxy.SourcePin source)
        {
            var toReal = Make(new IntToReal());
            // Integer output reaches the Mean meter only through IntToReal.
            source.Connect(toReal.InputPin);
            return Mean(toReal.OutputPin);
        }

        // Waits (3 s at most) for a value that passes the check: the first values may come of
        // buffers made before the generators' properties were set, or before all the inputs were
        // connected.
        static void Expect<T>(BlockingCollection<T> values, Func<T, bool> check, string what)
        {
            var deadline = DateTime.UtcNow.AddSeconds(3);
            var seen = new List<T>();
            T value;
            // The timeout is the time left before the deadline, clamped at 0 because TryTake
            // rejects negative timeouts other than -1; at 0 the last try returns at once.
            while (values.TryTake(out value, Math.Max(0, (int)(deadline - DateTime.UtcNow).TotalMilliseconds)))
            {
                if (check(value))
                    return;
                seen.Add(value);
            }
            // The failure names at most the first four rejected values.
            Assert.True(false, what + ", got: " + string.Join(", ", seen.Take(4)));
        }

        static void Expect(double expected, BlockingCollection<double> values)
        {
            // Real values match within 1e-9, which leaves room for rounding such as in the polar
            // conversions.
            Expect(values, v => Math.Abs(v - expected) < 1e-9, "expected " + expected);
        }

        static void Expect(Complex expected, Tuple<BlockingCollection<double>, BlockingCollection<double>> means)
        {
            // Each part is awaited on its own collection, so real and imaginary may match at
            // different times.
            Expect(expected.Real, means.Item1);
            Expect(expected.Imaginary, means.Item2);
        }

        [Fact]
        public void AddMultiplyAndSubtractCombineTheirRealInputs()
        {
            var add = Make(new Add());
            var multiply = Make(new Multiply());
            var subtract = Make(new Subtract());
            var sum = Mean(add.OutputPin);
            var product = Mean(multiply.OutputPin);
            var difference = Mean(subtract.OutputPin);

            var two = Dc(2);
            var five = Dc(5);
            // Each Dc output feeds three components; subtract takes 2 on its positive pin and 5 on
            // its negative one, so 2 - 5 = -3.
            two.OutputPin.Connect(add.InputPins[0]);
            five.OutputPin.Connect(add.InputPins[1]);
            two.OutputPin.Connect(multiply.InputPins[0]);
            five.OutputPin.Connect(multiply.InputPins[1]);
            two.OutputPin.Connect(subtract.PositiveInputPin);
            five.OutputPin.Connect(subtract.NegativeInputPin);

            Expect(7, sum);
            Expect(10, product);
            Expect(-3, difference);
        }

        [Fact]
        public void ComplexAddMultiplyAndSubtractCombineTheirInputs()
        {
            var add = Make(new AddComplex());
            var multiply = Make(new MultiplyComplex());
            var subtract = Make(new SubtractComplex());
            var sum = ComplexMean(add.OutputPin);
            var product = ComplexMean(multiply.OutputPin);
            var difference = ComplexMean(subtract.OutputPin);

            var a = Complex(2, 3);
            var b = Complex(1, -1);
            a.OutputPin.Connect(add.InputPins[0]);
            b.OutputPin.Connect(add.InputPins[1]);
            a.OutputPin.Connect(multiply.InputPins[0]);
            b.OutputPin.Connect(multiply.InputPins[1]);
            a.OutputPin.Connect(subtract.PositiveInputPin);
            b.OutputPin.Connect(subtract.NegativeInputPin);

            // (2+3i)+(1-i) = 3+2i; (2+3i)(1-i) = 2 - 2i + 3i + 3 = 5+i; (2+3i)-(1-i) = 1+4i.
            Expect(new Complex(3, 2), sum);
            Expect(new Complex(5, 1), product);
            Expect(new Complex(1, 4), difference);
        }

        [Fact]
        public void ApplyConstantsPerformEachOperation()
        {
            // (2+3i) with the constant 1-1i.
            var complexResults = new Dictionary<ComplexApplyOperation, Tuple<BlockingCollection<double>, BlockingCollection<double>>>();
            var complexSource = Complex(2, 3);
            // One ApplyComplexConst per value of the enumeration, each wired to its means before
            // the shared source feeds it.
            foreach (ComplexApplyOperation operation in Enum.GetValues(typeof(ComplexApplyOperation)))
            {
                var apply = Make(new ApplyComplexConst());
                apply.RealValue = 1;
                apply.ImagValue = -1;
                apply.ApplyOperation = operation;
                complexResults[operation] = ComplexMean(apply.OutputPin);
                complexSource.OutputPin.Connect(apply.InputPin);
            }

            // 13 with the constant 3.
            var intResults = new Dictionary<IntApplyOperation, BlockingCollection<double>>();
            // One RealToInt feeds every integer operation; its Dc(13) source is connected only
            // after all of them are wired.
            var toInt = Make(new RealToInt());
            foreach (IntApplyOperation operation in Enum.GetValues(typeof(IntApplyOperation)))
            {
                var apply = Make(new ApplyIntConst());
                apply.Value = 3;
                apply.ApplyOperation = operation;
                intResults[operation] = IntMean(apply.OutputPin);
                toInt.OutputPin.Connect(apply.InputPin);
            }
            Dc(13).OutputPin.Connect(toInt.InputPin);

            Expect(new Complex(3, 2), complexResults[ComplexApplyOperation.Add]);
            Expect(new Complex(1, 4), complexResults[ComplexApplyOperation.Subtract]);
            // SubtractConst takes the input from the constant: (1-i)-(2+3i) = -1-4i.
            Expect(new Complex(-1, -4), complexResults[ComplexApplyOperation.SubtractConst]);
            Expect(new Complex(5, 1), complexResults[ComplexApplyOperation.Multiply]);
            // (2+3i)/(1-i) = (2+3i)(1+i)/2 = (-1+5i)/2, and DivideConst divides the other way:
            // (1-i)/(2+3i) = (1-i)(2-3i)/13 = (-1-5i)/13.
            Expect(new Complex(-0.5, 2.5), complexResults[ComplexApplyOperation.Divide]);
            Expect(new Complex(-1.0 / 13, -5.0 / 13), complexResults[ComplexApplyOperation.DivideConst]);
            // Set replaces the input with the constant.
            Expect(new Complex(1, -1), complexResults[ComplexApplyOperation.Set]);

            // With 13 = 1101b and 3 = 0011b: And 0001 = 1, Or 1111 = 15, Xor 1110 = 14; integer
            // division gives 13/3 = 4 and 3/13 = 0; 13 << 3 = 104 and 13 >> 3 = 1.
            var expected = new Dictionary<IntApplyOperation, double>
            {
                { IntApplyOperation.Add, 16 }, { IntApplyOperation.Subtract, 10 }, { IntApplyOperation.SubtractConst, -10 },
                { IntApplyOperation.Multiply, 39 }, { IntApplyOperation.Divide, 4 }, { IntApplyOperation.DivideConst, 0 },
                { IntApplyOperation.And, 1 }, { IntApplyOperation.Or, 15 }, { IntApplyOperation.Xor, 14 },
                { IntApplyOperation.LShift, 104 }, { IntApplyOperation.RShift, 1 }, { IntApplyOperation.Set, 3 },
            };
            foreach (var pair in expected)
                Expect(intResults[pair.Key], v => v == pair.Value, pair.Key + ": expected " + pair.Value);
        }

        [Fact]
        public void ConjugateNegatesTheImaginaryPartsAndFlipReversesTheOrder()
        {
            // A rising real part (a sawtooth of half a cycle a buffer) and a constant imaginary one.
            var toComplex = Make(new RealToComplex());
            var conjugate = Make(new Conjugate());
            // Flip reverses each buffer's sample order on top of conjugating it.
            conjugate.Flip = true;
            var probe = Make(new GenericComplex());
            var buffers = new BlockingCollection<Complex[]>();
            // The probe copies each incoming buffer into an array, since only the sample values
            // are checked.
            probe.ProcessData += (s, e) => buffers.Add(Enumerable.Range(0, e.InBuffer.Size).Select(i => e.InBuffer[i]).ToArray());
            conjugate.OutputPin.Connect(probe.InputPin);
            toComplex.OutputPin.Connect(conjugate.InputPin);

            var saw = Make(new SignalGen());
            saw.SignalType = SignalType.SawToothUp;
            saw.Frequency = 5;
            saw.OutputPin.Connect(toComplex.RealInputPin);
            Dc(3).OutputPin.Connect(toComplex.ImagInputPin);

            // Every imaginary part must be -3, and every real part lower than the one before,
            // which a rising sawtooth gives only once reversed; Skip(1) with the index pairs
            // sample i+1 with sample i.
            Expect(buffers, samples => samples.All(c => c.Imaginary == -3)
                && samples.Skip(1).Select((c, i) => c.Real < samples[i].Real).All(falling => falling), "conjugated and reversed");
        }

        [Fact]
        public void PolarAndCartesianFormsConvert()
        {
            var toCart = Make(new PolarToCart());
            var cart = ComplexMean(toCart.OutputPin);
            Dc(2).OutputPin.Connect(toCart.MagnInputPin);
            // Magnitude 2 at phase π/2 is 0+2i.
            Dc(Math.PI / 2).OutputPin.Connect(toCart.PhaseInputPin);

            var toPolar = Make(new CartToPolar());
            var magnitude = Mean(toPolar.MagnOutputPin);
            var phase = Mean(toPolar.PhaseOutputPin);
            // -1+i has magnitude √2 and lies in the second quadrant, at phase 3π/4.
            Complex(-1, 1).OutputPin.Connect(toPolar.InputPin);

            Expect(new Complex(0, 2), cart);
            Expect(Math.Sqrt(2), magnitude);
            Expect(3 * Math.PI / 4, phase);
        }

        [Fact]
        public void RealToIntRoundsOnlyWhenRoundIsSet()
        {
            // Each tuple is input, Round, expected: rounding gives 3 and -3, while without it both
            // 2.7 and -2.7 go toward zero, to 2 and -2.
            var cases = new[] { Tuple.Create(2.7, true, 3.0), Tuple.Create(2.7, false, 2.0), Tuple.Create(-2.7, true, -3.0), Tuple.Create(-2.7, false, -2.0) };
            var results = new List<BlockingCollection<double>>();
            foreach (var c in cases)
            {
                var toInt = Make(new RealToInt());
                toInt.Round = c.Item2;
                results.Add(IntMean(toInt.OutputPin));
                Dc(c.Item1).OutputPin.Connect(toInt.InputPin);
            }

            for (int i = 0; i < cases.Length; ++i)
                Expect(cases[i].Item3, results[i]);
        }

        [Fact]
        public void GenericFiltersSendWhatTheirProcessDataHandlerMakesAndWhatSendDataIsGiven()
        {
            var complexFilter = Make(new GenericComplex());
            complexFilter.ProcessData += (s, e) =>
            {
                // This handler fills the OutBuffer it is given, while the integer filter below
                // replaces OutBuffer with a buffer of its own.
                for (int i = 0; i < e.InBuffer.Size; ++i)
                    e.OutBuffer[i] = e.InBuffer[i] * 2;
            };
            var doubledComplex = ComplexMean(complexFilter.OutputPin);
            Complex(2, 3).OutputPin.Connect(complexFilter.InputPin);

            var intFilter = Make(new GenericInt());
            intFilter.ProcessData += (s, e) =>
            {
                var output = new IntegerBuffer(e.InBuffer.Size);
                for (int i = 0; i < e.InBuffer.Size; ++i)
                    output[i] = e.InBuffer[i] * 2;
                e.OutBuffer = output;
            };
            var doubledInt = IntMean(intFilter.OutputPin);
            var toInt = Make(new RealToInt());
            toInt.OutputPin.Connect(intFilter.InputPin);
            Dc(13).OutputPin.Connect(toInt.InputPin);

            Expect(new Complex(4, 6), doubledComplex);
            // (2+3i) × 2 = 4+6i, and 13 × 2 = 26.
            Expect(26, doubledInt);

            // SendData: a buffer of the user's own, at any time.
            var sender = Make(new GenericComplex());
            var sent = ComplexMean(sender.OutputPin);
            var buffer = new ComplexBuffer(4);
            for (int i = 0; i < buffer.Size; ++i)
                buffer[i] = new Complex(7, 1);
            // SendData works with no input connected: the four samples of 7+i reach the means
            // directly.
            sender.SendData(buffer);
            Expect(new Complex(7, 1), sent);
        }
    }
}
