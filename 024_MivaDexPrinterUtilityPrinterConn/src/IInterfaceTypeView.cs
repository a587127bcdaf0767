/*
 * View contract for choosing a connection interface: names and pictures are offered together, the
 * choice comes back by name, and the view then shows that name with a configuration control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal interface IInterfaceTypeView
    {
        void SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler);

        Control View { get; }
        
        void DisplaySelectableInterfaceTypes(string[] names, Bitmap[] pictures);
        void DisplaySelectedInterfaceType(string name, Control configurationDisplay);
    }

    internal delegate void InterfaceTypeSelectedEventHandler(string name);
}
