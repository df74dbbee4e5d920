// Stands in for the TPSB-100 Setting Controller with one Valnera LED driver (the DUT) on it.
// Reads the program's 8-byte frames on stdin (socat joins it to a pseudo-terminal), echoes each good frame
// on stdout and, while the driver is attached, appends the driver's answer computed from its memory.
// A custom curve written into its buffer (EEPROM 0x40B0-0x40CF) is the curve it then holds at 0x4110-0x412F.
// The driver is detached while the file named by TPSB_DETACH_FILE exists; the one put on the bench after
// it is removed is the next driver from the factory.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Tpsb100
{
    class Program
    {
        // the driver's memory; one spare byte so that a word read at 0xFFFF stays inside
        static int[] register = new int[0x10000];
        static byte[] eeprom = new byte[0x10001];
        static byte[] typeName = new byte[0x10001];
        static byte[] menu = new byte[0x10001];

        static void Main(string[] args)
        {
            FactoryDriver();
            string detachFile = Environment.GetEnvironmentVariable("TPSB_DETACH_FILE");
            Thread bench = new Thread(() =>
            {
                bool off = false;
                while (true)
                {
                    bool now = detachFile != null && File.Exists(detachFile);
                    if (off && !now)
                    {
                        lock (register)
                        {
                            FactoryDriver();
                        }
                    }
                    off = now;
                    Thread.Sleep(20);
                }
            });
            bench.IsBackground = true;
            bench.Start();
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            byte[] reply = new byte[16];
            int length = 0;
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (length == 0 && b != 0x7E)
                {
                    continue;
                }
                reply[length++] = (byte)b;
                if (length < 8)
                {
                    continue;
                }
                length = 0;
                if (Crc16(reply, 0) != reply[6] + (reply[7] << 8))
                {
                    continue;
                }
                int answer;
                lock (register)
                {
                    answer = Answer(reply[1], (reply[2] << 8) + reply[3], (reply[4] << 8) + reply[5]);
                }
                if (answer < 0 || (detachFile != null && File.Exists(detachFile)))
                {
                    output.Write(reply, 0, 8);
                }
                else
                {
                    reply[8] = 1;
                    reply[9] = (byte)(reply[1] | 0x80);
                    reply[10] = reply[2];
                    reply[11] = reply[3];
                    reply[12] = (byte)(answer >> 8);
                    reply[13] = (byte)answer;
                    int crc = Crc16(reply, 8);
                    reply[14] = (byte)crc;
                    reply[15] = (byte)(crc >> 8);
                    output.Write(reply, 0, 16);
                }
                output.Flush();
            }
        }

        // the driver's answer to a command, or -1 for a frame only the controller takes (jump to boot)
        static int Answer(int command, int address, int data)
        {
            switch (command)
            {
                case 3:
                    return register[address];
                case 6:
                    register[address] = data;
                    return data;
                case 0x63:
                    return Word(eeprom, address);
                case 0x59:
                    SetWord(eeprom, address, data);
                    if (address >= 0x40B0 && address < 0x40D0)
                    {
                        SetWord(eeprom, address + 0x60, data); // the curve buffer becomes the curve read at 0x4110
                    }
                    return data;
                case 0x23:
                    return Word(typeName, address);
                case 0x33:
                    return Word(menu, address);
                default:
                    return -1;
            }
        }

        static void FactoryDriver()
        {
            Array.Clear(register, 0, register.Length);
            Array.Clear(eeprom, 0, eeprom.Length);
            // parameter menu: relative address, minimum, maximum, default (0x11 is one the program skips)
            int[] parameters = { 0x07, 100, 1050, 700, 0x10, 24, 56, 48, 0x11, 0, 100, 0, 0x16, 1, 10, 5,
                0x15, 0, 2, 1, 0x17, 1, 512, 17, 0x18, 0, 1, 1, 0x19, 0, 63, 12 };
            int count = parameters.Length / 4;
            SetWord(menu, 4, 8 + 10 * count);
            SetWord(menu, 6, count);
            for (int p = 0; p < count; p++)
            {
                SetWord(menu, (5 + 5 * p) * 2, (parameters[p * 4] << 8) + 10);
                SetWord(menu, (7 + 5 * p) * 2, parameters[p * 4 + 1]);
                SetWord(menu, (8 + 5 * p) * 2, parameters[p * 4 + 2]);
                SetWord(menu, (9 + 5 * p) * 2, parameters[p * 4 + 3]);
            }

            // registers: NTC fold-back %, start and end resistance (0.1 kOhm), EM self-diagnose, current (mA),
            // EM power (W), temperature zones, first register of the temperature table, its unit, voltage,
            // present temperature, OTP start, end, fold-back %, dimming curve, minimum dim %, DMX address,
            // DMX termination (1 = no), DALI address
            int[] values = { 2, 40, 3, 100, 4, 50, 6, 1, 7, 700, 8, 5, 13, 5, 14, 0x30, 15, 0, 16, 48, 17, 45,
                18, 90, 19, 110, 20, 50, 21, 1, 22, 5, 23, 17, 24, 1, 25, 12 };
            for (int i = 0; i < values.Length; i += 2)
            {
                register[values[i]] = values[i + 1];
            }
            SetSeconds(9, 20100000); // work time
            SetSeconds(11, 20000000); // output time

            // temperature table: low and high bound of each zone, then the seconds spent in each zone
            int[] bounds = { 0, 39, 40, 59, 60, 79, 80, 99, 100, 150 };
            int[] seconds = { 12000, 20000000, 30000, 8000, 3456 };
            for (int i = 0; i < bounds.Length; i++)
            {
                register[0x30 + i] = bounds[i];
            }
            for (int z = 0; z < seconds.Length; z++)
            {
                SetSeconds(0x30 + bounds.Length + z * 2, seconds[z]);
            }

            Encoding.ASCII.GetBytes("SNID2026120001".PadRight(48)).CopyTo(eeprom, 0x40D0);
            for (int k = 0; k < 32; k++)
            {
                eeprom[0x4110 + k] = (byte)(1 + k * 99 / 31); // custom dimming curve, 1..100 %
            }
            SetWord(eeprom, 0x43C0, 5400 >> 8); // EM time: 5400 s in three bytes, then 7 cycles
            SetWord(eeprom, 0x43C2, ((5400 & 0xFF) << 8) + 7);

            for (int i = 0; i < typeName.Length; i++)
            {
                typeName[i] = (byte)'#';
            }
            Encoding.ASCII.GetBytes("VLN-P50W-311C-48V-DMX512").CopyTo(typeName, 0); // a name that fills all 24 characters
        }

        static void SetSeconds(int reg, int seconds)
        {
            register[reg] = seconds >> 16;
            register[reg + 1] = seconds & 0xFFFF;
        }

        static int Word(byte[] memory, int address)
        {
            return (memory[address] << 8) + memory[address + 1];
        }

        static void SetWord(byte[] memory, int address, int data)
        {
            memory[address] = (byte)(data >> 8);
            memory[address + 1] = (byte)data;
        }

        // CRC-16/MODBUS over the six bytes from start
        static int Crc16(byte[] data, int start)
        {
            int crc = 0xFFFF;
            for (int i = start; i < start + 6; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
