/*
 * Shows progress strings in a fixed-size window; the constructor that takes a list adds each
 * string to the list box in the order given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    public partial class QualityProgressForm : Form
    {
        public QualityProgressForm()
        {
            InitializeComponent();
            progress_listbox.Items.Clear();
        }

        public QualityProgressForm(List<String> progressValues)
        {
            InitializeComponent();
            progress_listbox.Items.Clear();

            // A null list throws here, because Count is read before any item is added.
            for (int i = 0; i < progressValues.Count; i++)
            {
                progress_listbox.Items.Add(progressValues[i]);
            }
            progress_listbox.Invalidate();
        }
    }
}
