/*
 * Ordered collection of ILogo objects, with add, delete and move operations addressed by index or
 * by instance. The two AddLogo overloads match IFactory.New_Logo. The moves return an ILogo, and
 * Logos, LogoImages and LogoNames expose the contents as arrays.
 */
using System.Drawing;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal interface ILogoSequence
    {
        int Count { get; }
        ILogo AddLogo(string path);
        ILogo AddLogo(string path, string ditheringMethod, string brightness, string size);
        void DeleteLogo(ILogo logo);
        void DeleteLogo(int index);
        ILogo MoveLogoUp(int index);
        ILogo MoveLogoDown(int index);

        ILogo[] Logos { get; }
        Bitmap[] LogoImages { get; }
        string[] LogoNames { get; }
    }
}
