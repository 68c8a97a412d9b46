/*
 * Page code-behind whose constructor only loads the page's XAML layout.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace Calceng.Pages
{
    public partial class PanoramaPage1 : PhoneApplicationPage
    {
        public PanoramaPage1()
        {
            InitializeComponent();
        }
    }
}
