/// <summary>
/// Holds version and branding text as compile-time constants for the assembly.
/// </summary>
internal class CVstVersion
{
    public const string Version = "4.4.0.0";
    public const string Company = "GardeNex Networks";
    public const string Copyright = "(c) GardeNex Networks. All rights reserved.";
    public const string CopyrightShort = "© 2024 GardeNex Networks";
    public const string Product = "GardeNex OneTrack";
}
