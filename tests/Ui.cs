// テスト用の補助: すべてのフォームを1本のUIスレッドで動かし、Form1の非公開メンバーを呼ぶ
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALI.Tests
{
    /// <summary>
    /// Its static state (host, dialogError) is shared by every test, which is why test
    /// parallelization is turned off for the assembly.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The form that owns the UI thread's message loop; it is created on the first Run and kept
        /// for the whole test run.
        /// </summary>
        static Form host;

        // UIスレッドでactionを実行し、例外はそのまま投げ直す
        public static void Run(Action action)
        {
            if (host == null)
            {
                // Blocks the first caller until the host has loaded, so that Invoke below has a
                // window handle to marshal to.
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    host = new Form { ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
                    host.Load += (s, e) => ready.Set();
                    Application.Run(host);
                });
                // WinForms needs an STA thread; making it a background thread lets the process
                // exit while Application.Run is still looping.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
            ExceptionDispatchInfo error = null;
            // Invoke is synchronous, so Run returns only after action has finished, including any
            // modal dialog it opened and closed.
            host.Invoke((MethodInvoker)delegate
            {
                try { action(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
            });
            // An exception from the action takes precedence, then one recorded by a dialog action;
            // the slot is cleared either way so it cannot reach the next Run.
            if (error == null)
                error = dialogError;
            dialogError = null;
            if (error != null)
                error.Throw();
        }

        // 画面の操作中の例外 (画面を閉じ、Runの終わりに投げ直す)
        static ExceptionDispatchInfo dialogError;

        // 次に開くモーダル画面にactを行う (ShowDialog・InputBox・MessageBoxの前に呼ぶ)
        public static void OnDialog(Action<Form> act)
        {
            // Snapshot of the forms already open, so that neither the host nor an older form is
            // ever matched.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread even while ShowDialog runs its nested loop,
            // which is how act reaches a dialog opened inside a blocked handler.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Polls every 100 ms until a new, visible modal form appears; the first match is
                // handled once and the timer is discarded.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                try { act(dialog); }
                catch (Exception ex)
                {
                    // Closing the dialog lets ShowDialog return so the blocked action can finish;
                    // Run throws the error afterwards.
                    dialogError = ExceptionDispatchInfo.Capture(ex);
                    dialog.Close();
                }
            };
            timer.Start();
        }

        // InputBoxへの入力 (textがnullならキャンセル)
        public static void AnswerInputBox(string text)
        {
            OnDialog(dialog =>
            {
                if (text != null)
                    Find<TextBox>(dialog).First().Text = text;
                // Mnemonic ampersands are stripped before comparing; null text presses Cancel
                // without touching the text box.
                Find<Button>(dialog).First(b => b.Text.Replace("&", "") == (text == null ? "Cancel" : "OK")).PerformClick();
            });
        }

        // ファイル画面でファイル名を入れて保存・開く
        public static void AnswerFileDialog(string path)
        {
            OnDialog(dialog =>
            {
                // The exact-type check skips ComboBox subclasses; the first plain combo box with
                // empty text receives the path.
                Find<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
                Find<Button>(dialog).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        // コントロールの子孫から型で探す
        public static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            // Depth-first and lazy: each control is yielded before its descendants.
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T t in Find<T>(c))
                    yield return t;
            }
        }

        // 非公開フィールドの取得
        public static T Field<T>(object target, string name)
        {
            // A wrong name makes GetField return null and the call fail; a wrong T makes the cast
            // fail.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        // 非公開メソッドの呼び出し
        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // GetMethod matches by name only, so an overloaded name raises
                // AmbiguousMatchException.
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception with its original stack, so assertions
                // raised inside handlers surface unchanged.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
        // Form1を開く (Form1_Loadでスタンドインに接続する)
        public static Form1 OpenForm1()
        {
            Form1 form = null;
            // Created and shown inside Run, so the form and its handle belong to the UI thread.
            Run(() => { form = new Form1(); form.Show(); });
            return form;
        }

        public static void CloseForm1(Form1 form)
        {
            // The bus connection is stopped before the form is disposed.
            Run(() => { form.daliControl.Stop(); form.Dispose(); });
        }

        // バスの初期化 (ブロードキャストRESET)
        public static void ResetBus()
        {
            // Uses its own connection on the calling thread, outside Run, and stops it before the
            // test's form is opened.
            var dali = new CDALIControl();
            dali.Start("/tmp/ttyDALI");
            new CCmdList(dali).CWrite_ManCmd(32, 0xFF, 32);
            dali.Stop();
        }

        // ツリーのノードをクリックする
        public static TreeNode Click(Form1 form, string text)
        {
            TreeNode node = FindNode(form.treeView1.Nodes, text);
            // Calls the handler directly with a synthesized left click; text that matches no node
            // passes a null node.
            Call(form, "treeView1_NodeMouseClick", form.treeView1, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            return node;
        }

        public static TreeNode FindNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                    return n;
                TreeNode found = FindNode(n.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        // 子ノードの名前 (例: "Not Assigned" → "Address 0,Address 1")
        public static string Children(Form1 form, string text)
        {
            TreeNode node = FindNode(form.treeView1.Nodes, text);
            // Returns null when the node is missing and an empty string when it has no children.
            return node == null ? null : string.Join(",", node.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        // 問い合わせ表の行 (0:Address 1:Actual ... 9:DTR 10-25:S0-S15)
        public static string[] Row(Form1 form, int address)
        {
            ListView list = Field<ListView>(form, "listView1");
            // Matches the first column against the address in decimal; returns null when no such
            // row is listed.
            return list.Items.Cast<ListViewItem>().Where(i => i.Text == address.ToString())
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToArray()).FirstOrDefault();
        }

        // 機器を選択してQueryし、その行を返す
        public static string[] Query(Form1 form, int address)
        {
            // The address stays selected after the call returns.
            Click(form, "Address " + address);
            Call(form, "queryToolStripMenuItem_Click", null, EventArgs.Empty);
            return Row(form, address);
        }
    }
}
