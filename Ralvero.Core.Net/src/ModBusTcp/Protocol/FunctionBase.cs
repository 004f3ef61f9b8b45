/*
 * Holds the header fields common to all Modbus TCP messages here and builds the exception reply
 * from them; subclasses set Function in their constructors and fill the rest.
 */
using System;
using System.Text;

namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    public class FunctionBase
    {
        public int TransactionId = 0;
        public int MsgSize = 0;
        public int SlaveId = 0; 
        public ModBusType.EFunction Function = ModBusType.EFunction.Count;

        public byte[] ToExceptionBytes(ModBusType.EExceptionReason reason)
        {
            // Unit id, function and exception code follow the length field; bytes 2–3 stay zero.
            int _msgSize = 3;
            byte[] b = new byte[6 + _msgSize];
            byte[] length;

            // TransactionId
            length = System.BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((Int16)TransactionId));
            b[0] = length[0];
            b[1] = length[1];
            // MsgSize
            length = System.BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((Int16)_msgSize));
            b[4] = length[0];
            b[5] = length[1];
            // SlaveId
            b[6] = (byte)SlaveId;
            // Function
            b[7] = (byte)(128 | ModBusType.FunctionToByte(Function));
            // Error
            b[8] = (byte)reason;

            return b;
        }
    }
}
