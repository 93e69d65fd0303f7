// Stand-in for the meters on the serial line: answers Modbus RTU functions 03 (read one holding
// register) and 06 (write one) on one end of a pseudo-terminal, for each address that the register
// file names. Usage: mono MeterSim.exe REGISTERS DEVICE
// The register file has lines "address register value"; '#' starts a comment. A register it holds
// is answered, another gets exception 02, an address it lacks gets no answer. A write stores the
// value until the file changes, when it is read again. Each request answered is printed.
using System;
using System.Collections.Generic;
using System.IO;

static class MeterSim
{
    static string file;
    static DateTime loaded;
    static Dictionary<int, Dictionary<int, int>> meters;

    static void Main(string[] args)
    {
        file = args[0];
        Load();
        using (FileStream line = new FileStream(args[1], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
        {
            Console.WriteLine("MeterSim: addresses {0} on {1}", string.Join(",", meters.Keys), args[1]);
            List<byte> input = new List<byte>();
            byte[] buffer = new byte[256];
            int count;
            while ((count = line.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < count; i++) input.Add(buffer[i]);
                while (input.Count >= 8)
                {
                    byte[] frame = input.GetRange(0, 8).ToArray();
                    if (!CrcOk(frame, 8) || (frame[1] != 3 && frame[1] != 6))
                    {
                        input.RemoveAt(0);
                        continue;
                    }
                    input.RemoveRange(0, 8);
                    byte[] reply = Answer(frame);
                    if (reply == null) continue;
                    line.Write(reply, 0, reply.Length);
                    line.Flush();
                }
            }
        }
    }

    static byte[] Answer(byte[] frame)
    {
        if (File.GetLastWriteTimeUtc(file) != loaded) Load();
        Dictionary<int, int> registers;
        if (!meters.TryGetValue(frame[0], out registers)) return null;
        int reg = frame[2] << 8 | frame[3];
        int value = (short)(frame[4] << 8 | frame[5]);
        string kind = frame[1] == 3 ? "read" : "write";
        if (!registers.ContainsKey(reg))
        {
            Console.WriteLine("{0} {1}:{2} exception 02", kind, frame[0], reg);
            return WithCrc(new byte[] { frame[0], (byte)(frame[1] | 0x80), 2 });
        }
        if (frame[1] == 6)
        {
            registers[reg] = value;
            Console.WriteLine("write {0}:{1} = {2}", frame[0], reg, value);
            return frame;
        }
        value = registers[reg];
        Console.WriteLine("read {0}:{1} = {2}", frame[0], reg, value);
        return WithCrc(new byte[] { frame[0], 3, 2, (byte)(value >> 8), (byte)value });
    }

    static void Load()
    {
        loaded = File.GetLastWriteTimeUtc(file);
        meters = new Dictionary<int, Dictionary<int, int>>();
        foreach (string text in File.ReadAllLines(file))
        {
            string[] parts = text.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3) continue;
            int addr = int.Parse(parts[0]);
            if (!meters.ContainsKey(addr)) meters[addr] = new Dictionary<int, int>();
            meters[addr][int.Parse(parts[1])] = int.Parse(parts[2]);
        }
    }

    static int Crc(byte[] frame, int count)
    {
        int crc = 0xFFFF;
        for (int i = 0; i < count; i++)
        {
            crc ^= frame[i];
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
        }
        return crc;
    }

    static bool CrcOk(byte[] frame, int length)
    {
        int crc = Crc(frame, length - 2);
        return frame[length - 2] == (byte)crc && frame[length - 1] == (byte)(crc >> 8);
    }

    static byte[] WithCrc(byte[] body)
    {
        byte[] frame = new byte[body.Length + 2];
        body.CopyTo(frame, 0);
        int crc = Crc(body, body.Length);
        frame[body.Length] = (byte)crc;
        frame[body.Length + 1] = (byte)(crc >> 8);
        return frame;
    }
}
