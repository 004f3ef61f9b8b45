/*
 * Encodes and decodes the read-discrete-inputs request and reply (code 2), laid out exactly as the
 * read-coils pair. The request carries start address and quantity, and the reply carries a byte
 * count followed by the input states packed eight per byte, lowest bit first. Coils holds the
 * input states, and its length is the quantity in both directions.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    public class Request_ReadDiscreteInputs : FunctionBase
    {
        public bool[] Coils = null;
        public int Address = 1;

        public Request_ReadDiscreteInputs()
        {
            this.Function = ModBusType.EFunction.ReadDiscreteInputs;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            // A 12-byte minimum covers header, function, address and quantity.
            if (requestBytes.Length < 12) return false;
            TransactionId = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 4));                // Message lenght
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);
            if (Function != ModBusType.EFunction.ReadDiscreteInputs) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 8));
            int nbCoils = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 10));
            // Quantities from 0x8000 up become negative through the Int16 conversion and are
            // rejected.
            if (nbCoils < 0) return false;
            // The array is only sized here; its values stay false until a reply fills them.
            Coils = new bool[nbCoils];
            return true;
        }

        /// <summary>
        /// The frame is always 12 bytes, and ToBytes throws if Coils is null.
        /// </summary>
        public byte[] ToBytes()
        {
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
            // Nb Coils
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)Coils.Length));
            b[10] = length[0];
            b[11] = length[1];

            return b;
        }
    };

    public class Response_ReadDiscreteInputs : FunctionBase
    {
        public bool[] Coils = null;
        public int Address = 1;
        public Response_ReadDiscreteInputs()
        {
            this.Function = ModBusType.EFunction.ReadDiscreteInputs;
        }
        /// <summary>
        /// Only ids and function are copied; Coils must be set before ToBytes.
        /// </summary>
        public Response_ReadDiscreteInputs(Request_ReadDiscreteInputs requestReadDiscreteInputs)
        {
            TransactionId =  requestReadDiscreteInputs.TransactionId;
            SlaveId       =  requestReadDiscreteInputs.SlaveId;
            Function      =  requestReadDiscreteInputs.Function;
        }

        public bool FromBytes(byte[] responseBytes)
        {
            if (responseBytes.Length < 9) return false;
            TransactionId   = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 0));
            MsgSize         = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 4));                // Message lenght
            SlaveId         = responseBytes[6];
            Function        = ModBusType.ByteToFunction(responseBytes[7]);
            if (Function != ModBusType.EFunction.ReadDiscreteInputs) return false;                            // Ok : Bad telegram because bad function

            byte size = responseBytes[8];
            // Coils must be allocated before parsing, since its length sets how many bits are
            // read; 12 inputs require 9 + 2 = 11 bytes.
            if (responseBytes.Length < 9 + (Coils.Length + 7) / 8) return false;
            for (int i = 0; i < Coils.Length; i++)
            {
                int index = i / 8;
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                // Input i is bit i%8 of byte 9 + i/8.
                Coils[i] = ((responseBytes[9 + index] & mask) != 0);
            }
            return true;
        }

        public byte[] ToBytes()
        {
            // Rounds up to whole bytes: 12 inputs take (12+7)/8 = 2, giving msgSize 5 and an
            // 11-byte frame.
            int size    = (Coils.Length + 7) / 8;
            int msgSize = 3 + size;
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
            b[6] = (byte)SlaveId;
            // Function
            b[7] = ModBusType.FunctionToByte(Function);
            // size
            b[8] = (byte)size;
            for (int i = 0; i < Coils.Length; i++)
            {
                int index = i / 8;
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                // Bits past the last input in the final byte stay 0 from array creation.
                if (Coils[i]) b[9 + index] |= mask;
                else b[9 + index] &= (byte)~mask;
            }

            return b;
        }
    };

}
