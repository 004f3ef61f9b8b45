/*
 * Maps Modbus function codes between the wire byte and the EFunction enum, whose ordinals 0 to 8
 * are not the codes themselves. EFunction.Count serves as the unknown result, which every
 * FromBytes function check rejects.
 */
namespace Ralvero.Core.Net.ModBusTcp.Protocol
{
    public class ModBusType
    {
        /// <summary>
        /// Values are written as-is into byte 8 by ToExceptionBytes.
        /// </summary>
        public enum EExceptionReason
        {
            IllegalFunction = 1,
            IllegalDataAddress = 2,

            Count
        }

        public enum EFunction
        {
            ReadCoil = 0,
            ReadDiscreteInputs,
            ReadHoldingRegisters,
            ReadInputRegister,
            WriteSingleCoil,
            WriteSingleRegister,
            WriteMultipleCoils,
            WriteMultipleRegisters,
            ReadWriteMultipleRegister,

            Count,
        }

        /// <summary>
        /// Wire function codes; codes 7 to 14 and 17 to 22 have no entry, so ByteToFunction returns
        /// Count for them.
        /// </summary>
        public const byte fctReadCoil = 1;
        public const byte fctReadDiscreteInputs = 2;
        public const byte fctReadHoldingRegisters = 3;
        public const byte fctReadInputRegister = 4;
        public const byte fctWriteSingleCoil = 5;
        public const byte fctWriteSingleRegister = 6;
        public const byte fctWriteMultipleCoils = 15;
        public const byte fctWriteMultipleRegisters = 16;
        public const byte fctReadWriteMultipleRegister = 23;


        /// <summary>
        /// Any byte not among the constants, including 0, yields Count.
        /// </summary>
        public static EFunction ByteToFunction(byte f)
        {
            if (f == fctReadCoil) return EFunction.ReadCoil;
            else if (f == fctReadDiscreteInputs)            return EFunction.ReadDiscreteInputs;
            else if (f == fctReadHoldingRegisters)          return EFunction.ReadHoldingRegisters;
            else if (f == fctReadInputRegister)             return EFunction.ReadInputRegister;
            else if (f == fctWriteSingleCoil)               return EFunction.WriteSingleCoil;
            else if (f == fctWriteSingleRegister)           return EFunction.WriteSingleRegister;
            else if (f == fctWriteMultipleCoils)            return EFunction.WriteMultipleCoils;
            else if (f == fctWriteMultipleRegisters)        return EFunction.WriteMultipleRegisters;
            else if (f == fctReadWriteMultipleRegister)     return EFunction.ReadWriteMultipleRegister;
            else                                            return EFunction.Count;
        }
        /// <summary>
        /// Inverse of ByteToFunction; Count or any value outside the enum gives 0, so an unknown
        /// code does not survive a round trip and comes back as 0.
        /// </summary>
        public static byte FunctionToByte(EFunction f)
        {
            switch (f)
            {
                case EFunction.ReadCoil:                return fctReadCoil;
                case EFunction.ReadDiscreteInputs:      return fctReadDiscreteInputs;
                case EFunction.ReadHoldingRegisters:    return fctReadHoldingRegisters;
                case EFunction.ReadInputRegister:       return fctReadInputRegister;
                case EFunction.WriteSingleCoil:         return fctWriteSingleCoil;
                case EFunction.WriteSingleRegister:     return fctWriteSingleRegister;
                case EFunction.WriteMultipleCoils:      return fctWriteMultipleCoils;
                case EFunction.WriteMultipleRegisters:  return fctWriteMultipleRegisters;
                case EFunction.ReadWriteMultipleRegister: return fctReadWriteMultipleRegister;
                default:                                return 0;
            }
        }        
        /// <summary>
        /// Reads the function byte at offset 7, right after the 7-byte header; a null array or one
        /// shorter than 8 bytes throws inside the try and returns Count, so a caller can pick the
        /// matching parser before calling FromBytes.
        /// </summary>
        public static EFunction MessageBytesToFunction(byte[] b)
        {
            try
            {
                return ModBusType.ByteToFunction(b[7]);
            }
            catch
            {
                return ModBusType.EFunction.Count;
            }
        }
    };
}
