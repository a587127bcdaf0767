/*
 * Pairs a source sound path with its encoded ADPCM bytes and derives their size and playing time
 * from the byte array, which must be non-null.
 */
namespace MivaDex.PrinterUtility.SoundUploadFn {
    public class SoundData {
        #region private member

        private string _SourceFileName;
        private byte[] _AdpcmData;

        internal string SourceWavPath {
            get { return this._SourceFileName; }
            set { this._SourceFileName = value; }
        }
        internal byte[] ADPCM_Data {
            get { return this._AdpcmData; }
            set { this._AdpcmData = value; }
        }

        #endregion

        public SoundData(string sourceFileName, byte[] adpcmData) {
            this.SourceWavPath = sourceFileName;
            this.ADPCM_Data = adpcmData;
        }

        public int ADPCM_Size {
            get { return this.ADPCM_Data.Length; }
        }
        private const double SEC_PER_BYTE = 0.000181405;
        /// <summary>
        /// Whole seconds, truncated. For example, 10000 bytes times 0.000181405 is 1.81, which
        /// gives 1.
        /// </summary>
        public int ADPCM_Time {
            get { return (int)(this.ADPCM_Data.Length * SEC_PER_BYTE); }
        }

    }
}
