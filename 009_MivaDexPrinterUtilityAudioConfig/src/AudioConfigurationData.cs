using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using MivaDex.PrinterUtility.AudioSettingPanel;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    static class AudioConfigurationData
    {
        /// <summary>
        /// export audio setting data to XML file.
        /// </summary>
        /// <param name="path"> [in] the path of saving file.</param>
        /// <param name="soundParamsDictionary">[in] the audio setting to export.</param>
        /// <returns>OK is success. ERROR_EXPORT is failure.</returns>
        internal static RESULT ExportXmlSetting(string path, Dictionary<PRINTER_EVENT, SoundParameters> soundParamsDictionary)
        {
            // Starts as a failure result and becomes OK only after the file copy succeeds.
            RESULT result = RESULT.ERROR_EXPORT_BIN;

            string temporaryFile = null;
            try
            {
                // create tempolary file.
                // if get temporary file from InternalPath, insist to use same drive.
                // Therefore it does not copy data from tempolary file but move to path.
                temporaryFile = System.IO.Path.GetTempFileName();
            }
            catch (IOException)
            {
                return result;
            }

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.IndentChars = "    ";

            bool isWritten = false;
            XmlWriter writer = null;
            try
            {
                // create xml file
                writer = XmlWriter.Create(temporaryFile, xmlWriterSettings);

                writer.WriteStartDocument();
                writer.WriteStartElement("root");

                foreach(PRINTER_EVENT eventCategory in soundParamsDictionary.Keys)
                {
                    writer.WriteStartElement("event");
                    
                    // GetHashCode of an enum equals its underlying value, so the type attribute is
                    // the numeric event code that ImportSetting parses back as a byte.
                    writer.WriteAttributeString("type", eventCategory.GetHashCode().ToString());

                    writer.WriteElementString("area", soundParamsDictionary[eventCategory].area.GetHashCode().ToString());
                    writer.WriteElementString("no", soundParamsDictionary[eventCategory].no.ToString());
                    writer.WriteElementString("count", soundParamsDictionary[eventCategory].count.ToString());
                    writer.WriteElementString("delay", soundParamsDictionary[eventCategory].delay.ToString());
                    writer.WriteElementString("interval", soundParamsDictionary[eventCategory].interval.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                isWritten = true;
            }
            catch
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }


            if (isWritten)
            {
                try
                {
                    // Copy overwrites an existing file at path.
                    File.Copy(temporaryFile, path, true);
                    result = RESULT.OK;
                }
                catch
                {
                }
            }


            try
            {
                if (File.Exists(temporaryFile))
                {
                    File.Delete(temporaryFile);
                }
            }
            catch
            {
            }


            return result;
        }


        /// <summary>
        /// export command in byte data type to binary file.
        /// </summary>
        /// <param name="path">[in] the path of saving file.</param>
        /// <param name="command">[in]the command binary data to export.</param>
        /// <returns> [out] OK is success. ERROR_EXPORT is failure.</returns>
        internal static RESULT ExportCommand(string path, byte[] command)
        {
            RESULT result = RESULT.ERROR_EXPORT_BIN;

            string temporaryFile = null;
            try
            {
                // create tempolary file.
                // if get temporary file from InternalPath, insist to use same drive.
                // Therefore it does not copy data from tempolary file but move to path.
                temporaryFile = System.IO.Path.GetTempFileName();
            }
            catch (IOException)
            {
                return result;
            }

            bool isWritten = false;
            BinaryWriter outputData = null;


            try
            {
                // GetTempFileName already created the file, so FileMode.Open is enough.
                outputData = new BinaryWriter(File.Open(temporaryFile, FileMode.Open));

                outputData.Write(command);
                isWritten = true;
            }
            catch
            {
            }
            finally
            {
                if (outputData != null)
                {
                    outputData.Close();
                }
            }

            if (isWritten)
            {
                try
                {
                    File.Copy(temporaryFile, path, true);
                    result = RESULT.OK;
                }
                catch
                {
                }
            }


            try
            {
                if (temporaryFile != null)
                {
                    File.Delete(temporaryFile);
                }
            }
            catch
            {
            }


            return result;
        }


        /// <summary>
        /// import audio setting from XML file.
        /// </summary>
        /// <param name="path">[in]the path of exported file.</param>
        /// <param name="soundParamsDic">[out] imported audio setting data.</param>
        /// <returns>OK is success. ERROR_IMPORT_XML is failure.</returns>
        internal static RESULT ImportSetting(string path, out Dictionary<PRINTER_EVENT, SoundParameters> soundParamsDic)
        {

            // On failure the out dictionary is set to null, not left empty.
            soundParamsDic = new Dictionary<PRINTER_EVENT, SoundParameters>();
            
            RESULT result = RESULT.ERROR_IMPORT_XML;

            XmlReader reader = null;


            try
            {
                reader = XmlReader.Create(path);


                // check XML format
                reader.ReadToFollowing("root");


                // get sound parameters for all events.
                foreach (PRINTER_EVENT eventCategory in Enum.GetValues(typeof(PRINTER_EVENT)))
                {
                    reader.ReadToFollowing("event");
                    byte readPrinterEvent = byte.Parse(reader.GetAttribute("type"));
                    // An event code that PRINTER_EVENT lacks fails the import, so every event gets its block.
                    if (!Enum.IsDefined(typeof(PRINTER_EVENT), readPrinterEvent))
                        throw new FormatException();

                    reader.ReadToFollowing("area");
                    // area must fit a byte; other values fail the import.
                    SOUND_AREA readOutputSelector = (SOUND_AREA)byte.Parse(reader.ReadString());

                    reader.ReadToFollowing("no");
                    int readSetting = int.Parse(reader.ReadString());

                    reader.ReadToFollowing("count");
                    int readCount = int.Parse(reader.ReadString());

                    reader.ReadToFollowing("delay");
                    int readDelay = int.Parse(reader.ReadString());

                    reader.ReadToFollowing("interval");
                    int readInterval = int.Parse(reader.ReadString());


                    soundParamsDic.Add((PRINTER_EVENT)readPrinterEvent, new SoundParameters(readOutputSelector, readSetting, readCount, readDelay, readInterval));
                }


                result = RESULT.OK;
            }
            catch
            {
                soundParamsDic = null;
                result = RESULT.ERROR_IMPORT_XML;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
           

            return result;
        }
    }
}
