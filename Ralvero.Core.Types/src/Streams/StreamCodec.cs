using System;

namespace Ralvero.Core.Types.Streams
{
	/// <summary>
	/// Video codec of a stream. The text form is the enum name; the string constructor ignores
	/// case, so device names such as "h264" or "mjpeg" are read too. Unknown text gives the
	/// CODEC_COUNT sentinel, which prints as "". Equality compares the value.
	/// </summary>
	public class StreamCodec
	{
		/// <summary>
		/// The numeric values are what Codec and ToInt hand to the native players.
		/// </summary>
		public enum CODEC { H264, MJPEG, VWAVE, AUTO, CODEC_COUNT }

		public CODEC _codec = CODEC.CODEC_COUNT;

		public static StreamCodec H264() { return new StreamCodec(CODEC.H264); }
		public static StreamCodec MJPEG() { return new StreamCodec(CODEC.MJPEG); }
		public static StreamCodec VWAVE() { return new StreamCodec(CODEC.VWAVE); }
		public static StreamCodec AUTO() { return new StreamCodec(CODEC.AUTO); }

		/// <summary>
		/// True for the name of a real codec (H264, MJPEG, VWAVE), whatever its case; AUTO and
		/// unknown names, such as "jpeg", give false.
		/// </summary>
		public static bool SupportedCodec(string codec)
		{
			CODEC c = new StreamCodec(codec)._codec;
			return c != CODEC.AUTO && c != CODEC.CODEC_COUNT;
		}

		public StreamCodec()
		{
		}

		public StreamCodec(CODEC codec)
		{
			_codec = codec;
		}

		public StreamCodec(string codec)
		{
			if (!Enum.TryParse(codec, true, out _codec) || !Enum.IsDefined(typeof(CODEC), _codec))
				_codec = CODEC.CODEC_COUNT;
		}

		public CODEC Codec
		{
			get { return _codec; }
		}

		public int ToInt()
		{
			return (int)_codec;
		}

		public static bool operator ==(StreamCodec a, StreamCodec b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a._codec == b._codec;
		}

		public static bool operator !=(StreamCodec a, StreamCodec b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			StreamCodec other = obj as StreamCodec;
			return (object)other != null && other._codec == _codec;
		}

		public override int GetHashCode()
		{
			return _codec.GetHashCode();
		}

		public override string ToString()
		{
			if (_codec == CODEC.CODEC_COUNT)
				return "";
			return _codec.ToString();
		}
	}
}
