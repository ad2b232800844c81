namespace find11x4p
{
    /// <summary>
    /// MainPage's binding context; MainPage.xaml binds nothing, so it holds no members.
    /// </summary>
    public class MainPageViewModel
    {
    }
}
