/*
 * Builds and parses the Modbus TCP request that writes several consecutive registers. After the
 * 6-byte header come the unit id, the function byte, the big-endian start address, the big-endian
 * register count, one byte count, and then each register as two big-endian bytes. The frame grows
 * by 2 bytes per register.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x10
    /// WriteRegisters
    /// </summary>
    public class Request_WriteRegisters : FunctionBase
    {
        public uint[] Registers;
        public int Address = 1;

        public Request_WriteRegisters()
        {
            Function = ModBusType.EFunction.WriteMultipleRegisters;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 4));
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);

            if (Function != ModBusType.EFunction.WriteMultipleRegisters)
                return false;

            Address = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 8));
            var regs = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 10));
            // A negative count (top bit set in the Int16) or a frame too short to hold the byte
            // count at offset 12 is rejected.
            if (regs < 0 || requestBytes.Length < 13)
                return false;

            var byteCount = requestBytes[12];
            // The byte count must equal twice the register count, and all data must fit in the
            // array. For example, 2 registers need a byte count of 4 and at least 17 bytes.
            if (byteCount != 2 * regs || 13 + byteCount > requestBytes.Length)
                return false;

            Registers = new uint[regs];

            // The loop steps two bytes per register, so idx / 2 is the register index. The first
            // register uses bytes 13 and 14.
            for (var idx = 0; idx < byteCount; idx += 2)
            {
                Registers[idx / 2] = (((uint)requestBytes[13 + idx]) << 8) + requestBytes[14 + idx];
            }

            return true;
        }

        public byte[] ToBytes()
        {
            // Counts the unit id, function byte, address, count and byte count (7 bytes) plus 2
            // per register. For example, 3 registers give 13 bytes after the header and a 19-byte
            // frame.
            var MsgSize = 7 + 2 * Registers.Length;
            var request = new byte[6 + MsgSize];

            var transIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TransactionId));
            request[0] = transIn[0]; request[1] = transIn[1];

            var msgIn = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)MsgSize));
            request[4] = msgIn[0]; request[5] = msgIn[1];

            request[6] = (byte)SlaveId;
            request[7] = ModBusType.FunctionToByte(Function);

            var addrIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Address));
            request[8] = addrIn[0]; request[9] = addrIn[1];

            var regsIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Registers.Length));
            request[10] = regsIn[0]; request[11] = regsIn[1];

            // Stored as a single byte, so only the low 8 bits of 2 × count are kept. For example,
            // 128 registers write 0 here.
            request[12] = (byte)(2 * Registers.Length);

            for (var i = 0; i < Registers.Length; i++)
            {
                // Each value's low 16 bits are sent, high byte first.
                request[13 + i * 2] = (byte)((Registers[i] >> 8) & 0xFF);
                request[14 + i * 2] = (byte)(Registers[i] & 0xFF);
            }

            return request;
        }
    }
}
