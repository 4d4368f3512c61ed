using System;

namespace AutoSuggestEngine
{
	/// <summary>
	/// A structure containing an entry from the dictionary.
	/// </summary>
	public struct AutoMatch : IComparable<AutoMatch>
	{
		/// <summary>
		/// This defines a score in the dictionary. This is the 
		/// count from the input file.
		/// </summary>
		public int Score;
		/// <summary>
		/// The actual text in the dictionary.
		/// </summary>
		public string Text;

		#region IComparable<AutoMatch> Members

		/// <summary>
		/// Reverses the comparison so that List.Sort puts the highest score first; entries with
		/// equal scores keep no guaranteed order.
		/// </summary>
		public int CompareTo(AutoMatch am )
		{
			// sort in reverse
			return am.Score.CompareTo(this.Score);
		}

		#endregion
	}
}
