using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace AutoSuggestEngine
{
    /// <summary>
    /// ASE wild engine wrapper class.
    /// </summary>
    public class WildEngine : IAutoSuggestEngine
    {
        /// <summary>
        /// Native handle. IntPtr.Zero means the engine is not initialized or was released.
        /// </summary>
        private IntPtr handleWildEngine;
        #region DLL imports

        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "WildThingInitialize")]
        private extern static IntPtr DLL_Initialize(String fileName);

        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "WildThingInitializeFromBytes")]
        private extern static IntPtr DLL_Initialize(byte[] data, int length);

        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "WildThingUnInitialize")]
        private extern static bool DLL_UnInitialize(IntPtr handleWildEngine);

        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "WildThingExtraction")]
        private extern static IntPtr DLL_WildThingExtraction
            (byte[] pbWild, uint sizeWild, ref uint cMaxMatches, int iScoreMin, int iScoreMax, IntPtr handleWildEngine);

        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "GetWildThingPhraseLengthAtIndex")]
        private extern static void DLL_GetWildThingPhraseLengthAtIndex(IntPtr phrases, int index, ref int lenPhrase);

        /// <summary>
        /// Gets the suggested wild card at a given index.
        /// </summary>
        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "GetWildThingPhraseAtIndex")]
        private extern static void DLL_GetWildThingPhraseAtIndex(IntPtr phrases, int index, ref int score, byte[] bytePhrase);

        /// <summary>
        /// Free wild card extraction results.
        /// </summary>
        [DllImport("lsm_WildEngineDLL.dll", EntryPoint = "WildThingExtractionDelete")]
        private extern static void DLL_WildThingExtractionDelete(IntPtr phrases);

        #endregion


        /// <summary>
        /// Creates a wild engine instance.
        /// </summary>
        public WildEngine()
        {
        }
        #region IAutoSuggestEngine Members


        /// <summary>
        /// Initializes a wild engine instance for a given W.I.L.D. file.
        /// </summary>
        public bool Initialize(String filepath)
        {
            handleWildEngine = DLL_Initialize(filepath);
            return handleWildEngine != IntPtr.Zero;
        }

        /// <summary>
        /// Releases resources held by the auto suggest engine instance.
        /// </summary>
        public void UnInitialize()
        {
            // Calling this twice passes IntPtr.Zero to the native release on the second call.
            DLL_UnInitialize(handleWildEngine);
            handleWildEngine = IntPtr.Zero;
        }


        /// <summary>
        /// Queries the wild engine for auto suggestions.
        /// cMaxMatches holds the max number of suggestions which should be handed out.
        /// </summary>
        public List<AutoMatch> GetMatches(String strWild, uint cMaxMatches)
        {
            // -1 for both score limits is passed through unchanged to the native call.
            return GetMatches( strWild,  cMaxMatches,  -1,-1);
        }
        public List<AutoMatch> GetMatches(String strWild, uint cMaxMatches, int iScoreMin, int iScoreMax)
        {
            List<AutoMatch> resultMatches = new List<AutoMatch>();

            byte[] utf8strWild = Encoding.UTF8.GetBytes(strWild);

            // The query is sent as UTF-8 bytes with an explicit length, without a terminator. On
            // return, cMaxMatches holds the number of phrases actually produced.
            IntPtr resultExtraction = DLL_WildThingExtraction(utf8strWild, (uint)utf8strWild.Length, ref cMaxMatches, iScoreMin, iScoreMax, this.handleWildEngine);
            if (resultExtraction != IntPtr.Zero)
            {
                // The native result is freed whether or not it holds any match.
                if (cMaxMatches > 0)
                {
                    for (int cIndex = 0; cIndex < cMaxMatches; cIndex++)
                    {
                        int phraseLength = 0;
                        int phraseScore = 0;
                        DLL_GetWildThingPhraseLengthAtIndex(resultExtraction, cIndex, ref phraseLength);
                        // The length is asked for first so the buffer passed to the phrase call is
                        // sized exactly.
                        byte[] tempPhrase = new byte[phraseLength];
                        DLL_GetWildThingPhraseAtIndex(resultExtraction, cIndex, ref phraseScore, tempPhrase);
                        AutoMatch autoMatch;
                        autoMatch.Score = phraseScore;
                        autoMatch.Text = Encoding.UTF8.GetString(tempPhrase, 0, phraseLength);
                        resultMatches.Add(autoMatch);
                    }
                }
                DLL_WildThingExtractionDelete(resultExtraction);
            }
            return resultMatches;
        }

        /// <summary>
        /// Initialize using a byte array.
        /// </summary>
        public bool Initialize(byte[] input)
        {
            // Validated before use, because input.Length would otherwise fail on null.
            DictionaryManager.ValidateArgument("input", input);
            handleWildEngine = DLL_Initialize(input, input.Length);
            return handleWildEngine != IntPtr.Zero;
        }

        /// <summary>
        /// Saving is not supported by this engine.
        /// </summary>
        public void Save(string filePath)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
