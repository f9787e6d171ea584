namespace CalvaTec.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// Sound-playing action of the XAML behaviours; the preloader makes one to load its library.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
