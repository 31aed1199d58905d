/*
 * Opens the Model Explorer as the host start does and gives tests a user's ways into it. It finds
 * controls and tree nodes by name, clicks nodes with modifier keys, presses buttons, menu items
 * and keys, and answers modal dialogs. Private members of the form are reached by reflection: the
 * Ctrl and Shift flags are set before a node is selected, and protected On handlers are invoked
 * directly. Each action ends with Application.DoEvents, so queued messages are handled before the
 * test reads the result.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Edit;
using KernelStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Edit.Tests
{
    /// <summary>
    /// The Model Explorer opened by the host start on the sample model, with the ways a user
    /// reaches its controls.
    /// </summary>
    sealed class ExplorerWindow : IDisposable
    {
        public readonly StandInModel Model;
        public readonly StandInView View;
        public readonly Explorer Form;

        public ExplorerWindow()
            : this(Program.SampleModel())
        { }

        public ExplorerWindow(StandInModel model, StandInView view = null)
        {
            Model = model;
            View = view ?? new StandInView(model);
            View.Log = System.IO.TextWriter.Null;
            Form = Program.Open(model, View);
            Application.DoEvents();
        }

        public T Control<T>(string name) where T : Control
        {
            return Find<T>(Form, name);
        }

        public TreeView Tree { get { return Control<TreeView>("ModelTreeView"); } }

        public string Text(string labelName) { return Control<Control>(labelName).Text; }

        /// <summary>
        /// A path such as Shaft/Collar names one node per level. Single throws if a part matches no
        /// node or more than one.
        /// </summary>
        public TreeNode Node(string path)
        {
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (string name in path.Split('/'))
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                nodes = node.Nodes;
            }
            return node;
        }

        public string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// The nodes painted as selected, in tree order.
        /// </summary>
        public string[] Selected()
        {
            // Selection is read from the Aqua paint colour rather than SelectedNode, because
            // TreeView tracks only one selected node while the explorer selects many.
            return AllNodes(Tree.Nodes).Where(n => n.BackColor == System.Drawing.Color.Aqua).Select(n => n.Text).ToArray();
        }

        private static TreeNode[] AllNodes(TreeNodeCollection nodes)
        {
            // Each node comes before its children, which gives tree order.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes))).ToArray();
        }

        public StandInSection Section(string name)
        {
            return Model.AllSections().Single(s => s.GetName() == name);
        }

        /// <summary>
        /// A click on a tree node, with Ctrl and Shift as BeforeSelect would have read them.
        /// </summary>
        public void Click(string path, bool control = false, bool shift = false)
        {
            TreeNode node = Node(path);
            // The flags are set before SelectedNode changes, so the explorer's select handling
            // reads them as the keys held.
            SetField("m_bControlDown", control);
            SetField("m_bShiftDown", shift);
            Tree.SelectedNode = node;
            Application.DoEvents();
        }

        public void PressButton(string name)
        {
            Control<Button>(name).PerformClick();
            Application.DoEvents();
        }

        public void Menu(string menu, string item)
        {
            MenuStrip strip = Control<MenuStrip>("mExplorerMenu");
            ToolStripMenuItem top = strip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == menu);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == item).PerformClick();
            Application.DoEvents();
        }

        public void Press(Control control, Keys key)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // The protected handler is looked up on Control and invoked on the instance, so a
            // subclass override still runs.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Explorer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        private void SetField(string name, object value)
        {
            typeof(Explorer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
        }

        /// <summary>
        /// Runs 'answer' on the first form of type T that opens while 'open' runs, as a user
        /// answers a modal dialog, and returns whether one opened. A failure in 'answer' closes
        /// the dialog and is thrown again once 'open' returns.
        /// </summary>
        public static bool AnswerDialog<T>(Action open, Action<T> answer) where T : System.Windows.Forms.Form
        {
            // Forms already open are remembered, so one of type T that was open before is not
            // taken for the dialog.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            bool answered = false;
            Exception failure = null;
            // A Windows Forms timer ticks on this thread inside the modal loop that 'open' enters,
            // so the answer runs while the dialog waits.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                // The answered flag keeps a tick already queued before Stop from answering twice.
                if (dialog == null || answered)
                    return;
                answered = true;
                timer.Stop();
                try
                {
                    answer(dialog);
                }
                catch (Exception e)
                {
                    failure = e;
                    // Closing the dialog ends its modal loop, so 'open' returns and the failure
                    // can be rethrown.
                    dialog.Close();
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
                throw new Exception("The dialog's answer failed", failure);
            return answered;
        }

        /// <summary>
        /// The text of the message box that Mono's MessageBox.Show opens.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            // The field name belongs to Mono's message box form, so this works only under Mono.
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant; Single throws if the name is missing or repeated.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            // A test may already have closed the form.
            if (!Form.IsDisposed)
                Form.Close();
            // DoEvents lets the close be fully handled before the next test opens a window.
            Application.DoEvents();
        }
    }
}
