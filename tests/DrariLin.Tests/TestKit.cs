using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CommTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrariLin.Tests
{
    /// <summary>
    /// The licensed state, set by the test's own calls: a token that the test encrypts itself
    /// with Global.key is stored in the device stand-in, and activation is set as a granted server
    /// activation would set it. Product code never does either.
    /// </summary>
    public static class Licence
    {
        /// <summary>Token layout read by the program: [2] count, [3] year - 2026, [4] month, [5] day, [6] 0xC5.</summary>
        public static byte[] Token(DateTime endDate, byte count, byte mark = 0xC5)
        {
            byte[] token = new byte[16];
            token[2] = count;
            token[3] = (byte)(endDate.Year - 2026);
            token[4] = (byte)endDate.Month;
            token[5] = (byte)endDate.Day;
            token[6] = mark;
            return AesHelper.AesEncrypt(token, Global.key);
        }

        public static void Grant(DateTime endDate, byte count = 10)
        {
            Assert.Equal(RetMsg.OK, SpOpera.WriteEndDateCount(Token(endDate, count)));
        }

        public static void Activate()
        {
            Global.IsActive = true;
        }
    }

    /// <summary>
    /// Answers the modal dialogs (message boxes and forms) that the code under test opens. A
    /// WinForms timer on the test's thread ticks inside the nested message loop of ShowDialog and
    /// hands each newly opened modal form to the answer function once; a non-null result becomes
    /// the form's DialogResult. Every form seen is recorded: a message box by its text, any other
    /// form by its type name.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Func<Form, DialogResult?> answer;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Func<Form, DialogResult?> answer)
        {
            this.answer = answer;
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>Answers every message box with the given result and leaves other forms alone.</summary>
        public static Dialogs Always(DialogResult result)
        {
            return new Dialogs(f => IsMessageBox(f) ? result : (DialogResult?)null);
        }

        /// <summary>Message boxes get OK, any other dialog (an update offer, the register form) Cancel.</summary>
        public static Dialogs OkElseCancel()
        {
            return new Dialogs(f => IsMessageBox(f) ? DialogResult.OK : DialogResult.Cancel);
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().FullName.Contains("MessageBox");
        }

        public static string TextOf(Form form)
        {
            if (!IsMessageBox(form))
                return form.GetType().Name;
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)field.GetValue(form);
        }

        public bool SawText(string langKey)
        {
            string text = Lang.LangSwitch(langKey);
            return Seen.Any(s => s.Contains(text));
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || handled.Contains(form))
                    continue;
                handled.Add(form);
                Seen.Add(TextOf(form));
                DialogResult? result = answer(form);
                if (result.HasValue)
                    form.DialogResult = result.Value;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>Reaches the private members of the program's forms.</summary>
    public static class Private
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = null;
            for (; method == null; type = type.BaseType)
                method = type.GetMethods(All).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            FieldInfo field = Field(target, name);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        /// <summary>The field of the object's class or of the nearest base class that has it.</summary>
        private static FieldInfo Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                    return field;
            }
            return null;
        }
    }

    /// <summary>The tests run in the program's folder, as the program does.</summary>
    public static class Layout
    {
        static Layout()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static string Dir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>The database as the start leaves it: mfcdb.dll decrypted with DBkey2 to LC_DB\data.mdb, then opened.</summary>
        public static void OpenDatabase()
        {
            Database.CloseDataBase();
            byte[] cipher = File.ReadAllBytes(Path.Combine(Dir, "mfcdb.dll"));
            File.WriteAllBytes(Path.Combine(Dir, "LC_DB", "data.mdb"), AesHelper.AesDecrypt(cipher, Global.DBkey2));
            Assert.True(Database.OpenDataBase(Global.ConnStr));
        }

        /// <summary>MainForm1 without its constructor, which runs the whole start and ends the process on failure.</summary>
        public static MainForm1 MainWindow()
        {
            MainForm1 form = (MainForm1)FormatterServices.GetUninitializedObject(typeof(MainForm1));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            Private.Set(form, "ControlsInfo", new Dictionary<string, string>());
            Private.Call(form, "InitializeComponent");
            return form;
        }
    }
}
