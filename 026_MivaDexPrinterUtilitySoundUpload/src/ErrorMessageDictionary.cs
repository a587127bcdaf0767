/*
 * Maps each RESULT code to a user-facing message from the resources. The table is a static field
 * that every constructor call rebuilds and replaces, so all instances share the last-built table.
 * OK maps to an empty string. Lookups of unmapped codes also return an empty string, so callers
 * cannot tell a success from an unknown code by the message alone.
 */
using System;
using System.Collections.Generic;
using MivaDex.PrinterUtility.SoundUploadFn.Properties;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    internal class ErrorMessageDictionary {
        private static Dictionary<RESULT, string> ErrorMessageDic;

        /// <summary>
        /// Add throws if a key repeats, so each RESULT value may appear only once in this list.
        /// </summary>
        internal ErrorMessageDictionary() {
            ErrorMessageDic = new Dictionary<RESULT, string>();
            ErrorMessageDic.Add(RESULT.OK, string.Empty);
            ErrorMessageDic.Add(RESULT.HEADER_PARSE_ERROR, Resources.msgErrorHeaderParse);
            ErrorMessageDic.Add(RESULT.UNSUPPORTED_CHANNEL, Resources.msgErrorInvalidChannel);
            ErrorMessageDic.Add(RESULT.UNSUPPORTED_BIT, Resources.msgErrorInvalidSamplingBit);
            ErrorMessageDic.Add(RESULT.UNSUPPORTED_SAMPLING_RATE, Resources.msgErrorInvalidSamplingRate);
            ErrorMessageDic.Add(RESULT.OVER_MAX_ITEM, Resources.msgErrorOverMaxItem);
            ErrorMessageDic.Add(RESULT.OVER_PRINTER_CAPACITY, Resources.msgErrorOverPrinterCapacity);
            ErrorMessageDic.Add(RESULT.UNEXPECTED_ERROR, Resources.msgErrorUnexpectedErrorInEncoding);
            ErrorMessageDic.Add(RESULT.UNSUPPORTED_FORMAT, Resources.msgErrorUnsupportedFormat);
            ErrorMessageDic.Add(RESULT.FILE_NOT_FOUND, Resources.msgErrorFileNotFound);
            ErrorMessageDic.Add(RESULT.IMPORT_XML_ERROR, Resources.msgErrorImport);
        }

        /// <summary>
        /// Falls back to an empty string when TryGetValue fails or throws ArgumentNullException, so
        /// this never returns null for a missing entry.
        /// </summary>
        internal string GetErrorMessage(RESULT errorType) {
            string message;
            bool ret = false;
            try {
               ret =  ErrorMessageDic.TryGetValue(errorType,out message);
            } catch (ArgumentNullException) {
                message = string.Empty;
            }
            if (!ret) {
                message = string.Empty;
            }
            return message;
        }
    }
}
