/*
 * A page that shows the rows returned by App.SQLiteDb4Multi in a list view and offers buttons that
 * open other pages or close the app. The list is reloaded each time the page appears. On Android,
 * instances of this page are taken off the navigation stack when it disappears. The navigation
 * handlers open new pages modally, and the exit handler asks for confirmation before calling the
 * platform's ICloseApplication service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find11x4p
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuanTablosu4Multi : ContentPage
    {
        public PuanTablosu4Multi()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Uneven rows let each row take its own height instead of one fixed height for every
            // row.
            listView.HasUnevenRows = true;
            // The list is re-queried on every appearance, so rows added elsewhere show up when the
            // user comes back.
            List<LiderlikTable4Multi> puanList = await App.SQLiteDb4Multi.GetItemsAsync();
            // A null result keeps whatever ItemsSource the list already had.
            if (puanList != null)
            {
                listView.ItemsSource = puanList;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (Device.RuntimePlatform == Device.Android)
            {
                // The stack is copied first because RemovePage changes Navigation.NavigationStack
                // while the loop runs.
                var existingpages = Navigation.NavigationStack.ToList();
                foreach (var page in existingpages)
                {
                    if (String.Compare(page.GetType().Name, "PuanTablosu4Multi", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The count comes from the copy and does not drop as pages are removed, so
                        // every matching page is removed whenever the stack held two or more
                        // pages.
                        if (existingpages.Count > 1)
                        {
                            Navigation.RemovePage(page);
                        }
                    }
                }
            }
        }

        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // If no platform implementation is registered, closer is null and a confirmed exit
            // does nothing.
            var closer = DependencyService.Get<ICloseApplication>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                // Only "tr" gets the Turkish dialog; "en" and any other language get the same
                // English text.
                string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (currentLanguage == "tr")
                {
                    bool result = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                    if (result == true)
                    {
                        if (closer != null)
                            closer.XCloseApplication();
                    }
                }
                else if (currentLanguage == "en")
                {
                    bool result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                    if (result == true)
                    {
                        if (closer != null)
                            closer.XCloseApplication();
                    }
                }
                else
                {
                    bool result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                    if (result == true)
                    {
                        if (closer != null)
                            closer.XCloseApplication();
                    }
                }
            });
        }


        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // This handler and the ones after it push the target page inside a new NavigationPage,
            // modally and without animation, and this page stays underneath.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }

        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }

        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }

        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }

        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }

        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }

    }
}
