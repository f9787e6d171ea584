namespace CalvaTec.ProgressBar
{
    /// <summary>
    /// Shared state of the progress display.
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// Whether the progress display offers its cancel button; true until hidden.
        /// </summary>
        public static bool IsCancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
