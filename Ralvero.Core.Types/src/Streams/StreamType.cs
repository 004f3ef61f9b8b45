using System;

namespace Ralvero.Core.Types.Streams
{
	/// <summary>
	/// Use of a stream. The text form is the enum name, for example "LIVE"; the string constructor
	/// ignores case and reads anything unknown (or null) as NONE. Equality compares the value.
	/// </summary>
	public class StreamType
	{
		public enum TYPE { LIVE, CYCLICAL, SEQUENCE, RECORDING, ANALYTIC, NONE }

		public TYPE _type = TYPE.NONE;

		public static StreamType LIVE() { return new StreamType(TYPE.LIVE); }
		public static StreamType CYCLICAL() { return new StreamType(TYPE.CYCLICAL); }
		public static StreamType SEQUENCE() { return new StreamType(TYPE.SEQUENCE); }
		public static StreamType RECORDING() { return new StreamType(TYPE.RECORDING); }
		public static StreamType ANALYTIC() { return new StreamType(TYPE.ANALYTIC); }
		public static StreamType NONE() { return new StreamType(TYPE.NONE); }

		public StreamType()
		{
		}

		public StreamType(TYPE type)
		{
			_type = type;
		}

		public StreamType(string type)
		{
			if (!Enum.TryParse(type, true, out _type) || !Enum.IsDefined(typeof(TYPE), _type))
				_type = TYPE.NONE;
		}

		public static bool operator ==(StreamType a, StreamType b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a._type == b._type;
		}

		public static bool operator !=(StreamType a, StreamType b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			StreamType other = obj as StreamType;
			return (object)other != null && other._type == _type;
		}

		public override int GetHashCode()
		{
			return _type.GetHashCode();
		}

		public override string ToString()
		{
			return _type.ToString();
		}
	}
}
