using System.Collections.Generic;

namespace AutoSuggestEngine
{
    /// <summary>
    /// Interface that wraps Wild Engine and AutoSuggest .NET / C++ interop calls. This class is Mobile Platform dependent!
    /// </summary>
    public interface IAutoSuggestEngine
    {
        /// <summary>
        /// Initialize the Wild Engine by creating data models instances (wild files) required for wild extraction process.
        /// </summary>
        /// 
        /// <param name="filepath">
        /// Name of the file containing wild data.
        /// </param> 
        /// 
        /// <returns>True if successfully initialized, false otherwise</returns>       
        bool Initialize(string filepath);

        /// <summary>
        /// Initialize engine instance with in-memory wild data.
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool Initialize(byte[] input);

        /// <summary>
        /// Uninitialize the Wild Engine. Releaases resources. Call at exit.
        /// </summary>
        void UnInitialize();

        /// <summary>
        /// Retrieves wild extraction results from Wild Engine.
        /// </summary>
        List<AutoMatch> GetMatches(string query, uint numMatches);

        /// <summary>
        /// Implementations may throw NotSupportedException, as WildEngine always does.
        /// </summary>
        void Save(string filePath);

    }
}
