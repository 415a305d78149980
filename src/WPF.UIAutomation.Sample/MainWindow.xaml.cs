using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Diagnostics;

using System.Windows.Automation;

using System.Threading;

namespace WPF.UIAutomation.Sample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // declare instance members to be accessible throughout the test session
        #region Instance Members

        // client application path and name
        string _targetApplicationPath = string.Empty;
        /// <summary>
        /// Joined with _targetApplicationPath by a backslash when the process starts.
        /// </summary>
        string _targetApplicationName = @"WinForm2.0.exe";

        // AutomationElement object for the sut root window
        AutomationElement _clientAppRootInstance = null;

        // Process object for the sut
        Process _clientProcess = null;

        // AutomationElement for textbox control
        AutomationElement textBoxInstance = null;

        // variable for storing text typed in textbox
        string _tempText = @"This is text inserted from UI Automation Test Case.";

        #endregion Instance Members

        public MainWindow()
        {
            InitializeComponent();
            // The target executable is looked up in the working directory as it is when the window
            // is created.
            _targetApplicationPath = Environment.CurrentDirectory;
        }       

        /// <summary>
        /// Test case to start AppUnderTest application
        /// </summary>
        private void LoadApplication_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            // Stays disabled while the window is found and afterwards. Only CloseTest enables it
            // again.
            LoadApplication.IsEnabled = false;
            // launch the sut
            _clientProcess = Process.Start(_targetApplicationPath + "\\" + _targetApplicationName);

            // wait for the sut to load
            System.Threading.Thread.Sleep(100);

            // get the AutomationElement of the window opened from the launch of the application
            int loop = 0;
            // Polls the desktop's top-level windows for one named SampleForm, up to 10 times with
            // 100 ms between tries. Adding the 100 ms wait before the loop, that is about 1.1 s of
            // sleeping at most. The match is by window name only, not by the launched process.
            do
            {
                loop++;
                _clientAppRootInstance = AutomationElement.RootElement.FindFirst(TreeScope.Children,
                                              new PropertyCondition(AutomationElement.NameProperty, @"SampleForm"));

                System.Threading.Thread.Sleep(100);
            }
            while (_clientAppRootInstance == null && loop < 10);

            // After 10 misses the method returns here, before the test buttons are enabled.
            if (_clientAppRootInstance == null)
            {
                MessageBox.Show("SampleForm applicatin instance not found. Close application and try again!!!");
                return;
            }
            this.Cursor = Cursors.Arrow ;
            // The test buttons become usable only once the root window is known. Each handler
            // still checks _clientAppRootInstance for null.
            TextBoxTest.IsEnabled = true;
            ComboBoxTest.IsEnabled = true;
            CheckBoxTest.IsEnabled = true;
            AddDataRowTest.IsEnabled = true;
            CloseTest.IsEnabled = true;

        }

        /// <summary>
        /// Test case to insert text into a TextBox control
        /// </summary>
        private void TextBoxTest_Click(object sender, RoutedEventArgs e)
        {

            if (_clientAppRootInstance != null)
            {
                // get the element on the form opened from the application
                textBoxInstance = _clientAppRootInstance.FindFirst(TreeScope.Descendants,
                   new AndCondition(new PropertyCondition(AutomationElement.AutomationIdProperty, @"txtDocument"),
                       new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.Document)));
                //Note: Use control specific desktop UI Automation inspection tools like Inspect, UISpy that come with SDK to find AutomationId of specific control to use.
                //In text box control, the AutomationId gave better result in finding 'text area' control of textbox.

                // did we find the instance successfully?
                if (textBoxInstance == null)
                {
                    MessageBox.Show(@"Textbox instance not found");
                    return;
                }

                // set focus the programmatic way
                textBoxInstance.SetFocus();

                // send keyboard input in the edit control

                System.Windows.Forms.SendKeys.SendWait(_tempText);

                // CompareText is enabled only after textBoxInstance has been found and typed into.
                // CompareText_Click dereferences that field without a check, so this order keeps
                // it non-null there.
                CompareText.IsEnabled = true;
            }

        }

        /// <summary>
        /// Test case to compare the value in the TextBox control
        /// </summary>
        private void CompareText_Click(object sender, RoutedEventArgs e)
        {

            // get the TextPattern pattern from the textbox instance
            TextPattern textPattern = (TextPattern)textBoxInstance.GetCurrentPattern(TextPattern.Pattern);

            // did we find the Pattern successfully?
            if (textPattern == null)
            {
                MessageBox.Show(@"Textbox instance not found.");
                return;
            }

            // get the textbox actual value
            string textBoxValue = textPattern.DocumentRange.GetText(-1).Trim();

            // Compare text entered with control value
            if (string.Equals(textBoxValue, _tempText, StringComparison.InvariantCultureIgnoreCase))
            {
                // The document text is read in full (-1 means no length limit) and trimmed. It
                // passes when it matches _tempText, ignoring case.
                MessageBox.Show("Compare test passed");
                return;
            }
            else
            {
                MessageBox.Show("Compare test failed.");
                return;
            }

        }

        /// <summary>
        /// Test case to select item in ComboBox control
        /// </summary>
        private void ComboBoxTest_Click(object sender, RoutedEventArgs e)
        {

            if (_clientAppRootInstance != null)
            {
                // UI Automation Id of the combo box in SampleForm
                AutomationElement parentElement = _clientAppRootInstance.FindFirst(TreeScope.Children,
                    new PropertyCondition(AutomationElement.AutomationIdProperty, @"cmbMonth"));

                if (parentElement == null)
                {
                    MessageBox.Show(@"ComboBox instance not found.");
                    return;

                }

                // Assumes the combo box exposes a List child whose ListItem children are the
                // choices.
                AutomationElement listElement = parentElement.FindFirst(TreeScope.Children,
                     new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.List));

                AutomationElementCollection listItemElements = listElement.FindAll(TreeScope.Children,
                        new PropertyCondition(AutomationElement.ControlTypeProperty, ControlType.ListItem));

                // The cast assumes the combo box supports ExpandCollapsePattern.
                ExpandCollapsePattern expandCollapsePattern =
                (ExpandCollapsePattern)parentElement.GetCurrentPattern(ExpandCollapsePattern.Pattern);

                // The drop-down is expanded before the item is selected. The item elements were
                // already collected above.
                expandCollapsePattern.Expand();

                // Picks the seventh item counted from the end of the list, so with 12 items the
                // index is 12 - 7 = 5, the sixth item. The list needs at least 7 items, or the
                // index is negative and the indexer throws.
                AutomationElement listItemToBeSelected = listItemElements[listItemElements.Count - 7];

                object pattern = null;
                // An item that does not support SelectionItemPattern is passed over without any
                // message.
                if (listItemToBeSelected.TryGetCurrentPattern(SelectionItemPattern.Pattern, out pattern))
                {
                    ((SelectionItemPattern)pattern).Select();
                }

            }
        }

        /// <summary>
        /// Test case for checkbox property change event
        /// </summary>
        private void CheckBoxTest_Click(object sender, RoutedEventArgs e)
        {
            // The handler is attached only when the checkbox exists, though the listener is placed
            // on the root window.
            if (_clientAppRootInstance != null)
            {
                // UI Automation Id of the checkbox in SampleForm
                AutomationElement checkBoxElement = _clientAppRootInstance.FindFirst(TreeScope.Children,
                    new PropertyCondition(AutomationElement.AutomationIdProperty, @"chkCheckBox"));

                if (checkBoxElement == null)
                {
                    MessageBox.Show("Checkbox instance not found");
                    return;
                }
                // Setup the event handler
                AutomationPropertyChangedEventHandler isChkHandler = new AutomationPropertyChangedEventHandler(CheckBoxIsChecked_EventHandler);
                // listener
                Automation.AddAutomationPropertyChangedEventHandler(_clientAppRootInstance, TreeScope.Descendants, isChkHandler, AutomationElement.NameProperty);

            }
        }

        /// <summary>
        /// The event handler for the Automation.AddAutomationPropertyChangedEventHandler in function CheckBoxTest_Click
        /// </summary>
        private void CheckBoxIsChecked_EventHandler(object sender, AutomationEventArgs e)
        {
            // The listener is registered on the root window for Name changes on any descendant, so
            // this fires for more than the checkbox. Each CheckBoxTest click adds one more
            // listener.
            MessageBox.Show("Checkbox IsChecked event executed.");

        }

        /// <summary>
        /// Test case to invoke 'Add' button control
        /// </summary>
        private void AddDataRowTest_Click(object sender, RoutedEventArgs e)
        {
            if (_clientAppRootInstance != null)
            {
                // UI Automation Id of the Add button in SampleForm
                AutomationElement buttonElement = _clientAppRootInstance.FindFirst(TreeScope.Children,
                    new PropertyCondition(AutomationElement.AutomationIdProperty, @"btnAdd"));

                if (buttonElement == null)
                {
                    MessageBox.Show("Add button instance not found");
                    return;
                }
                InvokePattern myInvokePattern = buttonElement.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;

                // Start the AddRow button click test. This wil launch the Add record window of the SampleForm
                myInvokePattern.Invoke();
            }
        }

        /// <summary>
        /// Test case to invoke 'Close' button control
        /// </summary>
        private void CloseTest_Click(object sender, RoutedEventArgs e)
        {
            if (_clientAppRootInstance != null)
            {
                // UI Automation Id of the close button in SampleForm to close the form
                AutomationElement buttonElement = _clientAppRootInstance.FindFirst(TreeScope.Children,
                    new PropertyCondition(AutomationElement.AutomationIdProperty, @"btnClose"));

                if (buttonElement == null)
                {
                    MessageBox.Show("Close button instance not found");
                    return;
                }
                InvokePattern myInvokePattern = buttonElement.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;

                // Click on the close button of the form
                myInvokePattern.Invoke();
                // Restores the state from before launch, so LoadApplication can start a fresh
                // instance. CompareText is turned off too, since textBoxInstance belongs to the
                // closed window.
                TextBoxTest.IsEnabled = false;
                CompareText.IsEnabled = false;
                ComboBoxTest.IsEnabled = false;
                CheckBoxTest.IsEnabled = false;
                AddDataRowTest.IsEnabled = false;
                CloseTest.IsEnabled = false;
                LoadApplication.IsEnabled = true;
            }
        }
              
    }
}
