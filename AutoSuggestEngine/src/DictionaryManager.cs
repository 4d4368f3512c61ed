using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AutoSuggestEngine
{
	/// <summary>
	/// Manges the access to and configuration of the dictionaries.
	/// </summary>
	public class DictionaryManager : IDisposable
	{
		/// <summary>
		/// non backoff indicator
		/// </summary>
		public const char NonBackoffResult = '0';

		/// <summary>
		/// backoff indicator
		/// </summary>
		public const char BackoffResult = '1';

		#region Variables

		/// <summary>
		/// Singleton instance for the manager
		/// </summary>
		private static readonly DictionaryManager instance = new DictionaryManager();

		/// <summary>
		/// Lock sync object to avoid double locking
		/// </summary>
		private static object synchronization = new object();

		/// <summary>
		/// Singleton Strategy instance
		/// </summary>
		public static IDictionaryStrategy strategyInstance;

        /// <summary>
        /// Local member that points the executable path (not the app path).
        /// </summary>
		private string dictionaryPath;

        /// <summary>
        /// The collection of autosuggest engines.  Maintained as a local member
        /// to prevent IO.
        /// </summary>
		private Dictionary<byte, IAutoSuggestEngine> autoSuggestEngines;

        /// <summary>
        /// Local member used only for dispose statements.
        /// </summary>
		private static bool hasBeenDisposed = false;

        /// <summary>
        /// Local member caching the appfolder
        /// </summary>
		private static string appFolder = null;
		#endregion

		/// <summary>
		/// Clear mode on dictionaries
		/// </summary>
		public enum ClearMode
		{
			/// <summary>
			/// Indicates to save dictionary to file before clear
			/// </summary>
			SaveBeforeClear,
			/// <summary>
			/// indicates to save dictionary to file after clear
			/// </summary>
			SaveAfterClear,
			/// <summary>
			/// indicates to clear without saving
			/// </summary>
			DontSave
		}

		#region Public methods

		/// <summary>
        /// Public accessor for singleton <see cref="DictionaryManager"/> instance.
		/// </summary>
		/// <returns>A reference to the <see cref="DictionaryManager"/> instance.</returns>
		public static DictionaryManager GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// Construct the singleton DictionaryMananger instance and implement a strategy for 
		/// the singleton instance.
		/// </summary>
		/// <param name="strategy">A strategy type <see cref="IDictionaryStrategy"/> to configure
		/// the <see cref="DictionaryManager"/>.</param>
		/// <returns> A reference to the <see cref="DictionaryManager"/> singleton.</returns>
		public static DictionaryManager GetInstance(IDictionaryStrategy strategy)
		{
			// The first call that supplies a strategy installs it and loads the dictionaries;
			// later strategies passed in are ignored and this only returns the existing instance.
			if (strategyInstance == null)
			{
				lock (synchronization)
				{
					if (strategyInstance == null)
					{
                        strategyInstance = strategy;
						// The strategy is assigned before loading, because loading reads
						// strategyInstance.DictionaryFilenames back through LoadDictionary.
						strategy.LoadDictionaries(instance);
					}
				}
			}

			return instance;
		}

		/// <summary>
		/// Private constructor
		/// </summary>
		private DictionaryManager()
		{
			this.autoSuggestEngines = new Dictionary<byte, IAutoSuggestEngine>();            
            this.dictionaryPath = GetAppFolder() ;
		}

		public void ReloadDictionary(byte dictionaryId)
		{
            // Throws if no strategy has been set yet, or if the id has no file name in the
            // strategy.
            LoadDictionary(dictionaryId, strategyInstance.DictionaryFilenames[dictionaryId]);
		}

		/// <summary>
		/// Reload the requested dictionary..
		/// </summary>
		public void ReloadDictionary(byte dictionaryId, byte[] data)
		{
            LoadDictionary(dictionaryId, data );
		}

		/// <summary>
        /// Static accessor to the application's base directory.
		/// </summary>
        /// <returns>The application base directory where files are loaded and stored.</returns>
		public static string GetAppFolder()
		{
            if (string.IsNullOrEmpty(appFolder))
            {
                // The result is cached after the first call; CodeBase is the assembly's location,
                // so this is the folder the dictionaries are read from and saved to.
                appFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            }

			return appFolder;
		}

		/// <summary>
		/// Unloads the dictionary.
		/// </summary>
		/// <param name="dictionaryId">The dictionary id.</param>
		public void UnloadDictionary(byte dictionaryId)
		{
			lock (this.autoSuggestEngines)
			{
				if (this.autoSuggestEngines.ContainsKey(dictionaryId))
				{
					this.autoSuggestEngines.Remove(dictionaryId);
				}
			}
		}   

		/// <summary>
        /// Clears all entries of the requested dictionary.
		/// </summary>
        /// <param name="dictionaryId">Dictionary id.</param>
        /// <param name="clearMode">Indicates whether the dictionary should be saved 
        /// before,after or not at all </param>
		public void ClearHashDictionary(byte dictionaryId, ClearMode clearMode)
		{
			IAutoSuggestEngine engine;
			// An unknown id is ignored; the save path is built the same way as in Close.
			if (this.autoSuggestEngines.TryGetValue(dictionaryId, out engine))
			{
				StringBuilder sb = new StringBuilder(this.dictionaryPath);
				sb.Append("\\").Append(strategyInstance.DictionaryFilenames[dictionaryId]);
				// clear dictionary
				switch (clearMode)
				{
					case ClearMode.SaveAfterClear:
						{
							// Clearing first means the saved file holds an index with empty
							// tables, while the key limits are kept.
							engine.UnInitialize();
							engine.Save(sb.ToString());
						}
						break;
					case ClearMode.SaveBeforeClear:
						{
							engine.Save(sb.ToString());
							engine.UnInitialize();
						}
						break;
					default:
						{
							engine.UnInitialize();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Throws an ArgumentException if the argument is null.
		/// </summary>
		/// <param name="name">Name of the argument, to include in the exception.</param>
		/// <param name="argument">Argument being checked for nullity. </param>
		/// <exception cref="ArgumentNullException">If <paramref name="argument"/> is null</exception>
		public static void ValidateArgument(string name, object argument)
		{
			if (argument == null)
				throw new ArgumentNullException(name);
		}

		/// <summary>
        /// Loads a dictionary from a byte stream.
		/// </summary>
		/// <param name="dictionaryId">Dictionary identifier.</param>
		/// <param name="input">Stream to read dictionary from.</param>
		/// <exception cref="ArgumentException">If <paramref name="dictionaryId"/> is not
		/// a supported dictionary.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="input"/> is null</exception>
		public void LoadDictionary(byte dictionaryId, byte[] input)
		{
			// A byte is never null, so this check always passes; only the input check can throw.
			ValidateArgument("dictionaryId", dictionaryId);
			ValidateArgument("input", input);

			// Only ids that have a file name in the strategy are accepted, because the file name's
			// extension decides which engine type is built.
			if (!strategyInstance.DictionaryFilenames.ContainsKey(dictionaryId))
			{
				throw new ArgumentException(
					string.Format(CultureInfo.InvariantCulture,
					"The requested dictionary is not supported ('{0}')",
					dictionaryId.ToString()), "dictionaryId");
			}

			IAutoSuggestEngine engine = null;
			lock (autoSuggestEngines )
			{
				try
				{
					// An engine that already exists is cleared and filled again in place, so
					// callers holding it see the new data.
					if (autoSuggestEngines.ContainsKey(dictionaryId))
					{
						engine = autoSuggestEngines[dictionaryId];
                        if(engine != null)
                            engine.UnInitialize();
					}
					else
					{
						string filename = strategyInstance.DictionaryFilenames[dictionaryId];
						// Only the extensions ".hash" and ".wild" are recognised; any other file
						// name leaves no engine and loads nothing.
						if (filename.EndsWith(".hash"))
						{
							engine = new HashEngine();
							autoSuggestEngines.Add(dictionaryId, engine);
						}
						else if (filename.EndsWith(".wild"))
						{
							engine = new WildEngine();
							autoSuggestEngines.Add(dictionaryId, engine);
						}
						else
							return;
					}

					// Any exception while filling the engine removes it from the collection, so
					// later queries for this id return no matches instead of failing.
					engine.Initialize(input);
				}
				catch (Exception)
				{
                    // This may be caused by IO or threading errors; the failed engine
                    // is removed from the autoSuggestEngines collection.
					if (autoSuggestEngines.ContainsKey(dictionaryId))
						autoSuggestEngines.Remove(dictionaryId);
				}
			}
		}

		/// <summary>
		/// Loads a dictionary from a file.
		/// </summary>
		/// <param name="dictionaryId">Dictionary identifier.</param>
		/// <param name="fileName">File to read dictionary from.</param>
		public void LoadDictionary(byte dictionaryId, string fileName)
		{
			// we have only 7 dictionaries
			if (dictionaryId > 6 || dictionaryId < 0)
				return;
			try
			{
				FileInfo info = new FileInfo(Path.Combine(GetAppFolder(), fileName));
				// A file that exists and is read-only is skipped and nothing is loaded for this
				// id.
				if (info.Exists && (info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					return;

				DirectoryInfo dir = info.Directory;
				if (!dir.Exists)
					dir.Create();

				// OpenOrCreate makes an empty file when none exists; HashEngine reads zero bytes
				// as a new empty dictionary.
				using (FileStream fs = new FileStream(info.FullName, FileMode.OpenOrCreate, FileAccess.Read))
				{
					using (BinaryReader reader = new BinaryReader(fs))
					{
						LoadDictionary(dictionaryId, reader.ReadBytes((int)fs.Length));
					}
				}
			}
			catch (FileNotFoundException)
			{
				//We ignore not found ones
			}
			catch (IOException)
			{
			}
		}

		/// <summary>
		/// Gets the specified matches.
		/// </summary>
		/// <param name="query">The query.</param>
        public void GetMatchesWithStrategy(string query)
		{
            if (strategyInstance != null)
            {
                // Every id the strategy names is asked; an id with no loaded engine simply
                // returns no matches.
                foreach (byte dictionaryId in strategyInstance.DictionaryFilenames.Keys)
                {
                    List<string> matches = GetMatches(query, dictionaryId,
                          DictionaryStrategyInterleave.SourceToMaxSize[dictionaryId],
                              DictionaryStrategyInterleave.sourceToBackoff[dictionaryId],
                                  DictionaryStrategyInterleave.sourceToInfix[dictionaryId],
                                      strategyInstance.PrependDictionaryId,
                                          strategyInstance.PrependBackoffIndicator);

                    strategyInstance.AddEntries(matches, dictionaryId);
                }                
            }
		}

		/// <summary>
		/// Gets the specified matches.
		/// </summary>
		/// <param name="dictionaryId">Id of dictionary to perform query on</param>
		/// <param name="query">The query.</param>
		/// <param name="numMaxMatches">The num max matches.</param>
        /// <param name="prependDictionaryId">Whether or not to save the dictionary id in results</param>
        /// <param name="prependBackoffIndicator">Whether or not to save the backoff indicator in results</param>
        /// <returns>A list of string results</returns>
		public List<string> GetMatches(string query, byte dictionaryId, byte numMaxMatches, bool withBackoff, bool withAnyMatch, bool prependDictionaryId, bool prependBackoffIndicator)
		{
			List<string> suggestions = new List<string>();

			if (!this.autoSuggestEngines.ContainsKey(dictionaryId))
			{
				return suggestions;
			}

			// Collapses runs of white space to one space and removes leading space. Trailing space
			// is kept, because it means the last word is complete.
			query = removeExtraWhiteSpaces(query).TrimStart();
            
			List<AutoMatch> arrMatches;

			uint cMaxMatches = Convert.ToUInt32(numMaxMatches);
			string strWild;

			// The suffix (char)26 marks a prefix query; adding a leading (char)26 as well asks for
			// an infix match anywhere after a space.
			if (!withAnyMatch)
			{
				strWild = query + (char)26;
			}
			else
			{
				strWild = (char)26 + query + (char)26;
			}

			IAutoSuggestEngine autoSuggestEngine = this.autoSuggestEngines[dictionaryId];
			// HashEngine throws if more matches are asked for than its per-key limit.
			arrMatches = autoSuggestEngine.GetMatches(strWild, cMaxMatches);

            StringBuilder matchStrBuilder = new StringBuilder();                        
            
            //** Build matches and copy to suggestions
            for (int i = 0; i < arrMatches.Count; i++)
            {
                if (prependBackoffIndicator)
                {
                    matchStrBuilder.Append(NonBackoffResult);
                }

                if (prependDictionaryId)
                {
                    // A byte appends as its decimal digits, so ids from 10 up would take two
                    // characters and break the fixed-width offset used by isRedundantSuggestion.
                    matchStrBuilder.Append(dictionaryId);
                }
                
                matchStrBuilder.Append(arrMatches[i].Text.Trim());

                suggestions.Add(matchStrBuilder.ToString());

                // The builder is emptied and reused for the next result.
                matchStrBuilder.Remove(0, matchStrBuilder.Length);
            }

            // Backoff runs only when the exact query found too few results. It fills the remaining
            // places, and results already in the list are kept ahead of it.
            if (suggestions.Count < numMaxMatches)
            {
                if (withBackoff)
                {
                    List<string> backoffCombinations = generateBackoff(query);

                    for (int i = 0; i < backoffCombinations.Count; i++)
                    {
                        List<AutoMatch> backoffMatches = autoSuggestEngine.GetMatches(backoffCombinations[i] + (char)26, cMaxMatches);
                        addBackoffSuggestions(backoffMatches, suggestions, query, numMaxMatches, dictionaryId, prependDictionaryId
                                              , prependBackoffIndicator);
                        // Stops once the list is full; addBackoffSuggestions never adds more than
                        // numMaxMatches.
                        if (suggestions.Count == numMaxMatches)
                            break;
                    }
                }
            }
			return suggestions;
		}
		
		/// <summary>
		/// Adds the backoff suggestions to the list of suggestions.
		/// </summary>
		/// <param name="backoffMatches">The backoff matches.</param>
		/// <param name="listSuggestions">The list of suggestions.</param>
		/// <param name="query">the original query (OQ)</param>
		void addBackoffSuggestions(List<AutoMatch> backoffMatches, List<string> listSuggestions, string query, int numMaxMatches, byte dictionaryId
                                   , bool prependDictionaryId, bool prependBackoffIndicator)
		{
			for (int i = 0; i < backoffMatches.Count; i++)
			{
				if (listSuggestions.Count == numMaxMatches)
					break;

				string rawMatch = backoffMatches[i].Text.Trim();
				// The match is turned back into the user's full text. An empty result means no
				// word in the match fits the last typed word.
				string suggestion = createSuggestionFromBackoff(query, rawMatch);            

                //Make sure we check the buildsuggestion - it may be a repeat word i.e. "the the".
				if (!string.IsNullOrEmpty(suggestion) && !isRedundantSuggestion(prependDictionaryId
                                                       , prependBackoffIndicator, listSuggestions, suggestion))
				{                    
                    StringBuilder suggestionBuilder = new StringBuilder();

					if (prependBackoffIndicator)
					{
						suggestionBuilder.Append(BackoffResult);
					}

					if (prependDictionaryId)
					{
						suggestionBuilder.Append(dictionaryId);
					}

					suggestionBuilder.Append(suggestion);
					listSuggestions.Add(suggestionBuilder.ToString());                    
				}
			}
		}

		/// <summary>
		/// Does this suggestion already exist?
		/// </summary>
		/// <param name="prependDictionaryId">Whether suggestions carry the dictionary id</param>
		/// <param name="prependBackoffIndicator">Whether suggestions carry the backoff indicator</param>
		/// <param name="listSuggestions">The existing suggestions</param>
		/// <param name="suggestion">The suggestion to check</param>
		/// <returns>True if the suggestion is already in the list</returns>
		private bool isRedundantSuggestion(bool prependDictionaryId
                                           , bool prependBackoffIndicator, List<string> listSuggestions, string suggestion)
		{
			int firstSuggestedLetter = 0;

			if (prependDictionaryId)
			{
				firstSuggestedLetter++;
			}

			if (prependBackoffIndicator)
			{
				firstSuggestedLetter++;
			}

			for (int i = 0; i < listSuggestions.Count; i++)
			{
				// Removes the one-character prefixes before comparing, so the same text found once
				// by a direct search and once by backoff is only listed once.
				if (listSuggestions[i].Substring(firstSuggestedLetter).Equals(suggestion))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Builds the suggestion.
		/// </summary>
		/// <param name="query">The query.</param>
		/// <param name="backoffMatch">The backoff match.</param>
		/// <returns>Composed suggestion</returns>
		private string createSuggestionFromBackoff(string query, string backoffMatch)
		{
			backoffMatch = backoffMatch.Trim();
			if (query.Equals(""))
			{
				return backoffMatch;
			}

			string trimmedQuery = query.Trim();
			string suggestion;

			char[] ws = { ' ' };
			string[] typedWords = trimmedQuery.Split(ws);
			string queryWord;

			// The trailing space is checked on the untrimmed query; it means the user wants the
			// word that comes after the last typed word.
			if (query.EndsWith(" "))
			{
				queryWord = typedWords[typedWords.Length - 1] + " ";
			}
			else
			{
				queryWord = typedWords[typedWords.Length - 1];
			}

			// Example: for the query "go hom" the match "at home now" gives "home", and the
			// suggestion becomes "go home".
			string backoffWord = getMatchedWordInBackoff(queryWord, backoffMatch);

			if (!backoffWord.Equals(""))
			{
				if (queryWord.EndsWith(" "))
				{
					// The query ends with queryWord, so only that last word is extended.
					suggestion = query + backoffWord;
				}
				else
				{
					if (typedWords.Length > 1)
					{
						typedWords[typedWords.Length - 1] = typedWords[typedWords.Length - 1].Replace(queryWord, backoffWord);
						StringBuilder sb = new StringBuilder();
						for (int i = 0; i < typedWords.Length; i++)
						{
							if (i != 0)
							{
								sb.Append(" ");
							}
							sb.Append(typedWords[i]);
						}
						suggestion = sb.ToString();
					}
					else
					{
						suggestion = query.Replace(queryWord, backoffWord);
					}
				}
				return suggestion;
			}
			return "";
		}

		/// <summary>
		/// Finds and returns the word in the backoff match, 
		/// that has completed the end of the substring.
		/// </summary>
		/// <param name="substring">The substring.</param>
		/// <param name="backoffMatch">The backoff match.</param>
		/// <returns>The matched word, or an empty string if none</returns>
		private string getMatchedWordInBackoff(string substring, string backoffMatch)
		{
			char[] ws = { ' ' };
			string[] words = backoffMatch.Split(ws);
			bool trailingSpace = false;

			if (substring.EndsWith(" "))
			{
				substring = substring.TrimEnd();
				trailingSpace = true;
			}

			for (int i = 0; i < words.Length; i++)
			{
				if (words[i].StartsWith(substring))
				{
					if (!trailingSpace)
					{
						return words[i];
					}
					else
					{
						// With a trailing space the word after the matched one is returned, and it
						// is empty when the match ends there. Example: "the " against "see the
						// cat" gives "cat".
						if (i + 1 <= words.Length - 1)
						{
							return words[i + 1];
						}
						return "";
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Removing the extra whiteSpaces from the querystring.
		/// </summary>
		/// <param name="query">The query.</param>
		/// <returns>The query with runs of white space collapsed to a single space</returns>
		public static string removeExtraWhiteSpaces(string query)
		{
			// \s also matches tabs and newlines, but only runs of two or more are replaced, so a
			// single tab stays as it is.
			return Regex.Replace(query, @"\s{2,}", " ");
		}

		/// <summary>
		/// Converts Old Tumbler backoff list to new
		/// previously exhaustive backoff
		/// </summary>
		/// <param name="query">The query.</param>
		/// <returns>The backoff queries</returns>
		private List<string> generateBackoff(string query)
		{
			// Each word except the last is replaced in turn by the wildcard (its first occurrence,
			// which is the word itself, since the earlier words are gone), giving first a form
			// with the wildcard and then one with the gap removed. The last word alone after a
			// wildcard is added once.
			List<string> backoffResult = new List<string>();

			char[] ws = { ' ' };
			string[] arWords = query.Split(ws);
			string word;

			for (int i = 0; i < arWords.Length; i++)
			{
				if (arWords[i].Length >= 1)
				{
					word = arWords[i];
					if (i < arWords.Length - 1)
					{
						query = new Regex(Regex.Escape(word)).Replace(query, (char)26 + "", 1);
						backoffResult.Add(query);

						// Each later pass works on the already shortened query, so the backoff
						// forms build on one another.
						query = query.Replace((char)26 + " ", "");
						backoffResult.Add((char)26 + query);
					}
					else
					{
						string newBackoff = ((char)26 + word);
						if (!backoffResult.Contains(newBackoff))
						{
							backoffResult.Add(newBackoff);
						}
					}
				}
			}
			return backoffResult;
		}

		/// <summary>
		/// Add a new entry to the hash dictionary
		/// </summary>
		/// <param name="newEntry">the entry text</param>
		/// <param name="dictionaryId">the dictionary ID for this entry. NOTE: This is really the
		/// dictionary index so that HashDictionary is added to both UserAddDictPhrases and UserAddDictWords</param>
		/// <param name="entryCount">the count for how many times this has been selected</param>
		public void AddToDictionary(string newEntry, byte dictionaryId, int entryCount)
		{
			if (this.autoSuggestEngines.ContainsKey(dictionaryId))
			{
				IAutoSuggestEngine engine;
				this.autoSuggestEngines.TryGetValue(dictionaryId, out engine);

				// Only hash dictionaries accept user entries; any other engine type throws, and an
				// id with no engine is ignored.
				HashEngine en = engine as HashEngine;
				if (en != null)
				{
					newEntry = removeExtraWhiteSpaces(newEntry);
					en.InsertElement(newEntry, entryCount);
				}
				else
				{
					throw new Exception("Cannot add entries to Wild formatted dictionaries");
				}
			}
		}

		#endregion      

		#region IDisposable Members

		/// <summary>
		/// Closes the dictionaries and saves the dictionaries to 
		/// the basedir if there is a user entry dictionary.
		/// </summary>
		public void Close()
		{
			lock (this.autoSuggestEngines)
			{
                // Could be null if we disposed before setting the strategy.
                if (strategyInstance != null)
                {
                    // Only the persistable dictionaries are written back, and only when an engine
                    // for them is loaded; all the others are cleared without being saved.
                    for (int i = 0; i < strategyInstance.PersistablDictionaryIds.Count; i++)
                    {
                        byte dictionaryId = strategyInstance.PersistablDictionaryIds[i];
                        IAutoSuggestEngine engine;

                        if (this.autoSuggestEngines.TryGetValue(dictionaryId, out engine))
                        {
                            // have to hash dictionary file named for dictionaryId to
                            // save back to file
                            string path = Path.Combine(this.dictionaryPath, strategyInstance.DictionaryFilenames[dictionaryId]);

                            engine.Save(path);
                        }
                    }
                }

				// close all dictionaries
				foreach (IAutoSuggestEngine engine in this.autoSuggestEngines.Values)
				{
					// Clearing runs after saving, otherwise the saved files would be empty.
					engine.UnInitialize();
				}
			}
		}

        /// <summary>
        /// Closes all opened streams that are attached to the AutoSuggestEngine.
        /// </summary>
		public virtual void Dispose()
		{
			//**Cleanup open streams
			if (!hasBeenDisposed)
			{
				Close();
				// The flag is static, so it covers the single instance; after the first Dispose,
				// later calls and the finalizer do nothing.
				hasBeenDisposed = true;
			}
		}

        /// <summary>
        /// Disposes the resource should it not have been disposed yet.
        /// </summary>
		~DictionaryManager()
		{
			//**Make sure no dangling open streams are present.
			Dispose();
		}

		#endregion
	}
}
