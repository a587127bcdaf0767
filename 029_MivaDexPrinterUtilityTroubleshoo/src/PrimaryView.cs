/*
 * A WinForms user control that lists test classes as root nodes of a tree, with their tests as
 * child nodes, and shows the selected item's title and description beside the tree. User actions
 * go out only as events: selecting a root raises the class-selected event with its name, and
 * selecting a child raises the test-selected event with the class and test names. The run button
 * or a double-click on a child raises the run-test event, and the print-from-file button raises
 * its own event. Subscribers reach these events through the explicit IPrimaryView members.
 * AddTestClass must run for a class before AddTest for its tests, because AddTest finds the root
 * node by key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// This class is the Graphical user interface for troubleshooting.  It shows the available tests that can be executed.
    /// 
    /// This implements I Primary View which contains the member functions the factory and the main Troubleshooting program expect.
    /// </summary>
    public partial class PrimaryView : UserControl, IPrimaryView
    {
        private event RunTestPrintRequestedEventHandler runTestPrintEvent;
        private event TestClassSelectedEventHandler testClassSelectedEvent;
        private event TestSelectedEventHandler testSelectedEvent;
        private event PrintFromFileRequestedEventHandler printFromFileEvent;

        ImageList myList = new ImageList();
        public PrimaryView()
        {
            InitializeComponent();
        }

        private void button_RunTestPrint_Click(object sender, EventArgs e)
        {
            // Only a node with a parent is a test, so a selected class node or no selection does
            // nothing; the names passed are the node keys set by AddTestClass and AddTest.
            if ((treeView_TestNames.SelectedNode != null) && (treeView_TestNames.SelectedNode.Parent != null))
                runTestPrintEvent(treeView_TestNames.SelectedNode.Parent.Name, treeView_TestNames.SelectedNode.Name);
        }

        private void treeView_TestPrintFnNames_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A root node such as "Barcode" gives the class event with "Barcode" alone; a child
            // under it gives "Barcode" plus the child's name.
            if (treeView_TestNames.SelectedNode.Parent == null)
                testClassSelectedEvent(treeView_TestNames.SelectedNode.Name);
            else
                testSelectedEvent(treeView_TestNames.SelectedNode.Parent.Name, treeView_TestNames.SelectedNode.Name);
        }

        private void button_PrintFromFile_Click(object sender, EventArgs e)
        {
            printFromFileEvent();
        }

        private void treeView_TestNames_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick hands over plain EventArgs; when they are really mouse arguments, only a
            // left-button double-click runs the test, otherwise the button is not checked.
            MouseEventArgs MyEvent = e as MouseEventArgs;
            if (MyEvent != null)
            {
                if ((MyEvent.Button == MouseButtons.Left) && (treeView_TestNames.SelectedNode != null) && (treeView_TestNames.SelectedNode.Parent != null))
                    runTestPrintEvent(treeView_TestNames.SelectedNode.Parent.Name, treeView_TestNames.SelectedNode.Name);
            } else {
                if ((treeView_TestNames.SelectedNode != null) && (treeView_TestNames.SelectedNode.Parent != null))
                    runTestPrintEvent(treeView_TestNames.SelectedNode.Parent.Name, treeView_TestNames.SelectedNode.Name);
            }


        }

        /// <summary>
        /// The interface event forwards subscriptions to the private delegate field, which is the
        /// one the handlers above invoke.
        /// </summary>
        event RunTestPrintRequestedEventHandler IPrimaryView.RunTestPrintEvent
        {
            add { runTestPrintEvent += value; }
            remove { runTestPrintEvent -= value; }
        }

        event TestClassSelectedEventHandler IPrimaryView.TestClassSelectedEvent
        {
            add { testClassSelectedEvent += value; }
            remove { testClassSelectedEvent -= value; }
        }

        event TestSelectedEventHandler IPrimaryView.TestSelectedEvent
        {
            add { testSelectedEvent += value; }
            remove { testSelectedEvent -= value; }
        }

        event PrintFromFileRequestedEventHandler IPrimaryView.PrintFromFileEvent
        {
            add { printFromFileEvent += value; }
            remove { printFromFileEvent -= value; }
        }

        void IPrimaryView.DisplayTest(string title, string description, bool isRunButtonVisible)
        {
            label_Title.Text = title;
            textBox_Description.Text = description;
            // The description text has just changed, so the scroll bar check is rerun at once
            // instead of waiting for the next panel resize.
            panel1_Resize(this, EventArgs.Empty);
            button_RunTest.Visible = isRunButtonVisible;
        }

        /// <summary>
        /// The class name is both key and label, so AddTest can find the node with Nodes[className]
        /// and the events can report it through Name.
        /// </summary>
        void IPrimaryView.AddTestClass(string className) { treeView_TestNames.Nodes.Add(className, className); }
        
        void IPrimaryView.AddTest(string className, string testName) { 
            // Add returns the new test node; its Parent is the class node, which is expanded so
            // the new test shows.
            treeView_TestNames.Nodes[className].Nodes.Add(testName, testName).Parent.Expand(); 
        }

        Control IPrimaryView.View
        {
            get { return this; }
        }

        DialogResult IPrimaryView.ShowMessage(IWin32Window parent, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(parent, message, caption, buttons, icon);
        }

        /// <summary>
        /// On Resizing (this is done upon initialization) look for overflow in the Description area and enable the 
        /// scroll bar as needed.
        /// </summary>
        /// <param name="sender"><see cref="System.Object"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        private void panel1_Resize(object sender, EventArgs e)
        {
            // Measuring with the box's width as the limit gives the height the wrapped text would
            // need at that width.
            SizeF measured = this.CreateGraphics().MeasureString(this.textBox_Description.Text, this.textBox_Description.Font, this.textBox_Description.Size.Width);

            // If the text would need, say, 120 pixels but the box shows 80, a vertical scroll bar
            // is turned on; otherwise it is removed.
            if (this.textBox_Description.ClientSize.Height < measured.Height)
                this.textBox_Description.ScrollBars = ScrollBars.Vertical;
            else
                this.textBox_Description.ScrollBars = ScrollBars.None;
            
        }
    }
}
