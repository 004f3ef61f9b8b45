/*
 * Wraps the PROTOCOL enum in a reference type that compares by value, so stream settings can test
 * protocols with == and build them through the named factory methods. Each factory call returns a
 * new instance, so comparisons depend on the overloaded operators and not on reference identity.
 */
using System;

namespace Ralvero.Core.Types.Streams
{
	/// <summary>
	/// Transport of a stream. The text form is the enum name; the string constructor ignores case
	/// and reads anything unknown (or null) as NONE. Equality compares the value.
	/// </summary>
	public class StreamProtocol
	{
		public enum PROTOCOL { RTSP, HTTP, RALVERO, BOSCH, VWUDP, NONE }

		/// <summary>
		/// Public and mutable, so changing it changes both equality and the hash of an instance
		/// already held elsewhere.
		/// </summary>
		public PROTOCOL _protocol = PROTOCOL.NONE;

		public static StreamProtocol RTSP() { return new StreamProtocol(PROTOCOL.RTSP); }
		public static StreamProtocol HTTP() { return new StreamProtocol(PROTOCOL.HTTP); }
		public static StreamProtocol RALVERO() { return new StreamProtocol(PROTOCOL.RALVERO); }
		public static StreamProtocol BOSCH() { return new StreamProtocol(PROTOCOL.BOSCH); }
		public static StreamProtocol VWUDP() { return new StreamProtocol(PROTOCOL.VWUDP); }
		public static StreamProtocol NONE() { return new StreamProtocol(PROTOCOL.NONE); }

		public StreamProtocol()
		{
		}

		public StreamProtocol(PROTOCOL protocol)
		{
			_protocol = protocol;
		}

		public StreamProtocol(string protocol)
		{
			// Enum.TryParse also accepts numeric text: "1" becomes HTTP, while "9" parses but
			// fails IsDefined and becomes NONE.
			if (!Enum.TryParse(protocol, true, out _protocol) || !Enum.IsDefined(typeof(PROTOCOL), _protocol))
				_protocol = PROTOCOL.NONE;
		}

		public static bool operator ==(StreamProtocol a, StreamProtocol b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a._protocol == b._protocol;
		}

		public static bool operator !=(StreamProtocol a, StreamProtocol b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			StreamProtocol other = obj as StreamProtocol;
			return (object)other != null && other._protocol == _protocol;
		}

		public override int GetHashCode()
		{
			return _protocol.GetHashCode();
		}

		public override string ToString()
		{
			return _protocol.ToString();
		}
	}
}
