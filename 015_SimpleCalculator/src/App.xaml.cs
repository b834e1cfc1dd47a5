using System.Windows;

namespace SimpleCalculator
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {
    }
}
