/*
 * Builds and parses the 12-byte Modbus TCP request for reading input registers. It consists of a
 * 6-byte header (transaction id, protocol id left at zero, and length), then the unit id, the
 * function byte, and the start address and register count as big-endian 16-bit values. Only the
 * length of Registers is carried on the wire.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x04
    /// ReadInputRegisters
    /// </summary>
    public class Request_ReadInputRegisters : FunctionBase
    {
        public uint[] Registers;
        public int Address = 1;

        public Request_ReadInputRegisters()
        {
            Function = ModBusType.EFunction.ReadInputRegister;
        }

        /// <summary>
        /// Returns false for any other function byte, or for a count with its top bit set.
        /// NetworkToHostOrder on Int16 makes such a count negative: for example, 0x8000 reads as
        /// -32768. The resulting Registers array holds zeros.
        /// </summary>
        public bool FromBytes(byte[] requestBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 4));
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);

            if (Function != ModBusType.EFunction.ReadInputRegister)
                return false;

            Address = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 8));
            var regs = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 10));
            if (regs < 0)
                return false;

            Registers = new uint[regs];

            return true;
        }

        public byte[] ToBytes()
        {
            // This local hides the inherited MsgSize, which ToBytes leaves unchanged. The 6 counts
            // the unit id, the function byte, and the 2-byte address and count.
            var MsgSize = 6;
            var request = new byte[6 + MsgSize];

            var transIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TransactionId));
            request[0] = transIn[0]; request[1] = transIn[1];

            var msgIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)MsgSize));
            request[4] = msgIn[0]; request[5] = msgIn[1];

            request[6] = (byte)SlaveId;
            request[7] = ModBusType.FunctionToByte(Function);

            var addrIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Address));
            request[8] = addrIn[0]; request[9] = addrIn[1];

            var regsIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Registers.Length));
            request[10] = regsIn[0]; request[11] = regsIn[1];

            return request;
        }
    }
}
