/*
 * Edits the caller's factor map in place. Each key is ticked when its statue is "1". On OK, every
 * item writes "1" or "0" back, so the caller reads the choice from its own dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TOFMS.BuessinessApp;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 因子选择 of the data view: the ticked factors are shown (statue "1"), the others not ("0").
    /// </summary>
    public partial class FormDataSelected : Form
    {
        private readonly Dictionary<string, factorInfoA> factorDic;

        public FormDataSelected(Dictionary<string, factorInfoA> factorDic)
        {
            InitializeComponent();
            // The caller's dictionary is kept by reference, so btnOk_Click changes the caller's
            // entries.
            this.factorDic = factorDic;
            foreach (KeyValuePair<string, factorInfoA> factor in factorDic)
            {
                clbNodes.Items.Add(factor.Key, factor.Value.statue == "1");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbNodes.Items.Count; i++)
            {
                // The items are the keys added in the constructor, so the cast and the lookup
                // always match. Closing without OK leaves every statue unchanged.
                factorDic[(string)clbNodes.Items[i]].statue = clbNodes.GetItemChecked(i) ? "1" : "0";
            }
            DialogResult = DialogResult.OK;
        }
    }
}
