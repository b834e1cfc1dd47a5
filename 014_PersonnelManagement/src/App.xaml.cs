namespace PersonnelManagement {
    public partial class App : System.Windows.Application {
    }
}
