using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Spotty_MultiImageVersion;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Base of every analysis window: a tree of image sets on the left, the control of the selected
    /// node on the right. The analyses fill the tree and serialize themselves.
    /// </summary>
    public partial class MultiImageProblem : UserControl
    {
        public MultiImageProblem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the analysis to path + ".gz"; the base has nothing to write.
        /// </summary>
        public virtual void DoSerialize(string serializationPath)
        {
        }

        /// <summary>
        /// Rebuilds the analysis from a session file; the base has nothing to read.
        /// </summary>
        public virtual void processXMLDocument(XmlReader reader)
        {
        }

        /// <summary>
        /// Marks the node of the image set with the given identification as done.
        /// </summary>
        public void markSolvedProblems(int identification)
        {
            TreeNode node = findImageSetNode(identification);
            if (node != null)
            {
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
            }
        }

        /// <summary>
        /// Adds a picture node under the image set with the given identification, at index or, for
        /// -1, at the end.
        /// </summary>
        public void actualizeTree(int identification, Bitmap bitmap, string name, int index)
        {
            TreeNode node = findImageSetNode(identification);
            if (node == null)
                return;
            TreeNode imageNode = new TreeNode(name);
            imageNode.Tag = new ShowPicture_UserControl(bitmap, name);
            imageNode.ImageIndex = 2;
            imageNode.SelectedImageIndex = 2;
            if (index < 0 || index > node.Nodes.Count)
                node.Nodes.Add(imageNode);
            else
                node.Nodes.Insert(index, imageNode);
        }

        private TreeNode findImageSetNode(int identification)
        {
            foreach (TreeNode root in batch_treeView.Nodes)
            {
                foreach (TreeNode node in root.Nodes)
                {
                    if (node.Text == "Image Set " + identification)
                        return node;
                }
            }
            return null;
        }
    }
}
