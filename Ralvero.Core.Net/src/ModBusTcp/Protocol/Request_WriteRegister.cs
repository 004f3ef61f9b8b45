/*
 * Builds and parses the 12-byte Modbus TCP request that writes one register. After the 6-byte
 * header come the unit id, the function byte, the big-endian address and the big-endian 16-bit
 * value.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x06
    /// WriteRegister
    /// </summary>
    public class Request_WriteRegister : FunctionBase
    {
        public uint Register;
        public int Address = 1;

        public Request_WriteRegister()
        {
            Function = ModBusType.EFunction.WriteSingleRegister;
        }

        /// <summary>
        /// Needs at least 12 bytes; a shorter array throws rather than returning false. The value
        /// is rebuilt high byte first, so Register ends up between 0 and 65535.
        /// </summary>
        public bool FromBytes(byte[] requestBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 4));
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);

            if (Function != ModBusType.EFunction.WriteSingleRegister)
                return false;

            // Read as a signed Int16, so addresses of 0x8000 and above come out negative.
            Address = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(requestBytes, 8));
            Register = ((uint)requestBytes[10] << 8) + requestBytes[11];

            return true;
        }

        public byte[] ToBytes()
        {
            // This local hides the inherited MsgSize. The 6 counts the unit id, the function byte,
            // the 2-byte address and the 2-byte value.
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

            // Only the low 16 bits are sent, high byte first. For example, 0x1234 is sent as 0x12
            // then 0x34.
            request[10] = (byte)(Register >> 8 & 0xFF);
            request[11] = (byte)(Register & 0xFF);

            return request;
        }
    }
}
