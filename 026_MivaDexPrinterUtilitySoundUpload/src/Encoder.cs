/*
 * Converts a sound file to ADPCM bytes by calling a native encoder twice. The first call passes a
 * one-byte buffer so the encoder reports the needed size. A second call fills a buffer of that
 * size. The native return value is cast straight to RESULT.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    internal static class Encoder {
     
        [DllImport("MivaDex.PrinterUtility.encoder.dll"
            , EntryPoint = "encodeToAdpcm"
            , CharSet = CharSet.Unicode)]
        private static extern
            unsafe int encodeToAdpcm(
            StringBuilder inputFileName
            , byte* adpcmBuffer, ref int adpcmSize
           );

        internal static unsafe RESULT encode(string _inputFileName, ref byte[] buffer, ref int size) {
            StringBuilder inputFileName = new StringBuilder(_inputFileName);
            if (!File.Exists(_inputFileName)) {
                return RESULT.FILE_NOT_FOUND;
            }
            buffer = new byte[1];
            size = 0;
            RESULT retResult;
            try {
                // The buffer is pinned so its address stays fixed while the native code writes to
                // it.
                fixed (byte* pBuffer = &buffer[0]) {
                    retResult = (RESULT)encodeToAdpcm(inputFileName, pBuffer, ref size);
                }
                // If the reported size is zero, the one-byte buffer and the first call's result
                // are returned unchanged.
                if (size != 0) {
                    buffer = new byte[size];
                    fixed (byte* pBuffer = &buffer[0]) {
                        retResult = (RESULT)encodeToAdpcm(inputFileName, pBuffer, ref size);
                    }
                }
            } catch {
                // Any exception, including one raised while loading the native library, becomes
                // UNEXPECTED_ERROR.
                retResult = RESULT.UNEXPECTED_ERROR;
            }
            return retResult;
        }
    }
}
