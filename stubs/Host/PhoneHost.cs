// Console host standing in for the phone and its Android head: it starts Forms and the app as the
// head does, shows the page on top as a renderer would, prints it, and takes taps by name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace find11x4p.Host
{
    public class PhoneHost
    {
        readonly TextWriter output;
        readonly MainThread mainThread = new MainThread();
        AlertArguments question;
        Page shown;
        bool dropping;

        public PhoneHost(TextWriter output)
        {
            this.output = output;
        }

        public App App { get; private set; }

        public bool Closed { get; private set; }

        /// <summary>
        /// The page on top: the last modal page, or MainPage; a NavigationPage shows its CurrentPage.
        /// </summary>
        public Page Top
        {
            get
            {
                var modals = App.MainPage.Navigation.ModalStack;
                var page = modals.Count > 0 ? modals[modals.Count - 1] : App.MainPage;
                return page is NavigationPage navigation ? navigation.CurrentPage : page;
            }
        }

        public void Run(TextReader input)
        {
            Start();
            string line;
            while (!Closed && (line = input.ReadLine()) != null)
            {
                Handle(line);
            }
        }

        public void Start()
        {
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Device.PlatformServices = new HostPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HostResources>();
            DependencyService.RegisterSingleton<ICloseApplication>(new Closer(this));
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify));
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);

            App = new App();
            App.ModalPushed += (sender, e) => Show();
            App.ModalPopped += (sender, e) => Show();
            App.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    // A phone shows the new main page alone.
                    var navigation = App.MainPage.Navigation;
                    dropping = true;
                    while (navigation.ModalStack.Count > 0)
                    {
                        navigation.PopModalAsync(false);
                    }
                    dropping = false;
                    Show();
                }
            };
            Show();
            Settle();
            Print();
        }

        /// <summary>
        /// One input line: the answer to an open question, "back", or the name of what to tap.
        /// </summary>
        public void Handle(string line)
        {
            line = line.Trim();
            if (question != null)
            {
                var answered = question;
                question = null;
                answered.SetResult(string.Equals(line, answered.Accept, StringComparison.OrdinalIgnoreCase));
            }
            else if (line == "back")
            {
                Back();
            }
            else
            {
                Tap(line);
            }
            Settle();
            if (!Closed)
            {
                Print();
            }
        }

        /// <summary>
        /// On a phone, Forms first offers back to the page on top, so a NavigationPage pops its own
        /// stack. This host pops only the modal stack, and with no modal page it marks the app
        /// closed instead of leaving it to Android.
        /// </summary>
        void Back()
        {
            var navigation = App.MainPage.Navigation;
            if (navigation.ModalStack.Count > 0)
            {
                navigation.PopModalAsync(false);
            }
            else
            {
                Closed = true;
            }
        }

        void Tap(string name)
        {
            var target = (Element)shown.ToolbarItems.FirstOrDefault(item => item.StyleId == name)
                ?? Visible(shown).FirstOrDefault(element => element.StyleId == name);
            switch (target)
            {
                // A disabled view gets a printed note here, where a device would just ignore the
                // touch.
                case VisualElement view when !view.IsEnabled:
                    output.WriteLine(name + " is off");
                    break;
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    break;
                case Label label:
                    // Every TapGestureRecognizer on the label fires once, whatever its
                    // NumberOfTapsRequired, whereas a device fires only those whose tap count is
                    // met.
                    foreach (var tap in label.GestureRecognizers.OfType<TapGestureRecognizer>())
                    {
                        tap.SendTapped(label);
                    }
                    break;
                default:
                    output.WriteLine("nothing named " + name);
                    break;
            }
        }

        /// <summary>
        /// Makes the page on top the shown one, as a renderer does when it puts a page on screen.
        /// </summary>
        void Show()
        {
            var page = Top;
            if (dropping || page == shown)
            {
                return;
            }
            shown?.SendDisappearing();
            shown = page;
            // Only IsPlatformEnabled and Appearing are set here, and nothing is measured, laid out
            // or drawn as a renderer would.
            page.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        void OnAlert(Page sender, AlertArguments alert)
        {
            if (App != Application.Current)
            {
                return;
            }
            var buttons = string.Join("/", new[] { alert.Accept, alert.Cancel }.Where(text => text != null));
            output.WriteLine($"[alert] {alert.Title}: {alert.Message} ({buttons})");
            // An alert with only a cancel button completes at once here, while a device keeps the
            // dialog open until it is dismissed. An alert with an accept button waits for the next
            // input line.
            if (alert.Accept == null)
            {
                alert.SetResult(false);
            }
            else
            {
                question = alert;
            }
        }

        /// <summary>
        /// Runs what the app handed to the main thread, waiting while an async handler is still
        /// busy, unless it waits for an answer.
        /// </summary>
        void Settle()
        {
            mainThread.RunPending(() => question == null && !Closed);
        }

        void Print()
        {
            output.WriteLine("== " + shown.GetType().Name);
            foreach (var item in shown.ToolbarItems)
            {
                output.WriteLine(Describe(item.StyleId, item.Text, item.IsEnabled));
            }
            foreach (var element in Visible(shown))
            {
                string content;
                switch (element)
                {
                    case Label label:
                        content = label.Text;
                        break;
                    case Button button:
                        content = button.Text;
                        break;
                    case Image image:
                        content = File(image.Source);
                        break;
                    case ImageButton imageButton:
                        content = File(imageButton.Source);
                        break;
                    case ListView list when list.ItemsSource != null:
                        foreach (var item in list.ItemsSource)
                        {
                            var row = (ViewCell)list.ItemTemplate.CreateContent();
                            row.BindingContext = item;
                            output.WriteLine("  " + string.Join(" ", Visible(row.View).OfType<Label>().Select(label => label.Text)));
                        }
                        continue;
                    default:
                        continue;
                }
                if (element.StyleId != null || content != null)
                {
                    output.WriteLine(Describe(element.StyleId, content, ((VisualElement)element).IsEnabled));
                }
            }
        }

        static string Describe(string name, string text, bool enabled)
        {
            return (name == null ? "" : name + ": ") + text + (enabled ? "" : " (off)");
        }

        static string File(ImageSource source)
        {
            return (source as FileImageSource)?.File;
        }

        /// <summary>
        /// The element and its visible descendants, in the order they stand in the page.
        /// </summary>
        public static IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement view && !view.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                foreach (var descendant in Visible(child))
                {
                    yield return descendant;
                }
            }
        }

        class Closer : ICloseApplication
        {
            readonly PhoneHost host;

            public Closer(PhoneHost host)
            {
                this.host = host;
            }

            public void XCloseApplication()
            {
                host.Closed = true;
            }
        }

        /// <summary>
        /// The main thread's queue: continuations of the app's async handlers come back here.
        /// </summary>
        class MainThread : SynchronizationContext
        {
            readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
            int busy;

            public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

            public override void OperationStarted() => Interlocked.Increment(ref busy);

            public override void OperationCompleted() => Interlocked.Decrement(ref busy);

            public void RunPending(Func<bool> mayWait)
            {
                while (queue.TryTake(out var work, Volatile.Read(ref busy) > 0 && mayWait() ? 10000 : 0))
                {
                    work.Callback(work.State);
                }
            }
        }
    }
}
