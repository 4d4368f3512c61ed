using System.Collections.Generic;

namespace AutoSuggestEngine
{
    /// <summary>
    /// Interface that describes dictionary prioritization and sorting strategies.
    /// </summary>
    public interface IDictionaryStrategy
    {
        /// <summary>
        /// Called with an instance of the dictionary manager. Strategies can load/unload dictionaries to their own needs.
        /// </summary>
        void LoadDictionaries(DictionaryManager manager);

        /// <summary>
        /// dictionaryId is a SourceName value. Strategies may index per-source tables with it.
        /// </summary>
        void AddEntries(List<string> newEntries, byte dictionaryId);

        /// <summary>
        /// Updates Verticals
        /// </summary>
        void UpdateVerticals();

        Dictionary<byte, string> DictionaryFilenames { get; }
        /// <summary>
        /// Ids of dictionaries whose contents are meant to be persisted.
        /// </summary>
        List<byte> PersistablDictionaryIds { get; }

        /// <summary>
        /// Setting this to true will try add a backoff prefix to each matching string. 
        /// This usually indicate where a match is coming from.
        /// </summary>
        bool PrependBackoffIndicator { get; }

        /// <summary>
        /// Setting this to false will strip away the first byte with the dictionary type identifier.
        /// </summary>
        bool PrependDictionaryId { get; }


    }
}
