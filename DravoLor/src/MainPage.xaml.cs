/*
 * Code-behind for a XAML content page that only builds its declared controls.
 */
using Xamarin.Forms;

namespace DravoLor
{
	public partial class MainPage : ContentPage
	{
		public MainPage()
		{
			InitializeComponent();
		}
	}
}
