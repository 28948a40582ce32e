/*
 * Runs the configurator inside this process and drives its window from standard input. Main starts
 * a background reader thread, then runs the configurator's entry point on the STA main thread,
 * where the message loop lives. The reader waits for a visible MainForm, answers "ready", and
 * hands each input line to Execute on the UI thread through OnUiThread, polling for message boxes
 * meanwhile. Resolve and GetMember walk reflection paths from _form, and ConvertArgument turns
 * text into typed values. Every result or exception becomes a single "@@" line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxviVex.SmartPower.DeviceConfigurator;

namespace IxviVex.Tests.UiDriver
{
    /// <summary>
    /// Starts the configurator's own Program.Main and carries out one command a line from standard
    /// input on its window; each answer is one line starting with "@@ ":
    ///   get PATH | set PATH VALUE | call PATH METHOD [ARG...] | clipboard | quit
    /// PATH walks fields and properties from the form ("." is the form), with [i] for an index.
    /// Message boxes that a command opens are answered "@@ dialog TEXT" and closed.
    /// </summary>
    static class Driver
    {
        /// <summary>
        /// Public and private instance members alike, so paths can reach designer fields such as
        /// _tabControl.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Set by the reader thread once the main form is visible; it is the root of every path and
        /// the target of BeginInvoke.
        /// </summary>
        private static Form _form;
        /// <summary>
        /// Dialogs already reported, so a box still open on the next 100 ms poll is not answered
        /// twice; only the reader thread touches it.
        /// </summary>
        private static readonly HashSet<Form> _closedDialogs = new HashSet<Form>();

        [STAThread]
        static void Main()
        {
            // A background thread, so it does not keep the process alive after the entry point
            // returns.
            new Thread(ReadCommands) { IsBackground = true }.Start();
            // Blocks until the configurator's Main returns, after which "exited" is reported.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            Answer("exited");
        }

        private static void Answer(string text)
        {
            // Line breaks are escaped so each answer stays on one line: "a\r\nb" becomes "@@ a\nb"
            // with a literal backslash.
            Console.WriteLine("@@ " + text.Replace("\r", "").Replace("\n", "\\n"));
        }

        private static void ReadCommands()
        {
            // Polls every 50 ms until a MainForm exists and is shown, then waits a further 300 ms
            // before answering "ready".
            while ((_form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) == null || !_form.Visible)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(300);
            Answer("ready");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Split on single spaces, so a value like "120, 80" spans two words that set and
                // call rejoin or index; a path itself cannot contain spaces.
                string[] words = line.Split(' ');
                try
                {
                    Answer("ok " + OnUiThread(() => Execute(words)));
                }
                catch (Exception e)
                {
                    // Reflection wraps exceptions thrown inside invoked members in
                    // TargetInvocationException, so its inner message is reported instead.
                    Answer("error " + (e is TargetInvocationException ? e.InnerException : e).Message);
                }
            }
        }

        private static string Execute(string[] words)
        {
            switch (words[0])
            {
                case "get":
                    return Convert.ToString(Resolve(words[1]));
                case "set":
                    {
                        // Splits at the last dot: "_tabControl.SelectedIndex" resolves _tabControl
                        // and sets SelectedIndex on it; with no dot the property is on the form
                        // itself.
                        int dot = words[1].LastIndexOf('.');
                        object target = dot < 0 ? _form : Resolve(words[1].Substring(0, dot));
                        string name = words[1].Substring(dot + 1);
                        string text = string.Join(" ", words.Skip(2));
                        // Only properties can be set this way, not fields.
                        PropertyInfo property = target.GetType().GetProperty(name, Members);
                        property.SetValue(target, ConvertArgument(property.PropertyType, text));
                        return text;
                    }
                case "call":
                    {
                        object target = Resolve(words[1]);
                        string[] args = words.Skip(3).ToArray();
                        // Overloads are told apart only by argument count; the first match is
                        // taken.
                        MethodInfo method = target.GetType().GetMethods(Members)
                            .First(m => m.Name == words[2] && m.GetParameters().Length == args.Length);
                        object[] values = method.GetParameters().Select((p, i) => ConvertArgument(p.ParameterType, args[i])).ToArray();
                        return Convert.ToString(method.Invoke(target, values));
                    }
                case "clipboard":
                    return Clipboard.GetText();
                case "quit":
                    // Close only starts shutdown; the entry point then returns in Main and
                    // "exited" follows.
                    _form.Close();
                    return "closing";
                default:
                    throw new ArgumentException("unknown command " + words[0]);
            }
        }

        private static object ConvertArgument(Type type, string text)
        {
            // Event handler arguments are built from text: a Keys name for KeyEventArgs, "Enter"
            // as a carriage return or else the first character for a key press.
            if (type == typeof(EventArgs)) return EventArgs.Empty;
            if (type == typeof(CancelEventArgs)) return new CancelEventArgs();
            if (type == typeof(KeyEventArgs)) return new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), text));
            if (type == typeof(KeyPressEventArgs)) return new KeyPressEventArgs(text == "Enter" ? '\r' : text[0]);
            if (type == typeof(MouseEventArgs))
            {
                // Text such as "10, 20" is parsed invariantly into a Point for a single left click
                // there.
                var point = (Point)TypeDescriptor.GetConverter(typeof(Point)).ConvertFromInvariantString(text);
                return new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            }
            // The text is itself a path to the clicked item.
            if (type == typeof(ToolStripItemClickedEventArgs)) return new ToolStripItemClickedEventArgs((ToolStripItem)Resolve(text));
            if (type == typeof(object) || type == typeof(string)) return text;
            // Anything else goes through the type's TypeConverter, e.g. a Size from "700, 560" or
            // an int from "2".
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        private static object Resolve(string path)
        {
            object current = _form;
            if (path == ".") return current;
            // Each dotted part may end in [i]: "_tabControl.TabPages[1].Text" takes TabPages, then
            // its int indexer at 1, then Text.
            foreach (string part in path.Split('.'))
            {
                string name = part;
                int index = -1;
                if (part.EndsWith("]"))
                {
                    name = part.Substring(0, part.IndexOf('['));
                    index = int.Parse(part.Substring(name.Length + 1, part.Length - name.Length - 2));
                }
                current = GetMember(current, name);
                if (index >= 0)
                {
                    current = current.GetType().GetProperty("Item", new[] { typeof(int) }).GetValue(current, new object[] { index });
                }
            }
            return current;
        }

        private static object GetMember(object target, string name)
        {
            // Walks up the base types with DeclaredOnly so private members of base classes are
            // found; at each level a field wins over a property of the same name, and indexed
            // properties are skipped.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null) return field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, Members | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0) return property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// Runs the command on the window's thread and waits for it, answering and closing each
        /// message box that it opens meanwhile.
        /// </summary>
        private static string OnUiThread(Func<string> command)
        {
            string result = null;
            Exception error = null;
            var done = new ManualResetEventSlim();
            // BeginInvoke rather than Invoke keeps this thread free to poll for message boxes that
            // the command opens while it runs.
            _form.BeginInvoke((Action)(() =>
            {
                try { result = command(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            // After 60 seconds a TimeoutException is reported, though the command may still be
            // running on the UI thread.
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!done.Wait(100))
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog != _form && dialog.Visible && _closedDialogs.Add(dialog))
                    {
                        // Uses a field named msgbox_text when the dialog type has one, otherwise
                        // the dialog's caption.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
                        Answer("dialog " + (text != null ? text.GetValue(dialog) : dialog.Text));
                        // Closed through the dialog's own BeginInvoke, since this thread does not
                        // own it.
                        dialog.BeginInvoke((Action)dialog.Close);
                    }
                }
                if (DateTime.Now > deadline) throw new TimeoutException("command did not finish");
            }
            // Rethrown here so ReadCommands reports the UI thread's exception as an error line.
            if (error != null) throw error;
            return result;
        }
    }
}
