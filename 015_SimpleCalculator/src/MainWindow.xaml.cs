/*
 * Drives the calculator window: digit buttons fill whichever operand text box has focus, a combo
 * box picks the operator, and the equals button parses both operands, maps the combo box index to
 * an ICalculatable and shows the result through a shared Calculator. Context menu items set that
 * same combo box index or run the equals handler, and the reset menu clears every field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SimpleCalculator
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created once in the constructor and reused for every calculation, while the operation
        /// objects are created anew on each click.
        /// </summary>
        private Calculator _calculator;

        public MainWindow()
        {
            InitializeComponent();
            _calculator = new Calculator();
        }

        private void MenuReset_Click(object sender, RoutedEventArgs e)
        {
            txtBxResult.Text = string.Empty;
            txtBxSecondValue.Text = txtBxFirstValue.Text = string.Empty;
            // Index 0 matches Addition in the equals handler, so reset returns the operator to
            // addition.
            cmbBxSymbols.SelectedIndex = 0;
        }

        private void MenuExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item == null) return;
            // The header text chooses the operator index, and these indices must stay in the same
            // order as the cases in ButtonEquals_Click. A header that matches no case leaves the
            // selection unchanged.
            switch (item.Header.ToString())
            {
                case "Addition":
                    cmbBxSymbols.SelectedIndex = 0;
                    break;
                case "Subtraktion":
                    cmbBxSymbols.SelectedIndex = 1;
                    break;
                case "Multiplikation":
                    cmbBxSymbols.SelectedIndex = 2;
                    break;
                case "Division":
                    cmbBxSymbols.SelectedIndex = 3;
                    break;
            }
        }

        private void ContextMenuResult_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the equals logic by passing the equals button as sender; the handler never
            // reads its sender.
            this.ButtonEquals_Click(btnEquals, e);
        }

        private void ButtonNumber_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null) return;
            // Digit buttons are not focusable, so the text box the user last clicked keeps focus
            // and receives the digit. Each press appends its digit to the text.
            IInputElement focusedControl = FocusManager.GetFocusedElement(this);
            // If focus is on anything other than a text box, the digit is dropped.
            if (focusedControl is TextBox) (focusedControl as TextBox).Text += btn.Content.ToString();
        }

        private void ButtonEquals_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty or non-numeric field, or a number outside the int range, makes
                // int.Parse throw, and the catch below turns that into a message.
                int firstValue = int.Parse(txtBxFirstValue.Text);
                int secondValue = int.Parse(txtBxSecondValue.Text);
                switch (cmbBxSymbols.SelectedIndex)
                {
                    case 0:
                        txtBxResult.Text =
                            _calculator.Calculate(new Addition(), firstValue, secondValue).ToString();
                        break;
                    case 1:
                        txtBxResult.Text =
                            _calculator.Calculate(new Subtraction(), firstValue, secondValue).ToString();
                        break;
                    case 2:
                        txtBxResult.Text =
                            _calculator.Calculate(new Multiplication(), firstValue, secondValue).ToString();
                        break;
                    case 3:
                        txtBxResult.Text =
                            _calculator.Calculate(new Division(), firstValue, secondValue).ToString();
                        break;
                    // Reached when no operator is selected, where SelectedIndex is -1.
                    default:
                        MessageBox.Show("Kein Rechensymbol ausgewählt");
                        break;
                }
            }
            catch
            {
                MessageBox.Show("Der erste oder der zweite Wert ist keine Ganzzahl");
            }
        }
    }
}
