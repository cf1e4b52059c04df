using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zenreRio.Tests
{
    // Drives forms from a test: a watcher thread answers the modal dialogs a step opens
    // (a MessageBox is recorded in Messages and closed with OK unless an expectation takes it).
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        class Expectation
        {
            public Func<Form, bool> Match;
            public Action<Form> Act;
            public TaskCompletionSource<string> Done = new TaskCompletionSource<string>();
        }

        static readonly List<Expectation> expectations = new List<Expectation>();
        static readonly HashSet<Form> handled = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        static Thread watcher;

        // the checkout (where the build puts bin/) and the test data in ../shared/data beside it
        public static string RepoDir()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(Ui).Assembly.Location));
            // Climbs from the test binary until Directory.Build.props marks the checkout.
            while (!File.Exists(Path.Combine(dir.FullName, "Directory.Build.props")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public static string Data(string file)
        {
            return Path.Combine(RepoDir(), "..", "shared", "data", file);
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Depth-first, each node before its children.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // the main window with Outlook_1.pst open and only the named folders of its folder tree checked
        public static global::zenreRio.zenreRio OpenPst(params string[] checkedFolders)
        {
            return OpenFiles(new[] { Data("Outlook_1.pst") }, checkedFolders);
        }

        // the main window with the files open and only the named folders of their folder trees checked
        public static global::zenreRio.zenreRio OpenFiles(string[] files, params string[] checkedFolders)
        {
            var main = new global::zenreRio.zenreRio();
            main.Show();
            main.OpenSourceFiles(files);
            foreach (TreeNode node in Nodes(Get<TreeView>(main, "treeView1").Nodes))
                node.Checked = checkedFolders.Contains(node.Name);
            return main;
        }

        public static string TempDir()
        {
            // A new directory on every call; nothing here deletes it.
            string p = Path.Combine(Path.GetTempPath(), "zenreRio-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(p);
            return p;
        }

        // the text a MessageBox shows, else the form's title
        public static string MessageText(Form f)
        {
            var fi = f.GetType().GetField("msgbox_text", All);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Forms with a field named msgbox_text are the ones treated as MessageBoxes.
        /// </summary>
        static bool IsMessageBox(Form f) { return f.GetType().GetField("msgbox_text", All) != null; }

        // waits for the next open form that matches, runs act on its thread, returns its text
        public static Task<string> Expect(Func<Form, bool> match, Action<Form> act = null)
        {
            var e = new Expectation { Match = match, Act = act };
            lock (expectations)
                expectations.Add(e);
            StartWatcher();
            return e.Done.Task;
        }

        public static Task<string> Expect<T>(Action<T> act) where T : Form
        {
            return Expect(f => f is T, f => act((T)f));
        }

        // the next MessageBox, closed with the given answer
        public static Task<string> ExpectMessage(DialogResult answer = DialogResult.OK)
        {
            // Setting DialogResult on a modal form closes it with that answer.
            return Expect(IsMessageBox, f => f.DialogResult = answer);
        }

        static void StartWatcher()
        {
            lock (handled)
            {
                // One watcher for the whole run; as a background thread it does not keep the
                // process alive.
                if (watcher != null)
                    return;
                watcher = new Thread(Watch) { IsBackground = true };
                watcher.Start();
            }
        }

        static void Watch()
        {
            while (true)
            {
                Thread.Sleep(100);
                Form[] open;
                // Reading OpenForms from this thread can throw while the UI thread opens or closes
                // a form; the next tick retries.
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch { continue; }
                foreach (Form f in open)
                {
                    try
                    {
                        bool seen;
                        lock (handled)
                            seen = handled.Contains(f);
                        // Only visible modal forms with a handle are taken, since BeginInvoke
                        // needs the handle and the step waiting on a modal dialog is blocked until
                        // it closes.
                        if (seen || !f.IsHandleCreated || !f.Visible || !f.Modal)
                            continue;
                        Expectation e;
                        lock (expectations)
                        {
                            // The earliest registered matching expectation wins, and it is
                            // removed, so each expectation answers exactly one form.
                            e = expectations.FirstOrDefault(x => x.Match(f));
                            if (e != null)
                                expectations.Remove(e);
                        }
                        // Unmatched non-MessageBox dialogs stay out of handled and are checked
                        // again each tick, so an Expect registered later can still take them.
                        if (e == null && !IsMessageBox(f))
                            continue;
                        // Marked before BeginInvoke so the next tick does not queue a second
                        // answer while the first is pending.
                        lock (handled)
                            handled.Add(f);
                        // BeginInvoke: an action may open the next modal dialog, which this thread answers too
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            // Read before the action runs, so the returned text is what the dialog
                            // showed.
                            string text = MessageText(f);
                            if (IsMessageBox(f))
                                lock (Messages)
                                    Messages.Add(text);
                            try
                            {
                                if (e != null && e.Act != null)
                                    e.Act(f);
                                if (e != null)
                                    e.Done.TrySetResult(text);
                            }
                            catch (Exception ex)
                            {
                                // a step that throws ends its dialog and fails its task, so the test fails instead of hanging
                                e.Done.TrySetException(ex);
                                f.Close();
                            }
                            // An action that sets DialogResult has already closed the dialog; an
                            // unanswered MessageBox gets OK.
                            if (IsMessageBox(f) && f.Visible)
                            {
                                if (f.DialogResult == DialogResult.None)
                                    f.DialogResult = DialogResult.OK;
                                f.Close();
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Ui watcher: " + ex.Message);
                    }
                }
            }
        }

        // the dialogs the handlers showed and never disposed: Mono may crash finalizing them at exit
        public static void DisposeDialogs()
        {
            lock (handled)
            {
                foreach (Form f in handled)
                    f.Dispose();
                // Clearing lets the set drop forms that are already disposed.
                handled.Clear();
            }
        }

        // pumps the calling thread's messages until the condition holds
        public static void Pump(Func<bool> until, int seconds = 120)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not reached in " + seconds + " s");
                // Lets this thread run the answers the watcher queued with BeginInvoke.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Also ends on a faulted or cancelled task; its exception is not rethrown here.
        /// </summary>
        public static void Pump(Task task, int seconds = 120) { Pump(() => task.IsCompleted, seconds); }

        // private members of the program's forms, by name
        public static T Get<T>(object o, string name)
        {
            // Walks base types because private fields of a base class are not returned through the
            // derived type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null)
                    return (T)f.GetValue(o);
                // A field wins over a property of the same name.
                var p = t.GetProperty(name, All);
                if (p != null)
                    return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null) { f.SetValue(o, value); return; }
                var p = t.GetProperty(name, All);
                if (p != null) { p.SetValue(o, value); return; }
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Picks by name and parameter count only, so the first overload with that count is the
            // one called.
            var m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        // a control's click handler, as the user clicks it
        public static void Click(object form, string handler)
        {
            // Handlers take (sender, EventArgs); sender is null here.
            Call(form, handler, null, EventArgs.Empty);
        }
    }
}
