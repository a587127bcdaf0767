/*
 * Pairs a logo bitmap with its key code, which is kept as Id.
 */
using System.Drawing;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public class NVLogoInfo
    {
        public Bitmap Logo { get; set; }
        public string Id { get; set; }

        public NVLogoInfo(Bitmap Bitmap, string KeyCode)
        {
            this.Logo = Bitmap;
            this.Id = KeyCode;
        }
    }

}
