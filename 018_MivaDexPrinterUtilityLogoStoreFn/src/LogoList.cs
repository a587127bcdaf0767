/*
 * Defines the data kept for saved logos. SavedLogo holds a logo's file path, dithering method
 * name, brightness and width as text, each exposed as an XML attribute. LogoList wraps an array of
 * them.
 */
using System.Xml.Serialization;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    public class LogoList
    {
        private SavedLogo[] logoList;

        [XmlAttribute]
        private SavedLogo[] ImportedLogos
        {
            get { return logoList; }
            set { logoList = value; }
        }
       
    }

    /// <summary>
    /// Values stay as text: Logo's four-argument constructor parses them, and ExportLogo fills them
    /// in.
    /// </summary>
    public class SavedLogo
    {
        private string originallogoFilePath;
        private string ditheringMethod;
        private string brightness;
        private string size;

        public SavedLogo(string _originallogoFilePath, string _ditheringMethod, string _brightness, string _size)
        {
            originallogoFilePath = _originallogoFilePath;
            ditheringMethod = _ditheringMethod;
            brightness = _brightness;
            size = _size;
        }
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public SavedLogo() { }

        [XmlAttribute("Path")]
        public string Path 
        {
            get { return originallogoFilePath; }
            set { originallogoFilePath = value; }
        }

        /// <summary>
        /// Holds only the scaled width; the height follows from the image when it is loaded and
        /// resized.
        /// </summary>
        [XmlAttribute("Size")]
        public string Size 
        {
            get { return size; }
            set { size = value; }
        }

        [XmlAttribute("DitheringMethod")]
        public string DitheringMethod
        {
            get { return ditheringMethod; }
            set { ditheringMethod = value; }
        }

        [XmlAttribute("Brightness")]
        public string Brightness
        {
            get { return brightness; }
            set { brightness = value; }
        }
    }
}
