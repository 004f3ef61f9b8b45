/*
 * Builds and parses the Modbus TCP reply to a single-register write. The reply echoes the request
 * layout: a 6-byte header, then the unit id, the function byte, the big-endian address and the
 * big-endian 16-bit value. ModbusMaster treats a successful FromBytes as a successful write.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x06
    /// WriteRegister
    /// </summary>
    public class Response_WriteRegister : FunctionBase
    {
        public uint Register;
        public int Address = 1;

        public Response_WriteRegister()
        {
            Function = ModBusType.EFunction.WriteSingleRegister;
        }

        /// <summary>
        /// Copies the transaction id, unit id, function and address from the request. Register
        /// stays 0 until it is set, so the echoed value must be assigned before ToBytes.
        /// </summary>
        public Response_WriteRegister(Request_WriteRegister requestWriteRegister)
        {
            TransactionId = requestWriteRegister.TransactionId;
            SlaveId = requestWriteRegister.SlaveId;
            Function = requestWriteRegister.Function;
            Address = requestWriteRegister.Address;
        }


        /// <summary>
        /// Fails only when the function byte differs. The address and value are parsed but not
        /// checked against anything. Arrays shorter than 12 bytes throw.
        /// </summary>
        public bool FromBytes(byte[] responseBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 4));
            SlaveId = responseBytes[6];
            Function = ModBusType.ByteToFunction(responseBytes[7]);

            if (Function != ModBusType.EFunction.WriteSingleRegister)
                return false;

            // Read as a signed Int16, so addresses of 0x8000 and above become negative.
            Address = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 8));
            Register = ((uint)responseBytes[10] << 8) + responseBytes[11];

            return true;

        }

        public byte[] ToBytes()
        {
            // This local hides the inherited MsgSize. The 6 counts the unit id, the function byte,
            // the 2-byte address and the 2-byte value, giving a 12-byte frame.
            var MsgSize = 6;
            var response = new byte[6 + MsgSize];

            var transIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TransactionId));
            response[0] = transIn[0]; response[1] = transIn[1];

            var msgIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)MsgSize));
            response[4] = msgIn[0]; response[5] = msgIn[1];

            response[6] = (byte)SlaveId;
            response[7] = ModBusType.FunctionToByte(Function);

            var addrIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)Address));
            response[8] = addrIn[0]; response[9] = addrIn[1];

            // Only the low 16 bits of Register are written, high byte first.
            response[10] = (byte)(Register >> 8 & 0xFF);
            response[11] = (byte)(Register & 0xFF);

            return response;
        }
    }

}
