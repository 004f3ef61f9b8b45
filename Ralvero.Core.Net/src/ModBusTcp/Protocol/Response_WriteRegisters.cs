/*
 * Builds and parses the Modbus TCP reply to a multi-register write. After the 6-byte header come
 * the unit id, the function byte, the big-endian start address and the big-endian count of
 * registers written. The frame is always 12 bytes. ModbusMaster treats a successful FromBytes as a
 * successful write.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x10
    /// WriteRegisters
    /// </summary>
    public class Response_WriteRegisters : FunctionBase
    {
        public int RegistersWritten;
        public int Address = 1;

        public Response_WriteRegisters()
        {
            Function = ModBusType.EFunction.WriteMultipleRegisters;
        }

        /// <summary>
        /// Copies the transaction id, unit id, function and address from the request.
        /// RegistersWritten stays 0 until it is set, for example to the request's Registers.Length.
        /// </summary>
        public Response_WriteRegisters(Request_WriteRegisters requestWriteRegisters)
        {
            TransactionId = requestWriteRegisters.TransactionId;
            SlaveId = requestWriteRegisters.SlaveId;
            Function = requestWriteRegisters.Function;
            Address = requestWriteRegisters.Address;
        }

        /// <summary>
        /// Fails only when the function byte differs. Arrays shorter than 12 bytes throw rather
        /// than returning false.
        /// </summary>
        public bool FromBytes(byte[] responseBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 4));
            SlaveId = responseBytes[6];
            Function = ModBusType.ByteToFunction(responseBytes[7]);

            if (Function != ModBusType.EFunction.WriteMultipleRegisters)
                return false;

            Address = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 8));
            // Read as a signed Int16, so a count above 32767 comes out negative.
            RegistersWritten = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 10));

            return true;
        }

        public byte[] ToBytes()
        {
            // This local hides the inherited MsgSize. The 6 counts the unit id, the function byte,
            // the 2-byte address and the 2-byte count.
            var MsgSize = 6;
            var response = new byte[6 + MsgSize];

            var transIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TransactionId));
            response[0] = transIn[0]; response[1] = transIn[1];

            var msgIn = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)MsgSize));
            response[4] = msgIn[0]; response[5] = msgIn[1];

            response[6] = (byte)SlaveId;
            response[7] = ModBusType.FunctionToByte(Function);

            var addrIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Address));
            response[8] = addrIn[0]; response[9] = addrIn[1];

            // The cast to short keeps only the low 16 bits of RegistersWritten.
            var regsIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)RegistersWritten));
            response[10] = regsIn[0]; response[11] = regsIn[1];

            return response;
        }

    }
}
