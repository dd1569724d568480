using System.Windows;

namespace Т2_16
{
    public partial class App : Application
    {
    }
}
