namespace ObveZa.app
{
    using System;
    using System.Configuration;
    using System.IO.Ports;
    using System.Threading;

    /// <summary>
    /// Modbus RTU over the PortName port, one holding register a transaction: function 03 reads
    /// one, function 06 writes one.
    /// </summary>
    public class CSeraiIOHandle : IDisposable
    {
        readonly Action<string> error;
        readonly CancellationToken token;
        SerialPort port;

        public CSeraiIOHandle(Action<string> error, CancellationToken token)
        {
            this.error = error;
            this.token = token;
        }

        public void Open()
        {
            try
            {
                port = new SerialPort(ConfigurationManager.AppSettings["PortName"], int.Parse(ConfigurationManager.AppSettings["BaudRate"]), Parity.None, 8, StopBits.One);
                port.ReadTimeout = 300;
                port.Open();
            }
            catch (Exception ex)
            {
                port = null;
                error(ex.Message);
            }
        }

        /// <summary>
        /// The register's signed value as msv with PVIsNum NUMB, PVIsNum ERROR on an exception
        /// reply, or null when no good reply comes.
        /// </summary>
        public CMeterAttrib Read(int addr, int reg)
        {
            byte[] reply = Transact(addr, 3, reg, 1, 7);
            if (reply == null) return null;
            CMeterAttrib attrib = new CMeterAttrib(addr, 0, "", "");
            if (reply.Length == 5)
            {
                attrib.PVIsNum = PvType.ERROR;
                return attrib;
            }
            attrib.PVIsNum = PvType.NUMB;
            attrib.msv = (short)(reply[3] << 8 | reply[4]);
            return attrib;
        }

        /// <summary>
        /// True when the meter echoes the write.
        /// </summary>
        public bool Write(int addr, int reg, int value)
        {
            byte[] reply = Transact(addr, 6, reg, value, 8);
            return reply != null && reply.Length == 8 && reply[4] == (byte)(value >> 8) && reply[5] == (byte)value;
        }

        /// <summary>
        /// Sends one request and returns the reply of the given length, or the 5 bytes of an
        /// exception reply; null on no reply, a bad CRC or a cancelled token.
        /// </summary>
        byte[] Transact(int addr, int function, int reg, int value, int length)
        {
            if (port == null || !port.IsOpen || token.IsCancellationRequested) return null;
            byte[] request = { (byte)addr, (byte)function, (byte)(reg >> 8), (byte)reg, (byte)(value >> 8), (byte)value, 0, 0 };
            Crc(request, 6);
            byte[] reply = new byte[length];
            try
            {
                port.DiscardInBuffer();
                port.Write(request, 0, request.Length);
                int count = 0;
                while (count < length && !token.IsCancellationRequested)
                {
                    count += port.Read(reply, count, length - count);
                    if (count == 5 && reply[1] == (function | 0x80)) length = 5;
                }
                if (count < length) return null;
            }
            catch (TimeoutException)
            {
                return null;
            }
            byte[] check = (byte[])reply.Clone();
            Crc(check, length - 2);
            if (reply[0] != addr || check[length - 2] != reply[length - 2] || check[length - 1] != reply[length - 1]) return null;
            if (length == 5) Array.Resize(ref reply, 5);
            return reply;
        }

        /// <summary>
        /// Puts the CRC-16/MODBUS of the first count bytes after them, low byte first.
        /// </summary>
        static void Crc(byte[] frame, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            frame[count] = (byte)crc;
            frame[count + 1] = (byte)(crc >> 8);
        }

        public void Dispose()
        {
            if (port != null) port.Close();
            port = null;
        }
    }
}
