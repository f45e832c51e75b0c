namespace GisCore
{
    /// <summary>
    /// Where a menu control goes.
    /// </summary>
    public class MenuControlRegistration
    {
        /// <summary>
        /// Position among the controls of the same parent; a negative index counts from the end.
        /// </summary>
        public int Index { get; set; }

        public MenuControlType MenuType { get; set; }

        /// <summary>
        /// Names of the ribbon controls down to the parent, separated by '/'. A path that starts
        /// with '/' is rooted at the ribbon.
        /// </summary>
        public string Path { get; set; }
    }
}
