/*
 * Encodes and decodes the Modbus TCP frames for reading coils (code 1), writing one coil (5) and
 * writing several coils (15), each as a request and response class on FunctionBase. Every frame
 * starts with the transaction id at bytes 0–1, a zero protocol id at 2–3, the length at 4–5
 * counting the bytes from the unit id on, the unit id at 6 and the function at 7. FromBytes fills
 * fields from a received frame and returns false on a short frame or a wrong function, and ToBytes
 * writes the frame from the fields. The Response constructors that take a Request copy its ids, so
 * a reply carries the same transaction and unit id.
 */
using System;
using System.Net;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    /// <summary>
    /// The wire request carries only start address and quantity, so Coils serves as the quantity
    /// holder: its length is written as the quantity and it is recreated, all false, on parse.
    /// </summary>
    public class Request_ReadCoils : FunctionBase
    {
        public bool[] Coils = null;
        public int Address = 1;

        public Request_ReadCoils()
        {
            this.Function = ModBusType.EFunction.ReadCoil;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            // 12 bytes cover header, function, address and quantity; shorter frames are rejected
            // before any index is read.
            if (requestBytes.Length < 12) return false;
            // Each 16-bit field is read big-endian: the UInt16 is reinterpreted as Int16 and
            // swapped, so bytes 0x00 0x0A give 10 and values from 0x8000 up come out negative.
            TransactionId = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 0));
            // MsgSize is stored as received and not compared with the array length.
            MsgSize = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 4));                // Message lenght
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);
            // Fields parsed so far stay set even when false is returned here.
            if (Function != ModBusType.EFunction.ReadCoil) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 8));
            int nbCoils = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 10));
            // Rejects quantities of 0x8000 and above, which the Int16 conversion turned negative;
            // a zero quantity gives an empty array.
            if (nbCoils < 0) return false;
            Coils = new bool[nbCoils];
            return true;
        }

        /// <summary>
        /// Throws if Coils is null, since its length is the quantity; the frame is always 12 bytes.
        /// </summary>
        public byte[] ToBytes()
        {
            // Unit id, function, address and quantity follow the length field.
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

    /// <summary>
    /// Read-coils reply: byte 8 is the data byte count, followed by the coil states packed eight
    /// per byte, lowest bit first.
    /// </summary>
    public class Response_ReadCoils : FunctionBase
    {
        public bool[] Coils = null;
        public int Address = 1;
        public Response_ReadCoils()
        {
            this.Function = ModBusType.EFunction.ReadCoil;
        }
        /// <summary>
        /// Copies only ids and function; Coils stays null and must be set before ToBytes, and
        /// Address is never written to the wire.
        /// </summary>
        public Response_ReadCoils(Request_ReadCoils requestReadCoils)
        {            
            TransactionId   = requestReadCoils.TransactionId;
            SlaveId         = requestReadCoils.SlaveId;
            Function        = requestReadCoils.Function;
        }

        /// <summary>
        /// Coils must already be allocated, since its length, not byte 8, decides how many bits are
        /// read; a null Coils throws.
        /// </summary>
        public bool FromBytes(byte[] responseBytes)
        {
            if (responseBytes.Length < 9) return false;
            TransactionId   = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 0));
            MsgSize         = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 4));                // Message lenght
            SlaveId         = responseBytes[6];
            Function        = ModBusType.ByteToFunction(responseBytes[7]);
            if (Function != ModBusType.EFunction.ReadCoil) return false;                            // Ok : Bad telegram because bad function

            byte size = responseBytes[8];
            // Example: 10 coils need (10+7)/8 = 2 data bytes, so the frame must be at least 11
            // bytes long.
            if (responseBytes.Length < 9 + (Coils.Length + 7) / 8) return false;
            for(int i=0;i<Coils.Length;i++)
            {
                // Coil i sits in data byte i/8 at bit i%8, so coil 9 is bit 1 of the second data
                // byte.
                int index = i / 8;
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                Coils[i] = ((responseBytes[9 + index] & mask) != 0);
            }
            return true;
        }

        public byte[] ToBytes()
        {
            // Rounds up to whole bytes: 10 coils and 16 coils both give 2.
            int size = (Coils.Length + 7) / 8;
            // Unit id, function and byte count plus the data; 10 coils give msgSize 5 and an
            // 11-byte frame.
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
            // Bits past the last coil in the final byte stay 0 from array creation.
            for(int i=0;i<Coils.Length;i++)
            {
                int index = i / 8;
                int pos   = i % 8;
                byte mask = (byte)(1 << pos);
                if(Coils[i]) b[9+index] |= mask;
                else         b[9+index] &= (byte)~mask;
            }

            return b;
        }
    };

    /// <summary>
    /// Write-single-coil request: address at bytes 8–9 and the coil state at 10–11.
    /// </summary>
    public class Request_WriteCoil : FunctionBase
    {
        public bool Coil = false;
        public int Address = 1;

        public Request_WriteCoil()
        {
            this.Function = ModBusType.EFunction.WriteSingleCoil;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            // 11 bytes suffice because only the first byte of the value field is read.
            if (requestBytes.Length < 11) return false;
            TransactionId = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 4));                // Message lenght
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);
            if (Function != ModBusType.EFunction.WriteSingleCoil) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 8));
            // Any non-zero first value byte counts as on; byte 11 is ignored.
            Coil    = requestBytes[10] > 0;
            return true;
        }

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
            // On is sent as 0xFF 0x00 and off as 0x00 0x00.
            if (Coil) b[10] = 0xFF; else b[10] = 0x00;
            b[11] = 0;

            return b;
        }
    };

    /// <summary>
    /// The reply to a single-coil write has the request's layout, so parsing and building match
    /// Request_WriteCoil.
    /// </summary>
    public class Response_WriteCoil : FunctionBase
    {
        public bool Coil = false;
        public int Address = 1;
        public Response_WriteCoil()
        {
            this.Function = ModBusType.EFunction.WriteSingleCoil;
        }
        /// <summary>
        /// Also copies address and state, so ToBytes reproduces the request frame with the same
        /// transaction id.
        /// </summary>
        public Response_WriteCoil(Request_WriteCoil requestWriteCoil)
        {
            TransactionId   = requestWriteCoil.TransactionId;
            SlaveId         = requestWriteCoil.SlaveId;
            Function        = requestWriteCoil.Function;
            Address         = requestWriteCoil.Address;
            Coil            = requestWriteCoil.Coil;
        }

        public bool FromBytes(byte[] responseBytes)
        {
            if (responseBytes.Length < 11) return false;
            TransactionId   = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 0));
            MsgSize         = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 4));                // Message lenght
            SlaveId         = responseBytes[6];
            Function        = ModBusType.ByteToFunction(responseBytes[7]);
            if (Function != ModBusType.EFunction.WriteSingleCoil) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 8));
            Coil = responseBytes[10] != 0;
            return true;
        }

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
            if (Coil) b[10] = 0xFF; else b[10] = 0x00;
            b[11] = 0;

            return b;
        }
    };

    /// <summary>
    /// Write-multiple-coils request: address at 8–9, quantity at 10–11, byte count at 12, then
    /// packed coil bits from 13.
    /// </summary>
    public class Request_WriteCoils : FunctionBase
    {
        public bool[] Coils = null;
        public int Address = 1;

        public Request_WriteCoils()
        {
            this.Function = ModBusType.EFunction.WriteMultipleCoils;
        }

        public bool FromBytes(byte[] requestBytes)
        {
            if (requestBytes.Length < 13) return false;
            TransactionId = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 0));
            MsgSize = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 4));                // Message lenght
            SlaveId = requestBytes[6];
            Function = ModBusType.ByteToFunction(requestBytes[7]);
            if (Function != ModBusType.EFunction.WriteMultipleCoils) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 8));
            int nbCoils = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(requestBytes, 10));
            // The length is checked against the quantity, not byte 12; for example quantity 10
            // requires at least 13 + 2 = 15 bytes.
            if (nbCoils < 0 || requestBytes.Length < 13 + (nbCoils + 7) / 8) return false;
            Coils = new bool[nbCoils];

            int nbByte = requestBytes[12];
            for (int i = 0; i < nbCoils; i++)
            {
                // index de l'octet à lire
                int index = i / 8;
                // index du bit à lire
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                // Same packing as the read reply: coil i is bit i%8 of byte 13 + i/8.
                Coils[i] = ((requestBytes[13 + index] & mask) != 0);
            }

            return true;
        }

        public byte[] ToBytes()
        {
            int size    = (Coils.Length + 7) / 8;
            // Unit id, function, address, quantity and byte count make 7; 10 coils give msgSize 9
            // and a 15-byte frame.
            int msgSize = 7 + size;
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
            // Adresse bit de départ
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)Address));
            b[8] = length[0];
            b[9] = length[1];
            // Nb Coils
            length = System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)Coils.Length));
            b[10] = length[0];
            b[11] = length[1];
            // Nb bytes
            b[12] = (byte)size;
            for (int i = 0; i < Coils.Length; i++)
            {
                int index = i / 8;
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                if (Coils[i]) b[13 + index] |= mask;
                else b[13 + index] &= (byte)~mask;
            }


            return b;
        }
    };

    /// <summary>
    /// The write-multiple reply echoes only address and quantity, and Coils carries the quantity as
    /// its length.
    /// </summary>
    public class Response_WriteCoils : FunctionBase
    {
        public bool[] Coils = null;
        public int Address  = 1;
        public Response_WriteCoils()
        {
            this.Function = ModBusType.EFunction.WriteMultipleCoils;
        }
        /// <summary>
        /// Coils refers to the request's array itself, so a change made through either object is
        /// seen by both.
        /// </summary>
        public Response_WriteCoils(Request_WriteCoils requestWriteCoils)
        {
            TransactionId   = requestWriteCoils.TransactionId;
            SlaveId         = requestWriteCoils.SlaveId;
            Function        = requestWriteCoils.Function;
            Address         = requestWriteCoils.Address;
            Coils           = requestWriteCoils.Coils;
        }

        public bool FromBytes(byte[] responseBytes)
        {
            if (responseBytes.Length < 12) return false;
            TransactionId   = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 0));
            MsgSize         = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 4));                // Message lenght
            SlaveId         = responseBytes[6];
            Function        = ModBusType.ByteToFunction(responseBytes[7]);
            if (Function != ModBusType.EFunction.WriteMultipleCoils) return false;                            // Ok : Bad telegram because bad function

            Address = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 8));
            int nbCoils = IPAddress.NetworkToHostOrder((Int16)System.BitConverter.ToUInt16(responseBytes, 10));
            if (nbCoils < 0) return false;
            Coils = new bool[nbCoils];
            // A 12-byte echo, as ToBytes produces, passes here and returns true with Coils all
            // false; bit data is read only when the frame is long enough to hold it.
            if (responseBytes.Length < 13 + (nbCoils + 7) / 8) return true;

            int nbByte = responseBytes[12];
            for (int i = 0; i < nbCoils; i++)
            {
                // index de l'octet à lire
                int index = i / 8;
                // index du bit à lire
                int pos = i % 8;
                byte mask = (byte)(1 << pos);
                Coils[i] = ((responseBytes[13 + index] & mask) != 0);
            }

            return true;
        }

        public byte[] ToBytes()
        {
            // Always 12 bytes: unit id, function, address and quantity after the length field.
            int msgSize = 6;
            byte[] b    = new byte[6 + msgSize];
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
            // Adresse bit de départ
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

}
