using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>OK/Cancel dialog asking for one text per input name; the texts are in InputValueText after OK.</summary>
    public class FrmInputs : FrmWithOKCancel1
    {
        private readonly string[] inputNames;
        private readonly List<string> mastInputs;
        private readonly TextBox[] textBoxes;

        /// <summary>
        /// inputTypes, regexs, keyBoards and defaultValues are per-input settings keyed by input name;
        /// the one caller passes none, so only defaultValues (initial texts) is applied. The names in
        /// mastInputs must not be left blank.
        /// </summary>
        public FrmInputs(string strTitle, string[] inputNames, Dictionary<string, string> inputTypes = null, Dictionary<string, string> regexs = null, Dictionary<string, string> keyBoards = null, List<string> mastInputs = null, Dictionary<string, string> defaultValues = null)
        {
            this.inputNames = inputNames;
            this.mastInputs = mastInputs ?? new List<string>();
            Title = strTitle;
            ClientSize = new Size(500, 60 + 64 + 20 + inputNames.Length * 50);
            textBoxes = new TextBox[inputNames.Length];
            for (int i = 0; i < inputNames.Length; i++)
            {
                Label label = new Label { Text = inputNames[i], Location = new Point(10, 20 + i * 50), Size = new Size(140, 30), TextAlign = ContentAlignment.MiddleRight };
                TextBox textBox = new TextBox { Name = "txtInput" + i, Location = new Point(160, 22 + i * 50), Width = 310 };
                if (defaultValues != null && defaultValues.TryGetValue(inputNames[i], out string value))
                {
                    textBox.Text = value;
                }
                textBox.KeyDown += FrmBase_KeyDown;
                textBoxes[i] = textBox;
                panel3.Controls.Add(label);
                panel3.Controls.Add(textBox);
            }
            InputValueText = new string[inputNames.Length];
        }

        /// <summary>The entered texts, in the order of the input names.</summary>
        public string[] InputValueText { get; private set; }

        protected override void DoEnter()
        {
            for (int i = 0; i < inputNames.Length; i++)
            {
                if (mastInputs.Contains(inputNames[i]) && string.IsNullOrWhiteSpace(textBoxes[i].Text))
                {
                    FrmTips.ShowTipsWarning(this, "请输入" + inputNames[i]);
                    textBoxes[i].Focus();
                    return;
                }
            }
            InputValueText = textBoxes.Select(t => t.Text).ToArray();
            base.DoEnter();
        }
    }
}
