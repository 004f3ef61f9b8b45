/*
 * Builds and parses the Modbus TCP reply to a read-input-registers request. After the 6-byte
 * header come the unit id, the function byte, a byte count, and then two big-endian bytes per
 * register. ModbusMaster uses FromBytes to turn a received reply into register values.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// Function 0x04
    /// ReadInputRegisters
    /// </summary>
    public class Response_ReadInputRegisters : FunctionBase
    {
        public uint[] Registers;
        public int Address = 1;

        public Response_ReadInputRegisters()
        {
            Function = ModBusType.EFunction.ReadInputRegister;
        }

        /// <summary>
        /// Copies the transaction id, unit id and function from the request. Registers stays null
        /// and must be set before ToBytes, which reads its length.
        /// </summary>
        public Response_ReadInputRegisters(Request_ReadInputRegisters requestReadRegisters)
        {
            TransactionId = requestReadRegisters.TransactionId;
            SlaveId = requestReadRegisters.SlaveId;
            Function = requestReadRegisters.Function;
        }

        public bool FromBytes(byte[] responseBytes)
        {
            TransactionId = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)BitConverter.ToUInt16(responseBytes, 4));
            SlaveId = responseBytes[6];
            Function = ModBusType.ByteToFunction(responseBytes[7]);

            if (Function != ModBusType.EFunction.ReadInputRegister)
                return false;

            // Integer division drops an odd trailing byte. For example, a byte count of 5 yields 2
            // registers.
            var nbRegs = responseBytes[8] / 2;
            // Rejects a byte count whose data would run past the end of the array.
            if (9 + nbRegs * 2 > responseBytes.Length)
                return false;

            Registers = new uint[nbRegs];

            for (var i = 0; i < nbRegs; i++)
                Registers[i] = ((uint)responseBytes[9 + i * 2] << 8) + responseBytes[10 + i * 2];

            return true;
        }

        public byte[] ToBytes()
        {
            // Counts the unit id, function byte and byte count plus 2 per register. For example, 2
            // registers give 7, and 13 bytes in all.
            var MsgSize =3 + 2 * Registers.Length;
            var response = new byte[6 + MsgSize];

            var transIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TransactionId));
            response[0] = transIn[0]; response[1] = transIn[1];

            var msgIn = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)MsgSize));
            response[4] = msgIn[0]; response[5] = msgIn[1];

            response[6] = (byte)SlaveId;
            response[7] = ModBusType.FunctionToByte(Function);
            // Stored as one byte, so only the low 8 bits of 2 × count are kept.
            response[8] = (byte)(2 * Registers.Length);

            for (var i = 0; i < Registers.Length; i++)
            {
                response[9 + i * 2] = (byte)((Registers[i] >> 8) & 0xFF);
                response[10 + i * 2] = (byte)(Registers[i] & 0xFF);
            }

            return response;
        }
    }

}
