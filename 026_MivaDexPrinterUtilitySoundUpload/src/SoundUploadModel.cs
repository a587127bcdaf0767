/*
 * Keeps the ordered list of sounds to upload, each held with its source path and the ADPCM bytes
 * that Encoder.encode produces when it is added. Every addition goes through Insert, which checks
 * the count limit before encoding and the byte limit after it, against limits the presenter sets.
 * The remaining play time and total size are derived from the stored bytes. Import clears the list
 * and re-adds each path from the XML file in order; the export methods write either that XML or a
 * given byte buffer to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    /// <summary>
    /// The list of sounds to upload, each encoded to ADPCM when added. The XML setting file lists
    /// the source WAV paths: &lt;soundList&gt;&lt;sound path="..."/&gt;...&lt;/soundList&gt;.
    /// </summary>
    internal class SoundUploadModel : ISoundList {
        private List<SoundData> list = new List<SoundData>();

        /// <summary>
        /// Both limits start at 0, so Insert refuses every sound until they are set.
        /// </summary>
        public int MaxADPCMNum { get; set; }
        public int MaxADPCMSize { get; set; }

        public RESULT Add(string path) {
            return Insert(list.Count, path);
        }

        /// <summary>
        /// Refuses a sound beyond the number or the capacity of the printer.
        /// </summary>
        public RESULT Insert(int index, string path) {
            // Checked before encoding, so no file is encoded once the list is full.
            if (list.Count >= MaxADPCMNum) {
                return RESULT.OVER_MAX_ITEM;
            }
            byte[] buffer = null;
            int size = 0;
            RESULT result = Encoder.encode(path, ref buffer, ref size);
            if (result != RESULT.OK) {
                return result;
            }
            // For example, with MaxADPCMSize 1000 and 700 bytes stored, a 400-byte sound is
            // refused (1100 > 1000) and a 300-byte one fits exactly.
            if (GetAllAdpcmSize() + buffer.Length > MaxADPCMSize) {
                return RESULT.OVER_PRINTER_CAPACITY;
            }
            list.Insert(index, new SoundData(path, buffer));
            return RESULT.OK;
        }

        public bool Remove(int index) {
            if (index < 0 || index >= list.Count) {
                return false;
            }
            list.RemoveAt(index);
            return true;
        }

        public void Clear() {
            list.Clear();
        }

        public bool Replace(int index1, int index2) {
            if (index1 < 0 || index2 < 0 || index1 >= list.Count || index2 >= list.Count) {
                return false;
            }
            SoundData item = list[index1];
            list[index1] = list[index2];
            list[index2] = item;
            return true;
        }

        /// <summary>
        /// Play time of the capacity left: 4-bit samples at 11025 Hz, two a byte.
        /// </summary>
        public int GetRemainsSec() {
            // For example, 22050 bytes left gives 22050 * 2 / 11025 = 4 seconds. The multiply is
            // done in long so a large remainder cannot overflow int, and an over-full list counts
            // as 0 bytes left.
            return (int)(Math.Max(0, MaxADPCMSize - GetAllAdpcmSize()) * 2L / 11025);
        }

        public int GetAllAdpcmSize() {
            return list.Sum(s => s.ADPCM_Size);
        }

        public SoundData[] ToArray() {
            return list.ToArray();
        }

        public string GetSource(int index) {
            return list[index].SourceWavPath;
        }

        /// <summary>
        /// Replaces the list with the file's sounds; on a sound that cannot be added, stops and
        /// names it in source.
        /// </summary>
        public RESULT ImportSetting(string path, out string source) {
            source = path;
            string[] paths;
            try {
                // A sound element without a path attribute yields null, which is checked below.
                paths = XDocument.Load(path).Root.Elements("sound").Select(e => (string)e.Attribute("path")).ToArray();
            } catch (FileNotFoundException) {
                return RESULT.FILE_NOT_FOUND;
            } catch (System.Xml.XmlException) {
                return RESULT.IMPORT_INVALID_XML;
            } catch {
                return RESULT.IMPORT_XML_ERROR;
            }
            // One missing path rejects the whole file before the list is touched.
            if (paths.Any(p => p == null)) {
                return RESULT.IMPORT_INVALID_XML;
            }
            // From here the list is replaced. A failing sound stops the import, the sounds before
            // it are kept, and source names the failing sound.
            list.Clear();
            foreach (string wav in paths) {
                source = wav;
                RESULT result = Add(wav);
                if (result != RESULT.OK) {
                    return result;
                }
            }
            // On success, source is empty.
            source = string.Empty;
            return RESULT.OK;
        }

        public RESULT ExportSetting(string[] wavPath, string path, out string source) {
            source = path;
            try {
                new XDocument(new XElement("soundList", wavPath.Select(p => new XElement("sound", new XAttribute("path", p))))).Save(path);
            } catch (DirectoryNotFoundException) {
                return RESULT.DIRECTORY_NOT_FOUND;
            } catch {
                return RESULT.EXPORT_XML_ERROR;
            }
            return RESULT.OK;
        }

        public RESULT ExportCommand(string path, byte[] buffer) {
            try {
                File.WriteAllBytes(path, buffer);
            } catch (DirectoryNotFoundException) {
                return RESULT.DIRECTORY_NOT_FOUND;
            } catch {
                return RESULT.EXPORT_BINARY_ERROR;
            }
            return RESULT.OK;
        }
    }
}
