namespace Ac.WpfControls
{
    /// <summary>
    /// Whole-number up-down field; the preloader makes one to load its library.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
