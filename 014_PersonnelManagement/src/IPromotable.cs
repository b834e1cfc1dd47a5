namespace PersonnelManagement
{
    // für Interface-Namen wird per Konvention ein großes I vorangestellt
    public interface IPromotable
    {
        /// <summary>
        /// Returns the title a promotion would give. MainWindow checks for this interface before
        /// calling it.
        /// </summary>
        string Promote(); // declaration: Methode ohne Implementierung (Augenabwischer in C#: method body wird durch ';' ersetzt
    }
}
