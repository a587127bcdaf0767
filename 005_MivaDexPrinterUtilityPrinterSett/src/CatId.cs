/*
 * Categories that group printer settings, with All as zero; the other values count up implicitly
 * from Region = 1 to Other = 14 in declaration order.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Values are implicit, so inserting or reordering a member renumbers every later one. Any
    /// stored integer would then point at a different category.
    /// </summary>
    internal enum CatId
    {
        All = 0,
        /// <summary>A</summary>
        Region,
        /// <summary>B</summary>
        CharacterEncoding, 
        /// <summary>C</summary>
        PageControl,
        /// <summary>D</summary>
        MechanicalControl,
        /// <summary>E</summary>
        Presenter,
        /// <summary>F</summary>
        Sound, 
        /// <summary>H</summary>
        SerialInterface, 
        /// <summary>I</summary>
        ParallelInterface,
        /// <summary>L</summary>
        USBInterface, 
        /// <summary>M</summary>
        EthernetInterface, 
        /// <summary>P</summary>
        CashDrawer, 
        /// <summary>Q</summary>
        Status, 
        /// <summary>S</summary>
        Bezel,
        /// <summary>V</summary>
        Other, 
    }
}
