/*
 * Serves Modbus TCP requests as a slave by wrapping a SocketTcpServerBin that listens on the given
 * port. Each received frame is classified by its function code and parsed into the matching
 * request object. The request is then handed to the host through a typed event whose return value
 * supplies or confirms the data. The outcome is encoded as a normal or an exception response and
 * sent back to the sending endpoint. OnConnection, OnReceive and OnSend only report traffic, while
 * the data events decide the reply; Dispose closes the socket server.
 */
namespace Ralvero.Core.Net.ModbusTcp
{
    using System;
    using Ralvero.Core.Net.SocketTcp;
    using System.Net;
    using Ralvero.Core.Net.ModBusTcp.Protocol;

    /// <summary>
    /// Data handlers should be attached before clients send requests, because a frame whose
    /// function has no subscriber is answered with an IllegalFunction exception.
    /// </summary>
    public class ModbusSlave
    {
        /// <summary>
        /// Owned by this instance and set to null by Dispose.
        /// </summary>
        SocketTcpServerBin _serverTcp;

        /// <summary>
        /// Reporting events: they receive raw bytes, a short text label and the peer endpoint, and
        /// do not affect replies.
        /// </summary>
        public event ConnectionEventHandler OnConnection;
        public event ReceiveEventHandler OnReceive;
        public event SendEventHandler OnSend;

        /// <summary>
        /// Each data event is expected to have one subscriber; with several, a multicast delegate
        /// returns only the last handler's value to the response.
        /// </summary>
        public event ReadCoilEventHandler OnReadCoil;
        public event ReadDiscreteInputsEventHandler OnReadDiscreteInputs;
        public event WriteCoilsEventHandler OnWriteCoils;
        public event WriteCoilEventHandler OnWriteCoil;

        /// <summary>
        /// Used for both input-register and holding-register reads. The handler receives only the
        /// address and count, so it cannot tell which table was asked for.
        /// </summary>
        public event ReadRegistersEventHandler OnReadRegisters;
        public event WriteSingleRegisterEventHandler OnWriteSingleRegister;
        public event WriteMultipleRegistersEventHandler OnWriteMultipleRegisters;


        public ModbusSlave(int port)
        {
            // The server's connection and receive events are forwarded through the two private
            // handlers below.
            _serverTcp = new SocketTcpServerBin(port);
            _serverTcp.OnConnection += _serverTcp_OnConnection;
            _serverTcp.OnReceive += _serverTcp_OnReceive;
        }

        /// <summary>
        /// Passes connection changes through to OnConnection unchanged.
        /// </summary>
        void _serverTcp_OnConnection(bool connected, EndPoint endPoint, string reason)
        {
            if (OnConnection != null)
                OnConnection(connected, endPoint, reason);
        }

        /// <summary>
        /// Dispatch point for every received frame, and replies always go to the endpoint the
        /// request came from. A function code that matches none of the branches below gets no
        /// reply, only the OnReceive notification.
        /// </summary>
        void _serverTcp_OnReceive(byte[] requestMsg, EndPoint endPoint)
        {
            // The function is decoded before OnReceive so that the notification text can name it.
            ModBusType.EFunction func = ModBusType.MessageBytesToFunction(requestMsg);
            if (OnReceive != null)
                OnReceive(requestMsg, "Function : " + func, endPoint);

            #region Read Coil

            // Every branch has the same shape: parse, ask the host, check the answer, send, then
            // notify OnSend.
            if (func == ModBusType.EFunction.ReadCoil)
            {
                #region Read Coil

                Request_ReadCoils request = new Request_ReadCoils();
                // A failed parse and a missing subscriber both fall through to the IllegalFunction
                // reply in the else branch.
                if (request.FromBytes(requestMsg) && OnReadCoil != null)
                {
                    Response_ReadCoils response = new Response_ReadCoils(request);
                    byte[] msgRetour = null;

                    // The count passed to the handler is the length of the parsed request's Coils
                    // array. The handler must return exactly that many values; null or any other
                    // length, for example 8 values for a 10-coil request, becomes an
                    // IllegalDataAddress exception.
                    response.Coils = OnReadCoil(request.Address, request.Coils.Length);
                    if (response.Coils == null || response.Coils.Length != request.Coils.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    // The bytes are handed to the server before OnSend fires, so observers see
                    // what was already sent.
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send ResponseFunction : " + func, endPoint);
                }
                else
                {
                    // The response is built from the request object even when FromBytes failed, so
                    // the exception frame uses whatever fields that object holds.
                    Response_ReadCoils response = new Response_ReadCoils(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region ReadDiscreteInputs
            else if (func == ModBusType.EFunction.ReadDiscreteInputs)
            {
                #region Read DiscreteInputs

                Request_ReadDiscreteInputs request = new Request_ReadDiscreteInputs();
                if (request.FromBytes(requestMsg) && OnReadDiscreteInputs != null)
                {
                    Response_ReadDiscreteInputs response = new Response_ReadDiscreteInputs(request);
                    byte[] msgRetour = null;

                    // Same contract as coil reads: the returned array must match the requested
                    // count, otherwise the reply is IllegalDataAddress.
                    response.Coils = OnReadDiscreteInputs(request.Address, request.Coils.Length);
                    if (response.Coils == null || response.Coils.Length != request.Coils.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send ResponseFunction : " + func, endPoint);
                }
                else
                {
                    Response_ReadDiscreteInputs response = new Response_ReadDiscreteInputs(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }

                #endregion
            }
            #endregion
            #region Write Coil
            else if (func == ModBusType.EFunction.WriteSingleCoil)
            {
                #region Write Coil
                Request_WriteCoil request = new Request_WriteCoil();
                if (request.FromBytes(requestMsg) && OnWriteCoil != null)
                {
                    Response_WriteCoil response = new Response_WriteCoil(request);
                    byte[] msgRetour = null;

                    // The handler returns the coil state now in effect. Any value other than the
                    // requested state is reported as IllegalDataAddress, while a match sends the
                    // normal response.
                    response.Coil = OnWriteCoil(request.Address, request.Coil);
                    if (response.Coil != request.Coil)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);
                }
                else
                {
                    Response_WriteCoil response = new Response_WriteCoil(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region Write Multiple Coil
            else if (func == ModBusType.EFunction.WriteMultipleCoils)
            {
                #region Write Coils
                Request_WriteCoils request = new Request_WriteCoils();
                if (request.FromBytes(requestMsg) && OnWriteCoils != null)
                {
                    Response_WriteCoils response = new Response_WriteCoils(request);
                    byte[] msgRetour = null;

                    // The handler gets the values to write and returns the values it holds
                    // afterwards. Only the length is checked, so returning 5 values for a 5-coil
                    // write passes even if the values differ.
                    response.Coils = OnWriteCoils(request.Address, request.Coils);
                    if (response.Coils == null || response.Coils.Length != request.Coils.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send ResponseFunction : " + func, endPoint);
                }
                else
                {
                    Response_WriteCoils response = new Response_WriteCoils(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region ReadRegisters
            else if (func == ModBusType.EFunction.ReadInputRegister)
            {
                #region Read

                Request_ReadInputRegisters request = new Request_ReadInputRegisters();
                if (request.FromBytes(requestMsg) && OnReadRegisters != null)
                {
                    Response_ReadInputRegisters response = new Response_ReadInputRegisters(request);
                    byte[] msgRetour = null;

                    // Input-register reads use OnReadRegisters, and the returned array length must
                    // equal the request's Registers length.
                    response.Registers = OnReadRegisters(request.Address, request.Registers.Length);
                    if (response.Registers == null || response.Registers.Length != request.Registers.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send ResponseFunction : " + func, endPoint);
                }
                else
                {
                    Response_ReadInputRegisters response = new Response_ReadInputRegisters(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region ReadHoldingRegisters
            else if (func == ModBusType.EFunction.ReadHoldingRegisters)
            {
                #region Read

                Request_ReadHoldingRegisters request = new Request_ReadHoldingRegisters();
                if (request.FromBytes(requestMsg) && OnReadRegisters != null)
                {
                    Response_ReadHoldingRegisters response = new Response_ReadHoldingRegisters(request);
                    byte[] msgRetour = null;

                    // Uses the same OnReadRegisters handler and length check as the input-register
                    // branch.
                    response.Registers = OnReadRegisters(request.Address, request.Registers.Length);
                    if (response.Registers == null || response.Registers.Length != request.Registers.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send ResponseFunction : " + func, endPoint);
                }
                else
                {
                    Response_ReadHoldingRegisters response = new Response_ReadHoldingRegisters(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region WriteSingleRegister
            else if (func == ModBusType.EFunction.WriteSingleRegister)
            {
                #region Write Register
                Request_WriteRegister request = new Request_WriteRegister();
                if (request.FromBytes(requestMsg) && OnWriteSingleRegister != null)
                {
                    Response_WriteRegister response = new Response_WriteRegister(request);
                    byte[] msgRetour = null;

                    // The handler returns the value it wrote as an int, which is compared with the
                    // requested register cast to int. Writing 100 and returning 100 sends the
                    // normal response, while any other return value gives IllegalDataAddress.
                    int writtenValue = OnWriteSingleRegister(request.Address, request.Register);
                    response.Register = (uint)writtenValue;
                    if (writtenValue != (int)request.Register)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);
                }
                else
                {
                    Response_WriteRegister response = new Response_WriteRegister(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
            #region WriteMultipleRegisters
            else if (func == ModBusType.EFunction.WriteMultipleRegisters)
            {
                #region Write Registers
                Request_WriteRegisters request = new Request_WriteRegisters();
                if (request.FromBytes(requestMsg) && OnWriteMultipleRegisters != null)
                {
                    Response_WriteRegisters response = new Response_WriteRegisters(request);
                    byte[] msgRetour = null;

                    // The handler reports how many registers it wrote, and this must equal the
                    // number sent; for example, 3 of 5 gives IllegalDataAddress.
                    response.RegistersWritten = OnWriteMultipleRegisters(request.Address, request.Registers);
                    if (response.RegistersWritten != request.Registers.Length)
                        msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalDataAddress);
                    else
                        msgRetour = response.ToBytes();

                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);
                }
                else
                {
                    Response_WriteRegisters response = new Response_WriteRegisters(request);
                    byte[] msgRetour = response.ToExceptionBytes(ModBusType.EExceptionReason.IllegalFunction);
                    _serverTcp.SendMessage(endPoint, msgRetour);
                    if (OnSend != null)
                        OnSend(msgRetour, "Send Response Exception : " + func, endPoint);

                }
                #endregion
            }
            #endregion
        }

        #region Delegates
        /// <summary>
        /// Connection reports carry the connected flag, the peer endpoint and a reason text from
        /// the socket server.
        /// </summary>
        public delegate void ConnectionEventHandler(bool connected, EndPoint endPoint, string reason);
        public delegate void ReceiveEventHandler(byte[] msg, string frame, EndPoint endPoint);
        public delegate void SendEventHandler(byte[] msg, string frame, EndPoint endPoint);

        /// <summary>
        /// Read handlers receive the start address and a count, and must return an array of exactly
        /// that length.
        /// </summary>
        public delegate bool[] ReadCoilEventHandler(int Address, int CoilsToRead);
        public delegate bool[] ReadDiscreteInputsEventHandler(int Address, int CoilsToRead);
        /// <summary>
        /// Returns the resulting coil values, whose count must match the number of coils written.
        /// </summary>
        public delegate bool[] WriteCoilsEventHandler(int Address, bool[] coils);
        /// <summary>
        /// Returns the resulting state of the single coil, which must equal the requested value.
        /// </summary>
        public delegate bool WriteCoilEventHandler(int Address, bool coil);

        public delegate uint[] ReadRegistersEventHandler(int Address, int RegistersToRead);
        /// <summary>
        /// Returns the written value for a single register; the multiple-register handler below
        /// returns the count written instead.
        /// </summary>
        public delegate int WriteSingleRegisterEventHandler(int Address, uint Register);
        public delegate int WriteMultipleRegistersEventHandler(int Address, uint[] Registers);
        #endregion

        /// <summary>
        /// Closes the server once; setting the field to null makes later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (_serverTcp != null)
            {
                _serverTcp.Close();
                _serverTcp = null;
            }
        }
    }
}
