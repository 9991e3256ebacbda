/*
 * Prepares a test environment and gives tests reflective access to form internals. The static
 * constructor runs once before any member is used: it points XDG_CONFIG_HOME at a fresh temp
 * folder, ensures ApplicationBase ends with "/", and copies the 用紙情報 and template folders beside
 * the test host. Field and Call reach private members by name. Answer polls open forms and hands
 * each new modal one to the next answer in order.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LordeVex.Tests
{
    /// <summary>
    /// テスト共通: 一時データフォルダ、フォームの private コントロール、モーダルダイアログへの応答。
    /// </summary>
    public static class TestUtil
    {
        static TestUtil()
        {
            // ApplicationData (= $XDG_CONFIG_HOME) をテスト専用の空フォルダにする
            string home = Path.Combine(Path.GetTempPath(), "lordevex-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            // Runs only after XDG_CONFIG_HOME is set, so LordeVexData is first used with the temp
            // folder in place.
            new LordeVexData().SetFilePath();
            // テストホストでは BaseDirectory の末尾に / が無く、exe の横のファイル (BaseDirectory + "CRM.mdb" など) が見つからない
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            // Appends the slash once, e.g. ".../bin/Debug" becomes ".../bin/Debug/".
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
            // Application.StartupPath\用紙情報, \template を読むフォームのため、exe の横のデータを testhost のフォルダにも置く
            foreach (string dir in new[] { "用紙情報", "template" })
            {
                string dst = Path.Combine(Application.StartupPath, dir);
                Directory.CreateDirectory(dst);
                foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir)))
                {
                    // Overwrite is true, so files already present in the destination do not stop
                    // the copy.
                    File.Copy(file, Path.Combine(dst, Path.GetFileName(file)), true);
                }
            }
        }

        /// <summary>データフォルダ (…/CORPUS/LordeVex6) を用意してそのパスを返す。</summary>
        public static string DataRoot()
        {
            return new LordeVexData().GetLordeVexPath();
        }

        /// <summary>フォームの private フィールド (コントロールなど) を名前で取る。</summary>
        public static T Field<T>(object obj, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class; the most derived match wins.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        /// <summary>private メソッドを呼ぶ (イベントハンドラなど)。</summary>
        public static object Call(object obj, string name, params object[] args)
        {
            // Searches only the runtime type; exceptions thrown by the method arrive wrapped in
            // TargetInvocationException.
            MethodInfo m = obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(obj, args);
        }

        /// <summary>
        /// この後に開くモーダルなフォーム (MessageBox を含む) に順に答える。
        /// 各 answer は開いたフォームを受け取り、必要なら閉じる。
        /// 使い終わったら Dispose する。
        /// </summary>
        public static IDisposable Answer(params Action<Form>[] answers)
        {
            // Forms already open now are marked as seen and are never answered.
            var seen = new System.Collections.Generic.HashSet<Form>();
            foreach (Form f in Application.OpenForms) seen.Add(f);
            int next = 0;
            // A WinForms timer ticks on the UI thread, so it still fires inside a modal dialog's
            // message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (next >= answers.Length) { timer.Stop(); return; }
                foreach (Form f in Application.OpenForms)
                {
                    if (seen.Contains(f) || !f.Visible || !f.Modal) continue;
                    seen.Add(f);
                    Action<Form> a = answers[next++];
                    // Stopped while the answer runs so no tick interrupts it; with two answers,
                    // the second modal gets answers[1] and the timer is not restarted.
                    timer.Stop();
                    try { a(f); } finally { if (next < answers.Length) timer.Start(); }
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>開いたフォームを DialogResult で閉じる応答。</summary>
        public static Action<Form> Close(DialogResult r)
        {
            // Setting DialogResult on a modal form closes it.
            return f => f.DialogResult = r;
        }
    }
}
