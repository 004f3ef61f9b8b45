using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// String parser specific for RecordingSequencePath and ArchiveSequencePath
	/// </summary>
	public class SequencePath
	{
		public string _sequencePath;
		public List<string> listPath;

		/// <summary>
		/// Create a SequencePath object from a string
		/// </summary>
		/// <param name="sequencePath"></param>
		public SequencePath(string sequencePath)
		{
			this._sequencePath = sequencePath;

			// Runs of spaces produce empty entries, which ToString passes on and rejoins.
			string[] arrPath = _sequencePath.Trim().Split(' ');
			listPath = new List<string>();
			for(int i = 0; i < arrPath.Length; i++)
				listPath.Add(arrPath[i]);
		}

		/// <summary>
		/// Create a string representation of the list of paths
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string s = "";
			for (int i = 0; i < listPath.Count; i++)
			{
				if (i > 0)
					s += " ";
				// ToString shows server names, not the stored paths, so it cannot be fed back to
				// the constructor.
				s += IO.ExtractServerNameFromNetworkPath(listPath[i]);
			}
			return s;
		}

		/// <summary>
		/// Implements operator == for SequencePath objects
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator ==(SequencePath a, SequencePath b)
		{
			// Two nulls are equal; a single null operand is not equal to anything.
			if (ReferenceEquals(a, b))
				return true;
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return false;
			return a._sequencePath == b._sequencePath;
		}
		
		/// <summary>
		/// Implements operator != for SequencePath objects
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator !=(SequencePath a, SequencePath b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Implements Equals() for a SequencePath object
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			try
			{
				// Any object that is not a SequencePath, or null, gives false through the caught
				// cast.
				return (this._sequencePath == ((SequencePath)obj)._sequencePath);
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			// The hash follows the path string, as equality does.
			return _sequencePath == null ? 0 : _sequencePath.GetHashCode();
		}
	}
}
