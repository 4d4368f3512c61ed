using System;
using System.Collections.Generic;
using System.IO;

namespace AutoSuggestEngine
{
	/// <summary>
    /// This is the Hash dictionary engine. It breaks the inputs into small hashable tokens
    /// which are then treated much like a dictionary.
	/// </summary>
	public class HashEngine : IAutoSuggestEngine
	{
        /// <summary>
        /// Maximum length of a hash key
        /// </summary>
		private int m_maxKeyLength = -1;

        /// <summary>
        /// Maximum number of entries kept for a key shorter than the maximum key length.
        /// </summary>
		private int m_maxExtractions = -1;

        /// <summary>
        /// Maximum number of entries kept for a key of the maximum key length
        /// </summary>
		private int m_maxHistory = -1;
		
        /// <summary>
        /// Like a unigram dictionary
        /// </summary>
		private Dictionary<string, List<AutoMatch>> m_dictPrefix;

        /// <summary>
        /// Like a bigram dictionary
        /// </summary>
		private Dictionary<string, List<AutoMatch>> m_dictInfix;

        /// <summary>
        /// Scheme to get the autosuggest engine encoded. Builds the index
        /// by reading the dictionary file.
        /// </summary>
        /// <param name="filename">The name of the file the dictionary is stored in</param>
        /// <param name="outputDir">The output directory (not used)</param>
        /// <param name="maxKeyLength">Determine of the key size</param>
        /// <param name="maxExtractions">Number of top matches for a prefix match</param>
        /// <param name="maxHistory">Number of top matches for an infixnput match</param>
		public void Encode(string filename, string outputDir, int maxKeyLength, int maxExtractions, int maxHistory)
		{
			m_maxKeyLength = maxKeyLength;
			m_maxExtractions = maxExtractions;
			m_maxHistory = maxHistory;

			m_dictPrefix = new Dictionary<string, List<AutoMatch>>();
			m_dictInfix = new Dictionary<string, List<AutoMatch>>();

			using (StreamReader sr = new StreamReader(filename))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					string[] fields = line.Split('\t');
					if (fields.Length != 2)
						throw new Exception("Error in data file: '" + line + "'");

					AutoMatch automatch = new AutoMatch();
					automatch.Score = Convert.ToInt32(fields[0]);
					automatch.Text = fields[1].Trim();

					// Add prefix match list entries
					string str = automatch.Text;
					// Keys are every prefix of the text of length 0 to m_maxKeyLength, so the
					// empty key lists the first entries of the whole file.
					AddToDict(m_dictPrefix, automatch, str);

					// Add infix match list entries
					int nPos = 0;
					// Each suffix that begins after a space is indexed as an infix, so "good night
					// all" is also found from "night all" and "all".
					while ((nPos = str.IndexOf(' ', nPos)) != -1)
					{
						// Infix result starts at next character after space
						nPos++;
						string str2 = str.Substring(nPos);
						AddToDict(m_dictInfix, automatch, str2);
					}
				}
			}

			// Write the compiled file beside the text file, with the ".hash" extension
			Save(Path.ChangeExtension(filename, ".hash"));
		}

		/// <summary>
		/// Adds to the dictionary.
		/// </summary>
		/// <param name="dict">The dict.</param>
		/// <param name="automatch">The automatch.</param>
		/// <param name="str">The STR.</param>
		private void AddToDict(Dictionary<string, List<AutoMatch>> dict, AutoMatch automatch, string str)
		{
			// Entries are appended in file order, so each list keeps the first entries the file
			// gives for a key; the file has to be sorted by score for these to be the best.
			for (int i = 0; i <= m_maxKeyLength; i++)
			{                
				if (i > str.Length)
				{
					// nothing to add to the dictionary
					return;
				}

				string strKeyEntry = str.Substring(0, i);

				if (!dict.ContainsKey(strKeyEntry))
				{
					dict[strKeyEntry] = new List<AutoMatch>();
				}

				// Keys of full length may hold up to m_maxHistory entries, shorter keys up to
				// m_maxExtractions. Once a list is full, further entries are dropped.
				if ((i == m_maxKeyLength && dict[strKeyEntry].Count < m_maxHistory) ||
					(i < m_maxKeyLength && dict[strKeyEntry].Count < m_maxExtractions))
				{
					dict[strKeyEntry].Add(automatch);
				}
			}
		}

        /// <summary>
        /// Scheme to save a dictionary index to a specified output stream.
        /// </summary>
        /// <param name="filename">Name of file to write the dictionary to</param>
		public void Save(string filename)
		{
			using (Stream stream = File.Open(filename, FileMode.Create))
			{
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					// The layout is the three limits, then the prefix table and then the infix
					// table, each as a key count followed by key, entry count and score/text
					// pairs. Initialize(Stream) reads exactly this order.
					writer.Write(m_maxKeyLength);
					writer.Write(m_maxExtractions);
					writer.Write(m_maxHistory);

					// Write m_DictPrefix table
					writer.Write(m_dictPrefix.Count);
					foreach (KeyValuePair<string, List<AutoMatch>> pair in m_dictPrefix)
					{
						// Write key and number of elements
						writer.Write(pair.Key);
						writer.Write(pair.Value.Count);

						foreach (AutoMatch automatch in pair.Value)
						{
							writer.Write(automatch.Score);
							writer.Write(automatch.Text);
						}
					}

					// Write m_DictInfix table
					writer.Write(m_dictInfix.Count);
					foreach (KeyValuePair<string, List<AutoMatch>> pair in m_dictInfix)
					{
						// Write key and number of elements
						writer.Write(pair.Key);
						writer.Write(pair.Value.Count);

						foreach (AutoMatch automatch in pair.Value)
						{
							writer.Write(automatch.Score);
							writer.Write(automatch.Text);
						}
					}
				}
			}
		}

		#region append method

		/// <summary>
		/// Inserts the element.
		/// </summary>
		/// <param name="strElement">The STR element.</param>
		/// <param name="countElement">The count element.</param>
		public void InsertElement(string strElement, int countElement)
		{
			AutoMatch automatch = new AutoMatch();
			automatch.Score = countElement;
			automatch.Text = strElement.Trim() ;

			// removing similar string from the dictionary
			RemoveInDict(m_dictPrefix, automatch, automatch.Text);
			// Insert entry in position 0
			InsertInDict(m_dictPrefix, automatch, automatch.Text);

			// Add infix match entries
			int nOffset = 0;
			while ((nOffset = automatch.Text.IndexOf(' ', nOffset)) != -1)
			{
				nOffset++;
				string str = automatch.Text.Substring(nOffset);

				// infix Dictinary removal
				RemoveInDict(m_dictInfix, automatch, str);
				// Insert entry in postion 0
				InsertInDict(m_dictInfix, automatch, str);
			}
		}

		/// <summary>
		/// Removes the in dict.
		/// </summary>
		/// <param name="dict">The dict.</param>
		/// <param name="automatch">The automatch.</param>
		/// <param name="str">The STR.</param>
		private void RemoveInDict(Dictionary<string, List<AutoMatch>> dict, AutoMatch automatch, string str)
		{
			for (int i = 0; i <= m_maxKeyLength; i++)
			{
				if (i > str.Length)
				{
					// nothing to remove from the dictionary
					return;
				}

				string strKeyEntry = str.Substring(0, i);
				List<AutoMatch> existingList = null;
				if (dict.TryGetValue(strKeyEntry, out existingList))
				{
					for (int j = existingList.Count - 1; j >= 0; j--)
					{
						if (existingList[j].Text == automatch.Text)
						{
							existingList.RemoveAt(j);
						}
					}
				}
			}
		}

		/// <summary>
		/// Inserts the in dict.
		/// </summary>
		/// <param name="dict">The dict.</param>
		/// <param name="automatch">The automatch.</param>
		/// <param name="str">The STR.</param>
		private void InsertInDict(Dictionary<string, List<AutoMatch>> dict, AutoMatch automatch, string str)
		{
			// Unlike AddToDict, new entries go to the front whatever their score, so recent user
			// entries come before older, higher-scored ones until a sort.
			for (int i = 0; i <= m_maxKeyLength; i++)
			{
				if (i > str.Length)
				{
					// nothing to add to the dictionary
					return;
				}

				string strKeyEntry = str.Substring(0, i);
				if (!dict.ContainsKey(strKeyEntry))
				{
					dict[strKeyEntry] = new List<AutoMatch>();
				}
				
                // insert new element in the zero position of the list
                dict[strKeyEntry].Insert(0,automatch);
				// removing extra element depending on the size of the key
				if (i == m_maxKeyLength && dict[strKeyEntry].Count > m_maxHistory)
				{
					// Only the single entry past the limit is removed, which is enough because
					// each insert adds exactly one.
					dict[strKeyEntry].RemoveAt(m_maxHistory);
				}
				else if (i < m_maxKeyLength && dict[strKeyEntry].Count > m_maxExtractions)
				{
					dict[strKeyEntry].RemoveAt(m_maxExtractions);
				}
			}
		}
		#endregion

        /// <summary>
        /// Create the hash table from a byte array.
        /// </summary>
        /// <param name="input">The dictionary data.</param>
		public bool Initialize(byte[] input)
		{
            bool success;

			if (input != null)
			{
				using (MemoryStream stream = new MemoryStream(input))
				{
					success = Initialize(stream);
				}
			}
			else
			{
				return false;
			}

			return success;
		}

        /// <summary>
        /// Create the hash table from the input. 
        /// </summary>
        /// <param name="filename">The hashengine file to read from.</param>
		public bool Initialize(string filename)
		{
            bool success;

			if (File.Exists(filename))
			{
				using (Stream stream = File.Open(filename, FileMode.Open))
				{
					success = Initialize(stream);
				}
			}
			else
			{
				return false;
			}

			return success;
		}

        /// <summary>
        /// The query method. Takes the possible suggestions and scores them based on probability.
        /// </summary>
        /// <param name="strWild">the word string</param>
        /// <param name="cMaxMatches">the max allowed matches</param>
        /// <returns>A list of auto matches</returns>
		public List<AutoMatch> GetMatches(string strWild, uint cMaxMatches)
		{
			if (!strWild.EndsWith("\u001A"))
				throw new Exception("Incorrect query format");
			// Every list is capped at m_maxExtractions or more, so a larger request could not be
			// filled from one key.
			if (cMaxMatches > m_maxExtractions)
				throw new Exception("Too many matches requested");

			List<AutoMatch> listMatches = null;

			if (strWild.StartsWith("\u001A") && strWild != "\u001A")
			{
				// Infix match
				string strToLocate = strWild[1] == ' ' ? strWild.Substring(2, strWild.Length - 3) 
					                                   : strWild.Substring(1, strWild.Length - 2);

				string strKeyWild = strToLocate.Length >= m_maxKeyLength ? strToLocate.Substring(0, m_maxKeyLength) : strToLocate;

				List<AutoMatch> AMs;
				if (m_dictInfix.TryGetValue(strKeyWild, out AMs) == false)
				{
					// No Matches found.
					listMatches = new List<AutoMatch>();
				}
				else
				{
					// Keys shorter than the limit hold exactly the entries with that prefix, so
					// the list is copied as it is; at full key length the entries share only the
					// first m_maxKeyLength characters and have to be checked again.
					if (strToLocate.Length < m_maxKeyLength)
					{
						// if not enough prefix, we can copy entire element of Hash
						listMatches = new List<AutoMatch>(AMs);
						if (listMatches.Count > cMaxMatches)
						{
							listMatches.RemoveRange((int)cMaxMatches, (int)(listMatches.Count - cMaxMatches));
						}
					}
					else
					{
						// else we have to begin the serch in this elements
						listMatches = new List<AutoMatch>();
						foreach (AutoMatch am in AMs)
						{
							if (am.Text.IndexOf(strToLocate) != -1)
							{
								listMatches.Add(am);
								if (listMatches.Count == cMaxMatches)
								{
									break;
								}
							}
						}
					}
				}

				// Continue to search for Prefix matches to fill in list
				listMatches.AddRange(this.GetMatches(strWild.Substring(1, strWild.Length - 1), cMaxMatches));
				// order by descending score
				listMatches.Sort();

				if (listMatches.Count > cMaxMatches)
				{
					listMatches.RemoveRange((int)cMaxMatches, listMatches.Count - (int)cMaxMatches);
				}

			}
			else
			{
				// Prefix match
				string strToLocate = strWild.Substring(0, strWild.Length - 1);
				string strKeyWild = strToLocate.Length >= m_maxKeyLength ? strToLocate.Substring(0, m_maxKeyLength) : strToLocate;
				List<AutoMatch> lstCurrMatches = null;

				if (!m_dictPrefix.TryGetValue(strKeyWild, out lstCurrMatches))
					// No Matches found.
					return new List<AutoMatch>();

				if (strToLocate.Length < m_maxKeyLength)
				{
					// if not enough prefix, we can copy entire element of Hash
					listMatches = new List<AutoMatch>(lstCurrMatches);

					// removing extra element
					if (listMatches.Count > cMaxMatches)
					{
						listMatches.RemoveRange((int)cMaxMatches, (int)(listMatches.Count - cMaxMatches));
					}
				}
				else
				{
					// else we have to begin the research in this elements
					listMatches = new List<AutoMatch>();

					foreach (AutoMatch am in lstCurrMatches)
					{
						if (am.Text.StartsWith(strToLocate))
						{
							listMatches.Add(am);
							if (listMatches.Count == cMaxMatches)
								break;
						}
					}
				}
			}

			return listMatches;
		}

        /// <summary>
        /// Scheme to read an input stream in order to populate index.
        /// </summary>
        /// <param name="input">The input stream from which the dictionary is read</param>
        /// <returns>True on success; throws if the stream is null or incorrectly formatted</returns>
		private bool Initialize(Stream input)
		{
			if (input == null)
				throw new ArgumentNullException("input");

			// create a empty dictionary
			if (input.Length == 0)
			{
				// An empty stream starts a new user dictionary with the default limits 2, 10 and
				// 10; this is how a new or empty file still gives a usable engine.
				m_maxKeyLength = 2;
				m_maxExtractions = 10;
				m_maxHistory = 10;

				m_dictPrefix = new Dictionary<string, List<AutoMatch>>();
				m_dictInfix = new Dictionary<string, List<AutoMatch>>();
				return true;
			}

			using (BinaryReader reader = new BinaryReader(input))
			{
				m_maxKeyLength = reader.ReadInt32();
				m_maxExtractions = reader.ReadInt32();
				m_maxHistory = reader.ReadInt32();

				// A history limit smaller than the extraction limit is rejected, because
				// GetMatches checks requests only against m_maxExtractions.
				if (m_maxKeyLength < 0 || m_maxExtractions < 0 || m_maxHistory < 0 ||
					m_maxHistory < m_maxExtractions)
				{
					throw new Exception("Corrupt stream");
				}

				// Read Prefix table
				m_dictPrefix = new Dictionary<string, List<AutoMatch>>();

				int iNumPrefixKeys = reader.ReadInt32();
				for (int i = 0; i < iNumPrefixKeys; i++)
				{
					string str = reader.ReadString();
					int iCount = reader.ReadInt32();
					// Lists that are empty or larger than the limit for their key length are
					// rejected, so a loaded index always keeps the same caps that InsertElement
					// enforces.
					if ((iCount <= 0) ||
						((str.Length < m_maxKeyLength) && iCount > m_maxExtractions) ||
						(iCount > m_maxHistory))
					{
						throw new Exception("Corrupt stream");
					}

					List<AutoMatch> automatches = new List<AutoMatch>();

					for (int j = 0; j < iCount; j++)
					{
						AutoMatch automatch = new AutoMatch();
						automatch.Score = reader.ReadInt32();
						automatch.Text = reader.ReadString();

						automatches.Add(automatch);
					}

					m_dictPrefix[str] = new List<AutoMatch>(automatches);
				}

				// Read Infix table
				m_dictInfix = new Dictionary<string, List<AutoMatch>>();

				iNumPrefixKeys = reader.ReadInt32();
				for (int i = 0; i < iNumPrefixKeys; i++)
				{
					string str = reader.ReadString();
					int iCount = reader.ReadInt32();
					if ((iCount <= 0) ||
						((str.Length < m_maxKeyLength) && iCount > m_maxExtractions) ||
						(iCount > m_maxHistory))
					{
						throw new Exception("Corrupted stream");
					}

					List<AutoMatch> automatches = new List<AutoMatch>();

					for (int j = 0; j < iCount; j++)
					{
						AutoMatch am = new AutoMatch();
						am.Score = reader.ReadInt32();
						am.Text = reader.ReadString();

						automatches.Add(am);
					}

					m_dictInfix[str] = new List<AutoMatch>(automatches);
				}
			}

			return true;
		}

        /// <summary>
        /// Undo the initialize process. Custom dispose method.
        /// </summary>
		public void UnInitialize()
		{
			//**Clear hash table
			if (m_dictPrefix != null)
			{
				m_dictPrefix.Clear();
			}

			if (m_dictInfix != null)
			{
				m_dictInfix.Clear();
			}
		}
	}
}
