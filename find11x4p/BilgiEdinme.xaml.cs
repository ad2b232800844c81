/*
 * Builds an information page with a website link chosen by UI language and a fixed privacy-policy
 * link, each opened in the platform browser when tapped. Each tap handler reads its label's own
 * Text as the address, so the shown text and the opened URI always match. Button handlers either
 * push other pages modally inside new NavigationPages, or ask for confirmation before closing the
 * app through a dependency service. On Android, leaving the page removes instances of this page
 * type from the navigation stack.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find11x4p {
    
    
    /// <summary>
    /// User interface for instructions and external links.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BilgiEdinme : ContentPage {
        
        public BilgiEdinme() {
            this.InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
            //Dil set ediyoruz ve buton texti ayarlıyoruz
            string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // Only the two-letter ISO code is compared, so "tr-TR" selects the Turkish site; every
            // language other than Turkish, "en" included, gets the same English address.
            if (currentLanguage == "tr")
            {
                webSiteLink.Text = "https://www.gamestudio.example/";
            }
            else if (currentLanguage == "en")
            {
                webSiteLink.Text = "https://en.gamestudio.example/";
            }
            else
            {
                webSiteLink.Text = "https://en.gamestudio.example/";
            }

            TapGestureRecognizer webTap = new TapGestureRecognizer();
            webTap.Tapped += (s, e) =>
            {
                // The sender is cast back to Label and its current Text is parsed as a Uri, so
                // changing a label's text also changes where it leads; text that is not an
                // absolute URI makes the Uri constructor throw.
                Launcher.OpenAsync(new Uri((s as Label).Text));
            };
            webSiteLink.GestureRecognizers.Add(webTap);


            // This address does not depend on the language, unlike the website link above.
            privacyPolicyLink.Text = "https://en.gamestudio.example/privacy-policy";
            TapGestureRecognizer privacyPolicyTap = new TapGestureRecognizer();
            privacyPolicyTap.Tapped += (s, e) =>
            {
                Launcher.OpenAsync(new Uri((s as Label).Text));
            };
            privacyPolicyLink.GestureRecognizers.Add(privacyPolicyTap);
        }
        
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (Device.RuntimePlatform == Device.Android) // this is a cross platform project so iOS issue needed to be fixed sepearately!
            {
                // The stack is copied to a list so that RemovePage can change NavigationStack
                // while the loop walks the copy instead of the live collection.
                List<Page> pages = Navigation.NavigationStack.ToList();
                // Type names are compared ignoring case; pages.Count is the snapshot's size and
                // does not drop as pages are removed, so when the stack held more than one page,
                // every matching instance is removed.
                foreach (Page page in pages)
                    if (string.Compare(page.GetType().Name, "BilgiEdinme", StringComparison.OrdinalIgnoreCase) == 0 && pages.Count > 1)
                        Navigation.RemovePage(page);
            }
        }
        
        //Android ve uygulama içi çıkış butonuna callback ile işlevini ataıyoruz
        public void Cikis_Clicked(object sender, EventArgs e)
        {

            // If no implementation is available, the null-conditional call below skips closing
            // after the user confirms.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();
            // The dialog is shown through the main thread, and the handler returns before the user
            // answers.
            Device.BeginInvokeOnMainThread(async () => {
                //Dil set ediyoruz ve buton texti ayarlıyoruz
                string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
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
                if (answer) closer?.XCloseApplication();
            });
        }
        
        //MainPage açıp sayfamız burdayken nevigasyonu siliyoruz
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // Wrapping the target in a new NavigationPage gives it its own navigation stack and
            // bar; false pushes it without animation, and this page remains beneath it in the
            // modal stack.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }
        
        //Multiplayer4 açıp sayfamız burdayken nevigasyonu siliyoruz
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }
        
        //PuanTablosu sayfasını açıp sayfamız burdayken nevigasyonu siliyoruz
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }
        
        //SonOyunPuanlar sayfamızı açıp sayfamız burdayken nevigasyonu siliyoruz
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }
        
        //PuanBilgi sayfamızı açıp sayfamız burdayken nevigasyonu siliyoruz
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }
        
        //PuanBilgi sayfamızı açıp sayfamız burdayken nevigasyonu siliyoruz
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
        
        //NasılOynanır sayfamızı açıp sayfamız burdayken nevigasyonu siliyoruz
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
    }
}
