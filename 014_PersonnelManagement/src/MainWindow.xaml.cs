/*
 * Builds Person objects from the input controls and passes them to a PersonnelManager for salary,
 * promotion, adding and removing, while the list box mirrors the manager's list. On construction
 * the persons returned by Load are put into both the manager and the list box, and on closing the
 * list box items are what get passed to Save. GetInitializedPerson is the shared input path for
 * calculating, promoting and adding. It returns null after showing a message when age or rate does
 * not parse, and each handler stops on null.
 */
using System.Linq;
using System.Windows;
using System.ComponentModel; // for cancelling the Window Close event
using System.Windows.Controls; // for manipulating the controls on the interface

namespace PersonnelManagement
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private PersonnelManager _personnelManager;

        public MainWindow()
        {
            InitializeComponent();
            _personnelManager = new PersonnelManager();
            // Saving is tied to the Closing event, so whatever the list box holds at that moment
            // is written out; the event is never cancelled here.
            Closing += WindowClosing;

            foreach (var p in _personnelManager.Load())
            {
                // Each loaded person goes into both the manager and the list box so that later
                // Remove calls find it in both places.
                _personnelManager.Add(p);
                lstBxEmployees.Items.Add(p);
            }
        }

        private void WindowClosing(object sender, CancelEventArgs e)
        {
            // OfType keeps only the Person entries of the list box items for saving.
            _personnelManager.Save(lstBxEmployees.Items.OfType<Person>());
        }

        private void btnCalculateSalary_Click(object sender, RoutedEventArgs e)
        {
            Person p = GetInitializedPerson();
            if (p == null) return;
            // Example: an hourly rate of 10 gives 40 * 5 * 10 = 2000 for a permanent employee and
            // 2000 * 15 / 100 + 2000 = 2300 for a freelancer.
            txtBxTotalSalary.Text = _personnelManager.CalculateSalary(p).ToString();
        }

        private void btnPromote_Click(object sender, RoutedEventArgs e)
        {
            Person p = GetInitializedPerson();
            if (p == null) return;
            IPromotable promotable = null;

            // Both Person subtypes shown implement IPromotable, so the else branch is reached only
            // by a subtype that does not.
            if (p is IPromotable)
            {
                promotable = p as IPromotable;
                txtBxPromotion.Text = _personnelManager.Promote(promotable);
            }
            else
                txtBxPromotion.Text = "Kann nicht befördert werden.";
        }

        private Person GetInitializedPerson()
        {
            string firstName = txtBxFirstName.Text;
            string lastName = txtBxLastName.Text;
            string address = txtBxAddress.Text;
            // Empty, non-numeric or out-of-range text gives a message and no person. A negative age
            // fails because the type is uint. Parsing uses the current culture.
            uint age;
            decimal hourlyRate;
            if (!uint.TryParse(txtBxAge.Text, out age) || !decimal.TryParse(txtBxHourlyRate.Text, out hourlyRate))
            {
                MessageBox.Show("Bitte ein gültiges Alter und einen gültigen Stundenlohn eingeben");
                return null;
            }

            // IsChecked is a nullable bool, so comparing with true treats null as unchecked, and
            // anything else produces a Freelancer.
            if (rdbtnPermanentEmployee.IsChecked == true)
                return new PermanentEmployee(firstName, lastName, address, age, hourlyRate);
            return new Freelancer(firstName, lastName, address, age, hourlyRate);
        }

        private void lstBxEmployees_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Person p = lstBxEmployees.SelectedItem as Person;
            // The Remove button is enabled only while a Person is selected.
            if (p == null)
                btnRemove.IsEnabled = false;
            else
                btnRemove.IsEnabled = true;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            Person p = GetInitializedPerson();
            if (p == null) return;
            // The manager rejects a person equal by last name, first name, age and address to one
            // it already holds. Hourly rate and employee kind are not compared, and on rejection
            // the list box is left unchanged without a message.
            if (_personnelManager.Add(p))
            {
                lstBxEmployees.Items.Add(p);
            }
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var person = lstBxEmployees.SelectedItem as Person;
            if (person == null)
            {
                MessageBox.Show("Bitte einen Mitarbeiter aus der Liste auswählen");
                return;
            }

            // Removal matches by Equals, so it takes the first equal person from the manager and
            // from the list box.
            if (_personnelManager.Remove(person))
            {
                lstBxEmployees.Items.Remove(person);
                // After a removal the inputs are cleared and the permanent employee option is
                // selected again.
                ResetControlsToDefault();
            }
        }

        private void ResetControlsToDefault()
        {
            txtBxFirstName.Text = txtBxLastName.Text = txtBxAddress.Text = txtBxAge.Text = txtBxHourlyRate.Text = txtBxPromotion.Text = txtBxTotalSalary.Text = string.Empty;
            rdbtnPermanentEmployee.IsChecked = true;
            rdbtnFreelancer.IsChecked = false;
        }
    }
}
