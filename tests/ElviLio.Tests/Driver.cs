using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElviLio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElviLio.Tests
{
    /// <summary>
    /// Runs the forms the way a user does: handlers are called as the designer wires them, and a
    /// timer on the test's thread answers the message boxes and file dialogs they open.
    /// </summary>
    public sealed class Driver : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>Button texts to press on the next message boxes; "OK" or "Yes" when empty.</summary>
        public readonly Queue<string> Answers = new Queue<string>();
        /// <summary>Texts of the message boxes answered so far.</summary>
        public readonly List<string> Shown = new List<string>();
        FileDialog pickDialog;
        string pickFile;
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 30 };
        readonly List<Form> forms = new List<Form>();

        public Driver()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("ElviLio.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Saves the DB settings as Form2 or the DB menu would (unless useDb is null), then starts Form1.</summary>
        public Form1 Start(string useDb = "未使用", string connection = "", string table = "")
        {
            if (useDb != null)
            {
                Settings["UseDBname"] = useDb;
                Settings["ConnectionString"] = connection;
                Settings["Table"] = table;
            }
            var form = new Form1();
            forms.Add(form);
            form.Show();
            return form;
        }

        public T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>A MouseDown on a button, or a Click on a menu item.</summary>
        public static void Press(object owner, string handler, MouseButtons button = MouseButtons.Left)
        {
            if (handler.EndsWith("_Click")) { Call(owner, handler, owner, EventArgs.Empty); }
            else { Call(owner, handler, owner, new MouseEventArgs(button, 1, 0, 0, 0)); }
        }

        public static void DoubleClick(Form1 form, int row, int column, MouseButtons button = MouseButtons.Left)
        {
            Call(form, "DataGridView1_CellMouseDoubleClick", form,
                new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(button, 2, 0, 0, 0)));
        }

        /// <summary>The next file dialog of that field is answered with this path.</summary>
        public void Pick(object owner, string dialogField, string path)
        {
            pickDialog = Get<FileDialog>(owner, dialogField);
            pickFile = path;
        }

        public string Last { get { return Shown.Count > 0 ? Shown[Shown.Count - 1] : ""; } }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.GetType().Name == "MessageBoxForm" && f.Visible && !answered.Contains(f))
                {
                    answered.Add(f);
                    Shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    string answer = Answers.Count > 0 ? Answers.Dequeue() : null;
                    Button b = f.Controls.OfType<Button>().FirstOrDefault(x => answer == null ? (x.Text == "OK" || x.Text == "Yes") : x.Text == answer);
                    (b ?? f.Controls.OfType<Button>().First()).PerformClick();
                    return;
                }
            }
            if (pickDialog != null)
            {
                var dialogForm = (Form)typeof(FileDialog).GetField("form", Any).GetValue(pickDialog);
                if (dialogForm != null && dialogForm.Visible)
                {
                    pickDialog.FileName = pickFile;
                    pickDialog = null;
                    dialogForm.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>Rows of a grid as text, one string a row, cells joined by '|'.</summary>
        public static List<string> Rows(Form1 form, string grid = "DataGridView1", bool visibleOnly = true)
        {
            var view = Get<DataGridView>(form, grid);
            return view.Rows.Cast<DataGridViewRow>().Where(r => !visibleOnly || r.Visible)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(5).Select(c => Convert.ToString(c.Value))
                    .Concat(grid == "DataGridView2" ? new[] { Convert.ToString(r.Cells[5].Value) } : new string[0])))
                .ToList();
        }

        public static string Text(Form owner, string control)
        {
            return Get<Control>(owner, control).Text;
        }

        public static void SetText(Form owner, string control, string text)
        {
            Get<Control>(owner, control).Text = text;
        }

        public static string Csv(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "elvilio_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
            return path;
        }

        public const string Header = "\"日付\",\"金額\",\"借方科目\",\"借方補助\",\"摘要１\",\"摘要２\",\"貸方科目\",\"貸方補助\"";

        /// <summary>A journal of four entries, two of them on one date, as the job tests open it.</summary>
        public static readonly string[] Journal =
        {
            Header,
            "2018/03/01,1000,\"現金\",\"\",\"売上\",\"店頭\",\"売上高\",\"\"",
            "2018/03/01,300,\"消耗品費\",\"\",\"文具\",\"\",\"現金\",\"\"",
            "2018/03/05,500,\"普通預金\",\"A銀行\",\"入金\",\"\",\"現金\",\"\"",
            "2018/04/02,200,\"消耗品費\",\"\",\"紙\",\"\",\"普通預金\",\"A銀行\"",
        };

        public void Dispose()
        {
            foreach (var f in forms)
            {
                if (!f.IsDisposed)
                {
                    Answers.Clear();
                    Answers.Enqueue("Yes");
                    f.Close();
                    f.Dispose();
                }
            }
            timer.Stop();
            timer.Dispose();
        }
    }
}
