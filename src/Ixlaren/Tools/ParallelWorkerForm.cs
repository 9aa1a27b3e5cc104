/*
 * Shows a small topmost wait dialog while a caller-supplied delegate runs on a separate thread,
 * and keeps the owner form disabled until the dialog closes. StartNew creates and positions the
 * dialog. Start then stores the owner, work, callback and parameter, shows the form and starts a
 * thread on DoOwnerWork. That thread runs the work and closes the form itself, and the abort
 * button also closes it. In either case FormClosed re-enables the owner, aborts the thread if the
 * work had not finished, and calls the callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Ixlaren.Tools
{
    public partial class ParallelWorkerForm : Form
    {
        public string Message = "درحال انجام کار...";
        public delegate void AfterCompletionWork(bool AbortedByUser = true, object xParam = null);
        ThreadStart OwnerParallelWork;
        AfterCompletionWork AfterCompletion;
        object AfterCompletionXParam;
        //  True : if owner embedded work was completed (not aborted)
        public bool OwnerWorkCompleted { get; private set; }
        Form OwnerForm;
        Thread thOwnerWork;

        /// <summary>
        /// Any exception from the work is swallowed, so OwnerWorkCompleted stays false and the
        /// close handler treats a failed work the same as an aborted one.
        /// </summary>
        void DoOwnerWork()
        {
            OwnerWorkCompleted = false;
            try
            {
                OwnerParallelWork();
                OwnerWorkCompleted = true;
            }
            catch { }
            Close();
        }

        public ParallelWorkerForm()
        {
            InitializeComponent();
        }

        //  ownerParallelWork : the work the client must do while performing a visual work
        //  afterCompletion : a method to be invoked after user aborted or owner work completed
        public Thread Start(Form owner, ThreadStart ownerParallelWork, AfterCompletionWork afterCompletion = null, object xParam = null)
        {
            // Reset before the thread starts, so a close during the work reports it as not
            // completed.
            OwnerWorkCompleted = false;

            OwnerForm = owner;
            if (OwnerForm != null)
                OwnerForm.Enabled = false;
            AfterCompletion = afterCompletion;
            OwnerParallelWork = ownerParallelWork;

            thOwnerWork = new Thread(DoOwnerWork);

            lblMessage.Text = Message;
            Visible = true;
            AfterCompletionXParam = xParam;

            thOwnerWork.Start();

            return thOwnerWork;
        }

        private void ParallelWorkerForm_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread check for all controls, which lets DoOwnerWork call Close
            // from the worker thread.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        public static Thread StartNew( Form OwnerForm, ThreadStart OwnerParallelWork, AfterCompletionWork AfterCompletion = null, object xParam = null, bool AllowUserToAbort = true)
        {
            ParallelWorkerForm Worker = new ParallelWorkerForm();
            // Centers the dialog by offset: an owner at X=100 that is 500 wide and a dialog 280
            // wide give X = 100 + (500 - 280) / 2 = 210. The designer sets StartPosition to
            // Manual, so this Location is used.
            if ( OwnerForm == null)
                Worker.StartPosition = FormStartPosition.CenterScreen;
            else
                Worker.Location = new Point(
                     OwnerForm.Location.X + (OwnerForm.Width - Worker.Width) / 2,
                     OwnerForm.Location.Y + (OwnerForm.Height - Worker.Height) / 2);
            Worker.btnAbort.Enabled = AllowUserToAbort;
            return Worker.Start(OwnerForm, OwnerParallelWork, AfterCompletion, xParam);
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ParallelWorkerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OwnerForm != null)
                OwnerForm.Enabled = true;
            Visible = false;
            // Runs for a user abort, a failed work and a normal finish. The callback's first
            // argument is true whenever the work had not completed.
            if (!OwnerWorkCompleted)
                thOwnerWork.Abort();
            if (AfterCompletion != null)
                AfterCompletion(!OwnerWorkCompleted, AfterCompletionXParam);
        }
    }
}
