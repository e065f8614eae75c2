using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the dialogs under xunit: every dialog on one dedicated STA thread, in the working
    /// folder that holds the data files. A WinForms timer on that thread captures each message box
    /// (its text goes to Messages), answers it (OK, or Yes for a Yes/No box) and closes it; any
    /// other window the dialog opens is closed the same way (its title goes to Messages).
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> _uiQueue = new BlockingCollection<Action>();
        static readonly Type _uiMessageBox = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static readonly FieldInfo _uiMessageText = _uiMessageBox.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo _uiMessageButtons = _uiMessageBox.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
        static Exception _uiError;
        static Form _uiDialog;

        /// <summary>Texts of the message boxes shown during the last Run.</summary>
        public static List<string> Messages = new List<string>();

        static Ui()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => _uiError = _uiError ?? e.Exception;
                foreach (Action action in _uiQueue.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Creates the dialog (pCreate sets its inputs), shows it modally, runs pDrive once it is
        /// shown (pDrive works its controls and closes it through its own button) and returns
        /// the closed dialog.
        /// </summary>
        public static T Run<T>(Func<T> pCreate, Action<T> pDrive) where T : Form
        {
            T form = null;
            Messages = new List<string>();
            _uiError = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            _uiQueue.Add(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                try
                {
                    form = pCreate();
                    _uiDialog = form;
                    form.Shown += (s, e) =>
                    {
                        try { pDrive(form); }
                        catch (Exception ex) { _uiError = _uiError ?? ex; }
                        if (form.Visible) form.Close();
                    };
                    form.ShowDialog();
                }
                catch (Exception ex) { _uiError = _uiError ?? ex; }
                timer.Dispose();
                done.Set();
            });
            Assert.True(done.Wait(20000), "the dialog did not close");
            if (_uiError != null) throw new Exception("dialog failed", _uiError);
            return form;
        }

        static void CloseMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != _uiDialog && f.Visible).ToList())
            {
                bool isMessage = box.GetType() == _uiMessageBox;
                Messages.Add(isMessage ? (string)_uiMessageText.GetValue(box) : box.Text);
                box.DialogResult = isMessage && (MessageBoxButtons)_uiMessageButtons.GetValue(box) == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                box.Close();
            }
        }

        /// <summary>The control of that name inside the dialog.</summary>
        public static T C<T>(this Form pForm, string pName) where T : Control
        {
            return (T)pForm.Controls.Find(pName, true).Single();
        }

        /// <summary>Selects item pIndex of the combo box of that name.</summary>
        public static void Pick(this Form pForm, string pName, int pIndex)
        {
            pForm.C<ComboBox>(pName).SelectedIndex = pIndex;
        }

        /// <summary>Types pValue into the numeric box of that name and leaves it (the box keeps it within its range).</summary>
        public static void Num(this Form pForm, string pName, decimal pValue)
        {
            NumericUpDown box = pForm.C<NumericUpDown>(pName);
            box.Text = pValue.ToString();
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, null);
        }

        /// <summary>Clicks the button of that name.</summary>
        public static void Press(this Form pForm, string pName)
        {
            pForm.C<Button>(pName).PerformClick();
        }
    }
}
