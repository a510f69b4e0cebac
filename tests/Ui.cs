/*
 * Lets tests drive Windows Forms controls the way a user would, by invoking their protected On*
 * event methods through reflection, and lets them read non-public fields. Call and Get search the
 * object's runtime type and then each base type in turn. NewWorkingDirectory gives a test an empty
 * current directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Raises the events a user's action raises, and reads the state the program keeps private.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Includes NonPublic so protected and private members are found, and Instance so static
        /// members are left out.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object target, string method, params object[] args)
        {
            // A private member can only be found on the type that declares it, so the search
            // climbs from the runtime type through each BaseType until it passes object.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, All | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(target, args);
            }
            // Reached only when no type in the chain declares a method with this name.
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Click(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        public static void Press(Control control, Keys keys)
        {
            // Sends down and then up with the same keys, so a handler on either event sees the
            // press, e.g. Press(box, Keys.Enter).
            Call(control, "OnKeyDown", new KeyEventArgs(keys));
            Call(control, "OnKeyUp", new KeyEventArgs(keys));
        }

        /// <summary>
        /// Runs the test in a new empty working directory, where the program keeps its files.
        /// </summary>
        public static string NewWorkingDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The current directory is process-wide, so every later relative path in this process
            // resolves here.
            Environment.CurrentDirectory = dir;
            return dir;
        }
    }
}
