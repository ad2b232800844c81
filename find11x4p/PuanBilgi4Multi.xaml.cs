/*
 * A Xamarin.Forms page whose button handlers each push another page modally, wrapped in a new
 * NavigationPage with animation off. One handler instead asks the user to confirm and then closes
 * the app through a platform service looked up via DependencyService.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Globalization;

namespace find11x4p
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuanBilgi4Multi : ContentPage
    {
        public PuanBilgi4Multi()
        {
            InitializeComponent();
        }
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            
            // The service is resolved before the dialog. If no implementation is registered it can
            // be null, and the null-conditional call below then does nothing.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();
            // The dialog runs in a main-thread callback, so this handler returns before the user
            // answers.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // "tr" gets Turkish text; "en" and every other language get the same English text.
                var currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool answer = false;

                if (currentLanguage == "tr")
                {
                    answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (currentLanguage == "en")
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }

                if (answer)
                {
                    // Runs only when the first (confirm) button was tapped.
                    closer?.XCloseApplication();
                }
            });
        }
        public void MainPage_Clicked(object sender, EventArgs e)
        {

            // The push is not awaited. Each tap stacks a fresh modal page, here a new MainPage
            // rather than a return to an existing one.
            this.Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {

            this.Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
            
        }
        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            
            this.Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {

            this.Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            
            this.Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }


        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            
            // Nothing is popped first, so every tap grows the modal stack by one page.
            this.Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }

        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            
            this.Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }

    }
}
