/*
 * Runs one four-player card round on a page: a human and three computer players each get 17 cards,
 * shown as tappable buttons for the human and as images for the computers. The constructor gathers
 * the page's controls into lists, wires every human card to one tap handler, and deals from a new
 * deck. Each accepted tap fills the first empty one of three middle slots with the tapped card. At
 * the same moment each computer's card for that slot, picked once right after the deal, is moved
 * to its own middle slot. After the third slot is filled the hand-calculation button is enabled; a
 * TapGuard flag shared with the rest of the program blocks overlapping taps.
 */
using Plugin.Multilingual;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Toasts;

namespace find11x4p
{
    public partial class Multiplayer4 : ContentPage
    {
        /// <summary>
        /// Each setter raises OnPropertyChanged with the property's own name, and BindingContext is
        /// the page itself, so any binding on this page to one of these sixteen properties
        /// refreshes when it is set.
        /// </summary>
        public string LblTxtP1ElPuan { get { return lblTxtP1ElPuan; } set { lblTxtP1ElPuan = value; OnPropertyChanged("LblTxtP1ElPuan"); } }
        public string LblTxtP2ElPuan { get { return lblTxtP2ElPuan; } set { lblTxtP2ElPuan = value; OnPropertyChanged("LblTxtP2ElPuan"); } }
        public string LblTxtP3ElPuan { get { return lblTxtP3ElPuan; } set { lblTxtP3ElPuan = value; OnPropertyChanged("LblTxtP3ElPuan"); } }
        public string LblTxtInsElPuan { get { return lblTxtInsElPuan; } set { lblTxtInsElPuan = value; OnPropertyChanged("LblTxtInsElPuan"); } }
        public string LblTxtP1TopPuan { get { return lblTxtP1TopPuan; } set { lblTxtP1TopPuan = value; OnPropertyChanged("LblTxtP1TopPuan"); } }
        public string LblTxtP2TopPuan { get { return lblTxtP2TopPuan; } set { lblTxtP2TopPuan = value; OnPropertyChanged("LblTxtP2TopPuan"); } }
        public string LblTxtP3TopPuan { get { return lblTxtP3TopPuan; } set { lblTxtP3TopPuan = value; OnPropertyChanged("LblTxtP3TopPuan"); } }
        public string LblTxtInsTopPuan { get { return lblTxtInsTopPuan; } set { lblTxtInsTopPuan = value; OnPropertyChanged("LblTxtInsTopPuan"); } }
        public string LblTxtP1FarkPuan1 { get { return lblTxtP1FarkPuan1; } set { lblTxtP1FarkPuan1 = value; OnPropertyChanged("LblTxtP1FarkPuan1"); } }
        public string LblTxtP2FarkPuan1 { get { return lblTxtP2FarkPuan1; } set { lblTxtP2FarkPuan1 = value; OnPropertyChanged("LblTxtP2FarkPuan1"); } }
        public string LblTxtP3FarkPuan1 { get { return lblTxtP3FarkPuan1; } set { lblTxtP3FarkPuan1 = value; OnPropertyChanged("LblTxtP3FarkPuan1"); } }
        public string LblTxtSizFarkPuan1 { get { return lblTxtSizFarkPuan1; } set { lblTxtSizFarkPuan1 = value; OnPropertyChanged("LblTxtSizFarkPuan1"); } }
        public string LblTxtP1FarkPuan2 { get { return lblTxtP1FarkPuan2; } set { lblTxtP1FarkPuan2 = value; OnPropertyChanged("LblTxtP1FarkPuan2"); } }
        public string LblTxtP2FarkPuan2 { get { return lblTxtP2FarkPuan2; } set { lblTxtP2FarkPuan2 = value; OnPropertyChanged("LblTxtP2FarkPuan2"); } }
        public string LblTxtP3FarkPuan2 { get { return lblTxtP3FarkPuan2; } set { lblTxtP3FarkPuan2 = value; OnPropertyChanged("LblTxtP3FarkPuan2"); } }
        public string LblTxtSizFarkPuan2 { get { return lblTxtSizFarkPuan2; } set { lblTxtSizFarkPuan2 = value; OnPropertyChanged("LblTxtSizFarkPuan2"); } }

        /// <summary>
        /// Holds kart1 to kart17 in that order after Init; position i shows the human's hand card
        /// i, so the order must match the hand's indices.
        /// </summary>
        public List<ImageButton> insanKartlar = new List<ImageButton>();
        public List<Image> kapaliKart = new List<Image>();
        public List<ImageButton> kart = new List<ImageButton>();
        public ImageButton resimYok = new ImageButton();

        public List<Image> bilgisayarP1Kartlar = new List<Image>();
        public List<Image> bilgisayarP2Kartlar = new List<Image>();
        public List<Image> bilgisayarP3Kartlar = new List<Image>();
        public List<Image> kapaliKartImage = new List<Image>();

        public bool SonElMi = false;

        /// <summary>
        /// These placeholder instances are replaced in Init by the page's named controls, so after
        /// construction each field and its named control are the same object.
        /// </summary>
        public Image P1ortaBilgisayarImage1 = new Image();
        public Image P1ortaBilgisayarImage2 = new Image();
        public Image P1ortaBilgisayarImage3 = new Image();

        public Image P2ortaBilgisayarImage1 = new Image();
        public Image P2ortaBilgisayarImage2 = new Image();
        public Image P2ortaBilgisayarImage3 = new Image();

        public Image P3ortaBilgisayarImage1 = new Image();
        public Image P3ortaBilgisayarImage2 = new Image();
        public Image P3ortaBilgisayarImage3 = new Image();

        /// <summary>
        /// Init points both of these fields at the same control, kapaliKartResimYok.
        /// </summary>
        public Image kapaliKartElSonrasi = new Image();
        public Image kapaliBilgisayarElSonrasi = new Image();

        public Image ortaInsanImage1 = new Image();
        public Image ortaInsanImage2 = new Image();
        public Image ortaInsanImage3 = new Image();

        public ImageButton insanAnimasyonKart = new ImageButton();
        public int lbSizPuan = 0;
        public int P1lbRakipPuan = 0;
        public int P2lbRakipPuan = 0;
        public int P3lbRakipPuan = 0;

        public int insElPuan = 0;
        public int P1bilElPuan = 0;
        public int P2bilElPuan = 0;
        public int P3bilElPuan = 0;

        public int insToplamPuan = 0;
        public int P1bilToplamPuan = 0;
        public int P2bilToplamPuan = 0;
        public int P3bilToplamPuan = 0;

        /// <summary>
        /// TuraBasla appends the human's 17 cards here without clearing the list first, so a second
        /// call would leave 34 entries.
        /// </summary>
        public List<Kart4Multi> insanElKartlar = new List<Kart4Multi>();

        string lblTxtP1ElPuan, lblTxtP2ElPuan, lblTxtP3ElPuan, lblTxtInsElPuan;
        string lblTxtP1TopPuan, lblTxtP2TopPuan, lblTxtP3TopPuan, lblTxtInsTopPuan;
        string lblTxtP1FarkPuan1, lblTxtP2FarkPuan1, lblTxtP3FarkPuan1, lblTxtSizFarkPuan1;
        string lblTxtP1FarkPuan2, lblTxtP2FarkPuan2, lblTxtP3FarkPuan2, lblTxtSizFarkPuan2;

        public Label lblInsElPuan, P1lblBilElPuan, P2lblBilElPuan, P3lblBilElPuan;
        public Label lblInsTopPuan, P1lblBilTopPuan, P2lblBilTopPuan, P3lblBilTopPuan;

        public Deste4Multi deste;
        public KapaliKartlar4Multi kapaliKartlar;
        public El4Multi insan, bilgisayarP1, bilgisayarP2, bilgisayarP3;
        public BilgisayarKartSec4Multi bilgisayarkartSecP1, bilgisayarkartSecP2, bilgisayarkartSecP3;
        /// <summary>
        /// Raw results from each computer's selector; the first three entries become that player's
        /// card index for middle slots 1, 2 and 3.
        /// </summary>
        public int[] indexSecilenBilgisayarKartP1, indexSecilenBilgisayarKartP2, indexSecilenBilgisayarKartP3;

        public int P1bilIndexSecilen1, P1bilIndexSecilen2, P1bilIndexSecilen3;
        public int P2bilIndexSecilen1, P2bilIndexSecilen2, P2bilIndexSecilen3;
        public int P3bilIndexSecilen1, P3bilIndexSecilen2, P3bilIndexSecilen3;
        public int insIndexSecilen1, insIndexSecilen2, insIndexSecilen3;

        /// <summary>
        /// The card objects placed in middle slots 1 to 3 for each player, captured when the slot
        /// is filled.
        /// </summary>
        public Kart4Multi elinsKartPuan1, elinsKartPuan2, elinsKartPuan3;
        public Kart4Multi P1elbilKartPuan1, P1elbilKartPuan2, P1elbilKartPuan3;
        public Kart4Multi P2elbilKartPuan1, P2elbilKartPuan2, P2elbilKartPuan3;
        public Kart4Multi P3elbilKartPuan1, P3elbilKartPuan2, P3elbilKartPuan3;
        public KartPuan4Multi insKartPuan, P1bilKartPuan, P2bilKartPuan, P3bilKartPuan;

        public LiderlikTable4Multi lBoard;

        /// <summary>
        /// Order matters here: InitializeComponent creates the named controls that Init reads, and
        /// Init must fill the control lists before OyunaBasla deals into them.
        /// </summary>
        public Multiplayer4()
        {
            InitializeComponent();
            BindingContext = this;
            Init();
            ImgBtnClicked();
            OyunaBasla();
            SonElMi = false;
            // The calculation button stays disabled until Kart_Clicked fills the third middle
            // slot.
            ElHesaplaBtn.IsEnabled = false;
            BtnYeniOyun.Clicked += delegate
            {
                // Replacing MainPage with a fresh instance reruns this constructor, so a new deck
                // is built and dealt; SonElMi on the next line is set on this old instance, not on
                // the new page.
                Application.Current.MainPage = new Multiplayer4();
                SonElMi = false;
            };
            BtnAnaMenu.Clicked += delegate
            {
                // The main menu is pushed as a modal page over this one, wrapped in a
                // NavigationPage; the call is not awaited, so the handler returns at once.
                Navigation.PushModalAsync(new NavigationPage(new MainPage()));
            };
        }

        /// <summary>
        /// Copies the page's named controls into the list and alias fields, so later code can
        /// address cards by index instead of by name.
        /// </summary>
        public void Init()
        {
            insanKartlar.Add(kart1); insanKartlar.Add(kart2); insanKartlar.Add(kart3);
            insanKartlar.Add(kart4); insanKartlar.Add(kart5); insanKartlar.Add(kart6);
            insanKartlar.Add(kart7); insanKartlar.Add(kart8); insanKartlar.Add(kart9);
            insanKartlar.Add(kart10); insanKartlar.Add(kart11); insanKartlar.Add(kart12);
            insanKartlar.Add(kart13); insanKartlar.Add(kart14); insanKartlar.Add(kart15);
            insanKartlar.Add(kart16); insanKartlar.Add(kart17); 

            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar1); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar2); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar3);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar4); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar5); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar6);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar7); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar8); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar9);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar10); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar11); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar12);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar13); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar14); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar15);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar16); bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar17); 

            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar1); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar2); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar3);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar4); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar5); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar6);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar7); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar8); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar9);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar10); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar11); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar12);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar13); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar14); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar15);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar16); bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar17);

            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar1); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar2); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar3);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar4); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar5); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar6);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar7); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar8); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar9);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar10); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar11); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar12);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar13); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar14); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar15);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar16); bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar17);

            kapaliKart.Add(kapaliKart1); kapaliKart.Add(kapaliKart2);
            kapaliKart.Add(kapaliKart3); kapaliKart.Add(kapaliKart4);
            kapaliKart.Add(kapaliKart5); kapaliKart.Add(kapaliKart6);
            kapaliKart.Add(kapaliKart7); kapaliKart.Add(kapaliKart8);
            kapaliKart.Add(kapaliKart9); kapaliKart.Add(kapaliKart10);
            kapaliKart.Add(kapaliKart11); kapaliKart.Add(kapaliKart12);
            kapaliKart.Add(kapaliKart13); kapaliKart.Add(kapaliKart14);
            kapaliKart.Add(kapaliKart15); kapaliKart.Add(kapaliKart16);
            kapaliKart.Add(kapaliKart17); kapaliKart.Add(kapaliKart18);
            kapaliKart.Add(kapaliKart19); kapaliKart.Add(kapaliKart20);
            kapaliKart.Add(kapaliKart21); kapaliKart.Add(kapaliKart22);
            kapaliKart.Add(kapaliKart23); kapaliKart.Add(kapaliKart24);
            kapaliKart.Add(kapaliKart25); kapaliKart.Add(kapaliKart26);
            kapaliKart.Add(kapaliKart27); kapaliKart.Add(kapaliKart28);
            kapaliKart.Add(kapaliKart29); kapaliKart.Add(kapaliKart30);
            kapaliKart.Add(kapaliKart31); kapaliKart.Add(kapaliKart32);
            kapaliKart.Add(kapaliKart33); kapaliKart.Add(kapaliKart34);
            kapaliKart.Add(kapaliKart35); kapaliKart.Add(kapaliKart36);
            kapaliKart.Add(kapaliKart37); kapaliKart.Add(kapaliKart38);
            kapaliKart.Add(kapaliKart39); kapaliKart.Add(kapaliKart40);

            // Each computer's three middle slots and the human's three are bound here;
            // Kart_Clicked and OrtaKartImgSrcRemove then work through either the field or the
            // named control, since both refer to the same object.
            P1ortaBilgisayarImage1 = ortaP1Kart1; P1ortaBilgisayarImage2 = ortaP1Kart2; P1ortaBilgisayarImage3 = ortaP1Kart3;
            P2ortaBilgisayarImage1 = ortaP2Kart1; P2ortaBilgisayarImage2 = ortaP2Kart2; P2ortaBilgisayarImage3 = ortaP2Kart3;
            P3ortaBilgisayarImage1 = ortaP3Kart1; P3ortaBilgisayarImage2 = ortaP3Kart2; P3ortaBilgisayarImage3 = ortaP3Kart3;

            ortaInsanImage1 = ortaSizKart1; ortaInsanImage2 = ortaSizKart2; ortaInsanImage3 = ortaSizKart3;
            kapaliKartElSonrasi = kapaliKartResimYok; 
            kapaliBilgisayarElSonrasi = kapaliKartResimYok;
            // The score label fields alias the page's labels for the human and the three
            // computers.
            lblInsElPuan = lblSizinElPuan; P1lblBilElPuan = lblP1ElPuan; P2lblBilElPuan = lblP2ElPuan; P3lblBilElPuan = lblP3ElPuan;
            lblInsTopPuan = lblSizinToplamPuan; P1lblBilTopPuan = lblP1ToplamPuan; P2lblBilTopPuan = lblP2ToplamPuan; P3lblBilTopPuan = lblP3ToplamPuan;
        }

        /// <summary>
        /// All 17 human card buttons share one handler, which tells them apart by their
        /// CommandParameter.
        /// </summary>
        public void ImgBtnClicked()
        {
            kart1.Clicked += Kart_Clicked; kart2.Clicked += Kart_Clicked; kart3.Clicked += Kart_Clicked; kart4.Clicked += Kart_Clicked; kart5.Clicked += Kart_Clicked;
            kart6.Clicked += Kart_Clicked; kart7.Clicked += Kart_Clicked; kart8.Clicked += Kart_Clicked; kart9.Clicked += Kart_Clicked; kart10.Clicked += Kart_Clicked;
            kart11.Clicked += Kart_Clicked; kart12.Clicked += Kart_Clicked; kart13.Clicked += Kart_Clicked; kart14.Clicked += Kart_Clicked; kart15.Clicked += Kart_Clicked;
            kart16.Clicked += Kart_Clicked; kart17.Clicked += Kart_Clicked;
        }
        /// <summary>
        /// The closed cards are dealt from the new deck before TuraBasla deals the four hands from
        /// that same deck.
        /// </summary>
        public void OyunaBasla()
        {
            deste = new Deste4Multi();
            kapaliKartlar = new KapaliKartlar4Multi();
            deste.TekTekKapaliKartDagit(kapaliKartlar);
            TuraBasla();
        }
        /// <summary>
        /// Asks a new selector for each computer to pick its cards from its current hand, before
        /// the human plays anything. Kart_Clicked later uses the stored indices one slot at a time.
        /// </summary>
        public void BilgisayarinSectigiKartlar()
        {
            bilgisayarkartSecP1 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP1 = bilgisayarkartSecP1.BilgisayarDusunSec(bilgisayarP1);
            // If the result is null or empty, that player's three index fields keep their earlier
            // values (0 on the first deal). Otherwise the first three entries are read, so a
            // non-empty result needs at least three.
            if (!bilgisayarkartSecP1.IsNullOrEmpty(indexSecilenBilgisayarKartP1))
            {
                P1bilIndexSecilen1 = indexSecilenBilgisayarKartP1[0];
                P1bilIndexSecilen2 = indexSecilenBilgisayarKartP1[1];
                P1bilIndexSecilen3 = indexSecilenBilgisayarKartP1[2];
            }

            bilgisayarkartSecP2 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP2 = bilgisayarkartSecP2.BilgisayarDusunSec(bilgisayarP2);
            if (!bilgisayarkartSecP2.IsNullOrEmpty(indexSecilenBilgisayarKartP2))
            {
                P2bilIndexSecilen1 = indexSecilenBilgisayarKartP2[0];
                P2bilIndexSecilen2 = indexSecilenBilgisayarKartP2[1];
                P2bilIndexSecilen3 = indexSecilenBilgisayarKartP2[2];
            }

            bilgisayarkartSecP3 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP3 = bilgisayarkartSecP3.BilgisayarDusunSec(bilgisayarP3);
            if (!bilgisayarkartSecP3.IsNullOrEmpty(indexSecilenBilgisayarKartP3))
            {
                P3bilIndexSecilen1 = indexSecilenBilgisayarKartP3[0];
                P3bilIndexSecilen2 = indexSecilenBilgisayarKartP3[1];
                P3bilIndexSecilen3 = indexSecilenBilgisayarKartP3[2];
            }
        }

        /// <summary>
        /// Deals the four hands and shows them, then picks the computers' cards. The selection must
        /// come last because it reads bilgisayarP1 to P3.
        /// </summary>
        public void TuraBasla()
        {
            // The human hand comes from ElSiralama and each computer hand from ElDagit on the same
            // deste; the loops below read exactly 17 cards from each, so every hand must hold at
            // least 17.
            insan = deste.ElSiralama(); bilgisayarP1 = deste.ElDagit(); bilgisayarP2 = deste.ElDagit();bilgisayarP3 = deste.ElDagit();
            for (int i = 0; i < 17; i++)
            {
                insanElKartlar.Add(insan.KartGetir(i));
                KartGosterImageButton(insan.KartGetir(i), insanKartlar[i]);
            }
            for (int i = 0; i < 17; i++)
            {
                // Computer card images hidden by BilgisayarKartImgSrcRemove in play are made
                // visible again here.
                bilgisayarP1Kartlar[i].IsVisible = true;
                KartGoster((bilgisayarP1.KartGetir(i)), bilgisayarP1Kartlar[i]);
            }
            for (int i = 0; i < 17; i++)
            {
                bilgisayarP2Kartlar[i].IsVisible = true;
                KartGoster(bilgisayarP2.KartGetir(i), bilgisayarP2Kartlar[i]);
            }
            for (int i = 0; i < 17; i++)
            {
                bilgisayarP3Kartlar[i].IsVisible = true;
                KartGoster(bilgisayarP3.KartGetir(i), bilgisayarP3Kartlar[i]);
            }
            BaslamadanOnceKartDurumu();
            BilgisayarinSectigiKartlar();
        }
        public void BaslamadanOnceKartDurumu()
        {
            // Both fields refer to the same control, so these two lines show resimYok.png on one
            // image.
            kapaliKartElSonrasi.IsVisible = true; kapaliKartElSonrasi.Source = "resimYok.png";
            kapaliBilgisayarElSonrasi.IsVisible = true; kapaliBilgisayarElSonrasi.Source = "resimYok.png";
        }
        /// <summary>
        /// An image name is the card's ToStr() text plus ".png", so that text must match an image
        /// resource name.
        /// </summary>
        public void KartGoster(Kart4Multi kart, Image kartResim)
        {
            kartResim.Source = kart.ToStr() + ".png";
        }
        public void KartGosterImageButton(Kart4Multi kart, ImageButton kartResimButton)
        {
            kartResimButton.Source = kart.ToStr() + ".png";
        }
        /// <summary>
        /// Returns the number of the first empty human middle slot, checked in order 1, 2, 3, or 0
        /// when all three are filled. With slot 1 filled and slot 2 empty, the result is 2.
        /// </summary>
        public int WhichImageButtonOrtaKart()
        {
            int _clickedIndex;
            // ortaInsanImage1 is ortaSizKart1 after Init, so this is the same slot-1 control the
            // later checks would name.
            if (ortaInsanImage1.Source == null)
            { _clickedIndex = 1; }
            else if (ortaSizKart2.Source == null)
            { _clickedIndex = 2; }
            else if (ortaSizKart3.Source == null)
            { _clickedIndex = 3; }
            else
            { _clickedIndex = 0; }
            return _clickedIndex;
        }

        /// <summary>
        /// Builds hand card i's image name with the same ToStr() plus ".png" rule as KartGoster.
        /// </summary>
        public string InsanKartResimStr(int i)
        {
            return insan.KartGetir(i).ToStr() + ".png";
        }
        /// <summary>
        /// The tap flag is cleared before any work and restored on the last line, so every path
        /// through the switch must reach TapGuard.ResumeTap.
        /// </summary>
        public void Kart_Clicked(object sender, EventArgs e)
        {
            // A tap that arrives while the guard is closed is ignored.
            if (!TapGuard.AllowTap)
                return;

            TapGuard.AllowTap = false;
            ImageButton img = (ImageButton)sender;
            // CommandParameter is parsed as an int and used to index both the human hand and
            // insanKartlar, so it must be 0 to 16 and match the button's position; a non-numeric
            // value makes Convert throw.
            int index = Convert.ToInt32(img.CommandParameter.ToString());
            int indexYer = WhichImageButtonOrtaKart();
            // A result of 0 (all three slots full) matches no case, so the tap changes nothing
            // except reopening the guard.
            switch (indexYer)
            {
                case 1:
                    // ResimEkleOrtaKart clears and disables insanKartlar[index], which is img
                    // itself when the parameter matches its position; InsanKartImgSrcRemove then
                    // leaves img showing barLogo.png and disabled, so it can't be tapped again.
                    ResimEkleOrtaKart(ortaSizKart1, index);
                    insIndexSecilen1 = index; elinsKartPuan1 = insan.KartGetir(insIndexSecilen1);
                    InsanKartImgSrcRemove(img);
                    // P1's card for slot 1 was chosen in BilgisayarinSectigiKartlar; KartGetir is
                    // read again after ResimEkleBilgisayarOrtaKartP1 has called Oynandi, and the
                    // stored card is whatever the hand returns at that index then.
                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart1, P1bilIndexSecilen1); P1elbilKartPuan1 = bilgisayarP1.KartGetir(P1bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen1]);
                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart1, P2bilIndexSecilen1); P2elbilKartPuan1 = bilgisayarP2.KartGetir(P2bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen1]);
                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart1, P3bilIndexSecilen1); P3elbilKartPuan1 = bilgisayarP3.KartGetir(P3bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen1]);
                    break;
                // Slot 2 repeats the slot 1 steps using the second stored index of each player.
                case 2:
                    ResimEkleOrtaKart(ortaSizKart2, index);
                    insIndexSecilen2 = index;elinsKartPuan2 = insan.KartGetir(insIndexSecilen2);
                    InsanKartImgSrcRemove(img);
                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart2, P1bilIndexSecilen2); P1elbilKartPuan2 = bilgisayarP1.KartGetir(P1bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen2]);
                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart2, P2bilIndexSecilen2); P2elbilKartPuan2 = bilgisayarP2.KartGetir(P2bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen2]);
                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart2, P3bilIndexSecilen2); P3elbilKartPuan2 = bilgisayarP3.KartGetir(P3bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen2]);
                    break;
                // Slot 3 repeats the same steps with the third indices and is the only case that
                // enables ElHesaplaBtn, once all twelve middle cards are set.
                case 3:
                    ResimEkleOrtaKart(ortaSizKart3, index);
                    insIndexSecilen3 = index;elinsKartPuan3 = insan.KartGetir(insIndexSecilen3);
                    InsanKartImgSrcRemove(img);
                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart3, P1bilIndexSecilen3); P1elbilKartPuan3 = bilgisayarP1.KartGetir(P1bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen3]);
                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart3, P2bilIndexSecilen3); P2elbilKartPuan3 = bilgisayarP2.KartGetir(P2bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen3]);
                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart3, P3bilIndexSecilen3); P3elbilKartPuan3 = bilgisayarP3.KartGetir(P3bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen3]);
                    ElHesaplaBtn.IsEnabled = true;
                    break;
            }
            TapGuard.ResumeTap();
        }
        /// <summary>
        /// The middle image is set from the hand card before the button is cleared and disabled.
        /// </summary>
        public void ResimEkleOrtaKart(Image orta1 ,int indexImageBtn)
        {
            orta1.Source = insan.KartGetir(indexImageBtn).ToStr() + ".png";
            insanKartlar[indexImageBtn].Source = null;
            insanKartlar[indexImageBtn].IsEnabled = false;
        }
        /// <summary>
        /// Reads the card's image name before calling Oynandi, so the slot shows the card that was
        /// at that index before the hand was told it was played. P2 and P3 below follow the same
        /// order.
        /// </summary>
        public void ResimEkleBilgisayarOrtaKartP1(Image ortaBilgisayarP1, int indexImageBtnP1)
        {
            ortaBilgisayarP1.Source = bilgisayarP1.KartGetir(indexImageBtnP1).ToStr() + ".png";
            bilgisayarP1.Oynandi(indexImageBtnP1);
        }
        public void ResimEkleBilgisayarOrtaKartP2(Image ortaBilgisayarP2, int indexImageBtnP2)
        {
            ortaBilgisayarP2.Source = bilgisayarP2.KartGetir(indexImageBtnP2).ToStr() + ".png";
            bilgisayarP2.Oynandi(indexImageBtnP2);
        }
        public void ResimEkleBilgisayarOrtaKartP3(Image ortaBilgisayarP3, int indexImageBtnP3)
        {
            ortaBilgisayarP3.Source = bilgisayarP3.KartGetir(indexImageBtnP3).ToStr() + ".png";
            bilgisayarP3.Oynandi(indexImageBtnP3);
        }

        /// <summary>
        /// Clears all twelve middle images; with slot 1 empty again, WhichImageButtonOrtaKart
        /// returns 1 on the next tap.
        /// </summary>
        public void OrtaKartImgSrcRemove()
        {
            ortaInsanImage1.Source = null;
            ortaInsanImage2.Source = null;
            ortaInsanImage3.Source = null;
            P1ortaBilgisayarImage1.Source = null;
            P1ortaBilgisayarImage2.Source = null;
            P1ortaBilgisayarImage3.Source = null;
            P2ortaBilgisayarImage1.Source = null;
            P2ortaBilgisayarImage2.Source = null;
            P2ortaBilgisayarImage3.Source = null;
            P3ortaBilgisayarImage1.Source = null;
            P3ortaBilgisayarImage2.Source = null;
            P3ortaBilgisayarImage3.Source = null;
        }

        /// <summary>
        /// Disabling the button stops further Clicked events from it, so one card can't be placed
        /// twice.
        /// </summary>
        public void InsanKartImgSrcRemove(ImageButton tiklananKart)
        {
            tiklananKart.Source = null;
            tiklananKart.Source = "barLogo.png";
            tiklananKart.IsEnabled = false;
        }

        /// <summary>
        /// The computer's hand image is hidden rather than removed from bilgisayarP1Kartlar and the
        /// others, so list indices still match hand indices; TuraBasla makes all 17 visible again.
        /// </summary>
        public void BilgisayarKartImgSrcRemove(Image tiklananBilgisayarKart)
        {
            tiklananBilgisayarKart.Source = null;
            tiklananBilgisayarKart.IsVisible = false;
        }

    }
}
