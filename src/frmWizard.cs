/*
 * Builds one step for every index of each parameter that is both a configuration parameter and
 * writable, in the parameter list's order, and pre-fills each step from the node's cached values
 * in the network object. ShowStep puts one step at a time on the form. Text typed into the value
 * box is saved on the step in view, so moving back and forth keeps every entry. Finish hands each
 * changed step to WriteParameterHandler, which the caller must set; while it is null, Finish
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MRC
{
    /// <summary>
    /// Steps through one node's writable configuration parameters, one index per step. Finish
    /// writes each value that differs from the node's current one; Cancel writes nothing.
    /// </summary>
    public partial class frmWizard : Form
    {
        public delegate bool WriteParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index, uint value);
        public WriteParameterDelegate WriteParameterHandler;

        /// <summary>
        /// Current is the text shown as the node's value and Entered is the text in the box; both
        /// start equal, so a step counts as changed only once its text differs.
        /// </summary>
        private class WizardStep
        {
            public ParameterInfo Param;
            public int Index;
            public string Current;
            public string Entered;
        }

        private byte _node;
        private List<WizardStep> _steps = new List<WizardStep>();
        /// <summary>
        /// Index into _steps of the step on view; only ShowStep sets it.
        /// </summary>
        private int _step;

        public frmWizard(byte Node, ParameterList ParamInfo, CANNetwork CANInfo)
        {
            InitializeComponent();
            _node = Node;
            Text = "Setup Wizard for node: " + Node.ToString();

            foreach (ParameterInfo Param in ParamInfo)
            {
                if (Param.Configuration && Param.Write)
                {
                    // Indexes are 1-based: a parameter with NumIndexes 3 gives steps for indexes
                    // 1, 2 and 3, and one with 0 gives none.
                    for (int Index = 1; Index <= Param.NumIndexes; Index++)
                    {
                        // A value the node has not reported yet shows as empty.
                        WizardStep Step = new WizardStep();
                        ParameterIndexValue Cached = CANInfo[Node].Parameter[(byte)Param.Number].Index[Index];
                        Step.Param = Param;
                        Step.Index = Index;
                        // The same formatted text goes into both fields, so a step left alone
                        // compares equal at Finish; an unreported value gives empty text in both.
                        Step.Current = Step.Entered = Cached.Set ? ConvertValue.ToString(Cached.Value, Param.DisplayBase, Param.ByteSize) : "";
                        _steps.Add(Step);
                    }
                }
            }
            // ShowStep(0) would fail on an empty list, so with no eligible parameter no step is
            // shown.
            if (_steps.Count > 0)
            {
                ShowStep(0);
            }
        }

        private void ShowStep(int Step)
        {
            WizardStep S = _steps[Step];
            // _step must change before txtValue.Text is set below, because that raises
            // TextChanged, which stores the box's text into _steps[_step]; in the other order the
            // new step's text would overwrite the old step's entry.
            _step = Step;
            // Shown 1-based: the first of 5 steps reads "Step 1 of 5".
            lblStep.Text = "Step " + (Step + 1).ToString() + " of " + _steps.Count.ToString();
            lblName.Text = S.Param.Name + (S.Param.NumIndexes > 1 ? " (index " + S.Index.ToString() + ")" : "");
            lblDescription.Text = S.Param.Description;
            lblUnit.Text = "Unit: " + S.Param.UnitOfMeasure;
            lblDefault.Text = "Default: " + S.Param.Default;
            lblCurrent.Text = "Current value: " + S.Current;
            txtValue.Text = S.Entered;
            // Disabling Back on the first step and Next on the last keeps _step - 1 and _step + 1
            // in range in the click handlers.
            btnBack.Enabled = Step > 0;
            btnNext.Enabled = Step < _steps.Count - 1;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (_steps.Count > 0)
            {
                _steps[_step].Entered = txtValue.Text;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ShowStep(_step - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowStep(_step + 1);
        }

        /// <summary>
        /// The button's DialogResult closes the window after the writes.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (WriteParameterHandler != null)
            {
                foreach (WizardStep S in _steps)
                {
                    // Compares text, not numbers, so an edit that gives different text is written
                    // even if it stands for the same value.
                    if (S.Entered != S.Current)
                    {
                        // Writes go out in step order, that is in parameter-list order and then by
                        // ascending index.
                        WriteParameterHandler(new ExtendedNode(_node), S.Param.Number, S.Index, ConvertValue.ToUint32(S.Entered));
                    }
                }
            }
        }
    }
}
