/*
 * Runs a Modbus TCP client over one blocking TCP socket that all threads share. Every request
 * method, along with Connect, Connected and Dispose, first takes the same mutex. Inside the lock,
 * a request checks that the socket is connected and drains any stale bytes. It then builds a
 * request object from the Protocol namespace, sends its bytes and raises OnSend. Next it reads one
 * reply, reassembling it by the length in its header, raises OnReceive and parses the reply into
 * the matching response object. Failures come back as null or false rather than as exceptions,
 * except in ReadCoil and ReadDiscreteInput. Connect must succeed before any request does anything,
 * and the caller supplies every transaction id.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using Ralvero.Core.Net.ModBusTcp.Protocol;

namespace Ralvero.Core.Net.ModbusTcp
{
    /// <summary>
    /// Modbus TCP master, thread safe
    /// </summary>
    public class ModbusMaster
    {
        /// <summary>
        /// Send and Receive Timeout
        /// </summary>
        public int TimeoutMSec
        {
            get { return _timeoutMSec; }
            set
            {
                // The value is stored and applied only while a socket object exists. Connect
                // applies _timeoutMSec to every socket it connects, and PurgeReadBuffer's catch
                // resets the receive timeout to it.
                if (_tcpSynCl != null)
                {
                    _timeoutMSec = value;
                    _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, _timeoutMSec);
                    _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _timeoutMSec);
                }
            }
        }

        /// <summary>
        /// Gets the remote ip address used to connect
        /// </summary>
        public string IpAddress
        {
            // Returns the text last passed to Connect. It is set even when that connect attempt
            // fails.
            get { return _ipAddress; }
        }


        /// <summary>
        /// The one socket used by every operation. It is null before the first Connect and after
        /// Dispose, and it is read and replaced only under _mutex, except by the TimeoutMSec
        /// setter.
        /// </summary>
        private Socket _tcpSynCl = null;        
        /// <summary>
        /// A Mutex is owned by the thread that acquired it, so each WaitOne below is paired with a
        /// ReleaseMutex on the same thread within the same method.
        /// </summary>
        private Mutex _mutex = new Mutex();
        /// <summary>
        /// The send and receive timeout in milliseconds. A request that gets no reply within this
        /// time fails with a SocketException, which the request methods turn into null or false.
        /// </summary>
        private int _timeoutMSec = 500;
        private string _ipAddress = "";

        /// <summary>
        /// Creates no socket. Until Connect succeeds, every request method returns null or false
        /// without touching the network.
        /// </summary>
        public ModbusMaster()
        {}

        /// <summary>
        /// Returns false if any step throws, such as an unparsable ip in IPAddress.Parse, a refused
        /// connection or a timeout. If the current socket is still connected, it returns true
        /// without changing anything.
        /// </summary>
        public bool Connect(string ip,int port)
        {
            // Stored before the lock is taken, so IpAddress reflects this call even while another
            // thread holds the mutex.
            _ipAddress = ip;

            bool result=true;
            // The catch-all below swallows every exception, so the ReleaseMutex after it is always
            // reached.
            _mutex.WaitOne();

            try
            {
                // The socket is kept while connected; after Dispose, a failed attempt or a dropped
                // connection a new one is made here.
                if (_tcpSynCl != null && !_tcpSynCl.Connected)
                {
                    _tcpSynCl.Close();
                    _tcpSynCl = null;
                }
                if (_tcpSynCl == null)
                    _tcpSynCl = new Socket(IPAddress.Parse(_ipAddress).AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                if (_tcpSynCl != null)
                {
                    if (!_tcpSynCl.Connected)
                    {
                        // Set before connecting, so every later blocking Send and Receive on this
                        // socket waits at most _timeoutMSec.
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, _timeoutMSec);
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _timeoutMSec);
                        // A SocketException from the Debug option is ignored, so a platform that
                        // rejects it can still connect.
                        try
                        { _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Debug, 1); }
                        catch (SocketException)
                        { }
                        // These 1024-byte buffers match the 1024-byte arrays used for receiving
                        // replies and for purging.
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, 1024);
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 1024);
                        // Keep-alive lets the operating system notice a peer that vanished while
                        // the connection was idle.
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1);
                        _tcpSynCl.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                        _tcpSynCl.Connect(new IPEndPoint(IPAddress.Parse(ip), port));
                    }
                }
            }
            catch
            {
                // The failed socket is left in _tcpSynCl. The next Connect closes and replaces it
                // because it is not connected.
                result = false;
            }

            _mutex.ReleaseMutex();

            return result;
        }

        /// <summary>
        /// Socket.Connected reports the state as of the last send or receive. A dropped peer may
        /// therefore show true until a request fails.
        /// </summary>
        public bool Connected
        {
            get
            {
                bool res = false;

                // Taken so that this property never reads _tcpSynCl while Connect or Dispose is
                // replacing it.
                _mutex.WaitOne();
                try
                {
                    if (_tcpSynCl != null)
                        res = _tcpSynCl.Connected;
                }
                catch
                { }
                _mutex.ReleaseMutex();

                return res;
            }
        }

        public delegate void ReceiveEventHandler(byte[] msg);
        public delegate void SendEventHandler(byte[] msg);

        /// <summary>
        /// Raised on the calling thread while the mutex is held, with a copy holding exactly the
        /// bytes received. A slow handler therefore delays every other thread's request.
        /// </summary>
        public event ReceiveEventHandler OnReceive;
        /// <summary>
        /// Raised with the request bytes, and only after Send reported that it had accepted all of
        /// them.
        /// </summary>
        public event SendEventHandler OnSend;

        #region ModBusTCP Protocol functions

        /// <summary>
        /// Read Coil
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="coilsToRead"></param>
        /// <returns></returns>
        public bool[] ReadCoils(int transactionId, int slaveId, int address, int coilsToRead)
        {
            // Every public request method follows this pattern. The private worker catches all
            // exceptions and returns null or false, so ReleaseMutex is always reached and the lock
            // covers the whole send-and-receive exchange.
            _mutex.WaitOne();
            var result = _ReadCoils(transactionId, slaveId, address, coilsToRead);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Returns null when there is no connected socket, when a send is partial, when the reply
        /// is empty, when parsing fails or when anything throws.
        /// </summary>
        private bool[] _ReadCoils(int transactionId, int slaveId, int address, int coilsToRead)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return null;

                // Drained before sending, so bytes left over from an earlier late reply are not
                // read as the reply to this request.
                PurgeReadBuffer();

                var msg = new Request_ReadCoils();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Coils = new bool[coilsToRead];

                var msgBytes = msg.ToBytes();
                // Send may accept fewer bytes than given. In that case the request is abandoned
                // before any reply is read.
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return null;

                if (OnSend != null)
                    OnSend(msgBytes);

                // The buffer size caps a reply at 1024 bytes.
                var buff = new byte[1024];
                // A reply split over packets is reassembled using the length in its header.
                var size = ReceiveReply(buff);

                // A size of 0 means the peer closed the connection without replying.
                if (size > 0)
                {
                    // Copied to the exact size, so OnReceive handlers do not see the unused tail
                    // of the 1024-byte buffer.
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_ReadCoils();
                    res.Coils = new bool[coilsToRead];

                    if (res.FromBytes(buff))
                    {
                        return res.Coils;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Read One Coil
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool ReadCoil(int transactionId, int slaveId, int address)
        {
            // Unlike ReadCoils, this throws SystemException on any failure, including when not
            // connected. The lock is taken inside ReadCoils.
            var coils = ReadCoils(transactionId, slaveId, address, 1);
            if (coils != null)
                return coils[0];
            else
                throw new SystemException("ReadCoils error");
        }


        /// <summary>
        /// Write Coil
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="coil"></param>
        /// <returns></returns>
        public bool WriteCoil(int transactionId, int slaveId, int address, bool coil)
        {
            _mutex.WaitOne();
            var result = _WriteCoil(transactionId, slaveId, address, coil);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same sequence as _ReadCoils. Here, true means only that
        /// Response_WriteCoil.FromBytes accepted the reply.
        /// </summary>
        private bool _WriteCoil(int transactionId, int slaveId, int address, bool coil)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return false;

                PurgeReadBuffer();

                var msg = new Request_WriteCoil();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Coil = coil;

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return false;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                var size = ReceiveReply(buff);

                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_WriteCoil();
                    if (res.FromBytes(buff))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Write Multiple Coils
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="coils"></param>
        /// <returns></returns>
        public bool WriteCoils(int transactionId, int slaveId, int address, bool[] coils)
        {
            _mutex.WaitOne();
            var result = _WriteCoils(transactionId, slaveId, address, coils);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same sequence as _WriteCoil. The caller's coils array is handed straight to
        /// the request.
        /// </summary>
        private bool _WriteCoils(int transactionId, int slaveId, int address, bool[] coils)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return false;

                PurgeReadBuffer();

                var msg = new Request_WriteCoils();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Coils = coils;

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return false;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                var size = ReceiveReply(buff);

                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_WriteCoils();
                    if (res.FromBytes(buff))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read Discrete Inputs
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="coilsToRead"></param>
        /// <returns></returns>
        public bool[] ReadDiscreteInputs(int transactionId, int slaveId, int address, int coilsToRead)
        {
            _mutex.WaitOne();
            var result = _ReadDiscreteInputs(transactionId, slaveId, address, coilsToRead);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same steps as _ReadCoils, using the discrete-input request and response
        /// types.
        /// </summary>
        private bool[] _ReadDiscreteInputs(int transactionId, int slaveId, int address, int coilsToRead)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return null;

                PurgeReadBuffer();

                var msg = new Request_ReadDiscreteInputs();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Coils = new bool[coilsToRead];

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return null;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                var size = ReceiveReply(buff);
                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_ReadDiscreteInputs();
                    res.Coils = new bool[coilsToRead];

                    if (res.FromBytes(buff))
                    {
                        return res.Coils;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Read Discrete Input
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool ReadDiscreteInput(int transactionId, int slaveId, int address)
        {
            // Throws SystemException on any failure, in the same way as ReadCoil.
            var coils = ReadDiscreteInputs(transactionId, slaveId, address, 1);
            if (coils != null)
                return coils[0];
            else
                throw new SystemException("ReadDiscreteInputs error");
        }

        /// <summary>
        /// Read Input Registers
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="registersToRead"></param>
        /// <returns></returns>
        public uint[] ReadInputRegisters(int transactionId, int slaveId, int address, int registersToRead)
        {
            _mutex.WaitOne();
            var result = _ReadInputRegisters(transactionId, slaveId, address, registersToRead);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same steps as _ReadCoils. Returns the register values, or null on any
        /// failure.
        /// </summary>
        private uint[] _ReadInputRegisters(int transactionId, int slaveId, int address, int registersToRead)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return null;

                PurgeReadBuffer();

                var msg = new Request_ReadInputRegisters();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                // Request_ReadInputRegisters.ToBytes sends Registers.Length as the count, so only
                // the array length matters here. For example, 10 becomes the count in bytes 10–11
                // of the request.
                msg.Registers = new uint[registersToRead];

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return null;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                // Replies longer than 1024 bytes are truncated by this receive.
                var size = ReceiveReply(buff);

                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_ReadInputRegisters();
                    // Response_ReadInputRegisters.FromBytes replaces this array with one sized
                    // from the reply's byte count. The returned length therefore follows the
                    // reply: a byte count of 4 yields 2 values, whatever registersToRead was.
                    res.Registers = new uint[registersToRead];

                    if (res.FromBytes(buff))
                    {
                        return res.Registers;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Read Holding Registers
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="registersToRead"></param>
        /// <returns></returns>
        public uint[] ReadHoldingRegisters(int transactionId, int slaveId, int address, int registersToRead)
        {
            _mutex.WaitOne();
            var result = _ReadHoldingRegisters(transactionId, slaveId, address, registersToRead);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same steps as _ReadInputRegisters, using the holding-register request and
        /// response types.
        /// </summary>
        private uint[] _ReadHoldingRegisters(int transactionId, int slaveId, int address, int registersToRead)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return null;

                PurgeReadBuffer();

                var msg = new Request_ReadHoldingRegisters();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Registers = new uint[registersToRead];

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return null;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                var size = ReceiveReply(buff);

                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_ReadHoldingRegisters();
                    res.Registers = new uint[registersToRead];

                    if (res.FromBytes(buff))
                    {
                        return res.Registers;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Write Register
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="register"></param>
        /// <returns></returns>
        public bool WriteRegister(int transactionId, int slaveId, int address, uint register)
        {
            _mutex.WaitOne();
            var result = _WriteRegister(transactionId, slaveId, address, register);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Request_WriteRegister.ToBytes sends only the low 16 bits of register. For example,
        /// 0x12345 goes out as 0x2345.
        /// </summary>
        private bool _WriteRegister(int transactionId, int slaveId, int address, uint register)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return false;

                PurgeReadBuffer();

                var msg = new Request_WriteRegister();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Register = register;

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return false;

                if (OnSend != null)
                    OnSend(msgBytes);

                byte[] buff = new byte[1024];
                int size = ReceiveReply(buff);

                if (size > 0)
                {
                    byte[] rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_WriteRegister();
                    // Response_WriteRegister.FromBytes fails only on a different function byte.
                    // True here means the reply carried the single-register function code, and the
                    // echoed address and value are not returned.
                    if (res.FromBytes(buff))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write Registers
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="slaveId"></param>
        /// <param name="address"></param>
        /// <param name="registers"></param>
        /// <returns></returns>
        public bool WriteRegisters(int transactionId, int slaveId, int address, uint[] registers)
        {
            _mutex.WaitOne();
            var result = _WriteRegisters(transactionId, slaveId, address, registers);
            _mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// Follows the same sequence as _WriteRegister. Request_WriteRegisters.ToBytes sends all
        /// registers, two bytes each.
        /// </summary>
        private bool _WriteRegisters(int transactionId, int slaveId, int address, uint[] registers)
        {
            try
            {
                if ((_tcpSynCl == null) || !_tcpSynCl.Connected)
                    return false;

                PurgeReadBuffer();

                var msg = new Request_WriteRegisters();
                msg.TransactionId = transactionId;
                msg.SlaveId = slaveId;
                msg.Address = address;
                msg.Registers = registers;

                var msgBytes = msg.ToBytes();
                var n = _tcpSynCl.Send(msgBytes, 0, msgBytes.Length, SocketFlags.None);

                if (n != msgBytes.Length)
                    return false;

                if (OnSend != null)
                    OnSend(msgBytes);

                var buff = new byte[1024];
                var size = ReceiveReply(buff);

                if (size > 0)
                {
                    var rxBuff = new byte[size];
                    Buffer.BlockCopy(buff, 0, rxBuff, 0, size);

                    if (OnReceive != null)
                        OnReceive(rxBuff);

                    var res = new Response_WriteRegisters();
                    // Response_WriteRegisters.FromBytes fails only on a different function byte.
                    // The written count it parses is not returned.
                    if (res.FromBytes(buff))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Sets _tcpSynCl to null whether or not the socket was connected, so the next Connect
        /// builds a fresh socket. The instance stays usable after this call.
        /// </summary>
        public void Dispose()
        {
            _mutex.WaitOne();
            try
            {
                if (_tcpSynCl != null)
                {
                    if (_tcpSynCl.Connected)
                    {
                        try
                        { _tcpSynCl.Shutdown(SocketShutdown.Both); }
                        catch
                        { }

                        _tcpSynCl.Dispose();
                        _tcpSynCl.Close();
                    }
                    _tcpSynCl = null;
                }
            }
            catch
            { }
            _mutex.ReleaseMutex();
        }

        /// <summary>
        /// Runs under the lock before each send. It drops the receive timeout to 1 ms and discards
        /// incoming bytes in 1024-byte chunks. Once nothing arrives within 1 ms, Receive throws and
        /// the catch puts the receive timeout back to _timeoutMSec.
        /// </summary>
        private void PurgeReadBuffer()
        {
            if ((_tcpSynCl != null) && _tcpSynCl.Connected)
            {
                try
                {
                    _tcpSynCl.ReceiveTimeout = 1;
                    var dummy = new byte[(1024)];
                    // Each pass discards whatever arrived. The loop ends when a Receive times out
                    // or returns 0.
                    while (_tcpSynCl.Receive(dummy, 0, dummy.Length, SocketFlags.None) != 0)
                    { }
                }
                catch
                {
                    _tcpSynCl.ReceiveTimeout = _timeoutMSec;
                }
            }
        }

        /// <summary>
        /// Receives until the whole reply given by the MBAP length field is in the buffer.
        /// </summary>
        private int ReceiveReply(byte[] buff)
        {
            // Called only after a full send, under the lock. A timeout here throws, and the caller
            // turns that into null or false.
            var size = _tcpSynCl.Receive(buff, 0, buff.Length, SocketFlags.None);
            // Bytes 4–5 of the header give, big-endian, the number of bytes after the 6-byte
            // header, so the frame is complete at 6 plus that value. For example, a reply for 2
            // input registers has length 7, so 13 bytes are needed. If the first Receive returned
            // 9, one more pass fetches the last 4. The loop also stops when the 1024-byte buffer
            // is full.
            while (size > 0 && size < buff.Length && (size < 6 || size < 6 + ((buff[4] << 8) | buff[5])))
            {
                var n = _tcpSynCl.Receive(buff, size, buff.Length - size, SocketFlags.None);
                // A return of 0 means the peer closed the connection. The bytes gathered so far
                // are returned for the caller to parse.
                if (n == 0)
                    break;
                size += n;
            }
            return size;
        }
    }


}
