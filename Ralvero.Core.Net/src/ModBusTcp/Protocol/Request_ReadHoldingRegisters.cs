/*
 * Encodes and decodes the read-holding-registers request and reply (code 3). The request carries
 * start address and register count, and its Registers array only records that count. The reply
 * carries a byte count and then each register as a big-endian 16-bit value, held in one uint per
 * entry.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    public class Request_ReadHoldingRegisters : FunctionBase
    {
        public uint[] Registers = null;
        public int Address = 1;
        public Request_ReadHoldingRegisters()
        {
            this.Function = ModBusType.EFunction.ReadHoldingRegisters;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            if (requestBytes.Length < 12) return false;
            TransactionId = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 4));       // Message lenght
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);
            if (Function != ModBusType.EFunction.ReadHoldingRegisters) 
                return false;                                                                                   // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 8));
            int nbRegisters = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 10));
            // Counts of 0x8000 and above turn negative in the Int16 conversion and are rejected;
            // the array is then allocated with that many zeroed entries.
            if (nbRegisters < 0) return false;
            Registers = new uint[nbRegisters];
            return true;
        }

        public byte[] ToBytes()
        {
            // Always a 12-byte frame whose quantity is Registers.Length, so Registers must not be
            // null.
            int msgSize = 6;
            byte[] b = new byte[6 + msgSize];
            byte[] length;

            // TransactionId
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)TransactionId));
            b[0] = length[0];
            b[1] = length[1];
            // MsgSize
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)msgSize));
            b[4] = length[0];
            b[5] = length[1];

            // SlaveId
            b[6] = (byte)this.SlaveId;
            // Function
            b[7] = ModBusType.FunctionToByte(this.Function);
            // Adresse
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)this.Address));
            b[8] = length[0];
            b[9] = length[1];
            // Nb Registers
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)Registers.Length));
            b[10] = length[0];
            b[11] = length[1];

            return b;
        }
    };

    public class Response_ReadHoldingRegisters : FunctionBase
    {
        public uint[] Registers = null;
        public int Address = 1;
        public Response_ReadHoldingRegisters()
        {
            this.Function = ModBusType.EFunction.ReadHoldingRegisters;
        }
        /// <summary>
        /// Registers is not copied and stays null until set, which ToBytes requires.
        /// </summary>
        public Response_ReadHoldingRegisters(Request_ReadHoldingRegisters requestReadRegisters)
        {
            TransactionId = requestReadRegisters.TransactionId;
            SlaveId       = requestReadRegisters.SlaveId;
            Function      = requestReadRegisters.Function;
        }

        public bool FromBytes(byte[] responseBytes)
        {
            if (responseBytes.Length < 9) return false;
            TransactionId   = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 0));
            MsgSize         = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 4));      // Message lenght
            SlaveId         = responseBytes[6];
            Function        = ModBusType.ByteToFunction(responseBytes[7]);
            if (Function != ModBusType.EFunction.ReadHoldingRegisters) return false;                                    // Ok : Bad telegram because bad function

            // Byte 8 is the byte count, so halving it gives the register count; an odd count drops
            // its last byte, so 5 gives 2 registers.
            int nbBytes = responseBytes[8] / 2;
            // For example a byte count of 4 needs at least 13 bytes.
            if (responseBytes.Length < 9 + nbBytes * 2) return false;
            Registers = new uint[nbBytes];
            for (int i = 0; i < nbBytes; i++)
                Registers[i] = ((uint)responseBytes[9 + i*2] << 8) + responseBytes[10 + i*2];

            return true;
        }

        public byte[] ToBytes()
        {
            // Unit id, function and byte count plus two bytes per register; 3 registers give 9 and
            // a 15-byte frame.
            int size    = 3 + 2*Registers.Length;
            byte[] b = new byte[6 + size];
            byte[] length;

            // TransactionId
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)TransactionId));
            b[0] = length[0];
            b[1] = length[1];
            // MsgSize
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)size));
            b[4] = length[0];
            b[5] = length[1];
            // SlaveId
            b[6] = (byte)SlaveId;
            // Function
            b[7] = ModBusType.FunctionToByte(Function);
            // size
            b[8] = (byte)(2 * Registers.Length);
            // Only the low 16 bits of each uint are sent, so 0x12345 goes out as 0x23 0x45.
            for (int i = 0; i < Registers.Length; i++)
            {
                b[9 + i*2] = (byte)( (Registers[i] >> 8) & 0xFF);
                b[10 + i * 2] = (byte)(Registers[i] & 0xFF);
            }

            return b;
        }
    };
}
