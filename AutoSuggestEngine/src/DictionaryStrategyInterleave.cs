/*
 * Merges dictionary matches from seven suggestion sources into one capped, priority-ordered list,
 * and loads those dictionaries and their seed data into a DictionaryManager. LoadDictionaries must
 * run first, because it stores the manager that LoadAdditionalDictionaries and the Update methods
 * write into. For each query, ResetResults clears the per-priority lists. AddEntries is then
 * called once per dictionary to split its matches into primary and backoff entries.
 * GetSortedPrioritizedEntries lists the primaries in priority order with a per-source cap, then
 * fills any remaining space with backoffs, which last until ResetBackoffs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Microsoft.WindowsMobile.PocketOutlook;


namespace AutoSuggestEngine
{
    public class DictionaryStrategyInterleave : IDictionaryStrategy
    {
        /* static mapping tables */
        static byte[]  sourceToPrio;
        /// <summary>
        /// sourceToPrio maps a SourceName value to its priority, where a lower number comes earlier
        /// in results. prioToSource is its inverse, so prioToSource[sourceToPrio[s]] == s for all
        /// seven sources.
        /// </summary>
        static byte[]  prioToSource;

        /// <summary>
        /// Per-source flag indexed by SourceName value; only Contacts is false.
        /// </summary>
        public readonly static bool[]  sourceToBackoff;

        /// <summary>
        /// Per-source cap on how many primary entries of one source enter the merged list, indexed
        /// by SourceName value.
        /// </summary>
        public static readonly byte[]      SourceToMaxSize;

        /// <summary>
        /// Per-source flag indexed by SourceName value; only Contacts is true.
        /// </summary>
        public readonly static bool[]  sourceToInfix;

        /// <summary>
        /// Source id to dictionary file path, filled once by the static constructor and shared by
        /// all instances.
        /// </summary>
        private static Dictionary<byte, string> dictionaryFilenames;
        /// <summary>
        /// Built on the first read of PersistablDictionaryIds and then shared by all instances.
        /// </summary>
        private static List<byte>               persistableIds;

        /// <summary>
        /// Set by LoadDictionaries; the Update methods use it without a null check, so they need
        /// that call first.
        /// </summary>
        DictionaryManager   manager;

        /// <summary>
        /// Given to the constructor and read by the parameterless UpdateVerticals, which needs it
        /// to be non-null.
        /// </summary>
        string[]            verticals;
        /// <summary>
        /// Only the entries present when UpdateLocalHistory runs, for example during
        /// LoadDictionaries, are added to the dictionary.
        /// </summary>
        public List<string> History;

        /// <summary>
        /// Primary entries of the current query, keyed by priority; SortedList keeps keys
        /// ascending, so index 0 holds the highest priority.
        /// </summary>
        SortedList<byte, List<string>>    entries = new SortedList<byte, List<string>>(7);
        /// <summary>
        /// Backoff entries, without duplicates; ResetResults leaves them, and only ResetBackoffs
        /// clears them.
        /// </summary>
        List<string>                    backoffEntries = new List<string>(5);

        /// <summary>
        /// The paths here match the ones the two Load methods pass to
        /// DictionaryManager.LoadDictionary.
        /// </summary>
        private static void LoadDictionaryFilenames()
        {
            dictionaryFilenames = new Dictionary<byte, string>(7);
            dictionaryFilenames.Add((byte)SourceName.Vertical, "WILDdata\\d0.hash");
            dictionaryFilenames.Add((byte)SourceName.RecentLocalSearch, "WILDdata\\d1.hash");
            dictionaryFilenames.Add((byte)SourceName.BusinessCategory, "WILDdata\\d2.hash");
            dictionaryFilenames.Add((byte)SourceName.Contacts, "WILDdata\\d3.hash");
            dictionaryFilenames.Add((byte)SourceName.PopularBusiness, "WILDdata\\d4.wild");
            dictionaryFilenames.Add((byte)SourceName.PopularWebQuery, "WILDdata\\d5.wild");
            dictionaryFilenames.Add((byte)SourceName.RecentWebSearch, "WILDdata\\d6.hash");
        }

        /// <summary>
        /// Returns the shared static map itself, so a change made through it is seen by every
        /// instance.
        /// </summary>
        public Dictionary<byte, string> DictionaryFilenames
        {
            get
            {
                return DictionaryStrategyInterleave.dictionaryFilenames;
            }
        }

        public List<byte> PersistablDictionaryIds
        {
            get
            {
                if (DictionaryStrategyInterleave.persistableIds == null)
                {
                    DictionaryStrategyInterleave.persistableIds = new List<byte>(2);
                    DictionaryStrategyInterleave.persistableIds.Add((byte)SourceName.RecentLocalSearch);
                    DictionaryStrategyInterleave.persistableIds.Add((byte)SourceName.RecentWebSearch);
                }
                return DictionaryStrategyInterleave.persistableIds;
            }
        }

        /// <summary>
        /// Does nothing until LoadDictionaries has stored a manager; contacts are read only after
        /// the Contacts dictionary is loaded.
        /// </summary>
        public void LoadAdditionalDictionaries()
        {
            if (manager != null)
            {
                manager.LoadDictionary((byte)SourceName.BusinessCategory, "WILDdata\\d2.hash");
                manager.LoadDictionary((byte)SourceName.PopularBusiness, "WILDdata\\d4.wild");
                manager.LoadDictionary((byte)SourceName.PopularWebQuery, "WILDdata\\d5.wild");
                manager.LoadDictionary((byte)SourceName.Contacts, "WILDdata\\d3.hash");
                UpdateContacts();
            }
        }

        /// <summary>
        /// Loads the required dictionaries into the passed in manager instance.
        /// </summary>
        public void LoadDictionaries(DictionaryManager manager)
        {
            // The manager is stored before the calls below because UpdateVerticals and
            // UpdateLocalHistory write into it.
            this.manager = manager;
            this.manager.LoadDictionary((byte)SourceName.Vertical, "WILDdata\\d0.hash");
            this.manager.LoadDictionary((byte)SourceName.RecentLocalSearch, "WILDdata\\d1.hash");
            this.manager.LoadDictionary((byte)SourceName.RecentWebSearch, "WILDdata\\d6.hash");

            UpdateVerticals();
            UpdateLocalHistory();
        }

        public DictionaryStrategyInterleave(string[] verticals)
        {
            this.verticals = verticals;
        }

        /// <summary>
        /// Runs once before first use; each table has one slot per SourceName value, seven in all.
        /// </summary>
        static DictionaryStrategyInterleave()
        {
            // assuming interleaving result set is 5
            SourceToMaxSize = new byte[] { 5, 2, 3, 2, 3, 5, 2 };

            // prefix priorities (lower number, higher priority)
            sourceToPrio = new byte[] { 
                0, // Vertical = 0,
                1, // RecentLocalSearch,
                3, // BusinessCategory,
                4, // Contacts,
                5, // PopularBusiness,
                6, // PopularWebQuery,
                2  // RecentWebSearch
            };
            prioToSource = new byte[] { 
                (byte)SourceName.Vertical, 
                (byte)SourceName.RecentLocalSearch, 
                (byte)SourceName.RecentWebSearch, 
                (byte)SourceName.BusinessCategory, 
                (byte)SourceName.Contacts, 
                (byte)SourceName.PopularBusiness, 
                (byte)SourceName.PopularWebQuery 
            };

            // sourceName : backoffEnabled
            sourceToBackoff = new bool[] { true, true, true, false, true, true, true };
            // sourceName : acceptInfixes?
            sourceToInfix = new bool[] { false, false, false, true, false, false, false };

            LoadDictionaryFilenames();
        }

        /// <summary>
        /// Adds entries found in the specified dictionary.
        /// </summary>
        /// <param name="newEntries"></param>
        /// <param name="dictionaryId"></param>
        public void AddEntries(List<string> newEntries, byte dictionaryId)
        {
            // This list collects the primary entries, those whose first character is '0'.
            List<string> addableToBackoff = new List<string>();
            for (int i=0; i<newEntries.Count; i++)
            {
                // The code reads each entry's first two characters, an indicator and a dictionary
                // id, so each entry needs at least two; the text follows them.
                if (newEntries[i][0] == '0')
                {
                    if ( !addableToBackoff.Contains(newEntries[i]))
                        addableToBackoff.Add(newEntries[i]);
                }
                else
                {
                    StringBuilder sb = new StringBuilder(newEntries[i]);
                    // Overwriting the second character with '5' merges the same text from
                    // different dictionaries into one backoff; for example "13abc" and "16abc"
                    // both become "15abc".
                    sb[1] = '5';
                    if (!backoffEntries.Contains(sb.ToString()))
                        backoffEntries.Add(sb.ToString());
                }
            }

            // Replaces any list this dictionary gave earlier for the same query; with no primary
            // entries, its priority is left without a list.
            byte prio = sourceToPrio[dictionaryId];
            if (entries.ContainsKey(prio))
                entries.Remove(prio);
            if (addableToBackoff.Count > 0)
                entries.Add(prio, addableToBackoff);
        }

        public void ResetBackoffs()
        {
            // Backoff entries accumulate across queries until this is called.
            backoffEntries.Clear();
        }

        /// <summary>
        /// Called before a new search query is entered.
        /// Necessary for creating interleaving result.
        /// </summary>
        public void ResetResults()
        {
            // Clears only the primary entries.
            entries.Clear();
        }


        /// <summary>
        /// Generates a strategy-specific list of prioritized results.
        /// </summary>
        public List<string> GetSortedPrioritizedEntries(byte count)
        {
            List<string> results = new List<string>();
            try
            {
                // Each stored list is capped by the source of its priority key; a priority may
                // have no list.
                for (byte i = 0; i < entries.Count; i++)
                {
                    List<string> innerList = entries.Values[i];
                    // Example: priority key 2 maps back to RecentWebSearch, whose cap is 2, so a
                    // list of 4 contributes only its first 2.
                    if (innerList.Count <= SourceToMaxSize[prioToSource[entries.Keys[i]]])
                        results.AddRange(innerList);
                    else
                        results.AddRange(innerList.GetRange(0, SourceToMaxSize[prioToSource[entries.Keys[i]]]));
                }
                // Backoff entries only fill space up to count. Duplicates are detected by
                // comparing the text after the indicator and the dictionary id, so a backoff whose
                // text equals a primary result is skipped.
                for (int i = 0; results.Count < count && i < backoffEntries.Count; i++)
                {
                    int j = 0;
                    bool alreadyAdded = false;
                    string resultText = null;
                    string backoffText = backoffEntries[i].Substring(2);
                    for (; j < results.Count; j++)
                    {
                        resultText = results[j].Substring(2);
                        if (resultText == backoffText)
                        {
                            alreadyAdded = true;
                        }
                    }
                    if (!alreadyAdded)
                    {
                        results.Add(backoffEntries[i]);
                    }

                }

                // The primary lists alone can exceed count, and the trim keeps the earliest ones;
                // for example, 5 verticals plus 2 recent local searches with count 5 return only
                // the verticals.
                if (results.Count > count)
                    return results.GetRange(0,count);
                else
                    return results;
            
            }
            catch
            {
                // On any exception, returns what was gathered so far, which may be longer than
                // count.
                return results;
            }
        }

        #region DictionaryStrategy implemention

        /// <summary>
        /// Setting this to true will try add a backoff prefix to each matching string. 
        /// This usually indicate where a match is coming from.
        /// </summary>
        public bool PrependBackoffIndicator
        {
            get { return true; }
        }

        /// <summary>
        /// Setting this to false will strip away the first byte with the dictionary type identifier.
        /// </summary>
        public bool PrependDictionaryId
        {
            get { return true; }
        }

        /// <summary>
        /// Updates the vertical dictionary with the most recent verticals.
        /// </summary>
        public void UpdateVerticals()
        {
            // Adds each non-null vertical in lowercase; an empty array adds nothing.
            if (verticals.Length > 0)
            {
                for(int i=0; i<verticals.Length;i++)
                {
                    if (verticals[i] != null)
                        manager.AddToDictionary(verticals[i].ToLower(), (byte)SourceName.Vertical, 0);
                }
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but uses the given array and leaves the stored one
        /// unchanged.
        /// </summary>
        public void UpdateVerticals(string[] verticals)
        {
            if (verticals.Length > 0)
            {
                for (int i = 0; i < verticals.Length; i++)
                {
                    if (verticals[i] != null)
                        manager.AddToDictionary(verticals[i].ToLower(), (byte)SourceName.Vertical, 0);
                }
            }
        }

        /// <summary>
        /// Updates dictionaries matching the Local Scope (excludes the Distance/Popular Scopes).
        /// </summary>
        public void UpdateLocalHistory()
        {
            // Does nothing while History is null; each item is added in lowercase.
            if (History != null)
            {
                for (int i = 0; i < History.Count; i++)
                {
                    manager.AddToDictionary(History[i].ToLower(), (byte)SourceName.RecentLocalSearch, 0);
                }
            }
        }

        private void UpdateContacts()
        {
            // A new session is opened on each call and disposed in finally; a failure partway
            // leaves only the contacts added before it.
            OutlookSession session = null;
            try
            {
                session = new OutlookSession();
                ContactCollection contacts = session.Contacts.Items;
                for (int i = 0; i < contacts.Count; i++)
                {
                    Contact c = contacts[i];
                    // A null first name starts the builder empty, which leaves a leading space
                    // before the remaining names.
                    StringBuilder sb = new StringBuilder(c.FirstName);
                    if (!string.IsNullOrEmpty(c.MiddleName)) sb.Append(" ").Append(c.MiddleName);
                    // Contact names are joined with single spaces; a contact with no names is
                    // skipped.
                    sb.Append(" ").Append(c.LastName);
                    if (!string.IsNullOrEmpty(c.FirstName + c.MiddleName + c.LastName))
                         manager.AddToDictionary(sb.ToString().ToLower(), (byte)SourceName.Contacts, 0);
                }
            }
            catch (Exception)
            {
            }
            finally { if (session != null) session.Dispose(); }
        }

        #endregion
    }
}
