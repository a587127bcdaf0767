using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The control-tree and reflection helpers the test classes share: they reach a window's
    /// controls and a form's private fields as the tests need them.
    /// </summary>
    internal static class ControlTree
    {
        /// <summary>Every descendant control of the parent, depth first, in its Controls order.</summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        /// <summary>The instance fields of the type and of its base types, each level's own fields in turn.</summary>
        public static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null; type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)) yield return f;
        }

        /// <summary>The value of the object's first instance field of that name; throws if there is none.</summary>
        public static object Field(object o, string name)
        {
            return Fields(o.GetType()).First(f => f.Name == name).GetValue(o);
        }

        /// <summary>
        /// Types the path into an open file dialog and presses its open or save button, as a user
        /// would. The name box is widened first: under Mono a name wider than the box scrolls it,
        /// and that scroll can wait for ever on an X event that does not come.
        /// </summary>
        public static void ChooseFile(object dialog, string path)
        {
            var name = (ComboBox)Field(dialog, "fileNameComboBox");
            name.Width = 4000;
            name.Text = path;
            ((Button)Field(dialog, "openSaveButton")).PerformClick();
        }
    }
}
