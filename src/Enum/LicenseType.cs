namespace Registration.Enum
{
    /// <summary>
    /// The only value; StartForm puts its name into the window title.
    /// </summary>
    public enum LicenseType
    {
        Commercial
    }
}
