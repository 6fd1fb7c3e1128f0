using System.Windows;

namespace pelvaRa
{
    public partial class App : Application
    {
    }
}
