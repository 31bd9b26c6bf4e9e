/*
 * List entry labelled "Image Set N" from the number given at construction; ToString builds the
 * same label from that number, so both agree unless Text is later changed.
 */
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    public class MyListViewItem:ListViewItem
    {
        private int count;

        public MyListViewItem(int count)
        {
            this.count = count;
            this.Text = "Image Set " + this.count.ToString();
        }
        // overriding a method
        public override string ToString()
        {
            return ("Image Set "+ this.count.ToString());
        }
    }
}
