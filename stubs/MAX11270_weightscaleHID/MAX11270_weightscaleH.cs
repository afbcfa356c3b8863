// Stand-in for the weighing board (MAXREFDES75) and its USB HID wrapper, as the calibration
// program calls it. The board's parameters live in memory; Save_Calibration_to_FLASH writes them
// to MAX11270_flash.txt beside the exe, which the next start reads. The board's settings file,
// MAX11270_board.txt beside the exe, is read on every call: "adc_count=<n>" is the count that
// Read_Sample answers, "absent=1" makes the board absent. Apart from Open, true means failure.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MAX11270_weightscaleHID
{
    public class MAX11270_weightscaleH
    {
        public const int WM_DEVICECHANGE = 0x0219;

        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string SettingsFile = Path.Combine(Folder, "MAX11270_board.txt");
        static readonly string FlashFile = Path.Combine(Folder, "MAX11270_flash.txt");

        bool open;
        int weight_offset;
        float weight_per_LSB = 1.0f;
        int DAC_offset;
        float DAC_gain = 10.0f / 65536;
        float DAC_low_weight;
        float DAC_high_weight = 1000.0f;
        byte ADC_samplerate;
        byte ADC_PGA_gain;
        byte mov_avg_length;
        // The DAC either follows the weight (null) or holds a fixed code.
        ushort? DAC_fixed_value;

        public MAX11270_weightscaleH()
        {
            if (!File.Exists(FlashFile))
                return;
            var flash = ReadKeys(FlashFile);
            weight_offset = int.Parse(flash["weight_offset"], CultureInfo.InvariantCulture);
            weight_per_LSB = float.Parse(flash["weight_per_LSB"], CultureInfo.InvariantCulture);
            DAC_offset = int.Parse(flash["DAC_offset"], CultureInfo.InvariantCulture);
            DAC_gain = float.Parse(flash["DAC_gain"], CultureInfo.InvariantCulture);
            DAC_low_weight = float.Parse(flash["DAC_low_weight"], CultureInfo.InvariantCulture);
            DAC_high_weight = float.Parse(flash["DAC_high_weight"], CultureInfo.InvariantCulture);
            ADC_samplerate = byte.Parse(flash["ADC_samplerate"], CultureInfo.InvariantCulture);
            ADC_PGA_gain = byte.Parse(flash["ADC_PGA_gain"], CultureInfo.InvariantCulture);
            mov_avg_length = byte.Parse(flash["mov_avg_length"], CultureInfo.InvariantCulture);
        }

        static Dictionary<string, string> ReadKeys(string file)
        {
            var keys = new Dictionary<string, string>();
            if (File.Exists(file))
                foreach (var line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            return keys;
        }

        static string Setting(string key)
        {
            string value;
            return ReadKeys(SettingsFile).TryGetValue(key, out value) ? value : null;
        }

        static bool Absent()
        {
            string absent = Setting("absent");
            return absent == "1" || string.Equals(absent, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True while the board is open and plugged in.</summary>
        bool Ready()
        {
            return open && !Absent();
        }

        /// <summary>Hands back the reply text as an array of its own length, in place of the caller's.</summary>
        static void Reply(ref char[] err_msg, string text)
        {
            err_msg = text.ToCharArray();
        }

        /// <summary>A read: the value when the board answers, else the buffer tells why.</summary>
        bool Read<T>(ref char[] err_msg, ref T value, T board_value)
        {
            if (!Ready())
            {
                Reply(ref err_msg, "MAXREFDES75 does not answer");
                return true;
            }
            value = board_value;
            Reply(ref err_msg, "0 " + Convert.ToString(board_value, CultureInfo.InvariantCulture));
            return false;
        }

        public bool OpenMAX11270_weightscaleH()
        {
            open = !Absent();
            return open;
        }

        public void CloseMAX11270_weightscaleH()
        {
            open = false;
        }

        /// <summary>The reply is '0', the ADC count in hex and a space.</summary>
        public bool Read_Sample(ref char[] err_msg)
        {
            if (!Ready())
            {
                Reply(ref err_msg, "MAXREFDES75 does not answer");
                return true;
            }
            int count = int.Parse(Setting("adc_count") ?? "0", CultureInfo.InvariantCulture);
            Reply(ref err_msg, "0" + count.ToString("X6") + " ");
            return false;
        }

        public bool Read_weight_offset(ref char[] err_msg, ref int value) { return Read(ref err_msg, ref value, weight_offset); }
        public bool Read_weight_per_LSB(ref char[] err_msg, ref float value) { return Read(ref err_msg, ref value, weight_per_LSB); }
        public bool Read_DAC_offset(ref char[] err_msg, ref int value) { return Read(ref err_msg, ref value, DAC_offset); }
        public bool Read_DAC_gain(ref char[] err_msg, ref float value) { return Read(ref err_msg, ref value, DAC_gain); }
        public bool Read_DAC_low_weight(ref char[] err_msg, ref float value) { return Read(ref err_msg, ref value, DAC_low_weight); }
        public bool Read_DAC_high_weight(ref char[] err_msg, ref float value) { return Read(ref err_msg, ref value, DAC_high_weight); }
        public bool Read_ADC_samplerate(ref char[] err_msg, ref byte value) { return Read(ref err_msg, ref value, ADC_samplerate); }
        public bool Read_ADC_PGA_gain(ref char[] err_msg, ref byte value) { return Read(ref err_msg, ref value, ADC_PGA_gain); }
        public bool Read_mov_avg_length(ref char[] err_msg, ref byte value) { return Read(ref err_msg, ref value, mov_avg_length); }

        public bool Write_weight_offset(int value) { if (!Ready()) return true; weight_offset = value; return false; }
        public bool Write_weight_per_LSB(float value) { if (!Ready()) return true; weight_per_LSB = value; return false; }
        public bool Write_DAC_offset(short value) { if (!Ready()) return true; DAC_offset = value; return false; }
        public bool Write_DAC_Volt_per_LSB(float value) { if (!Ready()) return true; DAC_gain = value; return false; }
        public bool Write_DAC_low_weight(float value) { if (!Ready()) return true; DAC_low_weight = value; return false; }
        public bool Write_DAC_high_weight(float value) { if (!Ready()) return true; DAC_high_weight = value; return false; }
        public bool Write_DAC_fixed_value(ushort value) { if (!Ready()) return true; DAC_fixed_value = value; return false; }
        public bool Set_DAC_output_weight_results() { if (!Ready()) return true; DAC_fixed_value = null; return false; }
        public bool Set_ADC_samplerate(byte value) { if (!Ready()) return true; ADC_samplerate = value; return false; }
        public bool Set_ADC_PGA_gain(byte value) { if (!Ready()) return true; ADC_PGA_gain = value; return false; }
        public bool Set_mov_avg_length(byte value) { if (!Ready()) return true; mov_avg_length = value; return false; }

        public bool Save_Calibration_to_FLASH(ref char[] err_msg)
        {
            if (!Ready())
            {
                Reply(ref err_msg, "MAXREFDES75 does not answer");
                return true;
            }
            File.WriteAllLines(FlashFile, new[] {
                "weight_offset=" + weight_offset.ToString(CultureInfo.InvariantCulture),
                "weight_per_LSB=" + weight_per_LSB.ToString("R", CultureInfo.InvariantCulture),
                "DAC_offset=" + DAC_offset.ToString(CultureInfo.InvariantCulture),
                "DAC_gain=" + DAC_gain.ToString("R", CultureInfo.InvariantCulture),
                "DAC_low_weight=" + DAC_low_weight.ToString("R", CultureInfo.InvariantCulture),
                "DAC_high_weight=" + DAC_high_weight.ToString("R", CultureInfo.InvariantCulture),
                "ADC_samplerate=" + ADC_samplerate.ToString(CultureInfo.InvariantCulture),
                "ADC_PGA_gain=" + ADC_PGA_gain.ToString(CultureInfo.InvariantCulture),
                "mov_avg_length=" + mov_avg_length.ToString(CultureInfo.InvariantCulture) });
            Reply(ref err_msg, "0 calibration saved to FLASH");
            return false;
        }
    }
}
